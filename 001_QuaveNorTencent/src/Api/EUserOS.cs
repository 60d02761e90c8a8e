/*
 * Lists five operating systems with Chinese labels, from IOS at 0 through JAVA at 4.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EUserOS
    {
        [AttachBinderData("IOS 系统")]
        IOS,

        [AttachBinderData("安卓系统")]
        ANDROID,

        [AttachBinderData("Windows 系统")]
        WINDOWS,

        [AttachBinderData("塞班系统")]
        SYMBIAN,

        [AttachBinderData("JAVA 系统")]
        JAVA,
    }
}
