using System.Linq;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;

namespace QuaveNor.Velsalix.Adapter
{
    /// <summary>
    /// Wraps a Velsalix keyword (KeywordService.KeywordType) so it can be read as the tool's keyword
    /// model, written from its callers (Velsalix Keyword: Add/Edit/List read the service's keywords
    /// back through ToModel, Add/Edit send ToApi's). The service's keyword carries no plan id: the
    /// caller sets PlanId. The platform is mobile search, so its one destination URL is the mobile
    /// one (as the creatives' target_url is). Match types go through the Velsalix column of
    /// MatchTypeManager.
    /// </summary>
    public class AdapterKeyword : BasicAdapterVelsalix<KeywordService.KeywordType>
    {
        public AdapterKeyword(KeywordService.KeywordType value) : base(value)
        {
        }

        public long? PlanId { get; set; }

        public KeywordInfo ToModel()
        {
            return new KeywordInfo
            {
                PlatId = (int)EPlatform.VelsaLix,
                PlanId = PlanId,
                GroupId = Value.adgroupId,
                KeywordId = Value.keywordId,
                Keyword = Value.keyword,
                Price = Value.price,
                MobileDestinationUrl = Value.destinationUrl,
                MatchType = ToMatchType(Value.matchType),
                Pause = Value.pause,
                Status = MyStatus.StatusManager.ToCode(EPlatform.VelsaLix, EMaterialType.Keyword, Value.status, EDevice.PC),
                NegativeReason = Value.negativeReason
            };
        }

        /// <summary>
        /// Converts edits to service keywords, one per edit in the same order.
        /// </summary>
        internal static KeywordService.KeywordType[] ToApi(KeywordEdit[] a)
        {
            return a.Select(k => new KeywordService.KeywordType
            {
                keywordId = k.KeywordId,
                adgroupId = k.GroupId,
                keyword = k.Keyword,
                price = k.Price,
                destinationUrl = k.MobileDestinationUrl,
                matchType = FromMatchType(k.MatchType),
                pause = k.Pause
            }).ToArray();
        }

        /// <summary>Velsalix's match-type number to the tool's; null when it has none.</summary>
        static int? ToMatchType(int? smType)
        {
            if (smType == null) return null;
            return MatchTypeManager.AllMatchTypes.Find(m => m.smType == smType.Value)?.type;
        }

        /// <summary>The tool's match type to Velsalix's number; null when Velsalix has none.</summary>
        static int? FromMatchType(int? type)
        {
            if (type == null) return null;
            var m = MatchTypeManager.AllMatchTypes.Find(x => x.type == type.Value);
            return m == null || m.smType == -1 ? null : m.smType;
        }
    }
}
