namespace QuaveNor
{
    /// <summary>
    /// 返回插入排序模式
    /// </summary>
    public enum EReturnAddMode
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 插入排序时，后发送创建失败的在前
        /// </summary>
        SortFail,
        /// <summary>
        /// 插入排序时，先发送创建失败的在前
        /// </summary>
        AppendFail,
        // The name 009 Plan.EditBid merges its per-group results with: the plain union that Default does.
        Or = Default,
        // The name 039 PlanDeliverySetting merges the keyword suggestions of each seed word with: the plain union (they drop repeated words themselves).
        Set = Default
    }
}
