namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 百度feed广告包
    /// </summary>
    public class MaterialAudiencePackage : Table
    {
        /// <summary>
        /// The package id identifies one saved 广告包 row. RelatedAdgroupFeeds and TargetMd5 describe
        /// that package, not a single unit.
        /// </summary>
        private readonly Column _atpFeedId;

        /// <summary>
        /// 广告包ID
        /// </summary>
        public Column AtpFeedId => this._atpFeedId;

        private readonly Column _atpFeedName;

        /// <summary>
        /// 广告包名
        /// </summary>
        public Column AtpFeedName => this._atpFeedName;

        private readonly Column _atpFeedDesc;

        /// <summary>
        /// 广告包描述
        /// </summary>
        public Column AtpFeedDesc => this._atpFeedDesc;

        private readonly Column _subject;

        /// <summary>
        /// 汽车类目专选（主体）定向
        /// </summary>
        public Column Subject => this._subject;

        private readonly Column _ftypes;

        /// <summary>
        /// 汽车类目专选（新车or二手车）定向
        /// </summary>
        public Column Ftypes => this._ftypes;

        private readonly Column _producttypes;

        /// <summary>
        /// 汽车类目专选（商品类型）定向
        /// </summary>
        public Column Producttypes => this._producttypes;

        /// <summary>
        /// Its doc comment says this holds JSON to store as is, so it should be passed through
        /// without parsing or reformatting.
        /// </summary>
        private readonly Column _relatedAdgroupFeeds;

        /// <summary>
        /// 关联单元ID
        /// json数据格式,无需处理
        /// </summary>
        public Column RelatedAdgroupFeeds => this._relatedAdgroupFeeds;

        /// <summary>
        /// This TargetMd5 syncs with the batch audience targeting, whose table also has a TargetMd5
        /// column. Its doc comment says it defaults to the md5 of this crowd group and may be
        /// omitted.
        /// </summary>
        private readonly Column _targetMd5;

        /// <summary>
        /// 与人群批量定向同步的字段，默认为该组人群的md5的计算结果，可不提供
        /// </summary>
        public Column TargetMd5 => this._targetMd5;

        /// <summary>
        /// The valid codes are 0, 10 and 11, and they are not contiguous. Don't treat them as an
        /// ordinal range.
        /// </summary>
        private readonly Column _campaignType;

        /// <summary>
        /// 推广目的 0:品牌说服 10:落地页转化 11:行动召回
        /// </summary>
        public Column CampaignType => this._campaignType;

        /// <summary>
        /// Objective uses 0 to 2 as listed, and 0 means 智能优化转化, not "unset".
        /// </summary>
        private readonly Column _objective;

        /// <summary>
        /// 营销目标
        /// 0：智能优化转化
        /// 1：智能优化关注
        /// 2：精准匹配转化
        /// </summary>
        public Column Objective => this._objective;

        /// <summary>
        /// DeliveryType 2 includes the acceleration of 1 and adds 冲榜. 0 means no acceleration.
        /// </summary>
        private readonly Column _deliveryType;

        /// <summary>
        /// 加速投放类型
        /// 0：无，1：加速投放，2：加速投放+冲榜
        /// </summary>
        public Column DeliveryType => this._deliveryType;
    }
}
