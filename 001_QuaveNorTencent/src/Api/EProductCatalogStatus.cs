using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 商品库状态
    /// </summary>
    public enum EProductCatalogStatus
    {
        /// <summary>
        /// 初始化状态
        /// </summary>
        [AttachBinderData("初始化状态")]
        PRODUCT_CATALOG_STATUS_PREPARE = 0,

        /// <summary>
        /// 有效状态
        /// </summary>
        [AttachBinderData("有效状态")]
        PRODUCT_CATALOG_STATUS_NORMAL = 1,

        /// <summary>
        /// 暂停状态
        /// </summary>
        [AttachBinderData("暂停状态")]
        PRODUCT_CATALOG_STATUS_SUSPEND = 2,

        /// <summary>
        /// 已删除状态
        /// </summary>
        [AttachBinderData("已删除状态")]
        PRODUCT_CATALOG_STATUS_DELETED = 3,
    }
}
