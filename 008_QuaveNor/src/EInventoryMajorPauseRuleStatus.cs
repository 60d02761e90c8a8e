/*
 * Lists auto-pause rule states from 0 to 3: not in effect, in effect, already paused and expired.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorPauseRuleStatus
    {
        [AttachBinderData("自动暂停不生效")]
        INEFFECTIVE = 0,
        [AttachBinderData("自动暂停规则生效中")]
        EFFECTIVE = 1,
        [AttachBinderData("已自动暂停")]
        STOPPED = 2,
        [AttachBinderData("自动暂停规则已失效")]
        EXPIRED = 3,
    }

}
