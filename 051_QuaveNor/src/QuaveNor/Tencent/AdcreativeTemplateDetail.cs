using System;
using Prilarix.Common;

namespace QuaveNor.Tencent
{
  using Common = Prilarix.Common; // MyJson (QuaveNor.Common would hide it here)
  /// <summary>
  /// 获取超级推荐 广告创意样式详情层级对象，业务代码层级 V3.3
  /// 越下层，越靠近接口本身，越上层，越靠近服务细分业务逻辑。
  /// 数据拆分层级 DataSDK => TencentSDK => OpenAPI。
  /// </summary>
  public partial class AdcreativeTemplateDetail
  {
    /// <summary>
    /// Wraps a single endpoint. The request fields live in Model and the response fields in Data
    /// and its nested types, so a change to the endpoint stays inside this class.
    /// </summary>
    public class Get
    {
      /// <summary>
      /// Sends the query built from model with the Auth credential type. The overload below sends
      /// the same URL and body with the AuthTencent header type. Keep both in step if the path or
      /// the parameters change.
      /// </summary>
      public static Result<Data> Post(Auth auth, Model model)
      {
        // Declaring this const only compiles while URL_HOST and the UrlPath member are both
        // compile-time constant strings. Turning either into a runtime value means changing this
        // line to a plain local.
        const string url = URL_HOST + UrlPath.templates_information_get;
        // The parameters go in the POST body as a query-style string, not in the URL. Every
        // request parameter must therefore pass through ToQueryString, or it is never sent.
        return Request.Post<Data>(auth, url, ToQueryString(model).ToQueryString(""));
      }

      /// <summary>
      /// This overload must build exactly the same URL and body as the Auth overload above. Only
      /// the credential type differs.
      /// </summary>
      public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
      {
        const string url = URL_HOST + UrlPath.templates_information_get;
        return Request.Post<Data>(header, url, ToQueryString(model).ToQueryString(""));
      }

      /// <summary>
      /// Turns Model into name/value pairs. The two template keys are always written, even when
      /// they are null. Every other key is written only when it has a value, so unset options are
      /// left out of the request rather than sent as empty values.
      /// </summary>
      private static UrlQuerys ToQueryString(Model o)
      {
        UrlQuerys u = new UrlQuerys();
        // This line has no null check, so a null template id is still written under its key.
        // Callers should set both this and promoted_object_type.
        u["adcreative_template_id"] = o.adcreative_template_id;
        u["promoted_object_type"] = o.promoted_object_type;

        if (o.account_id != null)
        {
          u["account_id"] = o.account_id;
        }

        // A null array and an empty array are treated alike, and no site_set key is sent for
        // either. A caller therefore cannot send an explicit empty list.
        if (o.site_set != null && o.site_set.Length > 0)
        {
          // A query value holds one string, so the array goes out as a JSON array text. For
          // example, { "SITE_SET_MOBILE", "SITE_SET_PC" } becomes
          // ["SITE_SET_MOBILE","SITE_SET_PC"].
          u["site_set"] = Common.MyJson.SerializeObject(o.site_set, "");
        }

        // Null means the key is not sent. That is different from sending false, which is an
        // explicit choice.
        if (o.automatic_site_enabled != null)
        {
          u["automatic_site_enabled"] = o.automatic_site_enabled;
        }

        // Leaving this null omits the key. The property comment says the endpoint then treats the
        // template as not dynamic.
        if (o.is_dynamic_creative_ad != null)
        {
          u["is_dynamic_creative_ad"] = o.is_dynamic_creative_ad;
        }

        // Same rule as site_set: a null or empty array sends no fields key. An array with entries
        // goes out as JSON text.
        if (o.fields != null && o.fields.Length > 0)
        {
          u["fields"] = Common.MyJson.SerializeObject(o.fields, "");
        }

        return u;
      }

      /// <summary>
      /// Request shape. Every value type is nullable so that "not set" can be told apart from 0 or
      /// false. ToQueryString depends on that difference to decide which keys to send.
      /// </summary>
      [Serializable]
      public class Model
      {
        /// <summary>
        /// 创意样式ID。
        /// </summary>
        public Int64? adcreative_template_id { get; set; }
        /// <summary>
        /// 推广目标类型，枚举值如下： DOWNLOAD (下载)、PRODUCT (商品)、LINK (落地页)、LINK_WECHAT (公众号文章链接)、QQ_GROUP (QQ群)。
        /// </summary>
        public String promoted_object_type { get; set; }
        /// <summary>
        /// 广告账号ID。
        /// </summary>
        public Int64? account_id { get; set; }
        /// <summary>
        /// 推广目标展现版位。PC指定为 “SITE_SET_PC”，移动指定为 “SITE_SET_MOBILE”。移动版位可新增指定为”SITE_SET_SPONSORED_FEEDS”黑金推广，指定为 SITE_SET_VIDEO_PATCH_MOBILE 可展现在视频前贴广告场景；PC指定为“SITE_SET_MOMENTS”可展现在朋友圈(仅账户标记了 YunYingAccount: promotedByMoments 特征才可使用该斜塔)。
        /// </summary>
        public String[] site_set { get; set; }
        /// <summary>
        /// 自动版位，是否默认展示在除“黑金推广”外的所有开通的营销目标版位。
        /// </summary>
        public Boolean? automatic_site_enabled { get; set; }
        /// <summary>
        /// 是否是动态创意模板。是动态创意模板，设为 TRUE ，不是动态创意模板可以设为FALSE，若不设置此字段，默认为 FALSE 。
        /// </summary>
        public Boolean? is_dynamic_creative_ad { get; set; }
        /// <summary>
        /// 根据数组选项，展示模板的某些字段。
        /// </summary>
        public String[] fields { get; set; }
      };

      /// <summary>
      /// Response root. The property names match the endpoint's snake_case keys, so they bind by
      /// name. Renaming a property silently drops that value on deserialization. list may be null
      /// when nothing is returned.
      /// </summary>
      [Serializable]
      public class Data
      {
        /// <summary>
        /// 创意样式详情列表。
        /// </summary>
        public System.Collections.Generic.List<LData> list { get; set; }
      };

      /// <summary>
      /// One template entry. Any array or object here may be null when the endpoint leaves the key
      /// out, so check before iterating.
      /// </summary>
      [Serializable]
      public class LData
      {
        /// <summary>
        /// 创意样式ID。
        /// </summary>
        public Int64? adcreative_template_id { get; set; }
        /// <summary>
        /// 创意样式名称。
        /// </summary>
        public String adcreative_template_name { get; set; }
        /// <summary>
        /// 创意样式描述。
        /// </summary>
        public String adcreative_template_description { get; set; }
        /// <summary>
        /// 创意样式尺寸。
        /// </summary>
        public String adcreative_template_size { get; set; }
        /// <summary>
        /// 创意样式,例如大图片
        /// </summary>
        public String adcreative_template_style { get; set; }
        /// <summary>
        /// 样例图片，样式下包含的 image 类型素材所使用的样例图。
        /// </summary>
        public AdcreativeSampleImageList[] adcreative_sample_image_list { get; set; }
        /// <summary>
        /// 为创意样式下推广单元内被指定的字段，包括该样式下的组合样式和单个样式信息。组合样式比如视频标题，单个样式比如视频。
        /// </summary>
        public AdAttributes[] ad_attributes { get; set; }
        /// <summary>
        /// 创意附加属性。
        /// </summary>
        public AdAttributes[] adcreative_attributes { get; set; }
        /// <summary>
        /// 创意元素下的素材子元素。
        /// </summary>
        public AdAttributes[] adcreative_elements { get; set; }
        /// <summary>
        /// 元素支持的计费方式、出价范围
        /// </summary>
        public SupportBillingSpecList[] support_billing_spec_list { get; set; }
        /// <summary>
        /// 支持的页面类型：磁力金牛LINK_PAGE_TYPE_CASH_MAGNETIC。
        /// </summary>
        public String[] support_page_type { get; set; }
        /// <summary>
        /// 落地页相关配置。
        /// </summary>
        public LandingPageConfig landing_page_config { get; set; }
        /// <summary>
        /// 创意样式下元素不支持的计费方式、出价范围。
        /// </summary>
        public UnsupportBillingSpecList[] unsupport_billing_spec_list { get; set; }
        /// <summary>
        /// 创意样式下，该属性下不支持投放的版位。
        /// </summary>
        public UnsupportAdAttributesSpecList[] unsupport_ad_attributes_spec_list { get; set; }
        /// <summary>
        /// 创意样式下，该创意附加属性下不支持投放的版位。
        /// </summary>
        public UnsupportAdcreativeAttributesSpecList[] unsupport_adcreative_attributes_spec_list { get; set; }
        /// <summary>
        /// 创意样式下被差量的版位投放详情。
        /// </summary>
        public UnsupportSitesetDetailSpec[] unsupport_siteset_detail_spec { get; set; }
        /// <summary>
        /// 该创意样式的动态创意能力支持情况。
        /// </summary>
        public SupportDynamicAbilitySpecList support_dynamic_ability_spec_list { get; set; }
        /// <summary>
        /// 创意样式下支持的出价方式。
        /// </summary>
        public String[] support_bid_mode_list { get; set; }
        /// <summary>
        /// 创意样式下各版位对 出价方式 支持限制列表。
        /// </summary>
        public UnsupportBidModeList[] unsupport_bid_mode_list { get; set; }
      };

      [Serializable]
      public class AdcreativeSampleImageList
      {
        /// <summary>
        /// 样例图片的名称。
        /// </summary>
        public String name { get; set; }
        /// <summary>
        /// 样例图片缩略图的链接。
        /// </summary>
        public String thumb { get; set; }
        /// <summary>
        /// 样例图片的链接。
        /// </summary>
        public String image { get; set; }
      };

      /// <summary>
      /// ad_attributes, adcreative_attributes and adcreative_elements all share this shape. Entries
      /// form a tree through parent_name pointing at another entry's name. name is unique within
      /// one template, so it can serve as the lookup key when building that tree.
      /// </summary>
      [Serializable]
      public class AdAttributes
      {
        /// <summary>
        /// 属性名，在创意样式这一级别需唯一。
        /// </summary>
        public String name { get; set; }
        /// <summary>
        /// 创意元素类型，具体如下：ADCREATIVE_ELEMENT_IMAGE 图片、ADCREATIVE_ELEMENT_TITLE 标题、ADCREATIVE_ELEMENT_ACTION_BAR 按钮、ADCREATIVE_ELEMENT_INSTANCE_ID 公众号ID、ADCREATIVE_ELEMENT_VIDEO 视频、ADCREATIVE_ELEMENT_BRAND_LOGO 品牌logo、ADCREATIVE_ELEMENT_BRAND_ID 品牌ID、ADCREATIVE_ELEMENT_BRAND_NAME 品牌名称、ADCREATIVE_ELEMENT_HLAYOUT700 横版海报、ADCREATIVE_ELEMENT_SQUARE700 方版海报、 ADCREATIVE_ELEMENT_APP_GAME 游戏素材、ADCREATIVE_ELEMENT_APP_ENTERTAINMENT 娱乐素材、REPORT_AD 举报官方内容视频、MESSAGE_FORM 信息流表单、ADCREATIVE_ELEMENT_PACKAGE_COVER 图集封面、ADCREATIVE_ELEMENT_PANORAMIC_VIDEO720 全景视频720P、ADCREATIVE_ELEMENT_PANORAMIC_VIDEO1080 全景视频1080P、ADCREATIVE_ELEMENT_PANORAMIC_VIDEO2160 全景视频2160P、ADCREATIVE_ELEMENT_SELLING_POINT 卖点、ADCREATIVE_ELEMENT_CURVELAYOUT 样式区域、ADCREATIVE_ELEMENT_DESCRIPTION 描述、ADCREATIVE_ELEMENT_EPIDEMIC_PREVENTION 抗疫表达素材。【想了解更多元素类型枚举信息，请浏览TDAPP官方链接，文档（https://tdapp.qq.com/indexDetail?menuName=OpenAPI&pagename=AD_INFO20200102）】。
        /// </summary>
        public String element_type { get; set; }
        /// <summary>
        /// 属性字段类型，枚举值如下：STRING 字符串型、LIST 列表型、INT 整数型、STRUCT 结构体类型。
        /// </summary>
        public String field_type { get; set; }
        /// <summary>
        /// 该属性是否为必填。
        /// </summary>
        public Boolean? required { get; set; }
        /// <summary>
        /// 属性描述。
        /// </summary>
        public String description { get; set; }
        /// <summary>
        /// 属性的父属性名，顶级属性和通用信息该字段为空，层级结构可参考：【横版视频样式国际化2】物料。
        /// </summary>
        public String parent_name { get; set; }
        /// <summary>
        /// 属性类型为枚举类型可接受的参数值。
        /// </summary>
        public EnumProperty enum_property { get; set; }
        /// <summary>
        /// 属性为数组类型时可接受的长度范围。
        /// </summary>
        public ArrayProperty array_property { get; set; }
        /// <summary>
        /// 属性为结构体类型时的结构体信息。
        /// </summary>
        public StructProperty struct_property { get; set; }
        /// <summary>
        /// 子属性限制列表，column属性的子属性，表示某个field被限制的取值范围。属性限制必须是完整的相对于顶级属性的 path 来标记（依赖协议修改），顶级属性至少包含一个只能指定唯一属性的内部属性。
        /// </summary>
        public Restriction restriction { get; set; }
      };

      [Serializable]
      public class EnumProperty
      {
        /// <summary>
        /// 属性的默认值。
        /// </summary>
        public String @default { get; set; }
        /// <summary>
        /// 可接受的枚举类型列表。
        /// </summary>
        public Enumeration[] enumeration { get; set; }
      };

      [Serializable]
      public class Enumeration
      {
        /// <summary>
        /// 素材的值，可接受的输入。
        /// </summary>
        public String value { get; set; }
        /// <summary>
        /// 枚举类型的描述。
        /// </summary>
        public String description { get; set; }
      };

      /// <summary>
      /// Both bounds are nullable, and null means that side is open. For example, min 1 with max
      /// null accepts 1 or more items.
      /// </summary>
      [Serializable]
      public class ArrayProperty
      {
        /// <summary>
        /// 该属性输入item数量的最小值，null表示无下限。
        /// </summary>
        public Int32? min_number { get; set; }
        /// <summary>
        /// 该属性输入item数量的最大值，null表示无上限。
        /// </summary>
        public Int32? max_number { get; set; }
      };

      /// <summary>
      /// When this is true, the child elements of the struct are mutually exclusive, so only one of
      /// them should be filled.
      /// </summary>
      [Serializable]
      public class StructProperty
      {
        /// <summary>
        /// 各元素是否互斥。
        /// </summary>
        public Boolean? element_mutual_exclusive { get; set; }
      };

      /// <summary>
      /// Usually only the member that matches the attribute's field type or media kind is
      /// populated. The others stay null.
      /// </summary>
      [Serializable]
      public class Restriction
      {
        /// <summary>
        /// 文本限制(属性字段是STRING时使用)。
        /// </summary>
        public TextRestriction text_restriction { get; set; }
        /// <summary>
        /// 图片限制(图片素材专用)。
        /// </summary>
        public ImageRestriction image_restriction { get; set; }
        /// <summary>
        /// URL限制(附加属性子链接专用)。
        /// </summary>
        public UrlRestriction url_restriction { get; set; }
        /// <summary>
        /// 视频限制(视频素材专用)。
        /// </summary>
        public VideoRestriction video_restriction { get; set; }
        /// <summary>
        /// 数值限制(属性字段是INT时使用)。
        /// </summary>
        public NumberRestriction number_restriction { get; set; }
      };

      [Serializable]
      public class TextRestriction
      {
        /// <summary>
        /// 文本长度最小值。
        /// </summary>
        public Int32? min_length { get; set; }
        /// <summary>
        /// 文本长度最大值。
        /// </summary>
        public Int32? max_length { get; set; }
        /// <summary>
        /// 文本内容的正则格式。
        /// </summary>
        public String text_pattern { get; set; }
      };

      /// <summary>
      /// file_size is in KB. For example, 5120 / 1024 = 5 MB, so a 6 MB image (6144 KB) exceeds a
      /// limit of 5120.
      /// </summary>
      [Serializable]
      public class ImageRestriction
      {
        /// <summary>
        /// 图片宽度。
        /// </summary>
        public Int32? width { get; set; }
        /// <summary>
        /// 图片高度。
        /// </summary>
        public Int32? height { get; set; }
        /// <summary>
        /// 文件大小限制，单位为KB，5120表示5M。
        /// </summary>
        public Int32? file_size { get; set; }
        /// <summary>
        /// 文件格式限制，取值如下：JPG、PNG、BMP、GIF。
        /// </summary>
        public String[] file_format { get; set; }
      };

      [Serializable]
      public class UrlRestriction
      {
        /// <summary>
        /// URL正则匹配的格式。
        /// </summary>
        public String url_pattern { get; set; }
      };

      /// <summary>
      /// Every limit here is nullable, and null means no limit on that dimension. The ratio pair
      /// gives width:height. For example, 16 and 9 accept 1280x720, since 1280 * 9 = 720 * 16 =
      /// 11520.
      /// </summary>
      [Serializable]
      public class VideoRestriction
      {
        /// <summary>
        /// 视频宽度，为空表示无限制。
        /// </summary>
        public Int32? width { get; set; }
        /// <summary>
        /// 视频高度，为空表示无限制。
        /// </summary>
        public Int32? height { get; set; }
        /// <summary>
        /// 视频最小宽度，为空表示无限制。
        /// </summary>
        public Int32? min_width { get; set; }
        /// <summary>
        /// 视频最小高度，为空表示无限制。
        /// </summary>
        public Int32? min_height { get; set; }
        /// <summary>
        /// 视频宽度比，为空表示无限制。
        /// </summary>
        public Int32? ratio_width { get; set; }
        /// <summary>
        /// 视频高度比，为空表示无限制。
        /// </summary>
        public Int32? ratio_height { get; set; }
        /// <summary>
        /// 视频文件大小限制，单位为 KB，为空表示无限制。
        /// </summary>
        public Int32? file_size { get; set; }
        /// <summary>
        /// 视频文件格式限制，常见取值如下：MP4、AVI、FLV、MOV、MPG、MPEG、WMV、3GP 等。
        /// </summary>
        public String[] file_format { get; set; }
        /// <summary>
        /// 视频时长下限限制，单位为秒，为空表示无限制。
        /// </summary>
        public Int32? min_duration { get; set; }
        /// <summary>
        /// 视频时长上限限制，单位为秒，为空表示无限制。
        /// </summary>
        public Int32? max_duration { get; set; }
      };

      [Serializable]
      public class NumberRestriction
      {
        /// <summary>
        /// 数值最小值。
        /// </summary>
        public Int32? min { get; set; }
        /// <summary>
        /// 数值最大值。
        /// </summary>
        public Int32? max { get; set; }
      };

      /// <summary>
      /// required tells whether a landing page must be supplied. support_page_type_list lists the
      /// page types the template accepts.
      /// </summary>
      [Serializable]
      public class LandingPageConfig
      {
        /// <summary>
        /// 是否打开落地页，当选择['SITE_SET_KANDIAN', 'SITE_SET_SEARCH', 'SITE_SET_LIVE_STREAM']版位时，支持落地页 page_type 时需要输入 link 字段，否则不需要输入 link 字段。
        /// </summary>
        public Boolean? required { get; set; }
        /// <summary>
        /// 支持页面类型。
        /// </summary>
        public SupportPageTypeList[] support_page_type_list { get; set; }
      };

      [Serializable]
      public class SupportPageTypeList
      {
        /// <summary>
        /// 支持的页面类型：磁力金牛LINK_PAGE_TYPE_CASH_MAGNETIC。
        /// </summary>
        public String page_type { get; set; }
        /// <summary>
        /// 支持页面描述。
        /// </summary>
        public String description { get; set; }
        /// <summary>
        /// 支持页面的链接建名称， 各页面类型支持的链条名称，详情参考：创意物料增加跳转类型。
        /// </summary>
        public SupportLinkNameType support_link_name_type { get; set; }
        /// <summary>
        /// 支持的页面类型。
        /// </summary>
        public SupportLinkPageType support_link_page_type { get; set; }
      };

      [Serializable]
      public class SupportLinkNameType
      {
        /// <summary>
        /// 链建名称是否必填，如果要指定链建名称，则此项必填。
        /// </summary>
        public Boolean? required { get; set; }
        /// <summary>
        /// 链建名称。
        /// </summary>
        public Namelist[] list { get; set; }
      };

      [Serializable]
      public class Namelist
      {
        /// <summary>
        /// 链节名称类型。
        /// </summary>
        public String link_name_type { get; set; }
        /// <summary>
        /// 链建名称描述。
        /// </summary>
        public String description { get; set; }
      };

      [Serializable]
      public class SupportLinkPageType
      {
        /// <summary>
        /// 链建名称是否必填，如果要指定链建名称，则此项必填。
        /// </summary>
        public Boolean? required { get; set; }
        /// <summary>
        /// 链建名称。
        /// </summary>
        public Pagelist[] list { get; set; }
      };

      [Serializable]
      public class Pagelist
      {
        /// <summary>
        /// 链节名称类型。
        /// </summary>
        public String link_page_type { get; set; }
        /// <summary>
        /// 链建名称描述。
        /// </summary>
        public String description { get; set; }
      };

      /// <summary>
      /// The bid range is per billing event, and either end may be null. Compare a bid against the
      /// entry whose billing_event matches the one chosen.
      /// </summary>
      [Serializable]
      public class SupportBillingSpecList
      {
        /// <summary>
        /// 计费方式。
        /// </summary>
        public String billing_event { get; set; }
        /// <summary>
        /// 出价范围中，出价最小值。
        /// </summary>
        public Int32? min_price { get; set; }
        /// <summary>
        /// 出价范围中，出价最大值。
        /// </summary>
        public Int32? max_price { get; set; }
      };

      /// <summary>
      /// This overrides SupportBillingSpecList for the listed site sets only. unsupport_type is a
      /// string code from 1 to 5, as listed below, so compare it as text and not as a number.
      /// </summary>
      [Serializable]
      public class UnsupportBillingSpecList
      {
        /// <summary>
        /// 创意样式下被指定计费方式、出价范围的版位。
        /// </summary>
        public String[] site_set { get; set; }
        /// <summary>
        /// 创意样式下版位支持的计费方式。
        /// </summary>
        public String billing_event { get; set; }
        /// <summary>
        /// 创意样式下版位支持的出价范围中，出价最小值。
        /// </summary>
        public Int32? min_price { get; set; }
        /// <summary>
        /// 创意样式下版位支持的出价范围中，出价最大值。
        /// </summary>
        public Int32? max_price { get; set; }
        /// <summary>
        /// 1(可选)：表示该属性不支持版位，2(必选)：表示该属性支持的范围不足，3(可选)：表示该属性不支持该计费方式，4(可选)：表示该属性在不支持的计费方式下设置了出价，5(可选)：表示出价没有填写。
        /// </summary>
        public String unsupport_type { get; set; }
      };

      [Serializable]
      public class UnsupportAdAttributesSpecList
      {
        /// <summary>
        /// 创意样式下不支持投放的版位。
        /// </summary>
        public String[] site_set { get; set; }
        /// <summary>
        /// 创意样式下的某个属性。
        /// </summary>
        public String name { get; set; }
        /// <summary>
        /// 不支持的类型（可选，而必选）。
        /// </summary>
        public String unsupport_type { get; set; }
      };

      [Serializable]
      public class UnsupportAdcreativeAttributesSpecList
      {
        /// <summary>
        /// 创意样式下不支持创意附加属性的版位。
        /// </summary>
        public String[] site_set { get; set; }
        /// <summary>
        /// 创意样式下的创意附加属性。
        /// </summary>
        public String name { get; set; }
        /// <summary>
        /// 不支持的类型（可选，而必选）。
        /// </summary>
        public String unsupport_type { get; set; }
      };

      [Serializable]
      public class UnsupportSitesetDetailSpec
      {
        /// <summary>
        /// 创意样式下被差量的版位投放详情。
        /// </summary>
        public String[] site_set { get; set; }
      };

      /// <summary>
      /// Both members are string arrays, including the product quantities. Parse them before using
      /// them as numbers.
      /// </summary>
      [Serializable]
      public class SupportDynamicAbilitySpecList
      {
        /// <summary>
        /// 不支持的动态创意能力类型。
        /// </summary>
        public String[] dynamic_ability_type { get; set; }
        /// <summary>
        /// 商品列表样式支持的商品数量。
        /// </summary>
        public String[] product_item_display_quantity { get; set; }
      };

      /// <summary>
      /// Each entry pairs a group of site sets with the bid modes they reject. Check it together
      /// with support_bid_mode_list to find the bid modes each site set accepts.
      /// </summary>
      [Serializable]
      public class UnsupportBidModeList
      {
        /// <summary>
        /// 不支持此出版方式的版位列表。
        /// </summary>
        public String[] site_set { get; set; }
        /// <summary>
        /// 不支持的出价方式。
        /// </summary>
        public String[] bid_mode_list { get; set; }
      };
    };
  }
}
