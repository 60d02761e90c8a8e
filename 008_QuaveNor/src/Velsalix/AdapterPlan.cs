/*
 * Converts between the platform's campaign objects and the shared plan model in both directions.
 * An instance wraps one CampaignType and exposes its fields as plan properties, and ToModel copies
 * them into a PlanInfo. The static ToPlan goes the other way, building CampaignType objects from
 * PlanEdit requests. It relies on ToPlanSchedule to turn per-hour week flags into start/end hour
 * ranges.
 */
using Prilarix.Common;
using QuaveNor.MyStatus;
using QuaveNor.Model;
using static QuaveNor.Velsalix.Api.CampaignService;

namespace QuaveNor.Velsalix
{
    using ScheduleType = QuaveNor.Velsalix.Api.CampaignService.ScheduleType;
    /// <summary>
    /// Properties read the wrapped Value on every access, so RegionTarget and Schedule are
    /// converted again each time they are read.
    /// </summary>
    public class AdapterPlan : BasicAdapterVelsalix<CampaignType>, IAdapterPlan, IConvert<PlanInfo>
    {
        public AdapterPlan(CampaignType value)
            : base(value)
        {
        }

        #region 属性

        public long? PlanId => Value.campaignId;
        public string PlanName => Value.campaignName;
        public double? Budget => Value.budget;
        public int[] RegionTarget => ToRegionTarget(Value.regionTarget);
        public string[] NegativeWords => Value.negativeWords;
        public string[] ExactNegativeWords => Value.exactNegativeWords;
        public PlanSchedule[] Schedule => ToSchedule(Value.schedule);
        public int? ShowProb => Value.showProb;
        public string[] ExcludeIp => Value.excludeIp;
        public bool? Pause => Value.pause;
        /// <summary>
        /// The raw campaign status is mapped through StatusManager for this platform, the plan
        /// material type and the PC device.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.velsalix, EMaterialType.Plan, Value.status, EDevice.PC);

        #region 部分百度独有属性

        /// <summary>
        /// These members have no counterpart in CampaignType and always return null, or the default
        /// OptType for Opt.
        /// </summary>
        public string DynCreativeExclusion => null;
        public string JoinUnion => null;
        public double? UnionPrice => null;
        public OptType Opt => default(OptType);
        public int? IsPrecise => null;
        public string[] ExtendAdType => null;
        public bool? SearchIntention => null;
        public System.DateTime? StartDate => null;
        public System.DateTime? EndDate => null;
        public double? PriceRatio => null;
        public OfflineTimeType[] BudgetOfflineTime => null;
        public int? Device => null;
        public double? PcPriceRatio => null;
        public bool? RmktStatus => null;
        public int? CampaignType => null;
        public bool? IsDynamicCreative => null;
        public bool? IsDynamicTagSublink => null;
        public bool? IsDynamicTitle => null;
        public bool? IsDynamicHotRedirect => null;
        public double? RmktPriceRatio => null;
        public int? BidPrefer => null;

        #endregion

        #endregion

        public PlanInfo ToModel()
        {
            // Pause is nullable on the adapter, but comparing it with true stores false when the
            // campaign reports null.
            return new PlanInfo()
            {
                PlanId = PlanId,
                PlanName = PlanName,
                Budget = Budget,
                RegionTarget = RegionTarget,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Schedule = Schedule,
                ShowProb = ShowProb,
                ExcludeIp = ExcludeIp,
                Pause = Pause == true,
                Status = Status,
            };
        }


        /// <summary>
        /// Builds one CampaignType per PlanEdit, in the same order; a null input array throws when
        /// its Length is read.
        /// </summary>
        internal static CampaignType[] ToPlan(PlanEdit[] values)
        {
            var type = new CampaignType[values.Length];
            for (int index = 0; index < values.Length; index++)
            {
                // An empty but non-null negative word list is sent as a one-element array holding
                // a single space, while null is passed through unchanged.
                type[index] = new CampaignType()
                {
                    // 目标对象
                    campaignId = values[index].PlanId,
                    // 非目标对象
                    campaignName = values[index].PlanName,
                    budget = values[index].Budget,
                    regionTarget = GetRegionTarget(values[index].RegionType, values[index].RegionTarget),
                    negativeWords = (values[index].NegativeWords != null && values[index].NegativeWords.Length == 0) ? new string[] { " " } : values[index].NegativeWords,
                    exactNegativeWords = (values[index].ExactNegativeWords != null && values[index].ExactNegativeWords.Length == 0) ? new string[] { " " } : values[index].ExactNegativeWords,
                    schedule = ToPlanSchedule(values[index].Schedule),
                    showProb = values[index].ShowProb,
                    excludeIp = values[index].ExcludeIp,
                    pause = values[index].Pause,
                };
            }
            return type;
        }

        /// <summary>
        /// Flattens every PlanSchedule's hour ranges into one array and returns null when the input
        /// is null.
        /// </summary>
        internal static ScheduleType[] ToPlanSchedule(PlanSchedule[] value)
        {
            if (value == null)
            {
                return null;
            }

            var list = new System.Collections.Generic.List<ScheduleType>();
            for (int index = 0; index < value.Length; index++)
            {
                list.AddRange(ToPlanSchedule(value[index]));
            }

            // When no hour is set in any entry, including an empty input array, a single entry
            // with weekDay 0 and no hours is returned instead of an empty array.
            if (list.Count <= 0)
            {
                list.Add(new ScheduleType()
                {
                    weekDay = 0
                });
            }

            return list.ToArray();
        }

        /// <summary>
        /// Groups consecutive hours flagged 1 into ranges where endHour is exclusive. For example,
        /// Week 3 with Hour [0,1,1,0,1] gives two ranges, 1–3 and 4–5, both on week day 3.
        /// </summary>
        static System.Collections.Generic.List<ScheduleType> ToPlanSchedule(PlanSchedule value)
        {
            var list = new System.Collections.Generic.List<ScheduleType>();

            ScheduleType daily = null;
            for (int i = 0; i < value.Hour.Length; i++)
            {
                // Any value other than 1 closes the current range.
                if (value.Hour[i] == 1)
                {
                    if (daily == null)
                    {
                        daily = new ScheduleType()
                        {
                            startHour = i,
                            weekDay = value.Week,
                        };
                    }
                }
                else
                {
                    if (daily != null)
                    {
                        daily.endHour = i;
                        list.Add(daily);
                        daily = null;
                    }
                }
            }

            // A range still open when the loop ends runs to the end of the array, so its endHour
            // is Hour.Length.
            if (daily != null)
            {
                daily.endHour = value.Hour.Length;
                list.Add(daily);
            }
            return list;
        }
    }
}
