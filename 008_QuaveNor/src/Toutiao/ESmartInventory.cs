using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 优选流量模式
    /// 与API可能差别
    /// </summary>
    public enum ESmartInventory
    {
        /// <summary>
        /// 不使用优选
        /// </summary>
        [AttachBinderDataAttribute("不使用优选")]
        NORMAL = 0,
        /// <summary>
        /// 使用优选
        /// </summary>
        [AttachBinderDataAttribute("使用优选")]
        SMART = 1,
        /// <summary>
        /// 通投
        /// </summary>
        [AttachBinderDataAttribute("通投")]
        UNIVERSAL = 2,
        // 065 BatchAddPreviewItemGridData's full (universal) smart inventory (an alias).
        Full = UNIVERSAL
    };
}
