namespace QuaveNor.Model
{
    /// <summary>
    /// 场景
    /// <para>
    /// 包含联盟内媒体、联盟广告位及展示位置id包定向三种定向方式，代表三种定向类型，分别在mobile_union、union_position_package和display_scene中设置，同时设置，结果取交集；若与exclude同时设置，结果取差集
    /// </para>
    /// </summary>
    public class SceneSpec
    {
        /// <summary>
        /// 联盟内媒体
        /// <para>可以选择头条、抖音、百度、快手、微信、腾讯、搜狗等。将来支持继续扩充</para>
        /// </summary>
        public string[] MobileUnion { get; set; }
        /// <summary>
        /// 不定向联盟内媒体
        /// </summary>
        public string[] ExcludeMobileUnion { get; set; }
        /// <summary>
        /// 联盟内媒体行业
        /// <para>联盟内媒体行业，如超市，手游，公益等，参考：联盟内媒体行业定向；取值为auto时，为不限制行为</para>
        /// </summary>
        public string[] MobileUnionIndustry { get; set; }
        /// <summary>
        /// 展示位置id包
        /// <para>展示位置由广告计划选择的广告展示位置决定，可以使用标题按钮位置id包位置定向多选（7310081998864396032）；可以使用媒体频道id包，选择“头条”频道下“主百屏”、“辅百屏”、“详情页”标签下的id包（7431179053331849216）；id包详情及id包选择，请参考[媒体频道id包定向]与[媒体标签id包定向]。取值为auto时，为不限制行为</para>
        /// </summary>
        public long[] UnionPositionPackage { get; set; }
        /// <summary>
        /// 不定向展示位置id包
        /// </summary>
        public long[] ExcludeUnionPositionPackage { get; set; }
        /// <summary>
        /// 头条新闻资讯
        /// 预览时间	2020-01-16 12:00:00 GMT+8
        /// <para>
        /// 新闻资讯场景定向；"news_commercialize"-商投产品；"only_subscriptions"-仅订阅号*；"only_informantion_feed"-仅资讯流*；"only_plaza_in_top_list"-仅在看页头条列表页*；"topbuzz"-头条新闻海外版；*不定向只能设置一种。若exclude中设置news_commercialize，则不推荐news_commercialize。仅占广告位定向取差集，与mobile_union无关。默认上架普通头条广告位
        /// <para>
        /// 
        /// 
        /// 合法值：
        /// news_commercialize
        /// only_subscriptions
        /// only_informantion_feed
        /// only_plaza_in_top_list
        /// topbuzz
        /// </para>
        /// </para>
        /// </summary>
        public string[] TencentNews { get; set; }
        /// <summary>
        /// 此字段暂时自动下线,抖音信息流相关广告位
        /// 展示柜台
        /// <para>
        /// 抖音信息流场景定向，主页_feed（关注tab投放场景，仅投放抖音主页的广告组使用），搜索_feed（搜索假结果投放场景，仅投放抖音搜索的广告组使用），分享_feed（抖音详情页分享好友场景，仅投放抖音详情页分享好友的广告组使用），此字段暂时自动下线
        /// <para>
        /// 示例：
        /// 
        /// 
        /// 合法值：
        /// 主页_feed
        /// 搜索_feed
        /// 分享_feed
        /// 此字段暂时自动下线
        /// </para>
        /// </para>
        /// </summary>
        public string[] DisplayScene { get; set; }
    }
}
