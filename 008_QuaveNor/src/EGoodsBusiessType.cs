/*
 * Lists two product business types, with LUBAN at 0 and ZHIDIAN at 1.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGoodsBusiessType
    {
        [AttachBinderData("鲁班")]
        LUBAN = 0,
        [AttachBinderData("值点")]
        ZHIDIAN = 1,
    }
}
