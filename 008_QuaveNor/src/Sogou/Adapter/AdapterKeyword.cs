using System.Linq;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou.Adapter
{
    /// <summary>
    /// Wraps a Sogou keyword (CpcService.cpcType) so it can be read as the tool's keyword model,
    /// written from its callers (Sogou Keyword: Add/Edit/List read the service's keywords back
    /// through ToModel, Add/Edit send FromModel's). The service's keyword carries no plan id: the
    /// caller sets PlanId. Match types go through the Sogou column of MatchTypeManager.
    /// </summary>
    public class AdapterKeyword : BasicAdapterSogou<CpcService.cpcType>
    {
        public AdapterKeyword(CpcService.cpcType value)
            : base(value)
        {
        }

        public long? PlanId { get; set; }

        public KeywordInfo ToModel()
        {
            return new KeywordInfo
            {
                PlatId = (int)EPlatform.S,
                PlanId = PlanId,
                GroupId = Value.cpcGrpId,
                KeywordId = Value.cpcId,
                Keyword = Value.cpc,
                Price = Value.price,
                PcDestinationUrl = Value.visitUrl,
                MobileDestinationUrl = Value.mobileVisitUrl,
                MatchType = ToMatchType(Value.matchType),
                Pause = Value.pause,
                Status = StatusManager.ToCode(EPlatform.S, EMaterialType.Keyword, Value.status, EDevice.PC),
                Opt = OptToOptType(Value.opt)
            };
        }

        /// <summary>
        /// Converts edits to service keywords, one per edit in the same order; a missing KeywordId
        /// is sent as 0 (a new keyword).
        /// </summary>
        internal static CpcService.cpcType[] FromModel(KeywordEdit[] a)
        {
            return a.Select(k => new CpcService.cpcType
            {
                cpcId = k.KeywordId ?? 0,
                cpc = k.Keyword,
                cpcGrpId = k.GroupId,
                price = k.Price,
                visitUrl = k.PcDestinationUrl,
                mobileVisitUrl = k.MobileDestinationUrl,
                matchType = FromMatchType(k.MatchType),
                pause = k.Pause,
                opt = OptToOptType(k.Opt)
            }).ToArray();
        }

        /// <summary>Sogou's match-type number to the tool's; null when it has none.</summary>
        static int? ToMatchType(int? sgType)
        {
            if (sgType == null) return null;
            return MatchTypeManager.AllMatchTypes.Find(m => m.sgType == sgType.Value)?.type;
        }

        /// <summary>The tool's match type to Sogou's number; null when Sogou has none.</summary>
        static int? FromMatchType(int? type)
        {
            if (type == null) return null;
            var m = MatchTypeManager.AllMatchTypes.Find(x => x.type == type.Value);
            return m == null || m.sgType == -1 ? null : m.sgType;
        }
    }
}
