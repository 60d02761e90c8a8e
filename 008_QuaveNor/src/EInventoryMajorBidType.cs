/*
 * Lists budget modes, daily at 0 and total at 1, each labelled with a description of how it
 * spends.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorBidType
    {
        [AttachBinderData("天预算模式，系统保证每天的消耗不超过天预算。")]
        DAILY = 0,
        [AttachBinderData("总预算模式，在项目投放周期内，自动进行预算分配。")]
        TOTAL = 1,
    }
}
