using static QuaveNor.Tencent.Api.AdcreativesService;
using static QuaveNor.Tencent.Api.AdsServices;
using QuaveNor.Tencent.Api;
using System.Collections.Generic;
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 创意对象AdcreativeType(更新)
    /// </summary>
    public class AdcreativeType_update
    {
        /// <summary>
        /// 账户id。注意：如果是代理商、服务商操作子客账户，必须指定account_id为子客账户id，代理商、服务商没有操作自身账户的权限
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 创意id
        /// </summary>
        public long adcreative_id { get; set; }

        /// <summary>
        /// 创意名称
        /// </summary>
        public string adcreative_name { get; set; }

        /// <summary>
        /// 创意模板id（见创意规格）。
        /// 【注意】非动态创意必须先创建一个创意模板（详见自定义规格中的创意模板说明），再使用该模板。
        /// </summary>
        public long? adcreative_template_id { get; set; }

        /// <summary>
        /// 创意素材对象（见创意规格）
        /// <para>广告创意中用到的素材信息，例如图片ID、视频ID、标题ID等。具体可参见创意规格。</para>
        /// </summary>
        public object adcreative_elements { get; set; }

        /// <summary>
        /// 点击后推广目标页面类型（见附录7.3）
        /// <para>如果使用值INSTANT_EXPERIENCE（表示即时体验页面），需要使用操作create_instant_experience创建即时体验页面。</para>
        /// </summary>
        public string link_page_type { get; set; }

        /// <summary>
        /// 点击之后推广目标的互动组件
        /// </summary>
        public string link_name_type { get; set; }

        /// <summary>
        /// 推广链接页面规格信息（见创意规格），link_page_type等于OUTSIDE_QQ_BROWSER（跳转浏览器）或SLIDE_PAGE（落地页，全屏滑动）或不填写时必传
        /// </summary>
        public linkPageSpec link_page_spec { get; set; }

        /// <summary>
        /// webview广告目标页类型（见附录7.10）
        /// WEBVIEW_SUBTYPE_STUDY安心学小说特殊处理
        /// </summary>
        public string conversion_target_type { get; set; }

        /// <summary>
        /// 互动游戏追踪参数
        /// </summary>
        public string qq_mini_game_tracking_query_string { get; set; }

        /// <summary>
        /// 展示的位置版位（见附录7.6，默认全量），如果传入该参数，不论是否为空，视为设置了定向位置版位。
        /// </summary>
        public string[] site_set { get; set; }

        /// <summary>
        /// 点击后的URL地址，如果页面类型（link_page_type）为应用或直接填写手Q/微信的DeepLink，则需要填写手Q/微信的DeepLink（见附录7.12）
        /// </summary>
        public string deep_link_url { get; set; }

        /// <summary>
        /// Android应用宝渠道包的appid，仅当链接类型为应用宝/应用宝直达时有效(link_page_type=LINK_PAGE_TYPE_APP)
        /// </summary>
        public string android_deep_link_app_id { get; set; }

        /// <summary>
        /// iOS应用的应用ID，应用宝渠道包的时候appid填写iTunesID（纯数字id）（link_page_type=LINK_PAGE_TYPE_APP）
        /// </summary>
        public string ios_deep_link_app_id { get; set; }

        /// <summary>
        /// 点击后的URL地址，如果页面类型（link_page_type）为应用或直接填写微信/手Q的DeepLink，则需要填写微信/手Q的universal_link_url（link_page_type=LINK_PAGE_TYPE_APP）
        /// </summary>
        public string universal_link_url { get; set; }

        /// <summary>
        /// 样式ID，参见自定义规格中的序列样式表（页面增强体验-尚未开放，敬请期待）区底部部分
        /// </summary>
        public long? profile_id { get; set; }

        /// <summary>
        /// 规定了用户点击分享按钮后分享出去的内容。如果转化目标是小程序，点击分享操作，分享出去的卡片就是这里设置的分享信息卡片（详见创意规格）
        /// </summary>
        public ShareContentSpecType share_content_spec { get; set; }

        /// <summary>
        /// 【该字段已废弃，请使用多目标字段page_type】落地页类型（见附录7.5）
        /// </summary>
        public string page_type { get; set; }

        /// <summary>
        /// 【该字段已废弃，请使用多目标字段page_spec】页面规格信息。如需获取页面组件规格参见查询/自定义规格门户-页面组件。（见创意规格）
        /// </summary>
        public Page_SpecType page_spec { get; set; }

        /// <summary>
        /// 腾讯新闻程序化创意的规格字段。
        /// </summary>
        public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get; set; }

        /// <summary>
        /// 多目标下，是否开启多目标分享优选 true 开启 false 不开启。开启后，链接选项中不再支持修改。
        /// </summary>
        public bool multi_share_optimization_enabled { get; set; }

        /// <summary>
        /// 多图组件id
        /// </summary>
        public long? component_id { get; set; }

        /// <summary>
        /// 朋友圈上线（目前不可以设置为true)
        /// </summary>
        public bool online_enabled { get; set; }

        /// <summary>
        /// 腾讯新闻、公众号程序化创意的专业版的创意规格。当广告位开启专业版开关的时候，传此字段会用此字段里的创意素材和系统组件类型渲染专业版广告（专业版是指广告创意中可以添加更多类型的组件和素材，更为丰富）
        /// </summary>
        public revisedAdcreativeSpec  revised_adcreative_spec { get; set; }

        /// <summary>
        /// 广告所属行业
        /// <para>服务市场服务类型对应字段为：<br />
        /// 办公专区：办公秒杀、"文档下载、办公网站导流<br />
        /// 数码/科技产品：数码、办公秒杀、电子竞技<br />
        /// 电子竞技：电子竞技<br />
        /// 办公软件：办公、办公秒杀、"文档下载、办公网站导流<br />
        /// 网络赚钱（创业平台）：网络创业平台<br />
        /// 互联网服务：生产管理、销售管理、会议服务、财务管理、授权认证、企业经营、企业邮箱、文件存储、企业安全、企业设备、企业办公<br />
        /// 招聘求职、游戏周边（网赚资讯）：资讯阅读<br />
        /// 律师/婚姻家事（婚姻法专领域线索收集双百活动）：法律服务-婚姻法推广-创意专用</para>
        /// </summary>
        public long[] category { get; set; }

        /// <summary>
        /// 【该字段已废弃，请使用category字段】广告所属行业
        /// </summary>
        public string[] label { get; set; }

        /// <summary>
        /// 【该字段已废弃】（程序化购买的医疗器械类的degree创意，参与联盟竞价，默认true）
        /// </summary>
        public bool union_market_switch { get; set; }

        /// <summary>
        /// 可玩广告落地页中使用的素材的ID
        /// </summary>
        public string playable_page_material_id { get; set; }

        /// <summary>
        /// 视频结尾页
        /// </summary>
        public videoEndPage video_end_page { get; set; }

        /// <summary>
        /// 腾讯新闻视频信息流是否显示评论框样式视频广告
        /// </summary>
        public bool feeds_video_comment_switch { get; set; }

        /// <summary>
        /// webview落地页地址
        /// </summary>
        public string webview_url { get; set; }

        /// <summary>
        ///  简版画布的子类型（STUDY:安心学；DIRECT_DOWNLOAD:直接下载；DEFAULT:默认）
        /// </summary>
        public string simple_canvas_sub_type { get; set; }

        /// <summary>
        /// 悬浮区，微信公众号创意专用
        /// </summary>
        public floatingZone floating_zone { get; set; }

        /// <summary>
        /// 营销角标的图片ID
        /// </summary>
        public string marketing_pendant_image_id { get; set; }
    }

    /// <summary>
    /// Holds only the two keys needed to address one creative for deletion: the account that owns
    /// it and the creative's id. No other state travels with a delete request, so any extra context
    /// has to be sent some other way.
    /// </summary>
    public class AdcreativeType_deleteInfo
    {
        /// <summary>
        /// Because this is a non-nullable long, an unset value stays 0 rather than being left out.
        /// An agency or service provider acting for a sub-account has to put the sub-account's id
        /// here.
        /// </summary>
        public long account_id { get; set; }
        /// <summary>
        /// This is also a non-nullable long, so a creative id that was never set goes out as 0
        /// instead of being omitted.
        /// </summary>
        public long adcreative_id { get; set; }

    }

    /// <summary>
    /// Query parameters for listing creatives page by page. Every member except accountId is
    /// nullable, so leaving one unset lets it drop out of the request instead of being sent as a
    /// default value.
    /// </summary>
    public class AdcreativeTypeGet
    {
        /// <summary>
        /// 代理商或服务商在执行该操作时，必须指定该字段为所管理的流量主账号才可操作。
        /// </summary>
        public long accountId { get; set; }

        /// <summary>
        /// 过滤已删除的广告组件，如果值为空，则返回所有广告组件。
        /// </summary>
        public bool? is_deleted { get; set; }

        /// <summary>
        /// 本次查询的页码
        /// </summary>
        public int? page { get; set; }

        /// <summary>
        /// 每页返回的记录条数
        /// </summary>
        public int? page_size { get; set; }

        /// <summary>
        /// This is a three-state flag. Null means no preference is given, which is different from
        /// an explicit false.
        /// </summary>
        public bool? link_page_type_compatible { get; set; }

        /// <summary>
        /// Filter conditions that narrow the listing. Each Filtering entry is one condition, and
        /// null means no filtering at all.
        /// </summary>
        public List<Filtering> filtering { get; set; }
    }


    /// <summary>
    /// Shape of a single page of query results: the creatives on that page plus the paging details.
    /// The page_info value is what tells a caller whether to ask for another page.
    /// </summary>
    public class AdcreativeType_getInfo
    {
        /// <summary>
        /// Holds the creatives for the current page only. Collecting every creative means
        /// requesting pages one after another until page_info shows nothing is left.
        /// </summary>
        public List<AdcreativeType_get> list { get; set; }
        /// <summary>
        /// Paging metadata that goes with list. Compare it with AdcreativeTypeGet.page and
        /// page_size to decide which page to request next.
        /// </summary>
        public PageInfo page_info { get; set; }
    }
}
