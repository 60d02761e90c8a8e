/*
 * Wraps one Baidu keyword record from the keyword service and exposes it through the shared
 * keyword interface, reading most properties straight from the wrapped value. Match type is the
 * one value that changes shape: MatchTypeCalcFromPhrase folds the platform's matchType and
 * phraseType into one bdType and looks up the shared type in MatchTypeManager.AllMatchTypes.
 * MatchTypeCalcTo splits a shared type back into those two fields for ToDb. ToModel copies the
 * populated properties into a KeywordInfo tagged with the Baidu platform id, and ToDb builds
 * service records from KeywordEdit input.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using System;

namespace QuaveNor.Baidu.Adapter
{
    /// <summary>
    /// Value is the KeywordType given to the constructor; each expression-bodied property reads it
    /// again on every access rather than caching a result, so MatchType and Status are recomputed
    /// each time they are read.
    /// </summary>
    public class AdapterKeyword : BasicAdapterBaidu<Api.KeywordService.KeywordType>, Interface.IKeywordInfo, global::QuaveNor.Interface.ISDKModel<KeywordInfo>
    {
        public AdapterKeyword(Api.KeywordService.KeywordType value) : base(value)
        {
        }

        /// <summary>
        /// 关键词Id
        /// </summary>
        public long? KeywordId => Value.keywordId;

        /// <summary>
        /// 组Id
        /// </summary>
        public long? GroupId => Value.adgroupId;

        /// <summary>
        /// 计划Id
        /// </summary>
        public long? PlanId => Value.campaignId;

        /// <summary>
        /// 完整关键词
        /// </summary>
        public string Keyword => Value.keyword;

        /// <summary>
        /// 出价
        /// </summary>
        public double? Price => Value.price;

        /// <summary>
        /// 电脑端访问URL
        /// </summary>
        public string PcDestinationUrl => Value.pcDestinationUrl;

        /// <summary>
        /// 移动端访问URL
        /// </summary>
        public string MobileDestinationUrl => Value.mobileDestinationUrl;

        /// <summary>
        /// 匹配方式
        /// </summary>
        public int? MatchType => MatchTypeCalcFromPhrase(Value.matchType, Value.phraseType);

        /// <summary>
        /// 暂停推广
        /// </summary>
        public bool? Pause => Value.pause;

        /// <summary>
        /// 关键词状态
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Keyword, Value.status, EDevice.PC);

        /// <summary>
        /// 短语类型
        /// </summary>
        public int? PhraseType => Value.phraseType;

        /// <summary>
        /// 智能匹配状态
        /// </summary>
        public int? WmatchPrefer => Value.wmatchPrefer;

        /// <summary>
        /// PC质量度
        /// </summary>
        public long? PcQuality => Value.pcQuality;

        /// <summary>
        /// 手机质量度
        /// </summary>
        public long? Quality => Value.quality;

        /// <summary>
        /// PC三省分离-可靠性(1可靠/0不可靠)
        /// </summary>
        public int? PcReliable => Value.pcReliable;

        /// <summary>
        /// PC三省分离-不可靠的原因
        /// </summary>
        public int? PcReason => Value.pcReason;

        /// <summary>
        /// PC三省分离-点击量标杆关键词占比值域
        /// </summary>
        public int[] PcScale => Value.pcScale;

        /// <summary>
        /// 手机三省分离-质量度得分
        /// </summary>
        public long? MobileQuality => Value.mobileQuality;

        /// <summary>
        /// 手机三省分离-可靠性(1可靠/0不可靠)
        /// </summary>
        public int? MobileReliable => Value.mobileReliable;

        /// <summary>
        /// 手机三省分离-不可靠的原因
        /// </summary>
        public int? MobileReason => Value.mobileReason;

        /// <summary>
        /// 手机三省分离-点击量标杆关键词占比值域
        /// </summary>
        public int[] MobileScale => Value.mobileScale;

        /// <summary>
        /// 搜索正常展示的时间范围
        /// </summary>
        public int[] Tabs => Value.tabs;

        /// <summary>
        /// 首页价格指导价格区间-左
        /// </summary>
        public double? LeftPriceGuide => MyConvert.ToDouble(Value.leftPriceGuide, 0d);

        /// <summary>
        /// 右侧前3位价格指导价格区间
        /// </summary>
        public double? Left3PriceGuide => MyConvert.ToDouble(Value.left3PriceGuide, 0d);

        /// <summary>
        /// 右侧2-4位价格指导价格区间
        /// </summary>
        public double? MPriceGuide => MyConvert.ToDouble(Value.mPriceGuide, 0d);

        /// <summary>
        /// The members from here to WildcardTag complete the interface but take nothing from the
        /// Baidu keyword record, so each returns null (Opt returns default), and ToModel does not
        /// copy them.
        /// </summary>
        public DateTime? AddTime => null;

        public string Cause => null;

        public string DeeplinkUrl => null;

        public int? IsShow => null;

        public string MiniProgramUrl => null;

        public double? MobileLowestPrice => null;

        public int? MobileStatus => null;

        public string MobileUrl => null;

        public string NegativeReason => null;

        public OptType Opt => default;

        public string OptStatus => null;

        public double? PcLowestPrice => null;

        public string TagCause => null;

        public string UpdateTime => null;

        public string Url => null;

        public int? WildcardTag => null;

        /// <summary>
        /// 转换到关键词信息
        /// </summary>
        /// <returns></returns>
        public KeywordInfo ToModel()
        {
            // Only properties read from the record are copied. Status has already become a shared
            // code through StatusManager using the PC device, and MatchType has become a shared
            // type, or -1 when no table entry matched.
            return new KeywordInfo
            {
                PlatId = (int)EPlatform.Baidu,
                KeywordId = KeywordId, //关键词Id
                GroupId = GroupId, //组Id
                PlanId = PlanId, //计划Id
                Keyword = Keyword, //完整关键词
                Price = Price, //出价
                PcDestinationUrl = PcDestinationUrl, //电脑端访问URL
                MobileDestinationUrl = MobileDestinationUrl, //移动端访问URL
                MatchType = MatchType, //匹配方式
                Pause = Pause, //暂停推广
                Status = Status, //关键词状态
                PhraseType = PhraseType, //短语匹配类型
                WmatchPrefer = WmatchPrefer, //智能匹配状态
                PcQuality = PcQuality, //PC质量度
                PcReliable = PcReliable, //PC三省分离-可靠性
                PcReason = PcReason, //PC三省分离-不可靠原因
                PcScale = PcScale, //PC三省分离-标杆词占比
                MobileQuality = MobileQuality, //手机质量度
                MobileReliable = MobileReliable, //手机三省分离-可靠性
                MobileReason = MobileReason, //手机三省分离-不可靠原因
                MobileScale = MobileScale, //手机三省分离-标杆词占比
                Tabs = Tabs, //搜索位置
                LeftPriceGuide = LeftPriceGuide, //首页价格指导价格区间-左
                Left3PriceGuide = Left3PriceGuide, //右侧前3位价格指导价格区间
                MPriceGuide = MPriceGuide, //右侧2-4位价格指导价格区间
                Quality = Quality, //质量度

            };
        }

        //==============================================================================================外部静态工具

        /// <summary>
        /// 转换到百度关键词对象
        /// </summary>
        /// <returns></returns>
        internal static Api.KeywordService.KeywordType[] ToDb(KeywordEdit[] keywords)
        {
            // The output has one record per input, in the same order; a null keywords array throws
            // on Length and a null element throws when it is read.
            var db = new Api.KeywordService.KeywordType[keywords.Length];

            for (var i = 0; i < keywords.Length; i++)
            {
                // mTypes[0] is the Baidu matchType and mTypes[1] the phraseType; both stay null
                // when the shared type is unknown, so that record is sent with no match type.
                var mTypes = MatchTypeCalcTo(keywords[i].MatchType);


                // Missing plan, group or keyword ids are sent as 0. Quality scores, status and
                // price guides are not set on the outgoing record.
                db[i] = new Api.KeywordService.KeywordType
                {
                    campaignId = keywords[i].PlanId??0,
                    adgroupId = keywords[i].GroupId??0,
                    keywordId = keywords[i].KeywordId??0,
                    keyword= keywords[i].Keyword,
                    price = keywords[i].Price,
                    mobileDestinationUrl = keywords[i].MobileDestinationUrl,
                    matchType = mTypes[0],
                    pause = keywords[i].Pause,
                    pcDestinationUrl = keywords[i].PcDestinationUrl,

                    phraseType = mTypes[1],
                    wmatchPrefer = keywords[i].WmatchPrefer,
                    tabs = keywords[i].Tabs,

                };
            }
            return db;
        }

        //==============================================================================================内部静态工具

        /// <summary>
        /// 庞大的匹配方式计算
        /// </summary>
        internal static int MatchTypeCalcFrom(int? matchType)
        {
            // A plain lookup with no phrase folding: the first entry whose bdType equals matchType
            // is used, and -1 means no entry matched.
            var found = MatchTypeManager.AllMatchTypes.Find(o => o.bdType == matchType);
            return found == null ? -1 : found.type;
        }

        /// <summary>
        /// 庞大的匹配方式计算
        /// </summary>
        internal static int MatchTypeCalcFromPhrase( int? matchType, int? phraseType)
        {
            // A missing match type takes no suffix. A value of 1 never takes the phrase
            // suffix, and a missing phrase type or -1 means no suffix.
            if(matchType.HasValue && matchType.Value!=1 && phraseType.HasValue && phraseType!=-1)
            {
                // Example: matchType 2 with phraseType 3 becomes bdType 23. MatchTypeCalcTo later
                // splits that back into 2 and 3.
                matchType = matchType * 10 + phraseType.Value;
            }
            // When the folded or plain value has no entry, -1 is returned, and the MatchType
            // property passes it on unchanged.
            var found = MatchTypeManager.AllMatchTypes.Find(o => o.bdType == matchType);
            return found == null ? -1 : found.type;
        }

        /// <summary>
        /// 庞大的匹配方式计算
        /// </summary>
        internal static int?[] MatchTypeCalcTo(int? type)
        {
            var ns = new int?[2];
            // The first entry whose shared type equals type is used; an unknown or null type
            // returns both slots as null.
            var matchType = MatchTypeManager.AllMatchTypes.Find(o => o.type == type);
            if (matchType == null || matchType.bdType == -1)
            {
                return ns;
            }
            ns[0] = matchType.bdType;
            // Folded values 20 to 29 are the ones MatchTypeCalcFromPhrase builds from matchType 2,
            // so they are split back: 23 gives matchType 2 and phraseType 3. Any other bdType,
            // such as 1, is sent as matchType alone, with phraseType left null.
            if (matchType.bdType >= 20 &&
                matchType.bdType < 30)
            {
                ns[0] = 2;
                ns[1] = matchType.bdType % 20;
            }
            return ns;
        }
    }
}
