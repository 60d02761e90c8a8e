/*
 * Lists three flow control modes. FAST at 0 is the default, and its label links it to accelerated
 * CPC delivery.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupPutInSpeedType
    {
        [AttachBinderData("优先跑量（对应CPC的加速投放）")]
        FLOW_CONTROL_MODE_FAST = 0,
        [AttachBinderData("优先低成本（对应CPC的标准投放）")]
        FLOW_CONTROL_MODE_SMOOTH = 1,
        [AttachBinderData("均衡投放（新增字段）")]
        FLOW_CONTROL_MODE_BALANCE = 2,
    }
}
