/*
 * Lists platform targets. UNLIMITED is 2, not 0, so an unset field means Android.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorPlat
    {
        [AttachBinderData("安卓平台")]
        ANDROID = 0,
        [AttachBinderData("iOS平台")]
        IOS = 1,
        [AttachBinderData("不限")]
        UNLIMITED = 2,
    }

}
