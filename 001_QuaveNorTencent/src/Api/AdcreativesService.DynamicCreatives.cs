using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prilarix.Common;
using QuaveNor.Tencent;


namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService : serviceBaisc
    {
        /// <summary>
        /// 朋友圈原生页创意素材。优量汇触发的页面类型为，日用零售行业，朋友圈原生页创意转化类型为EFFECTIVE_CLICK
        /// </summary>
        public partial class CreativeImage
        {
            /// <summary>
            /// 请阅读创意描述（description）组件中关于图片的描述说明。图片说明文本。当页面类型为PAGE_TYPE_WECHAT_MOMENTS_NATIVE_PAGE（腾讯优量汇广告朋友圈原生页）时，caption长度不能超过18字 否则会导致积分墙样式的展示错误
            /// </summary>
            public string caption { get; set; }

            /// <summary>
            /// 日用零售行业特有字段，当页面类型为PAGE_TYPE_WECHAT_MOMENTS_NATIVE_PAGE（腾讯优量汇广告朋友圈原生页）时，该字段必选，备注：左下角文案
            /// </summary>
            public string left_bottom_txt { get; set; }

            /// <summary>
            /// 朋友圈原生页创意素材素材头部品牌组件。
            /// </summary>
            public brand brand { get; set; }
        }

        /// <summary>
        /// 动态创意请求体对象。
        /// </summary>
        public class dynamicCreativesRequest
        {
            /// <summary>
            /// 账户 ID。
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 页码
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 单页个数
            /// </summary>
            public int? page_size { get; set; }

            /// <summary>
            /// 传入过滤条件筛选数据集，各 field 间是 AND 关系，同个 field 的 values 间是 OR 关系。 "filtering": [ { "field" : "dynamic_creative_id", "operator" : "IN", "values" : [101, 102, 103] } ]",
            /// 格式为 JSON 并经 URL 编码。详细说明请参阅https://developers.e.qq.com/v1.3/docs/concept/query。"filtering": [ { "field" : "dynamic_creative_id", "operator" : "IN", "values" : [101, 102, 103] } ]",
            /// </summary>
            public List<Filtering> filtering { get; set; }

        }

        /// <summary>
        /// 动态创意返回对象。
        /// </summary>
        public class dynamicCreativesGetInfo
        {
            /// <summary>
            /// 动态创意数组。
            /// </summary>
            public List<dynamicCreativesResponse> list { get; set; }

            /// <summary>
            /// 翻页信息
            /// </summary>
            public PageInfo page_info { get; set; }

        }

        /// <summary>
        /// 动态创意返回对象
        /// </summary>
        public class dynamicCreativesResponse
        {
            /// <summary>
            /// 广告创意 ID
            /// </summary>
            public long dynamic_creative_id { get; set; }

            /// <summary>
            /// 外部广告创意 ID。客户自己使用的创意 id。
            /// </summary>
            public long outer_adcreative_id { get; set; }

            /// <summary>
            /// 创意内容，name 属性需要唯一，长度必须小于等于 175 字节。
            /// </summary>
            public string dynamic_creative_name { get; set; }

            /// <summary>
            /// 创意模板 ID，具体支持模版请查阅/advanced_creative/targeting。
            /// </summary>
            public long dynamic_creative_template_id { get; set; }

            /// <summary>
            /// 动态创意的创意组件，包含标题、描述、图片、视频等创意组件。具体参考(dynamic_creative_elements)
            /// </summary>
            public dynamicCreativeElements dynamic_creative_elements { get; set; }

            /// <summary>
            /// 页面特定类型，只有携带了页面特定类型公共节点才生效。参考枚举，页面类型关联。仅在朋友圈视频广告支持
            /// </summary>
            public string page_type { get; set; }

            /// <summary>
            /// <para>原生页面配置</para>
            /// <para>需要关联原生模版，才可以投放效果，模版枚举：</para>
            /// </summary>
            public PageSpecType page_spec { get; set; }

            /// <summary>
            /// 跳转页的地址，支持任意配置github.com。客户需要 落地页域名取实际点击后跳转落地页域名。
            /// </summary>
            public string deep_link_url { get; set; }

            /// <summary>
            /// 是否选中手动扩量。目前扩量针对三方监测和落地页的流量。
            /// </summary>
            public bool automatic_site_enabled { get; set; }

            /// <summary>
            /// 选择流量资源位。
            /// </summary>
            public string[] site_set { get; set; }

            /// <summary>
            /// 监测创意推广目标类型是行业推广（朋友圈原生页广告）时需要提供。
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 推广目标 ID，单页表单、线索通知回调、表单中组件 ID 或监测链接 ID 均可以获取到推广目标 ID。当监测创意推广目标类型是监测链接（朋友圈原生页广告）时，不可为空。监测链接 ID 填 monitor_id 对应取值。当监测创意推广目标类型是行业推广（线索通知应用广告、程序化创意广告）时，不能为空。单页表单 ID 填 form_id 对应取值。当监测推广目标类型是线索通知时，不能为空。推广目标是1的线索通知ID 填 notification_id 对应取值。推广目标是9的线索通知ID 填 adnetwork_corpus_id 对应取值。微话题有支持单页表单的资源，目前主要是竖版图片视频，横版图片流暂不支持。新增，支持动态创意支持表单。
            /// </summary>
            public string promoted_object_id { get; set; }

            /// <summary>
            /// 动态创意创建时间，Unix 时间戳，单位秒。
            /// </summary>
            public long created_time { get; set; }

            /// <summary>
            /// 动态创意最后修改时间，Unix 时间戳，单位秒。
            /// </summary>
            public long last_modified_time { get; set; }

            /// <summary>
            /// 动态创意是否已被删除
            /// </summary>
            public bool is_deleted { get; set; }

            /// <summary>
            /// 推广目的类型。NORMAL 常规投放页面，HOME_PAGE 综合推广页面。
            /// </summary>
            public string campaign_type { get; set; }

            /// <summary>
            /// <para>自定义第三方展现监测地址，可填入多个，以数组形式上传。</para>
            /// </summary>
            public string impression_tracking_url { get; set; }

            /// <summary>
            /// <para>自定义第三方点击监测地址，可填入多个，以数组形式上传。</para>
            /// </summary>
            public string click_tracking_url { get; set; }

            /// <summary>
            /// 微信朋友圈视频广告公共属性，评论是否可见 ,创意样式为 发布朋友圈视频时支持传此参数。 [ true（开 - 评论开启） , false（关 - 评论不开启）} 默认值 false  。
            /// </summary>
            public bool feeds_video_comment_switch { get; set; }

            /// <summary>
            /// 微信朋友圈视频广告公共属性，视频是否支持跳转公众号，True(开 - 视频支持跳转公众号),False(关 - 视频不支持跳转公众号) 默认值 False 。
            /// </summary>
            public bool union_market_switch { get; set; }

        }

        /// <summary>
        /// 动态创意创建对象
        /// </summary>
        public class dynamicCreativesAdd
        {
            /// <summary>
            /// 账户 ID。
            /// </summary>
            public long account_id { get; set; }

            /// <summary>
            /// 动态创意名称。
            /// </summary>
            public string dynamic_creative_name { get; set; }

            /// <summary>
            /// 从创意描述表中获取创意模版 ID。
            /// </summary>
            public long dynamic_creative_template_id { get; set; }

            /// <summary>
            /// 动态创意广告组件配置。请根据创意描述确定组件内容。
            /// </summary>
            public dynamicCreativeElementsadd dynamic_creative_elements { get; set; }

            /// <summary>
            /// 推广目的类型。NORMAL 常规投放页面，HOME_PAGE 综合推广页面。
            /// </summary>
            public string campaign_type { get; set; }

            /// <summary>
            /// 监测创意推广目标类型是行业推广（朋友圈原生页广告）时需要提供。
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 指定页面类型。具体参照页面类型枚举。
            /// </summary>
            public string page_type { get; set; }

            /// <summary>
            /// 是否选中手动扩量。目前扩量针对三方监测和落地页的流量。
            /// </summary>
            public bool automatic_site_enabled { get; set; }

            /// <summary>
            /// 选择流量资源位。
            /// </summary>
            public string[] site_set { get; set; }

            /// <summary>
            /// 推广目标 ID，单页表单、线索通知回调、表单中组件 ID 或监测链接 ID 均可以获取到推广目标 ID。当监测创意推广目标类型是监测链接（朋友圈原生页广告）时，不可为空。监测链接 ID 填 monitor_id 对应取值。当监测创意推广目标类型是行业推广（线索通知应用广告、程序化创意广告）时，不能为空。单页表单 ID 填 form_id 对应取值。当监测推广目标类型是线索通知时，不能为空。推广目标是1的线索通知ID 填 notification_id 对应取值。推广目标是9的线索通知ID 填 adnetwork_corpus_id 对应取值。推广目标是5的监测链接 ID 填 monitor_id 对应取值。推广目标是8的监测链接 ID 填 monitor_id 对应取值。微话题有支持单页表单的资源，目前主要是竖版图片视频，横版图片流暂不支持。新增，支持动态创意支持表单。
            /// </summary>
            public string promoted_object_id { get; set; }

            /// <summary>
            /// 原生页面配置。
            /// </summary>
            public PageSpecType page_spec { get; set; }

            /// <summary>
            /// 跳转页的地址，支持任意配置github.com。客户需要 落地页域名取实际点击后跳转落地页域名。
            /// </summary>
            public string deep_link_url { get; set; }

            /// <summary>
            /// 自定义第三方展现监测地址，可填入多个，以数组形式上传。
            /// </summary>
            public string impression_tracking_url { get; set; }

            /// <summary>
            /// 自定义第三方点击监测地址，可填入多个，以数组形式上传。
            /// </summary>
            public string click_tracking_url { get; set; }

            /// <summary>
            /// 微信朋友圈视频广告公共属性，评论是否可见 ,创意样式为 发布朋友圈视频时支持传此参数。 [ true（开 - 评论开启） , false（关 - 评论不开启）} 默认值 false 。
            /// </summary>
            public bool feeds_video_comment_switch { get; set; }

            /// <summary>
            /// 微信朋友圈视频广告公共属性，视频是否支持跳转公众号，True(开 - 视频支持跳转公众号),False(关 - 视频不支持跳转公众号) 默认值 False 。
            /// </summary>
            public bool union_market_switch { get; set; }

        }

        /// <summary>
        /// 返回对象。
        /// </summary>
        public class dynamicCreatives
        {
            /// <summary>
            /// 广告创意 ID
            /// </summary>
            public long dynamic_creative_id { get; set; }

        }
    }
}
