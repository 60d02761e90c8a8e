namespace QuaveNor.Toutiao {
    /// <summary>
    /// 站点状态
    /// </summary>
    public enum EBuildSiteRoughStatus {  
         /// <summary>
         /// 查询所有
         /// </summary>
        [Prilarix.Common.AttachBinderData("查询所有")]
         SITE_ALL = 0,

         /// <summary>
         /// 已上线
         /// </summary>
        [Prilarix.Common.AttachBinderData("已上线")]
         SITE_ONLINE = 1,

         /// <summary>
         /// 已下线
         /// </summary>
        [Prilarix.Common.AttachBinderData("已下线")]
         SITE_OFFLINE = 2,

         /// <summary>
         /// 审核不通过
         /// </summary>
        [Prilarix.Common.AttachBinderData("审核不通过")]
         SITE_REJECTED = 3,

         /// <summary>
         /// 删除或者禁止
         /// </summary>
        [Prilarix.Common.AttachBinderData("删除或者禁止")]
         SITE_TRASH = 4
     }

}
