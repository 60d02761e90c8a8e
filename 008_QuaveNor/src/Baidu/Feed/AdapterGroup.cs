/*
 * Wraps an ad group feed record from the service API and converts it in both directions. Read-only
 * properties expose the wrapped Value's fields, and ToModel copies them into a GroupBfInfo.
 * ToAdapter builds API records from GroupBfEdit inputs. Audience, OCPC and auto-opt values pass
 * through the ToAudienceType, ToOCPCType and ToAutoOptType conversions instead of being copied
 * directly.
 */
namespace QuaveNor.Baidu.Feed
{
    public class AdapterGroup : BasicAdapterBaiduFeed<Api.AdgroupFeedService.AdgroupFeedType>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.GroupBfInfo>
    {
        public AdapterGroup(Api.AdgroupFeedService.AdgroupFeedType value) : base(value) { }

        public long? GroupId => Value.adgroupFeedId;
        public long? PlanId => Value.campaignFeedId;
        public string GroupName => Value.adgroupFeedName;

        public int[] Ftypes => Value.ftypes;
        public int[] Producttypes => Value.producttypes;
        public bool? Pause => Value.pause;
        public int? Status => Value.status;

        /// <summary>
        /// Each read calls the conversion again and returns a value of the model's own enum-like
        /// type.
        /// </summary>
        public Model.AudienceType Audience => ToAudienceType(Value.audience);
        public int? Bidtype => Value.bidtype;
        public double? Bid => Value.bid;
        public Model.OCPCType Ocpc => ToOCPCType(Value.ocpc);
        public Model.AutoOptType AutoOpt => ToAutoOptType(Value.autoOpt);
        public long? AtpFeedId => Value.atpFeedId;
        public string OptOcpcUrl => Value.optOcpcUrl;


        /// <summary>
        /// Builds a new GroupBfInfo on every call; the Ftypes and Producttypes arrays are assigned
        /// by reference, so the model and the wrapped record share those array instances.
        /// </summary>
        public QuaveNor.Model.GroupBfInfo ToModel() => new QuaveNor.Model.GroupBfInfo()
        {
            GroupId = GroupId,
            PlanId = PlanId,
            GroupName = GroupName,

            Ftypes = Ftypes,
            Producttypes = Producttypes,
            Pause = Pause,
            Status = Status,

            Audience = Audience,
            Bidtype = Bidtype,
            Bid = Bid,
            Ocpc = Ocpc,
            AutoOpt = AutoOpt,
            AtpFeedId = AtpFeedId,
            OptOcpcUrl = OptOcpcUrl,
        };

        /// <summary>
        /// A null input returns null and an empty input returns an empty array; otherwise the
        /// output keeps the input's length and order.
        /// </summary>
        internal static Api.AdgroupFeedService.AdgroupFeedType[] ToAdapter(QuaveNor.Model.GroupBfEdit[] value)
        {
            if (value == null) { return null; }
            var result = new Api.AdgroupFeedService.AdgroupFeedType[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                // Each element must be non-null, or reading its fields throws; no status field is
                // set on the built record.
                result[i] = new Api.AdgroupFeedService.AdgroupFeedType()
                {
                    adgroupFeedId = value[i].GroupId,
                    campaignFeedId = value[i].PlanId,
                    adgroupFeedName = value[i].GroupName,

                    ftypes = value[i].Ftypes,
                    producttypes = value[i].Producttypes,
                    pause = value[i].Pause,

                    audience = ToAudienceType(value[i].Audience),
                    bidtype = value[i].Bidtype,
                    bid = value[i].Bid,
                    ocpc = ToOCPCType(value[i].Ocpc),
                    autoOpt = ToAutoOptType(value[i].AutoOpt),
                    atpFeedId = value[i].AtpFeedId,
                    optOcpcUrl = value[i].OptOcpcUrl
                };
            }
            return result;
        }
    }
}
