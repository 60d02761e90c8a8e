using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    #region limit
    /// <summary>
    /// 创意字段类型限制
    /// </summary>
    public class restriction
    {
        /// <summary>
        /// 文本类型
        /// </summary>
        public text_restriction text_restriction { get; set; }
        /// <summary>
        /// 图片类型
        /// </summary>
        public image_restriction image_restriction { get; set; }
        /// <summary>
        /// URL类型
        /// </summary>
        public url_restriction url_restriction { get; set; }
        /// <summary>
        /// 视频类型
        /// </summary>
        public video_restriction video_restriction { get; set; }
        /// <summary>
        /// 数字类型
        /// </summary>
        public number_restriction number_restriction { get; set; }
    }

    /// <summary>
    /// 数字类型长度限制
    /// </summary>
    public class number_restriction
    {
        /// <summary>
        /// 最小数字
        /// </summary>
        public long min { get; set; }
        /// <summary>
        /// 最大数字
        /// </summary>
        public long max { get; set; }
    }

    /// <summary>
    /// 视频类型限制
    /// </summary>
    public class video_restriction
    {
        /// <summary>
        /// 视频宽度，单位为"像素"
        /// </summary>
        public long width { get; set; }
        /// <summary>
        /// 视频高度，单位为"像素"
        /// </summary>
        public long height { get; set; }
        /// <summary>
        /// 最小视频宽度，单位为"像素"
        /// </summary>
        public long min_width { get; set; }
        /// <summary>
        /// 最小视频高度，单位为"像素"
        /// </summary>
        public long min_height { get; set; }
        /// <summary>
        /// 视频比例中的长/x
        /// </summary>
        public long ratio_width { get; set; }
        /// <summary>
        /// 视频比例中的宽/y
        /// </summary>
        public long ratio_height { get; set; }
        /// <summary>
        /// 视频大小，bit
        /// </summary>
        public long file_size { get; set; }
        /// <summary>
        /// 视频格式，目前支持 "MP4" 、 "AVI" 、 "MOV" 、 "MPEG-1"、"MPEG-2"、"MPEG-4" 、 "RM" 、 "RMVB" 、 "WMV" 、 "FLV" 、 "F4V" 、 "3GP"
        /// </summary>
        public string[] file_format { get; set; }
        /// <summary>
        /// 最小支持时长，单位为秒。如：15表示视频时长最短 15s。
        /// </summary>
        public long min_duration { get; set; }
        /// <summary>
        /// 最大支持时长，单位为秒。如：15表示视频时长最长为 15s。
        /// </summary>
        public long max_duration { get; set; }
    }

    /// <summary>
    /// 链接类型限制，url域下的内容
    /// </summary>
    public class url_restriction
    {
        /// <summary>
        /// 兼容创意模板的url 变量类型描述。尺寸描述格式为"xxSIZEyy!"，如"@SIZE600X150!"
        /// </summary>
        public string url_pattern { get; set; }
    }

    /// <summary>
    /// 图片类型限制
    /// </summary>
    public class image_restriction
    {
        /// <summary>
        /// 图片宽度，单位为"像素"
        /// </summary>
        public long width { get; set; }
        /// <summary>
        /// 图片高度，单位为"像素"
        /// </summary>
        public long height { get; set; }
        /// <summary>
        /// 图片大小，单位为"bit"
        /// </summary>
        public long file_size { get; set; }
        /// <summary>
        /// 图片格式。目前支持"BMP"、"JPG"、"JPEG"、"GIF"、"PNG"
        /// </summary>
        public string[] file_format { get; set; }
    }

    /// <summary>
    /// 文本类型长度限制
    /// </summary>
    public class text_restriction
    {
        /// <summary>
        /// 默认1。字段的最小限制长度，一个汉字、英文、数字均计为一个长度。
        /// </summary>
        public long min_length { get; set; }
        /// <summary>
        /// 默认1。字段的最大限制长度，一个汉字、英文、数字均计为一个长度。
        /// </summary>
        public long max_length { get; set; }

        /// <summary>
        /// 广告创意模板字段类型为"text"时，文本类型描述。类型包括文本描述的最小长度和最大长度，及末尾属性的文本描述例如"@MIN8MAX25"。末尾属性的文本描述例如"#TITLEPREFIX"，表示模板使用默认限制长度。
        /// </summary>
        public string text_pattern { get; set; }
    }
    #endregion
    /// <summary>
    /// 元素结构体类型字段的属性描述
    /// </summary>
    public class dstruct_property
    {
        /// <summary>
        /// 元素是否需要保持互斥。枚举类型：false：元素可以选择显示多个；true：元素之间只可以选择显示1个。
        /// </summary>
        public bool element_mutual_exclusive { get; set; }
    }

    /// <summary>
    /// 当设计的元素为包含myString字段的数组类型时
    /// </summary>
    public class array_property
    {
        /// <summary>
        /// 最小长度
        /// </summary>
        public long min_number { get; set; }
        /// <summary>
        /// 最大长度
        /// </summary>
        public long max_number { get; set; }
    }

    /// <summary>
    /// 枚举类型
    /// </summary>
    public class enum_property
    {
        /// <summary>
        /// 默认值
        /// </summary>
        public string @default { get; set; }
        /// <summary>
        /// 允许进入到创意模板该字段的值集合。例如 "enumeration":[{"value":"CALL_PHONE","description":"拨打电话"},{"value":"FORM","description":"提交表单"}]。如果不限制取值，不返回此字段
        /// </summary>
        public List<enumeration> enumeration { get; set; }
    }

    /// <summary>
    /// 允许进入到创意模板该字段的值集合,如 [{"value":"CALL_PHONE","description":"拨打电话"},{"value":"FORM","description":"提交表单"}]。如果不限制取值，不返回此字段
    /// </summary>
    public class enumeration
    {
        /// <summary>
        /// 允许进入到创意模板该字段的值
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 允许进入到创意模板该字段的值描述
        /// </summary>
        public string description { get; set; }
    }

    /// <summary>
    /// 创意图片样本集合
    /// </summary>
    public class adcreative_sample_image_list
    {
        /// <summary>
        /// 创意样图名称,如"image_list"。
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 创意样图Base64编码的缩略图，若为空则该字段不返回。
        /// </summary>
        public string thumb { get; set; }
        /// <summary>
        /// 创意样图Base64编码的原图，若为空则该字段不返回。
        /// </summary>
        public string image { get; set; }

    }

    /// <summary>
    /// 获取创意组件模板信息请求类
    /// </summary>
    public class getAdcreativeTemplateDetailRequest
    {
        /// <summary>
        /// 创意模板ID
        /// </summary>
        public long adcreative_template_id { get; set; }
        /// <summary>
        /// 查询创意模板的推广目的类型，0表示查询单页创意形式对应的创意模板，1表示查询横版图文对应的创意模板，2代表单页表单创意形式，3代表表单横版图文形式，不传默认为0，可选值：0、1、2、3。
        /// </summary>
        public string promoted_object_type { get; set; }
        /// <summary>
        /// 广告主账号ID
        /// </summary>
        public long? account_id { get; set; }
        /// <summary>
        /// 自动版位开通情况
        /// </summary>
        public bool? automatic_site_enabled { get; set; }
        /// <summary>
        /// 投放版位
        /// </summary>
        public string[] site_set { get; set; }
        /// <summary>
        /// 创意是否是动态创意类型
        /// </summary>
        public bool? is_dynamic_creative_ad { get; set; }
    }
    /// <summary>
    /// 获取创意模板详细信息返回类
    /// </summary>
    public class getAdcreativeTemplateDetailResponse
    {
        /// <summary>
        /// 创意模板列表
        /// </summary>
        public List<AdcreativeTemplateDetail> list { get; set; }
    }
}
