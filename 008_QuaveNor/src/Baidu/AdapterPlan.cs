/*
 * Wraps a Baidu campaign object so it can be read through the plan interface and copied into a
 * PlanInfo model, and turns PlanEdit requests back into campaign objects. Most properties pass the
 * campaign's fields through; status, region and schedule fields go through converters. The two
 * schedule converters are inverses: a Baidu schedule lists hour ranges per weekday, and a
 * PlanSchedule holds one hour array per day where those ranges are 0 and every other hour is 1.
 */
using static QuaveNor.Baidu.Api.CampaignService;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Baidu
{
    using ScheduleType = QuaveNor.Baidu.Api.CampaignService.ScheduleType;
    /// <summary>
    /// Read-only adapter over the wrapped campaign, which the base class exposes as Value; every
    /// property reads it on each access.
    /// </summary>
    public class AdapterPlan : BasicAdapterBaidu<CampaignType>, IPlan, global::QuaveNor.Interface.ISDKModel<PlanInfo>
    {
        public AdapterPlan(CampaignType value) : base(value)
        {
        }
        public long? PlanId => Value.campaignId;

        public string PlanName => Value.campaignName;

        public bool? Pause => Value.pause;

        /// <summary>
        /// The raw campaign status is mapped through StatusManager as a Baidu plan, always with the
        /// PC device, whatever the Device property holds.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Plan, Value.status, EDevice.PC);

        public double? Budget => Value.budget;

        public int[] RegionTarget => ToRegionTarget(Value.regionTarget);

        public string[] NegativeWords => Value.negativeWords;

        public PlanSchedule[] Schedule => ToPlanSchedules(Value.schedule);

        public double? PriceRatio => Value.priceRatio;

        public string[] ExactNegativeWords => Value.exactNegativeWords;

        public OfflineTimeType[] BudgetOfflineTime => ToOfflineTimeType(Value.budgetOfflineTime);

        public int? ShowProb => Value.showProb;

        public int? Device => Value.device;

        public double? PcPriceRatio => Value.pcPriceRatio;

        public bool? RmktStatus => Value.rmktStatus;

        public int? CampaignType => Value.campaignType;

        public bool? IsDynamicCreative => Value.isDynamicCreative;

        public bool? IsDynamicTagSublink => Value.isDynamicTagSublink;

        public bool? IsDynamicTitle => Value.isDynamicTitle;

        public bool? IsDynamicHotRedirect => Value.isDynamicHotRedirect;

        public double? RmktPriceRatio => Value.rmktPriceRatio;

        public int? BidPrefer => Value.bidPrefer;

        /// <summary>
        /// The members from here to EndDate have no source in the campaign, so they always return
        /// null or the default OptType.
        /// </summary>
        public string[] ExcludeIp => null;

        public string DynCreativeExclusion => null;

        public string JoinUnion => null;

        public double? UnionPrice => null;

        public OptType Opt => default(OptType);

        public int? IsPrecise => null;

        public string[] ExtendAdType => null;

        public bool? SearchIntention => null;

        public DateTime? StartDate => null;

        public DateTime? EndDate => null;

        /// <summary>
        /// PlatId is fixed at 0, and the members that always return null are not copied into the
        /// model.
        /// </summary>
        public PlanInfo ToModel()
        {
            return new PlanInfo()
            {
                PlatId = 0,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                Budget = this.Budget,
                RegionTarget = this.RegionTarget,
                NegativeWords = this.NegativeWords,
                Pause = this.Pause,
                ExactNegativeWords = this.ExactNegativeWords,
                Schedule = this.Schedule,
                BudgetOfflineTime = this.BudgetOfflineTime,
                ShowProb = this.ShowProb,
                Device = this.Device,
                PriceRatio = this.PriceRatio,
                PcPriceRatio = this.PcPriceRatio,
                RmktStatus = this.RmktStatus,
                Status = this.Status,
                CampaignType = this.CampaignType,
                BidPrefer = this.BidPrefer,
                IsDynamicCreative = this.IsDynamicCreative,
                IsDynamicTagSublink = this.IsDynamicTagSublink,
                IsDynamicTitle = this.IsDynamicTitle,
                IsDynamicHotRedirect = this.IsDynamicHotRedirect,
                RmktPriceRatio = this.RmktPriceRatio
            };
        }

        /// <summary>
        /// Converts each edit one to one, keeping the order; plans must not be null.
        /// </summary>
        internal static CampaignType[] ToCampaignTypes(PlanEdit[] plans)
        {
            CampaignType[] campaigns = new CampaignType[plans.Length];
            for (int i = 0; i < plans.Length; i++)
            {
                campaigns[i] = GetCampaignType(plans[i]);
            }
            return campaigns;
        }
        /// <summary>
        /// Status, budget offline time, remarketing and union fields are left unset on the result.
        /// A null Schedule stays null rather than becoming an empty list.
        /// </summary>
        public static CampaignType GetCampaignType(PlanEdit data)
        {
            CampaignType campaign = new CampaignType()
            {
                campaignId = data.PlanId,
                campaignName = data.PlanName,
                budget = data.Budget,
                regionTarget = GetRegionTarget(data.RegionType, data.RegionTarget),
                negativeWords = data.NegativeWords,
                exactNegativeWords = data.ExactNegativeWords,
                schedule = ToScheduleTypes(data.Schedule),
                showProb = data.ShowProb,
                device = data.Device,
                priceRatio = data.PriceRatio,
                pcPriceRatio = data.PcPriceRatio,
                pause = data.Pause,
                bidPrefer = data.BidPrefer,
                isDynamicCreative = data.IsDynamicCreative,
                isDynamicTagSublink = data.IsDynamicTagSublink,
                isDynamicTitle = data.IsDynamicTitle,
                isDynamicHotRedirect = data.IsDynamicHotRedirect,
            };
            return campaign;
        }
        /// <summary>
        /// A null input gives an empty array, not seven all-1 days.
        /// </summary>
        internal static PlanSchedule[] ToPlanSchedules(ScheduleType[] schedules)
        {

            if (schedules == null)
            {
                return new PlanSchedule[0];
            }
            // Builds a full week, Week 1 to 7, with every hour set to 1 before the Baidu ranges
            // are applied.
            PlanSchedule[] psList = new PlanSchedule[7];
            for (int i = 0; i < psList.Length; i++)
            {
                psList[i] = new PlanSchedule()
                {
                    Week = i + 1
                };
                for (int j = 0; j < psList[i].Hour.Length; j++)
                {
                    psList[i].Hour[j] = 1;
                }
            }
            // weekDay must be 1 to 7 to index the array, and each range clears hours from
            // startHour up to but not including endHour; for example weekDay 2, startHour 9,
            // endHour 12 sets hours 9, 10 and 11 of the second day to 0.
            foreach (ScheduleType st in schedules)
            {
                int weekday = st.weekDay - 1;
                for (int i = st.startHour; i < st.endHour; i++)
                {
                    psList[weekday].Hour[i] = 0;
                }
            }
            return psList;
        }
        /// <summary>
        /// Joins the ranges from every day into one flat array, in day order, then hour order.
        /// </summary>
        private static ScheduleType[] ToScheduleTypes(PlanSchedule[] schedules)
        {
            if (schedules == null)
            {
                return null;
            }
            List<ScheduleType> psList = new List<ScheduleType>();
            for (int i = 0; i < schedules.Length; i++)
            {
                psList.AddRange(ToScheduleTypes(schedules[i]));
            }


            return psList.ToArray();
        }
        /// <summary>
        /// Scans the hour array and turns each run of 0 values into one range. For example, hours 1
        /// and 2 at 0 with hour 3 at 1 give startHour 1, endHour 3. A run opens at the first 0 and
        /// closes at the next nonzero hour.
        /// </summary>
        private static List<ScheduleType> ToScheduleTypes(PlanSchedule schedule)
        {
            List<ScheduleType> psList = new List<ScheduleType>();
            ScheduleType st = null;
            for (int i = 0; i < schedule.Hour.Length; i++)
            {
                if (schedule.Hour[i] == 0)
                {
                    if (st == null)
                    {
                        st = new ScheduleType()
                        {
                            startHour = i,
                            weekDay = schedule.Week
                        };
                    }
                }
                else
                {
                    if (st != null)
                    {
                        st.endHour = i;
                        psList.Add(st);
                        st = null;
                    }
                }
            }
            // A run that reaches the last hour is closed at Hour.Length, so endHour stays
            // exclusive, like the ranges closed inside the loop.
            if (st != null)
            {
                st.endHour = schedule.Hour.Length;
                psList.Add(st);
            }
            return psList;
        }



    }
}
