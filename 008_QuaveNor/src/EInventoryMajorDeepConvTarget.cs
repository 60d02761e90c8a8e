/*
 * Lists deep conversion goals from 0 to 7. UNSET at 0 means no deep conversion, and it is also
 * what an unset field holds.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorDeepConvTarget
    {
        [AttachBinderData("无深度转化行为")]
        UNSET = 0,
        [AttachBinderData("激活且注册")]
        ACTIVE_REGISTER = 1,
        [AttachBinderData("激活且付费")]
        ACTIVE_PAY = 2,
        [AttachBinderData("激活且次留")]
        NEXT_DAY_OPEN = 3,
        [AttachBinderData("ROI")]
        LTV_ROI = 4,
        [AttachBinderData("关键行为")]
        GAME_ADDICTION = 5,
        [AttachBinderData("有效获客")]
        CUSTOMER_EFFECT = 6,
        [AttachBinderData("首日roi")]
        FIRST_DAY_ROI = 7,
    }

}
