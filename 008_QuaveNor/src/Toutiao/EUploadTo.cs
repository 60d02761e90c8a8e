/*
 * Two upload targets, CG as 0 and AD as 1, each tagged with its own name.
 */
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    public enum EUploadTo
    {
        [AttachBinderDataAttribute("CG")]
        CG = 0,
        [AttachBinderDataAttribute("AD")]
        AD = 1
    };
}
