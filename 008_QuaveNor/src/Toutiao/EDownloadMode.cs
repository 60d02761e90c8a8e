namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 下载方式
    /// </summary>
    public enum EDownloadMode
    {
        /// <summary>
        /// 仅安卓应用下载支持，表示从应用商店下载app，目前只支持市场宝包下载
        /// </summary>
        [AttachBinderData("仅安卓应用下载支持")]
        APP_STORE_DELIVERY = 0,

        /// <summary>
        /// 优先从系统应用商店下载
        /// </summary>
        [AttachBinderData("优先从系统应用商店下载")]
        DEFAULT = 1,

        // Names 065's download-type popup uses (a choice).
        Quick = 2,
        Safe = 3,
        // 065 PreviewDownloadTypeNew: first from the system store is DEFAULT (alias); the plain app download
        // numbered after the largest (a choice).
        [AttachBinderData("优先从系统应用商店下载")]
        APP_SYSTEM = DEFAULT,
        APP = 4,
        // 065 SmartAdd's API and direct downloads (numbered after the largest: a choice); the market download as the store delivery (alias).
        API = 5,
        DIRECT_DOWNLOAD = 6,
        [AttachBinderData("仅安卓应用下载支持")] MARKET_DOWNLOAD = APP_STORE_DELIVERY,
        // 065 PlanEditControl: first from the system store (DEFAULT) or else only the quick app (Quick); PlanCreateControl:
        // fall back to the local address when the system store comes first (DEFAULT), else jump to the channel
        // stores (APP_STORE_DELIVERY) (aliases).
        [AttachBinderData("优先从系统应用商店下载")] System = DEFAULT,
        OnlyQuick = Quick,
        [AttachBinderData("优先从系统应用商店下载")] 回落本地地址 = DEFAULT,
        [AttachBinderData("仅安卓应用下载支持")] 跳转各渠道商店下载 = APP_STORE_DELIVERY,
        // 065 BatchAddPreviewItemGridData's mode for a link landing's target page (numbered after the largest: a choice).
        TargetPage = 7
    }
}
