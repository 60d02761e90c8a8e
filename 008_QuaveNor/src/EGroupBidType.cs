/*
 * Lists ad bid types from 0 to 5, each tagged with an AttachBinderData label. CPC is 0, so an
 * unset field reads as CPC bidding, and CPA comes last at 5.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupBidType
    {
        [AttachBinderData("CPC出价")]
        PRICING_CPC = 0,
        [AttachBinderData("CPM出价")]
        PRICING_CPM = 1,
        [AttachBinderData("OCPC")]
        PRICING_OCPC = 2,
        [AttachBinderData("OCPM出价")]
        PRICING_OCPM = 3,
        [AttachBinderData("CPV出价")]
        PRICING_CPV = 4,
        [AttachBinderData("CPA")]
        PRICING_CPA = 5,
    }
}
