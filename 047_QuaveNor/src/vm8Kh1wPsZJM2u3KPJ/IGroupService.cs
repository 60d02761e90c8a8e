namespace vm8Kh1wPsZJM2u3KPJ
{
    /// <summary>
    ///     推广组
    /// </summary>
    internal interface IGroupService
    {
        /// <summary>
        ///     新增推广组
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.GroupInfo> Add(QuaveNor.Auth auth, QuaveNor.Model.GroupEdit[] groups);

        /// <summary>
        ///     编辑推广组
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.GroupInfo> Edit(QuaveNor.Auth auth, QuaveNor.Model.GroupEdit[] groups);

        /// <summary>
        ///     查询推广组
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.GroupInfo> List(QuaveNor.Auth auth, QuaveNor.Model.GroupList query);

        /// <summary>
        ///     删除推广组
        /// </summary>
        QuaveNor.ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(QuaveNor.Auth auth, QuaveNor.Model.GroupDelete request);
    }
}
