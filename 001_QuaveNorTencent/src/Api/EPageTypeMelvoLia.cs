using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 百川广告系统落地页类型
    /// </summary>
    public enum EPageTypeMelvoLia
    {
        /// <summary>
        /// 默认落地页
        /// </summary>
        [AttachBinderData("默认落地页")]
        XJ_DEFAULT_H5 = 0,

        /// <summary>
        /// Android 应用
        /// </summary>
        [AttachBinderData("Android 应用")]
        XJ_ANDROID_APP_H5 = 1,

        /// <summary>
        /// IOS 应用
        /// </summary>
        [AttachBinderData("IOS 应用")]
        XJ_IOS_APP_H5 = 2,

        /// <summary>
        /// 网页落地页
        /// </summary>
        [AttachBinderData("网页落地页")]
        XJ_WEBSITE_H5 = 3,

        /// <summary>
        /// android app 原生落地页
        /// </summary>
        [AttachBinderData("android app 原生落地页")]
        XJ_ANDROID_APP_NATIVE = 4,

        /// <summary>
        /// ios app 原生落地页
        /// </summary>
        [AttachBinderData("ios app 原生落地页")]
        XJ_IOS_APP_NATIVE = 5,

        /// <summary>
        /// 原生
        /// </summary>
        [AttachBinderData("原生")]
        XJ_WEBSITE_NATIVE = 6,

        /// <summary>
        /// 风铃电商
        /// </summary>
        [AttachBinderData("风铃电商")]
        XJ_FENGLING_LBS = 7,
    }
}
