/*
 * Defines one Android landing-page type, value 0, with a Chinese label.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EMelvoliaPageType
    {
        [AttachBinderData("蹊径 Android 落地页")]       
        PAGE_TYPE_MELVOLIA_ANDROID,
    }
}
