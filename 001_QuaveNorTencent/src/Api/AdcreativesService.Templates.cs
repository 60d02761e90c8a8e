using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Tencent;
using QuaveNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 原生模板服务
    /// </summary>
    public partial class AdcreativesService: serviceBaisc
    {
        /// <summary>
        /// 定义返回自定义模块结构：Adcreative_TemplateType
        /// </summary>
        public class Adcreative_TemplateType
        {
            /// <summary>
            /// 创意模板id
            /// </summary>
            public long adcreative_template_id { get; set; }

            /// <summary>
            /// 创意模板名称
            /// </summary>
            public string adcreative_template_name { get; set; }

            /// <summary>
            /// 创意模板描述
            /// </summary>
            public string adcreative_template_description { get; set; }

            /// <summary>
            /// 创意模板尺寸
            /// </summary>
            public string adcreative_template_size { get; set; }

            /// <summary>
            /// 创意模板样式
            /// </summary>
            public string adcreative_template_style { get; set; }

            /// <summary>
            /// 投放站点
            /// </summary>
            public string site_set { get; set; }

            /// <summary>
            /// 推广目标类型
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 广告样本图片列表	
            /// </summary>
            public Adcreative_Sample_ImageType[] adcreative_sample_image_list { get; set; }

            /// <summary>
            /// 广告属性
            /// </summary>
            public Adcreative_ElementsType[] ad_attributes { get; set; }

            /// <summary>
            /// 创意属性
            /// </summary>
            public Adcreative_ElementsType[] adcreative_attributes { get; set; }

            /// <summary>
            /// 创意元素
            /// </summary>
            public Adcreative_ElementsType[] adcreative_elements { get; set; }

            /// <summary>
            /// 是否支持动态商品广告
            /// </summary>
            public bool dynamic_product_ad_enabled { get; set; }

            /// <summary>
            /// 商品数量模式
            /// </summary>
            public List<string> product_items_quantity_mode { get; set; }

            /// <summary>
            /// 支持的落地页类型
            /// </summary>
            public List<string> support_page_type { get; set; }

            /// <summary>
            /// 第一张广告样本图片
            /// </summary>
            public Adcreative_Sample_ImageType adcreative_sample_image
            {
                // Returns the first entry of adcreative_sample_image_list, or null when the list
                // is missing or empty; the value is never stored separately, so it always follows
                // the current list.
                get
                {
                    // Both checks are needed: the list is null when the response omits it, and
                    // indexing an empty array would throw IndexOutOfRangeException.
                    if (this.adcreative_sample_image_list != null && this.adcreative_sample_image_list.Length > 0)
                    {
                        // Only element 0 is exposed here; callers that need every sample image
                        // must read adcreative_sample_image_list directly.
                        return this.adcreative_sample_image_list[0];
                    }
                    else
                    {
                        // Callers must null-check this result, because no placeholder image is
                        // created for templates without samples.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// 定义返回自定义模块结构：Adcreative_ElementsType
        /// </summary>
        public class Adcreative_ElementsType
        {
            /// <summary>
            /// 元素名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 元素类型
            /// </summary>
            public string element_type { get; set; }

            /// <summary>
            /// 字段类型
            /// </summary>
            public string field_type { get; set; }

            /// <summary>
            /// 是否必填
            /// </summary>
            public bool required { get; set; }

            /// <summary>
            /// 描述
            /// </summary>
            public string description { get; set; }

            /// <summary>
            /// 父元素名称
            /// </summary>
            public string parent_name { get; set; }

            /// <summary>
            /// 枚举属性
            /// </summary>
            [JsonConverter(typeof(QuaveNor.Tencent.Api.Adcreative_ElementsType.RawJsonStringConverter))]
            public string enum_property { get; set; }

            /// <summary>
            /// 数组属性
            /// </summary>
            public Array_PropertyType array_property { get; set; }

            /// <summary>
            /// 结构体属性
            /// </summary>
            public Struct_PropertyType struct_property { get; set; }

            /// <summary>
            /// 限制条件
            /// </summary>
            public RestrictionType restriction { get; set; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public Tencent.PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：ShareContentSpecType
        /// </summary>
        public class ShareContentSpecType
        {
            /// <summary>
            /// 分享标题
            /// </summary>
            public string share_title { get; set; }

            /// <summary>
            /// 分享描述
            /// </summary>
            public string share_description { get; set; }
        }

        #region  ------------子类型------------
        /// <summary>
        /// 定义返回自定义模块结构：Enum_PropertyType
        /// </summary>
        [Serializable]
        public class Enum_PropertyType
        {
            /// <summary>
            /// 默认值
            /// </summary>
            public string @default { get; set; }

            /// <summary>
            /// 值的范围
            /// </summary>
            public EnumerationType[] enumeration { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：Array_PropertyType
        /// </summary>
        [Serializable]
        public class Array_PropertyType
        {
            /// <summary>
            /// 数组的最小长度
            /// </summary>
            public long min_number { get; set; }

            /// <summary>
            /// 数组的最大长度
            /// </summary>
            public long max_number { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：Struct_PropertyType
        /// </summary>
        [Serializable]
        public class Struct_PropertyType
        {
            /// <summary>
            /// 结构体中元素是否有互斥规则
            /// </summary>
            public bool element_mutual_exclusive { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：RestrictionType
        /// </summary>
        [Serializable]
        public class RestrictionType
        {
            /// <summary>
            /// 文本属性信息
            /// </summary>
            public Text_RestrictionType text_restriction { get; set; }

            /// <summary>
            /// 图片属性信息
            /// </summary>
            public Image_RestrictionType image_restriction { get; set; }

            /// <summary>
            /// 链接属性信息
            /// </summary>
            public Url_RestrictionType url_restriction { get; set; }

            /// <summary>
            /// 视频属性信息
            /// </summary>
            public Video_RestrictionType video_restriction { get; set; }

        }

        /// <summary>
        /// 定义返回自定义模块结构：Text_RestrictionType
        /// </summary>
        public class Text_RestrictionType
        {
            /// <summary>
            /// 最小字符长度
            /// </summary>
            public int min_length { get; set; }

            /// <summary>
            /// 最大字符长度
            /// </summary>
            public int max_length { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：Image_RestrictionType
        /// </summary>
        public class Image_RestrictionType
        {
            /// <summary>
            /// 图片宽度
            /// </summary>
            public long width { get; set; }

            /// <summary>
            /// 图片高度
            /// </summary>
            public long height { get; set; }

            /// <summary>
            /// 图片大小
            /// </summary>
            public long file_size { get; set; }

            /// <summary>
            /// 图片格式
            /// </summary>
            public List<string> file_format { get; set; }
        }

        /// <summary>
        /// 定义返回自定义模块结构：Url_RestrictionType
        /// </summary>
        public partial class Url_RestrictionType
        {
            /// <summary>
            /// Url_RestrictionType is partial, so this private field is the only member declared in
            /// this part; any public properties that expose it belong to another part of the class.
            /// </summary>
            private string KbXbVhOLx2;
        }
        #endregion

    }
}
