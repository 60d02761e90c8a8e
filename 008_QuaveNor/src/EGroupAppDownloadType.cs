/*
 * Lists app download platforms, with Android at 0 and iOS at 1.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupAppDownloadType
    {
        [AttachBinderData("Android")]
        APP_ANDROID = 0,
        [AttachBinderData("iOS")]
        APP_IOS = 1,
    }
}
