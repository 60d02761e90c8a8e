namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 转化跟踪来源
    /// </summary>
    public enum EConvertSourceType
    {
        /// <summary>
        /// 平台提供的转化工具
        /// </summary>
        [AttachBinderData("平台提供的转化工具")]
        AD_CONVERT_SOURCE_TYPE_INTERNAL = 0,

        /// <summary>
        /// 代码检测转化
        /// </summary>
        [AttachBinderData("代码检测转化")]
        AD_CONVERT_SOURCE_TYPE_JS = 1,

        /// <summary>
        /// 路径转化
        /// </summary>
        [AttachBinderData("路径转化")]
        AD_CONVERT_SOURCE_TYPE_XPATH = 2,

        /// <summary>
        /// 应用下载API
        /// </summary>
        [AttachBinderData("应用下载API")]
        AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD = 3,

        /// <summary>
        /// 落地页API（H5）
        /// </summary>
        [AttachBinderData("落地页API（H5）")]
        AD_CONVERT_SOURCE_TYPE_H5_API = 4,

        /// <summary>
        /// 应用下载SDK
        /// </summary>
        [AttachBinderData("应用下载SDK")]
        AD_CONVERT_SOURCE_TYPE_SDK = 5,

        /// <summary>
        /// 应用直达API（应用直达链接）
        /// </summary>
        [AttachBinderData("应用直达API（应用直达链接）")]
        AD_CONVERT_SOURCE_TYPE_OPEN_URL = 6,

        /// <summary>
        /// 普通应用下载
        /// </summary>
        [AttachBinderData("普通应用下载")]
        AD_CONVERT_SOURCE_TYPE_NORMAL_APP_DOWNLOAD = 7,

        /// <summary>
        /// 无转化跟踪
        /// </summary>
        [AttachBinderData("无转化跟踪")]
        AD_CONVERT_SOURCE_TYPE_CONFIG = 8,

        /// <summary>
        /// 内部游戏cps应用下载
        /// </summary>
        [AttachBinderData("内部游戏cps应用下载")]
        AD_CONVERT_SOURCE_TYPE_CPS_GAME = 9,

        /// <summary>
        /// 落地页API(支持特卖)
        /// </summary>
        [AttachBinderData("落地页API(支持特卖)")]
        AD_CONVERT_SOURCE_TYPE_APP_API_TEMAI = 10,

        // 065 LaunchTarget's source types: the app download as AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD (alias), the
        // web, form, phone, consult, download-link and quick-app sources numbered after the largest (a choice).
        APP = AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD,
        WEB = 11,
        FORM = 12,
        PHONE = 13,
        CONSULT = 14,
        DEP_DOWNLOAD_LINK = 15,
        QUICK_APP = 16,
    }
}
