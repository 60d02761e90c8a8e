/*
 * Lists four project plan states from 0 to 3. AUDIT at 0 is the default value of an unset field.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorPlanStatus
    {
        [AttachBinderData("审核中")]
        AUDIT = 0,
        [AttachBinderData("开启")]
        OPEN = 1,
        [AttachBinderData("停投")]
        CLOSED = 2,
        [AttachBinderData("预算不足")]
        OUT_OF_BUDGET = 3,
    }

}
