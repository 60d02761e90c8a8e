using QuaveNor.Interface;
using QuaveNor.Model;
using System;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Properties are expression-bodied, so each read converts the column again from the stored
    /// row; nothing is cached.
    /// </summary>
    public class AdapterGroupFile : BasicAdapterFileToutiao<GroupIndex>, IGroupInfo
    {
        /// <summary>
        /// The row and its column map go straight to the base class; this type adds no state of its
        /// own.
        /// </summary>
        public AdapterGroupFile(string[] values, GroupIndex index) : base(values, index)
        {
            
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public Int64? PlanId => ToLong(Index.PlanId);

        /// <summary>
        /// 推广组ID
        /// </summary>
        public Int64? GroupId => ToLong(Index.groupid);

        /// <summary>
        /// 推广组名称
        /// </summary>
        public string GroupName => ToValueOriginal(Index.groupname);

        /// <summary>
        /// 出价，单位是元
        /// </summary>
        public double? MaxPrice => ToDouble(Index.Price);

        /// <summary>
        /// 否定词列表，多个词以英文引号分隔
        /// </summary>
        public string[] NegativeWords => ToArray(Index.negativeword);

        /// <summary>
        /// 否定词列表，多个词以英文引号分隔
        /// </summary>
        public string[] ExactNegativeWords => ToArray(Index._10029);

        /// <summary>
        /// 广告组开关；ENUM：true代表关；false代表开；默认false
        /// </summary>
        public bool? Pause => ToBool(Index.status);

        /// <summary>
        /// 广告组当前状态。PROG： 投放中，BASESUCC：已出价，AUDIT_FAILED：审核不通过，BUDGET_EXCEED：预算超支，NO_SCHEDULE：未托管排期
        /// </summary>
        public int? Status => ToInt(Index.revisestatus);

        /// <summary>
        /// 精确匹配方式的出价系数
        /// </summary>
        public double? AccuPriceFactor => ToDouble(Index.accuCpmFactor);

        /// <summary>
        /// 词包匹配方式的出价系数
        /// </summary>
        public double? WordPriceFactor => ToDouble(Index.phraseCpmFactor);

        /// <summary>
        /// 广泛匹配方式的出价系数
        /// </summary>
        public double? WidePriceFactor => ToDouble(Index.broadCpmFactor);

        /// <summary>
        /// 关键词出价设置方式。CPC_PREFERRED = 1, MIXED = 2;
        /// 统一出价方式CPC_PREFERRED=1，使用最高出价原则，每个关键词的最高出价取账户维度、推广组维度、关键词维度中的最高出价。
        /// 按匹配类型出价MIXED=2，不同匹配类型符合分别按对应出价设置方式，精确匹配：按精确匹配出价系数出价，短语匹配：按短语匹配出价系数出价，广泛匹配：按广泛匹配出价系数出价。
        /// 目前默认统一出价方式CPC_PREFERRED
        /// </summary>
        public int? MatchPriceStatus => ToInt(Index.matchCpmFactor);

        /// <summary>
        /// PC端出价比例
        /// </summary>
        public double? PcPriceRatio => ToDouble(Index._10050);

        /// <summary>
        /// 移动端出价比例
        /// </summary>
        public double? PriceRatio => ToDouble(Index._10051);

        /// <summary>
        /// 广告组使用的广告端类型
        /// </summary>
        public int? AdPlatformOS => null;

        /// <summary>
        /// No column feeds this, so it is always the default OptType, the enum's zero value.
        /// </summary>
        public OptType Opt => default(OptType);

        /// <summary>
        /// Fixed null because the row has no column mapped to an update time.
        /// </summary>
        public string UpdateTime => null;

        /// <summary>
        /// 广泛匹配比例
        /// </summary>
        public double? AbroadRotio => null;

        /// <summary>
        /// Fixed null like UpdateTime; no column is read.
        /// </summary>
        public DateTime? AddTime => null;

        /// <summary>
        /// 精确匹配比例
        /// </summary>
        public double? ExactRotio => null;

        /// <summary>
        /// 词组匹配比例
        /// </summary>
        public double? PhraseRotio => null;

        /// <summary>
        /// Builds the model by reading each mapped property once; properties that return fixed null
        /// or default values are not copied.
        /// </summary>
        public GroupInfo ToModel()
        {
            // PlatId is the fixed value 6 for every group built here. AdPlatformOS, Opt,
            // UpdateTime, AddTime and the three match ratios are not set, so they keep whatever
            // GroupInfo gives them by default.
            return new GroupInfo
            {
                PlatId = 6,
                PlanId = PlanId,
                GroupId = GroupId,
                GroupName= GroupName,
                MaxPrice = MaxPrice,
                NegativeWords=NegativeWords,
                ExactNegativeWords=ExactNegativeWords,
                Pause=Pause,
                Status=Status,
                AccuPriceFactor=AccuPriceFactor,
                WordPriceFactor=WordPriceFactor,
                WidePriceFactor=WidePriceFactor,
                MatchPriceStatus=MatchPriceStatus,
                PcPriceRatio=PcPriceRatio,
                PriceRatio=PriceRatio
                

            };
        }

    }
}
