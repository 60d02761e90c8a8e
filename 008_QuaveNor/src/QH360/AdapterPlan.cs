/*
 * Adapts one plan record returned by the 360 campaign API into the shared plan model, and turns
 * edited plans back into add and update request objects. The read side wraps the raw item and
 * converts its string and JSON fields on each property read. A missing status reads as not paused,
 * "启用" reads as not paused, and any other status reads as paused. SearchIntention is true only for
 * the literal "在此year". ToModel copies every property into a PlanInfo with PlatId fixed at 1. The
 * static PlanAdd overloads and PlanUpdate go the other way: they fill defaults for creation, but
 * leave fields null on update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.QH360.Api.APICommon;
using static QuaveNor.QH360.Api.CampaignService;
using negativeWordsItem = QuaveNor.QH360.Api.APICommon.negativeWordsItem;

namespace QuaveNor.QH360
{
    #region AdapterPlan

    /// <summary>360推广计划适配</summary>
    public class AdapterPlan : BasicAdapterQH360<campaignGetInfoByIdListItem>, Model.IPlan, IAdapterPlanQH360<PlanInfo>
    {
        #region 构造函数

        /// <summary>初始化360推广计划适配</summary>
        /// <param name="value">360推广计划</param>
        public AdapterPlan(campaignGetInfoByIdListItem value) : base(value) { }

        #endregion 构造函数

        #region Get

        /// <summary>360推广计划Id</summary>
        public long? PlanId => Value.id;

        /// <summary>360推广计划名称</summary>
        public string PlanName => Value.name;

        /// <summary>360推广计划预算</summary>
        public double? Budget => Value.budget;

        /// <summary>360推广计划地域</summary>
        public int[] RegionTarget => ToRegionTarget(MyJson.Deserialize<int[]>(Value.region));

        /// <summary>搜索意图</summary>
        public bool? SearchIntention => Value.searchIntention != null ? Value.searchIntention == "在此year" ? true : false : null;

        /// <summary>推广时段设置</summary>
        public PlanSchedule[] Schedule => ToSchedule(Value.schedule);

        /// <summary>360推广计划开始日期</summary>
        public DateTime? StartDate => MyConvert.ToDateTime(Value.startDate);

        /// <summary>360推广计划结束日期</summary>
        public DateTime? EndDate => MyConvert.ToDateTime(Value.endDate);

        /// <summary>360推广计划的产品类型</summary>
        public int? Device => Value.device;

        /// <summary>计划级别的否定关键词列表</summary>
        public string[] NegativeWords => Value.negtiveWords == null ? null : Value.negtiveWords.ToArray();

        /// <summary>计划级别的精确否定关键词列表</summary>
        public string[] ExactNegativeWords => Value.exactNegtiveWords == null ? null : Value.exactNegtiveWords.ToArray();

        /// <summary>计划级别无线出价比</summary>
        public double? PriceRatio => Value.mobilePriceCmpR;

        /// <summary>附加创意类型</summary>
        public string[] ExtendAdType => MyJson.Deserialize<string[]>(Value.extendAdType);

        /// <summary>精确匹配</summary>
        public int? IsPrecise => Value.isPrecise;

        /// <summary>
        /// 推广计划状态
        /// status
        /// </summary>
        public bool? Pause => Value.status == null ? false : Value.status == "启用" ? false : true;

        #endregion Get

        #region ToModel

        /// <summary>获取360推广计划模型</summary>
        public PlanInfo ToModel()
            => new PlanInfo
            {
                PlatId = 1,
                PlanId = PlanId,
                PlanName = PlanName,
                Budget = Budget,
                RegionTarget = RegionTarget,
                SearchIntention = SearchIntention,
                Schedule = Schedule,
                StartDate = StartDate,
                EndDate = EndDate,
                Device = Device,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                PriceRatio = PriceRatio,
                ExtendAdType = ExtendAdType,
                IsPrecise = IsPrecise,
                Pause = Pause
            };

        #endregion ToModel

        #region Set

        #region PlanAdd

        /// <summary>推广计划批量添加协议列表</summary>
        internal static campaignAddRequest[] PlanAdd(PlanEdit[] a)
        {
            // A null input gives an empty array rather than null, so callers can loop over the
            // result without a check.
            if (a == null) return new campaignAddRequest[0];
            //
            var list = new campaignAddRequest[a.Length];
            // Output slots match input positions, so result i is the request for plan i.
            for (int i = 0; i < a.Length; i++)
            {
                // Creation needs full values, so missing fields take defaults: budget 0, isPrecise
                // 1, status "启用", device 0 and price ratio 100. A ratio of 1.257 becomes 125
                // because the cast truncates 125.7. Dates are written as yyyy-MM-dd, and a missing
                // date stays null. The negative-words object is null only when both lists are
                // null. When only one list is given, the other member is null. The lists are
                // copied into new List instances.
                list[i] = new campaignAddRequest
                {
                    name = a[i].PlanName,
                    budget = a[i].Budget ?? 0,
                    region = MyJson.SerializeObject(GetRegionTarget(a[i].RegionTarget), ""),
                    startDate = a[i].StartDate?.ToString("yyyy-MM-dd"),
                    endDate = a[i].EndDate?.ToString("yyyy-MM-dd"),
                    isPrecise = a[i].IsPrecise ?? 1,
                    negativeWords = (a[i].ExactNegativeWords == null && a[i].NegativeWords == null) ? null : new negativeWordsItem
                    {
                        exact = a[i].ExactNegativeWords == null ? null : new List<string>(a[i].ExactNegativeWords),
                        phrase = a[i].NegativeWords == null ? null : new List<string>(a[i].NegativeWords)
                    },
                    searchIntention = a[i].SearchIntention == null ? null : a[i].SearchIntention == true ? "在此year" : "不在此year",
                    schedule = FromSchedule(a[i].Schedule),
                    status = a[i].Pause == null ? "启用" : a[i].Pause == true ? "暂停" : "启用",
                    device = a[i].Device ?? 0,
                    mobilePriceCmpR = a[i].PriceRatio == null ? 100 : (int)(a[i].PriceRatio.Value * 100)
                };
            }
            // The array has the same length as the input, with one request per edited plan.
            return list;
        }

        #endregion PlanAdd

        #region PlanAdd

        /// <summary>推广计划添加协议</summary>
        internal static campaignAddRequest PlanAdd(PlanEdit a)
        {
            // Unlike the batch overload, this one returns null for a null input, so callers must
            // check the result.
            if (a == null) return null;

            // This is the same field mapping and the same defaults as the batch overload. A change
            // to either must be repeated in the other, or single and batch creation will send
            // different values.
            var c = new campaignAddRequest
            {
                name = a.PlanName,
                budget = a.Budget ?? 0,
                region = MyJson.SerializeObject(GetRegionTarget(a.RegionTarget), ""),
                startDate = a.StartDate?.ToString("yyyy-MM-dd"),
                endDate = a.EndDate?.ToString("yyyy-MM-dd"),
                isPrecise = a.IsPrecise ?? 1,
                negativeWords = (a.ExactNegativeWords == null && a.NegativeWords == null) ? null : new negativeWordsItem
                {
                    exact = a.ExactNegativeWords == null ? null : new List<string>(a.ExactNegativeWords),
                    phrase = a.NegativeWords == null ? null : new List<string>(a.NegativeWords)
                },
                searchIntention = a.SearchIntention == null ? null : a.SearchIntention == true ? "在此year" : "不在此year",
                schedule = FromSchedule(a.Schedule),
                status = a.Pause == null ? "启用" : a.Pause == true ? "暂停" : "启用",
                device = a.Device ?? 0,
                mobilePriceCmpR = a.PriceRatio == null ? 100 : (int)(a.PriceRatio.Value * 100)
            };

            // The request is not sent here; it is only returned to the caller.
            return c;
        }

        #endregion PlanAdd

        #region PlanUpdate

        /// <summary>推广计划批量修改协议列表</summary>
        internal static campaignBatchUpdateInfo[] PlanUpdate(PlanEdit[] a)
        {
            // Unlike PlanAdd, there is no null check, so the caller must pass an array.
            var list = new campaignBatchUpdateInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                // The ratio stays null when no PriceRatio is given, so the update carries no value
                // for it. The add path sends 100 instead.
                int? priceRatio = null;
                // Multiplies by 100 before truncating, as the add path does; 1.5 becomes 150.
                if (a[i].PriceRatio != null) priceRatio = (int)(a[i].PriceRatio.Value * 100);
                // Budget and isPrecise are passed through as nullable values, and status is null
                // when Pause is null, so unset fields carry no value instead of defaults. The id
                // falls back to 0 when PlanId is missing. A RegionType of 1 sends the literal
                // "不设置"; otherwise the region list is serialized. Negative words and the schedule
                // are serialized to JSON strings, where the add request assigns them as objects.
                // Null is passed as the fallback argument in each of these calls.
                list[i] = new campaignBatchUpdateInfo
                {
                    id = a[i].PlanId ?? 0,
                    name = a[i].PlanName,
                    budget = a[i].Budget,
                    region = (a[i].RegionType == 1) ? "不设置" : MyJson.SerializeObject(GetRegionTarget(a[i].RegionTarget), null),
                    negativeWords = MyJson.SerializeObject(a[i].ExactNegativeWords == null && a[i].NegativeWords == null ? null : new negativeWordsItem
                    {
                        exact = a[i].ExactNegativeWords == null ? null : new List<string>(a[i].ExactNegativeWords),
                        phrase = a[i].NegativeWords == null ? null : new List<string>(a[i].NegativeWords)
                    }, null),
                    schedule = MyJson.SerializeObject(FromSchedule(a[i].Schedule), null),
                    status = a[i].Pause == null ? null : a[i].Pause == true ? "暂停" : "启用",
                    startDate = a[i].StartDate == null ? null : a[i].StartDate.Value.ToString("yyyy-MM-dd"),
                    endDate = a[i].EndDate == null ? null : a[i].EndDate.Value.ToString("yyyy-MM-dd"),
                    searchIntention = a[i].SearchIntention == null ? null : a[i].SearchIntention == true ? "在此year" : "不在此year",
                    mobilePriceCmpR = priceRatio,
                    isPrecise = a[i].IsPrecise
                };
            }
            // The update list keeps the input order, with one entry per edited plan.
            return list;
        }

        #endregion PlanUpdate

        #endregion Set
    }

    #endregion AdapterPlan
}
