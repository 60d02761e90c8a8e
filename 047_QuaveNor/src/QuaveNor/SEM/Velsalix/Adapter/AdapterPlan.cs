/*
 * Adapts one campaign record of this ad platform to the plan interfaces and converts plan edits
 * back into campaign records. The read-only properties pass campaign fields through, convert
 * region and schedule data, or return null where the campaign has no such field. ToModel gathers
 * those properties into a PlanInfo. GetCampaignType goes the other way, and its schedule step
 * turns per-hour flags into start and end hour ranges per weekday.
 */
using Prilarix.Common;
using static QuaveNor.Ali.SEM.Campaign;
using QuaveNor.Interface;
using QuaveNor.Model;
using ScheduleType = QuaveNor.Ali.SEM.Campaign.ScheduleType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Velsalix;

namespace QuaveNor.SEM.Velsalix.Adapter
{
    /// <summary>
    /// 计划适配器
    /// </summary>
    public class AdapterPlan : BasicAdapterVelsalix<CampaignType>, IAdapterPlan, ISDKModel<PlanInfo>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterPlan(CampaignType value) : base(value)
        {

        }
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
        /// The raw campaign status is mapped to a shared status code by StatusManager, fixed to
        /// this platform, API material and all devices.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.神马, EMaterialType.API, Value.status, EDevice.所有设备);

        /// <summary>
        /// From here down, each member has no source in the wrapped campaign and returns null, or
        /// the default value for Opt.
        /// </summary>
        public string DynCreativeExclusion => null;

        public bool? JoinUnion => null;

        public double? UnionPrice => null;

        public OptType Opt => default(OptType);

        public int? IsPrecise => null;

        public string[] ExtendAdType => null;

        public bool? SearchIntention => null;

        public DateTime? StartDate => null;

        public DateTime? EndDate => null;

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

        public int? AdType => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CampaignType[] GetCampaignType(PlanEdit[] data)
        {
            var campaigns = new CampaignType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                campaigns[i] = new CampaignType()
                {
                    campaignId = data[i].PlanId,
                    campaignName = data[i].PlanName,
                    budget = data[i].Budget,
                    regionTarget = GetRegionTarget(data[i].RegionType, data[i].RegionTarget),
                    negativeWords = data[i].NegativeWords != null && data[i].NegativeWords.Length == 0 ? new string[] { String.Empty } : data[i].NegativeWords,
                    exactNegativeWords = data[i].ExactNegativeWords != null && data[i].ExactNegativeWords.Length == 0 ? new string[] { String.Empty } : data[i].ExactNegativeWords,
                    schedule = GetSchedule(data[i].Schedule),
                    showProb = data[i].ShowProb,
                    excludeIp = data[i].ExcludeIp,
                    pause = data[i].Pause,
                };
            }
            return campaigns;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ScheduleType[] GetSchedule(PlanSchedule[] data)
        {
            // A null schedule stays null, which differs from an empty one, handled below.
            if (data == null)
            {
                return null;
            }
            var result = new List<ScheduleType>();
            for (int i = 0; i < data.Length; i++)
            {
                result.AddRange(GetSchedule(data[i]));
            }
            // If no weekday had any active hour, including an empty input array, a single entry
            // with weekDay 0 and no hours is sent instead of an empty array.
            if (result.Count <= 0)
            {
                result.Add(new ScheduleType() { weekDay = 0 });
            }
            return result.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<ScheduleType> GetSchedule(PlanSchedule model)
        {
            var result = new List<ScheduleType>();
            ScheduleType result1 = null;
            for (int i = 0; i < model.Hour.Length; i++)
            {
                if (model.Hour[i] == 1)
                {
                    if (result1 == null)
                    {
                        result1 = new ScheduleType()
                        {
                            startHour = i,
                            weekDay = model.Week
                        };
                    }
                }
                else
                {
                    if (result1 != null)
                    {

                        // The run closes at the first hour that is not flagged, so endHour is the
                        // first hour outside the range.
                        result1.endHour = i;
                        result.Add(result1);
                        result1 = null;
                    }

                }
            }
            // A run still open after the last flag ends at Hour.Length, for example 24 for a
            // 24-slot day.
            if (result1 != null)
            {
                result1.endHour = model.Hour.Length;
                result.Add(result1);
            }
            return result;
        }

        /// <summary>
        /// The campaign's schedule in this platform's form (weekday, start and end hour), read by the
        /// base adapter's conversion, which takes the same fields.
        /// </summary>
        private static PlanSchedule[] ToSchedule(ScheduleType[] datas) => ToSchedule(datas?.Select(x => new QuaveNor.Velsalix.Api.CampaignService.ScheduleType { weekDay = x.weekDay, startHour = x.startHour, endHour = x.endHour }).ToArray());

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanInfo ToModel()
        {
            var t = RegionTarget;
            return new PlanInfo()
            {
                PlanId = PlanId,
                PlanName = PlanName,
                Budget = Budget,
                RegionType = t != null ? (t.Length == 0 ? 0 : (t.Length == 1 && t[0] == 1 ? 1 : 2)) : null,
                RegionTarget = t,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Schedule = Schedule,
                ShowProb = ShowProb,
                ExcludeIp = ExcludeIp,
                Pause = Pause == true,
                Status = Status,
            };
        }


    }
}
