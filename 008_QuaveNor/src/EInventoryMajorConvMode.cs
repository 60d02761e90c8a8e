/*
 * Lists conversion goal modes; MULTI is 0, so an unset field means multiple goals.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorConvMode
    {
        [AttachBinderData("多转化目标模式")]
        MULTI = 0,
        [AttachBinderData("单转化目标模式")]
        SINGLE = 1,
    }

}
