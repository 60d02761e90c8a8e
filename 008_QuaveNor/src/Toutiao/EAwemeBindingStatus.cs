namespace QuaveNor.Toutiao {
    /// <summary>
    /// 是否抖音关联
    /// </summary>
    public enum EAwemeBindingStatus {  
         /// <summary>
         /// 绑定中
         /// </summary>
        [Prilarix.Common.AttachBinderData("绑定中")]
         BINDING = 0,

         /// <summary>
         /// 解绑
         /// </summary>
        [Prilarix.Common.AttachBinderData("解绑")]
         UNBINDING = 1,

         /// <summary>
         /// 过期
         /// </summary>
        [Prilarix.Common.AttachBinderData("过期")]
         OUT_TIME = 2,

         /// <summary>
         /// 资质不通过
         /// </summary>
        [Prilarix.Common.AttachBinderData("资质不通过")]
         NO_AUTH = 3,

         /// <summary>
         /// 预绑定
         /// </summary>
        [Prilarix.Common.AttachBinderData("预绑定")]
         PRE_BIND = 4,

         /// <summary>
         /// 企业号预绑定
         /// </summary>
        [Prilarix.Common.AttachBinderData("企业号预绑定")]
         COMP_PRE_BIND = 5
     }
}
