using Prilarix.Common.Extensions;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Display labels of the enums that 064 EnumFilterManager and the 065 screens show through
    /// ToDesc and that had no overload: each member's AttachBinderData text (or its name).
    /// </summary>
    public static partial class ToutiaoEnumnExtensions
    {
        public static string ToDesc(this EMarketingPurpose data) => data.GetAttachBinderData();

        public static string ToDesc(this EPlanBidType data) => data.GetAttachBinderData();

        public static string ToDesc(this EKeywordBidType data) => data.GetAttachBinderData();

        public static string ToDesc(this EMatchType data) => data.GetAttachBinderData();

        public static string ToDesc(this EKeywordPause data) => data.GetAttachBinderData();
    }
}
