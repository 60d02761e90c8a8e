using System;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 类 AdapterKeywordFile
    /// </summary>
    public class AdapterKeywordFile : BasicAdapterFileBaidu<KeywordIndex>, IKeywordInfo, global::QuaveNor.Interface.ISDKModel<KeywordInfo>
    {
        #region << Constructors >>

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="values"></param>
        /// <param name="index"></param>
        public AdapterKeywordFile(string[] values, KeywordIndex index) : base(values, index) { }

        #endregion << Constructors >>

        #region << IKeywordInfo Members >>

        /// <summary>
        /// Gets PlanId.
        /// </summary>
        public long? PlanId => ToLong(Index.PlanId);

        /// <summary>
        /// Gets AdgroupId.
        /// </summary>
        public long? GroupId => ToLong(Index.GroupId);

        /// <summary>
        /// Gets KeywordId.
        /// </summary>
        public long? KeywordId => ToLong(Index.keywordid);

        /// <summary>
        /// Gets Keyword.
        /// </summary>
        public string Keyword => ToValueOriginal(Index.Keyword);

        /// <summary>
        /// Gets Price.
        /// </summary>
        public double? Price => ToDouble(Index.Price);

        /// <summary>
        /// Gets Status.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Keyword, ToInt(Index.Status), EDevice.PC);

        /// <summary>
        /// Gets Tabs.
        /// </summary>
        public int[] Tabs => ToIntArray(Index.Tabs);

        /// <summary>
        /// Gets PCUrl.
        /// </summary>
        public string PcDestinationUrl => TotValue(Index.PcDestinationUrl);

        /// <summary>
        /// Gets MobileUrl.
        /// </summary>
        public string MobileDestinationUrl => TotValue(Index.MobileDestinationUrl);

        /// <summary>
        /// Gets Pause.
        /// </summary>
        public bool? Pause => ToBool(Index.Pause);

        /// <summary>
        /// Gets PhraseType.
        /// </summary>
        public int? PhraseType => ToMatchPhraseType(Index.PhraseType);

        /// <summary>
        /// Gets MatchType.
        /// </summary>
        public int? MatchType => ToMatchType(Index.MatchType, PhraseType);

        /// <summary>
        /// Gets PcQuality.
        /// </summary>
        public long? PcQuality => ToLong(Index.PcQuality);

        /// <summary>
        /// Gets PcReliable.
        /// </summary>
        public int? PcReliable => ToInt(Index.PcReliable);

        /// <summary>
        /// Gets PcReason.
        /// </summary>
        public int? PcReason => ToInt(Index.PcReason);

        /// <summary>
        /// Gets MobileQuality.
        /// </summary>
        public long? MobileQuality => ToLong(Index.MobileQuality);

        /// <summary>
        /// Gets MobileReliable.
        /// </summary>
        public int? MobileReliable => ToInt(Index.MobileReliable);

        /// <summary>
        /// Gets MobileReason.
        /// </summary>
        public int? MobileReason => ToInt(Index.MobileReason);

        /// <summary>
        /// Gets MiniProgramUrl.
        /// </summary>
        public string MiniProgramUrl => TotValue(Index.MiniProgramUrl);

        /// <summary>
        /// Gets LeftPriceGuide.
        /// </summary>
        public double? LeftPriceGuide => ToDouble(Index.LeftPriceGuide);

        /// <summary>
        /// 匹配倾向化
        /// </summary>
        public int? WmatchPrefer => 0;

        /// <summary>
        /// 大建议出价
        /// </summary>
        public double? MPriceGuide => 0;

        #endregion << IKeywordInfo Members >>

        #region << Public Method >>

        /// <summary>
        /// 转换为实体
        /// </summary>
        /// <returns></returns>
        public KeywordInfo ToModel()
        {
            // Builds the shared keyword model from this row; every value is read through the
            // properties above, so each call re-parses the row's columns. PlatId is fixed at 0,
            // the code the inline note gives for this platform, so downstream code can tell which
            // platform a keyword came from. The PC quality score goes into the generic Quality
            // field while the mobile scores keep their own fields, so a consumer reading only
            // Quality sees the PC value. MatchType is computed from PhraseType, so both come from
            // the same row and stay consistent. Status is translated through StatusManager with
            // the device fixed to PC, so a keyword's status is always reported as its PC status,
            // even when the row also carries mobile data. WmatchPrefer and MPriceGuide are
            // constants of 0 rather than values read from the row, so the model always holds 0 for
            // them, never null; code that checks them for a missing value will not see one.
            return new KeywordInfo
            {
                PlatId = 0, // 0百度 1头条 2广点通
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                Keyword = Keyword,
                Price = Price,
                Status = Status,
                Tabs = Tabs,
                PcDestinationUrl = PcDestinationUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                Pause = Pause,
                PhraseType = PhraseType,
                MatchType = MatchType,

                Quality = PcQuality,
                PcReliable = PcReliable,
                PcReason = PcReason,
                MobileQuality = MobileQuality,
                MobileReliable = MobileReliable,
                MobileReason = MobileReason,

                MiniProgramUrl = MiniProgramUrl,
                LeftPriceGuide = LeftPriceGuide,
                WmatchPrefer = WmatchPrefer,
                MPriceGuide = MPriceGuide
            };
        }

        #endregion << Public Method >>
    }
}
