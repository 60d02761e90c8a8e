using System.Collections.Generic;
using Prilarix.Common;
using log4net;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// One page of templates. Either member stays null when the JSON leaves it out, so check before
    /// iterating.
    /// </summary>
    public class getAdcreativeTemplatesResponse
    {
        /// <summary>
        /// 当前请求条件下的符合条件记录列表
        /// </summary>
        public List<AdcreativeTemplates> list { get; set; }
        /// <summary>
        /// Paging state for this answer. Compare it with the requested page to decide whether to
        /// fetch the next page.
        /// </summary>
        public PageInfo page_info { get; set; }
    }


    /// <summary>
    /// The id, billing prices and required flags are non-nullable, so a missing JSON value reads as
    /// 0 or false, not null.
    /// </summary>
    public class AdcreativeTemplates
    {
        /// <summary>
        /// 程序化创意模板 ID
        /// </summary>
        public long adcreative_template_id { get; set; }
        /// <summary>
        /// 程序化创意模板名称
        /// </summary>
        public string adcreative_template_style { get; set; }
        /// <summary>
        /// 程序化创意模板的称谓
        /// </summary>
        public string adcreative_template_appellation { get; set; }
        /// <summary>
        /// 程序化创意模板展点。取值: {VIDEO_WECHAT_CHANNEL,VIDEO_WECHAT_CHANNEL_FEEDS,VIDEO_WECHAT_CHANNEL_FULLSCREEN}
        /// </summary>
        public string site_set { get; set; }
        /// <summary>
        /// 推广目标类型
        /// </summary>
        public string promoted_object_type { get; set; }
        /// <summary>
        /// 素材推荐尺寸、推荐比例
        /// </summary>
        public List<adcreative_sample_image_list> adcreative_sample_image_list { get; set; }
        /// <summary>
        /// 指明不同模板下支持的广告属性
        /// </summary>
        public List<ad_attributes> ad_attributes { get; set; }
        /// <summary>
        /// 指明不同模板下支持的创意属性    当前可能返回的值：title, primary_text, card_template_id, encrypted_template_id
        /// </summary>
        public List<adcreative_attributes> adcreative_attributes { get; set; }
        /// <summary>
        /// 程序化创意模板所包含的创意属性
        /// </summary>
        public List<adcreative_attributes> adcreative_elements { get; set; }
        /// <summary>
        /// 支持的页面类型
        /// </summary>
        public string[] support_page_type { get; set; }
        /// <summary>
        /// 支持的计费类型
        /// </summary>
        public List<support_billing_spec_list> support_billing_spec_list { get; set; }
        /// <summary>
        /// This is a single object despite its list-like name. A JSON array here would fail to
        /// deserialize into it.
        /// </summary>
        public support_dynamic_ability_spec_list support_dynamic_ability_spec_list { get; set; }
        /// <summary>
        /// 支持的bid类型
        /// </summary>
        public string[] support_bid_mode_list { get; set; }
    }

    /// <summary>
    /// 程序化创意模板支持的动态创意能力
    /// </summary>
    public class support_dynamic_ability_spec_list
    {
        /// <summary>
        /// 支持的动态创意属性
        /// </summary>
        public string[] dynamic_ability_type { get; set; }
        /// <summary>
        /// 支持的动态创意属性的取值可配置范围
        /// </summary>
        public string[] product_item_display_quantity { get; set; }
    }


    /// <summary>
    /// 支持的计费类型
    /// </summary>
    public class support_billing_spec_list
    {
        /// <summary>
        /// 优化目标
        /// </summary>
        public string billing_event { get; set; }
        /// <summary>
        /// 最小单次计费价格，默认返回单位：人民币单位分
        /// </summary>
        public long min_price { get; set; }
        /// <summary>
        /// 最大单次计费价格，默认返回单位：人民币单位分
        /// </summary>
        public long max_price { get; set; }
    }

    /// <summary>
    /// This class holds both adcreative_attributes and adcreative_elements. Each entry is one
    /// field, linked to its parent through parent_name.
    /// </summary>
    public class adcreative_attributes
    {
        /// <summary>
        /// 物料字段定义，如title
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 物料字段类型，取值范围 {struct}
        /// </summary>
        public string element_type { get; set; }
        /// <summary>
        /// 物料字段类型组成部分，取值范围 {string,string_file,integer}
        /// </summary>
        public string field_type { get; set; }
        /// <summary>
        /// 物料字段是否必填
        /// </summary>
        public bool required { get; set; }
        /// <summary>
        /// 物料字段描述
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 物料上级字段名称
        /// </summary>
        public string parent_name { get; set; }
        /// <summary>
        /// e.g. go_video_button.creative_element_atom_list[1].creative_element_atom_value_spec_list[1].text
        /// </summary>
        public enum_property enum_property { get; set; }
        /// <summary>
        /// This is null unless the field carries an array property. Check it, like the other
        /// property members, before use.
        /// </summary>
        public array_property array_property { get; set; }
        /// <summary>
        /// 结构体属性
        /// </summary>
        public struct_property struct_property { get; set; }
        /// <summary>
        /// This holds the limits a value for this field has to meet. It stays null when the answer
        /// gives none.
        /// </summary>
        public restriction restriction { get; set; }
    }

    /// <summary>
    /// This is read only for fields whose element_type is struct.
    /// </summary>
    public class struct_property
    {
        /// <summary>
        /// 不同子物料行业提示互斥，用于判断当前结构体是否支持子元素行业提示属性
        /// </summary>
        public bool element_mutual_exclusive { get; set; }
    }


    /// <summary>
    /// These are ad-level fields for a template, shaped like the creative attributes but kept as a
    /// separate type.
    /// </summary>
    public class ad_attributes
    {
        /// <summary>
        /// 广告字段定义，如promoted_object
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 广告字段类型，取值范围 {enum,struct}
        /// </summary>
        public string element_type { get; set; }
        /// <summary>
        /// 广告字段类型组成部分，取值范围 {boolean,float,integer,string,string_file,date,datetime,enum,struct,list}
        /// </summary>
        public string field_type { get; set; }
        /// <summary>
        /// 广告字段是否必填
        /// </summary>
        public bool required { get; set; }
        /// <summary>
        /// 广告字段描述
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 广告上级字段名称
        /// </summary>
        public string parent_name { get; set; }
        /// <summary>
        /// e.g. approved_adgroup_optimization_goals.enum_item_list.enum_item_who[0].value
        /// </summary>
        public enum_property enum_property { get; set; }
        /// <summary>
        /// This is null unless the field carries an array property.
        /// </summary>
        public array_property array_property { get; set; }
        /// <summary>
        /// The JSON key struct_property maps here to dstruct_property, a different type from the
        /// one the creative attributes use.
        /// </summary>
        public dstruct_property struct_property { get; set; }
        /// <summary>
        /// This holds the value limits for this ad field. It stays null when none are returned.
        /// </summary>
        public restriction restriction { get; set; }
    }
}
