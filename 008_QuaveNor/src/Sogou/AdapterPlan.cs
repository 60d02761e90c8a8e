/*
 * Wraps a Sogou `cpcPlanType` so it can be read as an `IPlanInfo` and turned into a `PlanInfo`
 * model, and builds `cpcPlanType` arrays from `PlanEdit` inputs. Most read properties forward a
 * field of the wrapped `Value`. Regions, schedule, offline times, status and opt go through
 * conversion helpers on each read. Members with no matching field here return null. `AccountId` is
 * the only settable state; it is never filled from `Value`, and `ToModel` does not copy it.
 */
using System;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using static QuaveNor.Sogou.Api.CpcPlanService;

namespace QuaveNor.Sogou
{
    using IPlanInfo = QuaveNor.Contracts.IPlanInfo;
    public class AdapterPlan : BasicAdapterSogou<cpcPlanType>, IPlanInfo, global::QuaveNor.Interface.ISDKModel<PlanInfo>
    {
        public AdapterPlan(cpcPlanType value) : base(value) { }

        private long? _accountId;
        public long? AccountId { get => _accountId; set => _accountId = value; }

        public long? PlanId => Value.cpcPlanId;
        public string PlanName => Value.cpcPlanName;
        public double? Budget => Value.budget;
        public int[] RegionTarget => ToRegionTarget(Value.regions);
        public string[] ExcludeIp => Value.excludeIps;
        public string[] NegativeWords => Value.negativeWords;
        public string[] ExactNegativeWords => Value.exactNegativeWords;
        public PlanSchedule[] Schedule => ToSchedule(Value.schedule);
        public OfflineTimeType[] BudgetOfflineTime => BSToOfflineTimes(Value.budgetOfflineTime);
        public int? ShowProb => Value.showProb;
        public bool? Pause => Value.pause;
        public string JoinUnion => Value.joinUnion;
        public double? UnionPrice => Value.unionPrice;
        public double? PriceRatio => Value.mobilePriceCmpR;
        /// <summary>
        /// The platform, material type and device passed here are fixed, so the code is always
        /// computed as a Sogou PC plan status, whatever device the plan serves.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.sogou, EMaterialType.Plan, Value.status, EDevice.PC);
        public Model.OptType Opt => OptToOptType(Value.opt);


        /// <summary>
        /// From here to `ExtendAdType`, each member has no source field in this wrapper and always
        /// returns null; `ToModel` skips them all.
        /// </summary>
        public int? Device => null;

        public double? PcPriceRatio => null;

        public bool? RmktStatus => null;

        public int? CampaignType => null;

        public bool? IsDynamicCreative => null;

        public bool? IsDynamicTagSublink => null;

        public bool? IsDynamicTitle => null;

        public bool? IsDynamicHotRedirect => null;

        public string DynCreativeExclusion => null;

        public double? RmktPriceRatio => null;

        public int? BidPrefer => null;

        public bool? SearchIntention => null;

        public int? IsPrecise => null;

        public DateTime? StartDate => null;

        public DateTime? EndDate => null;

        public string[] ExtendAdType => null;



        /// <summary>
        /// Derived properties are recomputed when read, so building the model runs the region,
        /// schedule, offline-time, status and opt conversions again. A null `Pause` becomes false.
        /// </summary>
        public PlanInfo ToModel()
        {
            return new PlanInfo
            {
                PlanId = PlanId,
                PlanName = PlanName,
                Budget = Budget,
                RegionTarget = RegionTarget,
                ExcludeIp = ExcludeIp,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Schedule = Schedule,
                BudgetOfflineTime = BudgetOfflineTime,
                ShowProb = ShowProb,
                Pause = Pause ?? default,
                JoinUnion = JoinUnion,
                UnionPrice = UnionPrice,
                PriceRatio = PriceRatio,
                Status = Status,
                Opt = Opt
            };
        }


        /// <summary>
        /// The output array keeps the length and order of `from`. A null array or a null element
        /// throws when it is read. Budget offline time and union price are not carried over from
        /// the edits.
        /// </summary>
        internal static cpcPlanType[] ToPlanType(PlanEdit[] from)
        {
            var results = new cpcPlanType[from.Length];
            for (var i = 0; i < from.Length; i++)
            {
                // A null negative-word list stays null. An empty array is swapped for a
                // one-element array holding a fixed word, and a non-empty array passes through as
                // is. For example, `NegativeWords = new string[0]` is sent as one word, not as an
                // empty list.
                results[i] = new cpcPlanType
                {
                    cpcPlanId = from[i].PlanId,
                    cpcPlanName = from[i].PlanName,
                    budget = from[i].Budget,
                    regions = GetRegionTarget(from[i].RegionType, from[i].RegionTarget),
                    negativeWords = from[i].NegativeWords != null && from[i].NegativeWords.Length == 0 ? new[] { "清空" } : from[i].NegativeWords,
                    exactNegativeWords = from[i].ExactNegativeWords != null && from[i].ExactNegativeWords.Length == 0 ? new[] { "清空" } : from[i].ExactNegativeWords,
                    schedule = ToSchedule(from[i].Schedule),
                    pause = from[i].Pause,
                    excludeIps = from[i].ExcludeIp,
                    showProb = from[i].ShowProb,
                    mobilePriceCmpR = from[i].PriceRatio,
                    joinUnion = from[i].JoinUnion
                };
            }
            return results;
        }
    }
}
