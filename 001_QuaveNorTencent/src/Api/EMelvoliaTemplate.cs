using Prilarix.Common;
using QuaveNor.Tencent.Api;


namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// The first three page types. The Android member has the same name as the one in
    /// EMelvoliaPageType.
    /// </summary>
    public enum EMelvoliaTemplate
    {
        [AttachBinderData("蹊径 Android 落地页")]
        PAGE_TYPE_MELVOLIA_ANDROID,

        [AttachBinderData("蹊径 iOS 落地页")]
        PAGE_TYPE_MELVOLIA_IOS,

        [AttachBinderData("蹊径网页落地页")]
        PAGE_TYPE_MELVOLIA_WEBSITE,
    }
}
