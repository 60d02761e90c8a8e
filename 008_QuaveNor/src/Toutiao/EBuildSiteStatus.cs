namespace QuaveNor.Toutiao {
    /// <summary>
    /// 建站状态
    /// </summary>
    public enum EBuildSiteStatus {  
         /// <summary>
         /// 已发布，已生效
         /// </summary>
        [Prilarix.Common.AttachBinderData("已发布，已生效")]
         enable = 0,

         /// <summary>
         /// 不可用
         /// </summary>
        [Prilarix.Common.AttachBinderData("不可用")]
         disable = 1,

         /// <summary>
         /// 已删除
         /// </summary>
        [Prilarix.Common.AttachBinderData("已删除")]
         deleted = 2,

         /// <summary>
         /// 未发布，未生效
         /// </summary>
        [Prilarix.Common.AttachBinderData("未发布，未生效")]
         edit = 3,

         /// <summary>
         /// 惩罚广告主，站点下线
         /// </summary>
        [Prilarix.Common.AttachBinderData("惩罚广告主，站点下线")]
         forbidden = 4,

         /// <summary>
         /// 审核通过
         /// </summary>
        [Prilarix.Common.AttachBinderData("审核通过")]
         auditAccepted = 5,

         /// <summary>
         /// 审核拒绝
         /// </summary>
        [Prilarix.Common.AttachBinderData("审核拒绝")]
         auditRejected = 6,

         /// <summary>
         /// 审核封禁
         /// </summary>
        [Prilarix.Common.AttachBinderData("审核封禁")]
         auditBanned = 7,

         /// <summary>
         /// 审核中
         /// </summary>
        [Prilarix.Common.AttachBinderData("审核中")]
         auditDoing = 8
     }
}
