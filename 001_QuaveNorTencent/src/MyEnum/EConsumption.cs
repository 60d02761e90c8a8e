/*
 * Distinguishes paid goods as virtual (0) or physical (1), with explicit values and Chinese
 * labels.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EConsumption
    {
        [AttachBinderData("虚拟商品")]
        PAID_GOODS_VIRTUAL = 0,

        [AttachBinderData("实物商品")]
        PAID_GOODS_REAL = 1,
    }
}
