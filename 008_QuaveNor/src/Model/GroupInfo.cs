/*
 * Holds one ad group's data as a serializable, partial class behind IGroupInfo: ids placing it
 * under a platform, account and plan, its name and price settings, negative word lists, pause and
 * status values, match-type bid factors and timestamps. Every member is a plain settable property
 * with no logic. Most value members are nullable, so an instance can carry just some fields.
 */
using System;
using QuaveNor.Interface;



namespace QuaveNor.Model
{
    [Serializable]
    public partial class GroupInfo:IGroupInfo
    {
        #region Property
        public int? PlatId { get; set; }

        public long? AccountId { get; set; }

        public long? GroupId { get; set; }

        public long? PlanId { get; set; }

        public string GroupName { get; set; }

        public double? MaxPrice { get; set; }

        public int? AdType { get; set; }

        /// <summary>
        /// Negative words are kept in two arrays, with the exact ones held apart in
        /// ExactNegativeWords.
        /// </summary>
        public string[] NegativeWords { get; set; }

        public string[] ExactNegativeWords { get; set; }

        public bool? Pause { get; set; }

        public int? Status { get; set; }

        public double? PriceRatio { get; set; }

        public double? PcPriceRatio { get; set; }

        /// <summary>
        /// 精准匹配出价系数
        /// </summary>
        public double? AccuPriceFactor { get; set; }

        /// <summary>
        /// 智能匹配出价系数
        /// </summary>
        public double? WordPriceFactor { get; set; }

        /// <summary>
        /// 广泛匹配出价系数
        /// </summary>
        public double? WidePriceFactor { get; set; }

        /// <summary>
        /// 0:计算中 2:应用主单位 6:应用子单位
        /// </summary>
        public int? MatchPriceStatus { get; set; }

        /// <summary>
        /// 1.增改 2.增改关 3.增删 4.增删改 5.增删改关
        /// </summary>
        public OptType Opt { get; set; }

        /// <summary>
        ///  0：不投放android 1：投放android 3：投放android和ios
        /// </summary>
        public int? AdPlatformOS { get; set; }

        /// <summary>
        /// 精确比例
        /// </summary>
        public double? ExactRotio { get; set; }

        /// <summary>
        /// 短语比例
        /// </summary>
        public double? PhraseRotio { get; set; }

        /// <summary>
        /// 已弃用
        /// </summary>
        public double? AbroadRotio { get; set; }

        public DateTime? AddTime { get; set; }

        /// <summary>
        /// Held as text, unlike AddTime, so no date parsing or checking happens in this class.
        /// </summary>
        public string UpdateTime { get; set; }
        #endregion
    }
}
