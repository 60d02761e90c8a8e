/*
 * Holds the editable settings of one group as plain properties, each reading and writing its own
 * private field with no checks, conversion or change notification, so any value is stored exactly
 * as given, including null strings, negative prices or out-of-range ratios. The group is tied to
 * its plan only through the PlanId number and identified by GroupId. Copy builds a fresh instance
 * from the current property values but leaves out GroupId, LocalStatus and Tag, so a copy starts
 * with GroupId 0, a null LocalStatus and the default Tag value.
 */
namespace Prilarix.Editor.BaiduSEM.Model
{
    using global::Prilarix.Editor.BaiduSEM.Common;

    /// <summary>
    /// 单元模型
    /// </summary>
    public class MGroup
    {
        #region Data

        private string _groupName;
        private double _maxPrice;
        private double _exactRatio;
        private double _phraseRatio;
        private double _boardRatio;
        /// <summary>
        /// The word text and its count live in separate fields, and setting one never updates the
        /// other, so code that changes the words must also set the matching count.
        /// </summary>
        private string _negativeWords;
        private int _negativeCount;
        /// <summary>
        /// Paired with _exactNegatieCount in the same way: that count is not derived from this
        /// text.
        /// </summary>
        private string _exactNegativeWords;
        private int _exactNegatieCount;
        private EPause _pause;
        private EAdPlatformOS _adPlatformOS;
        private long _planId;
        /// <summary>
        /// Nullable, so "no ratio set" stays distinct from 0, and Copy passes a null along as null
        /// rather than turning it into 0.
        /// </summary>
        private double? _priceRatio;
        private double? _pcPriceRatio;
        /// <summary>
        /// Copy does not carry this over, so a copied group has GroupId 0 until one is assigned.
        /// </summary>
        private long _groupId;
        /// <summary>
        /// Kept as free text rather than an enum, so nothing here limits it to the two states named
        /// on the property.
        /// </summary>
        private string _localStatus;
        private ETagType _tag;
        private string _pcFinalUrl;
        private string _mobileFinalUrl;
        private string _pcTrackParam;
        private string _mobileTrackParam;
        private int _segmentRecommendStatus;
        #endregion

        /// <summary>
        /// 分段推荐状态
        /// </summary>
        public int SegmentRecommendStatus
        {
            get { return this._segmentRecommendStatus; }
            set { this._segmentRecommendStatus = value; }
        }

        /// <summary>
        /// 获取或设置单元名称
        /// </summary>
        public string GroupName
        {
            get { return this._groupName; }
            set { this._groupName = value; }
        }

        /// <summary>
        /// 获取或设置最高价格
        /// </summary>
        public double MaxPrice
        {
            get { return this._maxPrice; }
            set { this._maxPrice = value; }
        }

        /// <summary>
        /// 获取或设置精准匹配出价比
        /// </summary>
        public double ExactRatio
        {
            get { return this._exactRatio; }
            set { this._exactRatio = value; }
        }

        /// <summary>
        /// 获取或设置词组匹配出价比
        /// </summary>
        public double PhraseRatio
        {
            get { return this._phraseRatio; }
            set { this._phraseRatio = value; }
        }

        /// <summary>
        /// 获取或设置广泛匹配出价比
        /// </summary>
        public double BoardRatio
        {
            get { return this._boardRatio; }
            set { this._boardRatio = value; }
        }

        /// <summary>
        /// 获取或设置否定关键词
        /// </summary>
        public string NegativeWords
        {
            get { return this._negativeWords; }
            set { this._negativeWords = value; }
        }

        /// <summary>
        /// 获取或设置否定关键词数量
        /// </summary>
        public int NegativeCount
        {
            get { return this._negativeCount; }
            set { this._negativeCount = value; }
        }

        /// <summary>
        /// 获取或设置精准否定关键词
        /// </summary>
        public string ExactNegativeWords
        {
            get { return this._exactNegativeWords; }
            set { this._exactNegativeWords = value; }
        }

        /// <summary>
        /// 获取或设置精准否定关键词数量
        /// </summary>
        public int ExactNegatieCount
        {
            get { return this._exactNegatieCount; }
            set { this._exactNegatieCount = value; }
        }

        /// <summary>
        /// 获取或设置是否断开
        /// </summary>
        public EPause Pause
        {
            get { return this._pause; }
            set { this._pause = value; }
        }

        /// <summary>
        /// 获取或设置设备平台
        /// </summary>
        public EAdPlatformOS AdPlatformOS
        {
            get { return this._adPlatformOS; }
            set { this._adPlatformOS = value; }
        }

        /// <summary>
        /// 获取或设置推广计划Id
        /// </summary>
        public long PlanId
        {
            get { return this._planId; }
            set { this._planId = value; }
        }

        /// <summary>
        /// 获取或设置移动端设备(设备平台为Mobile时使用：无线推广溢价比例)
        /// </summary>
        public double? PriceRatio
        {
            // Returns null when no ratio has been set, so callers reading .Value must check
            // HasValue first or an InvalidOperationException is thrown.
            get { return this._priceRatio; }
            set { this._priceRatio = value; }
        }

        /// <summary>
        /// 获取或设置PC设备(设备平台为Mobile时使用：电脑端溢价比例)
        /// </summary>
        public double? PcPriceRatio
        {
            get { return this._pcPriceRatio; }
            set { this._pcPriceRatio = value; }
        }

        /// <summary>
        /// 获取或设置单元ID
        /// </summary>
        public long GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// 获取或设置本地状态；正常，作废
        /// </summary>
        public string LocalStatus
        {
            get { return _localStatus; }
            set { _localStatus = value; }
        }

        /// <summary>
        /// 获取或设置标记
        /// </summary>
        public ETagType Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// 获取或设置PC端推广页url
        /// </summary>
        public string PcFinalUrl
        {
            get { return this._pcFinalUrl; }
            set { this._pcFinalUrl = value; }
        }

        /// <summary>
        /// 获取或设置移动端推广页url
        /// </summary>
        public string MobileFinalUrl
        {
            get { return this._mobileFinalUrl; }
            set { this._mobileFinalUrl = value; }
        }

        /// <summary>
        /// 获取或设置PC端第三方跟踪url
        /// </summary>
        public string PcTrackParam
        {
            get { return this._pcTrackParam; }
            set { this._pcTrackParam = value; }
        }

        /// <summary>
        /// 获取或设置移动端第三方链接
        /// </summary>
        public string MobileTrackParam
        {
            get { return this._mobileTrackParam; }
            set { this._mobileTrackParam = value; }
        }

        /// <summary>
        /// 浅拷贝一个单元对象,不包含其他属性
        /// </summary>
        public MGroup Copy()
        {
            // Every property except GroupId, LocalStatus and Tag is assigned from this instance.
            // Strings are shared references, and because .NET strings are immutable, later edits
            // on either object replace its reference rather than alter the shared text. Enum, long
            // and nullable double values are copied by value. Example: copying a group with
            // GroupId 42 and MaxPrice 1.5 gives a copy with MaxPrice 1.5 but GroupId 0.
            return new MGroup
            {
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                ExactRatio = ExactRatio,
                PhraseRatio = PhraseRatio,
                BoardRatio = BoardRatio,
                NegativeWords = NegativeWords,
                NegativeCount = NegativeCount,
                ExactNegativeWords = ExactNegativeWords,
                ExactNegatieCount = ExactNegatieCount,
                Pause = Pause,
                AdPlatformOS = AdPlatformOS,
                PlanId = PlanId,
                PriceRatio = PriceRatio,
                PcPriceRatio = PcPriceRatio,
                PcFinalUrl = PcFinalUrl,
                MobileFinalUrl = MobileFinalUrl,
                PcTrackParam = PcTrackParam,
                MobileTrackParam = MobileTrackParam,
                SegmentRecommendStatus = SegmentRecommendStatus
            };
        }
    }
}
