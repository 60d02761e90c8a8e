/*
 * Lists two landing page traffic split modes: intelligent at 0, which is the default, and even at
 * 1.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum ELandingPageFlowDisType
    {
        [AttachBinderData("智能分配")]
        FLOW_DISTRIBUTION_TYPE_INTELLIGENCE = 0,
        [AttachBinderData("平均分配")]
        FLOW_DISTRIBUTION_TYPE_AVERAGE = 1,
    }
}
