namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 百度feed人群
    /// </summary>
    public class MaterialAudience : Table
    {
        /// <summary>
        /// The property exposes this field read-only, so each Column instance is fixed for the life
        /// of the table object. This holds for every column below. The doc comment marks this md5
        /// as the value actually submitted, so a change to any targeting column below should leave
        /// it consistent with that change.
        /// </summary>
        private readonly Column _targetMd5;

        /// <summary>
        /// 实际 md5 值（实际需要提交的数据）
        /// </summary>
        public Column TargetMd5 => this._targetMd5;

        private readonly Column _age;

        /// <summary>
        /// 年龄
        /// </summary>
        public Column Age => this._age;

        /// <summary>
        /// Sex uses the codes 1 and 2 from its doc comment. Other values have no stated meaning
        /// here, so don't add codes without also updating that comment.
        /// </summary>
        private readonly Column _sex;

        /// <summary>
        /// 性别 1:男 2:女
        /// </summary>
        public Column Sex => this._sex;

        private readonly Column _education;

        /// <summary>
        /// 学历
        /// </summary>
        public Column Education => this._education;

        private readonly Column _region;

        /// <summary>
        /// 常驻城市区
        /// </summary>
        public Column Region => this._region;

        private readonly Column _intentTag;

        /// <summary>
        /// 人群意图类别
        /// </summary>
        public Column IntentTag => this._intentTag;

        private readonly Column _intentIntension;

        /// <summary>
        /// 人群意图描述操作
        /// </summary>
        public Column IntentIntension => this._intentIntension;

        private readonly Column _keywords;

        /// <summary>
        /// 关键词
        /// </summary>
        public Column Keywords => this._keywords;

        private readonly Column _keywordsExtend;

        /// <summary>
        /// 扩展关键词
        /// </summary>
        public Column KeywordsExtend => this._keywordsExtend;

        /// <summary>
        /// ArticleType is 0 for 软文 and 1 for 硬广. Zero is a real choice here, not an unset default.
        /// </summary>
        private readonly Column _articleType;

        /// <summary>
        /// 文章类型 0:软文 1:硬广
        /// </summary>
        public Column ArticleType => this._articleType;

        private readonly Column _place;

        /// <summary>
        /// 服务场景
        /// </summary>
        public Column Place => this._place;

        private readonly Column _bizArea;

        /// <summary>
        /// 商业兴趣区域
        /// </summary>
        public Column BizArea => this._bizArea;

        private readonly Column _customArea;

        /// <summary>
        /// 自定义人群区域
        /// </summary>
        public Column CustomArea => this._customArea;

        private readonly Column _useractiontype;

        /// <summary>
        /// 用户行为类型
        /// 提供定向和点击网民的标签
        /// </summary>
        public Column Useractiontype => this._useractiontype;

        private readonly Column _device;

        /// <summary>
        /// 投放设备
        /// </summary>
        public Column Device => this._device;

        private readonly Column _net;

        /// <summary>
        /// 网络环境
        /// </summary>
        public Column Net => this._net;

        private readonly Column _app;

        /// <summary>
        /// 人群应用行为
        /// 对人群应用行为进行定向
        /// </summary>
        public Column App => this._app;

        private readonly Column _crowd;

        /// <summary>
        /// 人群标签
        /// </summary>
        public Column Crowd => this._crowd;

        /// <summary>
        /// This column is the exclusion counterpart of Crowd. Keep the two apart, because moving a
        /// tag from one column to the other reverses its effect.
        /// </summary>
        private readonly Column _excludeCrowd;

        /// <summary>
        /// 排除人群标签
        /// </summary>
        public Column ExcludeCrowd => this._excludeCrowd;

        /// <summary>
        /// Each media bind-type column is paired with a data column. MediaCategoriesBindType goes
        /// with MediaCategories, and MediaidsBindType goes with Mediaids and MediaPackage. Change
        /// each pair together.
        /// </summary>
        private readonly Column _mediaBindType;

        /// <summary>
        /// 媒体绑定类型
        /// </summary>
        public Column MediaBindType => this._mediaBindType;

        private readonly Column _mediaCategoriesBindType;

        /// <summary>
        /// 媒体类目绑定类型
        /// </summary>
        public Column MediaCategoriesBindType => this._mediaCategoriesBindType;

        private readonly Column _mediaCategories;

        /// <summary>
        /// 媒体类目
        /// </summary>
        public Column MediaCategories => this._mediaCategories;

        private readonly Column _mediaidsBindType;

        /// <summary>
        /// 媒体绑定包类型
        /// </summary>
        public Column MediaidsBindType => this._mediaidsBindType;

        private readonly Column _mediaPackage;

        /// <summary>
        /// 媒体广告包
        /// </summary>
        public Column MediaPackage => this._mediaPackage;

        private readonly Column _mediaids;

        /// <summary>
        /// 媒体自定义包
        /// </summary>
        public Column Mediaids => this._mediaids;

        private readonly Column _newInterests;

        /// <summary>
        /// 新兴趣
        /// </summary>
        public Column NewInterests => this._newInterests;

        private readonly Column _androidVersion;

        /// <summary>
        /// 安卓版本
        /// </summary>
        public Column AndroidVersion => this._androidVersion;

        private readonly Column _iosVersion;

        /// <summary>
        /// ios版本
        /// </summary>
        public Column IosVersion => this._iosVersion;

        private readonly Column _lifeStage;

        /// <summary>
        /// 人生阶段
        /// </summary>
        public Column LifeStage => this._lifeStage;

        private readonly Column _customMediaPackage;

        /// <summary>
        /// 自定义媒体包
        /// </summary>
        public Column CustomMediaPackage => this._customMediaPackage;

        /// <summary>
        /// CustomAge sits beside Age. The doc comments give no rule for which one wins when both
        /// are filled.
        /// </summary>
        private readonly Column _customAge;

        /// <summary>
        /// 用户自定义的年龄
        /// </summary>
        public Column CustomAge => this._customAge;

        private readonly Column _autoExpansion;

        /// <summary>
        /// 自动流量扩充
        /// </summary>
        public Column AutoExpansion => this._autoExpansion;

        private readonly Column _deeplinkOnly;

        /// <summary>
        /// 仅DeepLink唤端
        /// </summary>
        public Column DeeplinkOnly => this._deeplinkOnly;

        private readonly Column _excludeTrans;

        /// <summary>
        /// 排除已转化用户
        /// </summary>
        public Column ExcludeTrans => this._excludeTrans;

        /// <summary>
        /// The time range refines ExcludeTrans and only has meaning alongside that flag.
        /// </summary>
        private readonly Column _excludeTransFilterTime;

        /// <summary>
        /// 排除已转化用户的时间范围
        /// </summary>
        public Column ExcludeTransFilterTime => this._excludeTransFilterTime;

        private readonly Column _androidBrands;

        /// <summary>
        /// Android品牌定向
        /// </summary>
        public Column AndroidBrands => this._androidBrands;

        private readonly Column _mobilePhonePrice;

        /// <summary>
        /// 手机价格
        /// </summary>
        public Column MobilePhonePrice => this._mobilePhonePrice;

        /// <summary>
        /// The three 专选 crowd columns (education, e-commerce and industry) share the naming pattern
        /// and are kept separate from Crowd.
        /// </summary>
        private readonly Column _eldscrowds;

        /// <summary>
        /// 教育专选人群
        /// </summary>
        public Column Eldscrowds => this._eldscrowds;

        private readonly Column _eshopcrowds;

        /// <summary>
        /// 电商专选人群
        /// </summary>
        public Column Eshopcrowds => this._eshopcrowds;

        private readonly Column _tradecrowds;

        /// <summary>
        /// 行业专选人群
        /// </summary>
        public Column Tradecrowds => this._tradecrowds;
    }
}
