/*
 * Lists product payment modes, with BOTH at 2 covering both cash on delivery and online payment.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGoodsPayType
    {
        [AttachBinderData("货到付款")]
        CASH_ON_DELIVERY = 0,
        [AttachBinderData("在线支付")]
        PAY_ONLINE = 1,
        [AttachBinderData("货到付款&amp;在线支付")]
        BOTH = 2,
    }
}
