/*
 * Wraps a Baidu ad group record so it can be read through the shared IGroupInfo interface. Each
 * property reads straight from the wrapped value on every access. The raw status is turned into
 * the shared numeric status code by StatusManager. Interface members with no Baidu source return
 * null or the default. ToModel copies the readable fields into a GroupInfo, while the static
 * ToAdgroupTypes goes the other way, building Baidu ad group records from GroupEdit inputs.
 */
using static QuaveNor.Baidu.Api.AdgroupService;
using QuaveNor.Interface;
using QuaveNor.Model;
using System;
using QuaveNor.MyStatus;
using Prilarix.Common;

namespace QuaveNor.Baidu.Adapter
{
    /// <summary>
    /// 推广单元 包装类
    /// </summary>
    public class AdapterGroup : BasicAdapterBaidu<AdgroupType>, IGroupInfo
    {
        /// <summary>
        /// Every property below reads through Value, so none of them keeps a separate copy of its
        /// own.
        /// </summary>
        public AdapterGroup(AdgroupType value) : base(value) { }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long? PlanId { get => Value.campaignId; }

        /// <summary>
        /// 推广単元ID
        /// </summary>
        public long? GroupId { get => Value.adgroupId; }

        /// <summary>
        /// 推广単元名称
        /// </summary>
        public string GroupName { get => Value.adgroupName; }

        /// <summary>
        /// 关键词最高出价
        /// </summary>
        public double? MaxPrice { get => Value.maxPrice; }

        /// <summary>
        /// 否定关键词
        /// </summary>
        public string[] NegativeWords { get => Value.negativeWords; }

        /// <summary>
        /// 精确否定关键词
        /// </summary>
        public string[] ExactNegativeWords { get => Value.exactNegativeWords; }

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public bool? Pause { get => Value.pause; }


        /// <summary>
        ///推广単元状态
        ///AVAILABLE 有效。 
        ///PAUSE 暂停推广。 
        ///CAMPAIGN_OUT_OF_DATE 账户超日限额； 
        ///BUDGET_EXCEED ：预算超日限额； 
        ///WEEK_BUDGET_EXCEED 账户超周限额； 
        ///MONTH_BUDGET_EXCEED 账户超月限额； 
        ///ALL_WEEK_EXAMINE，一审中。 
        ///ALL_WEEK_REJECT，一审不通过。 
        ///ALL_WEEK_EXCLUDE，账户暂停投放。 
        ///BALANCE_NOT_ENOUGH，账户余额不足停投，此状态仅供查询。 
        ///ALL_WEEK_EXAMINE，二审中。 
        ///ALL_WEEK_REJECT，二审不通过 
        ///ALL_WEEK_EXCLUDE，账户暂停投放。 
        ///CALENDER_TIME_EXCEED 当前时间是预设暂停推广时间
        /// </summary>
        public int? Status { get => StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Group, Value.status, EDevice.PC); }

        /// <summary>
        /// 出价比例
        /// </summary>
        public double? PriceRatio { get => Value.priceRatio; }

        /// <summary>
        /// PC出价比例
        /// </summary>
        public double? PcPriceRatio { get => Value.pcPriceRatio; }

        /// <summary>
        /// 基础词出价系数
        /// </summary>
        public double? AccuPriceFactor { get => Value.accuPriceFactor; }


        /// <summary>
        /// 核心词出价系数
        /// </summary>
        public double? WidePriceFactor { get => Value.widePriceFactor; }

        /// <summary>
        /// 普通词出价系数
        /// </summary>
        public double? WordPriceFactor { get => Value.wordPriceFactor; }

        /// <summary>
        /// 匹配方式出价自动调价状态
        /// </summary>
        public int? MatchPriceStatus { get => Value.matchPriceStatus; }

        /// <summary>
        /// 投放类型
        /// 请参考：常量-投放类型取值
        /// </summary>
        public int? AdType { get => Value.adType; }

        /// <summary>
        /// This and the following members fill out IGroupInfo with no data: the nullable ones
        /// return null and Opt returns the default OptType value.
        /// </summary>
        public DateTime? AddTime => null;

        public int? AdPlatformOS => null;

        public OptType Opt => default(OptType);

        public string UpdateTime => null;

        public double? AbroadRotio => null;

        public double? ExactRotio => null;

        public double? PhraseRotio => null;

        /// <summary>
        /// Builds a new GroupInfo on each call from the properties above, so Status arrives already
        /// mapped to the shared code; PlatId is fixed at 0 and the members that return null here
        /// are not assigned.
        /// </summary>
        public GroupInfo ToModel()
        {
            return new GroupInfo
            {
                PlanId = PlanId,
                PlatId = 0,
                GroupId = GroupId,
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Pause = Pause,
                Status = Status,
                PriceRatio = PriceRatio,
                PcPriceRatio = PcPriceRatio,
                AccuPriceFactor = AccuPriceFactor,
                WordPriceFactor = WordPriceFactor,
                WidePriceFactor = WidePriceFactor,
                MatchPriceStatus = MatchPriceStatus,
                AdType = AdType,
            };
        }

        /// <summary>
        /// Converts edits one to one in the same order; a null edits array throws
        /// NullReferenceException at edits.Length.
        /// </summary>
        internal static AdgroupType[] ToAdgroupTypes(GroupEdit[] edits)
        {
            AdgroupType[] result = new AdgroupType[edits.Length];
            for (int i = 0; i < edits.Length; i++)
            {
                // An unset PlanId is sent as campaignId 0 rather than null, while adgroupId and
                // the other fields are copied as they are, nulls included; for example, an edit
                // with PlanId null and GroupId 42 gives campaignId 0 and adgroupId 42.
                result[i] = new AdgroupType
                {
                    adgroupId = edits[i].GroupId,

                    campaignId = (edits[i].PlanId != null ? edits[i].PlanId.Value : 0),
                    adgroupName = edits[i].GroupName,
                    maxPrice = edits[i].MaxPrice,
                    negativeWords = edits[i].NegativeWords,
                    exactNegativeWords = edits[i].ExactNegativeWords,
                    pause = edits[i].Pause,
                    priceRatio = edits[i].PriceRatio,
                    pcPriceRatio = edits[i].PcPriceRatio,
                    accuPriceFactor = edits[i].AccuPriceFactor,
                    wordPriceFactor = edits[i].WordPriceFactor,
                    widePriceFactor = edits[i].WidePriceFactor,
                    matchPriceStatus = edits[i].MatchPriceStatus,
                    adType = edits[i].AdType
                };
            }
            // The result has the same length as the input, so result[i] comes from edits[i] and an
            // empty input gives an empty array.
            return result;
        }
    }
}
