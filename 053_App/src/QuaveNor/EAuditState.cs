namespace QuaveNor
{
    /// <summary>
    /// 审核状态
    /// </summary>
    public enum EAuditState
    {
        /// <summary>
        /// 已通过
        /// </summary>
        Approved,

        /// <summary>
        /// 审核中
        /// </summary>
        Approving,

        /// <summary>
        /// 审核驳回
        /// </summary>
        RejectApprove,
        
        /// <summary>
        /// 导入中
        /// </summary>
        Importing
    }
}
