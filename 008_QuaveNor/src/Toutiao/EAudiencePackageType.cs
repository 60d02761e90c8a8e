namespace QuaveNor.Toutiao {
    /// <summary>
    /// 定向包推广类型
    /// </summary>
    public enum EAudiencePackageType {  
         /// <summary>
         /// 落地页
         /// </summary>
        [Prilarix.Common.AttachBinderData("落地页")]
         EXTERNAL = 0,

         /// <summary>
         /// 文章推广
         /// </summary>
        [Prilarix.Common.AttachBinderData("文章推广")]
         ARTICLE = 1,

         /// <summary>
         /// 商品推广
         /// </summary>
        [Prilarix.Common.AttachBinderData("商品推广")]
         GOODS = 2,

         /// <summary>
         /// 商品目录
         /// </summary>
        [Prilarix.Common.AttachBinderData("商品目录")]
         DPA = 3,

         /// <summary>
         /// 门店推广
         /// </summary>
        [Prilarix.Common.AttachBinderData("门店推广")]
         STORE = 4,

         /// <summary>
         /// 抖音号推广
         /// </summary>
        [Prilarix.Common.AttachBinderData("抖音号推广")]
         AWEME = 5,

         /// <summary>
         /// 店铺直投
         /// </summary>
        [Prilarix.Common.AttachBinderData("店铺直投")]
         SHOP = 6,

         /// <summary>
         /// 应用下载-安卓
         /// </summary>
        [Prilarix.Common.AttachBinderData("应用下载-安卓")]
         APP_ANDROID = 7,

         /// <summary>
         /// 应用下载-IOS
         /// </summary>
        [Prilarix.Common.AttachBinderData("应用下载-IOS")]
         APP_IOS = 8,

         // 065 PlanControl's delivery-range edit: the personal and the customized package lists
         // (numbered after the largest: a choice).
         Personal = 9,
         Customized = 10,
         // 065 BatchAddTarget's package type for the link landing (numbered after the largest: a choice).
         LINK = 11,
         // 065 BatchAddTargetCreate's package type without an OS version (numbered after the largest: a choice).
         OCULUS = 12
     }
}
