namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 审核状态
    /// </summary>
    public enum ECreativeWordStatus
    {
        /// <summary>
        /// 审核通过
        /// </summary>
        [AttachBinderData("审核通过")]
        CREATIVE_WORD_STATUS_APPROVE = 0,

        /// <summary>
        /// 审核失败
        /// </summary>
        [AttachBinderData("审核失败")]
        CREATIVE_WORD_STATUS_REJECT = 1,

        /// <summary>
        /// 新建审核中
        /// </summary>
        [AttachBinderData("新建审核中")]
        CREATIVE_WORD_STATUS_AUDIT = 2,

        /// <summary>
        /// 修改审核中
        /// </summary>
        [AttachBinderData("修改审核中")]
        CREATIVE_WORD_STATUS_REAUDIT = 3,
    }
}
