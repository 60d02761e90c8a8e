/*
 * Plain data classes describe a creative component template and the rules for its elements, in a
 * shape that Newtonsoft.Json can fill directly because each property name is the JSON key itself.
 * A template holds its identity, its size, style, placement and target type as strings, plus
 * sample images and three lists that all use the same element descriptor. Each element descriptor
 * can carry nested enum, array and struct descriptions and a restriction object that groups text,
 * image, URL and video limits. The only logic is the first-image shortcut on the template and the
 * converter that keeps enum_property as raw JSON text.
 */
using static QuaveNor.Tencent.Api.AdcreativesService;
using QuaveNor.Tencent;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 
    /// 创意组件样式结构 Adcreative_TemplateType
    /// 
    /// </summary>
    public class Adcreative_TemplateType
    {
        private long _adcreativeTemplateId;
        /// <summary>
        /// 创意组件样式ID
        /// </summary>
        public long adcreative_template_id { get { return this._adcreativeTemplateId; } set { this._adcreativeTemplateId = value; } }

        private string _adcreativeTemplateName;
        /// <summary>
        /// 创意组件样式名称
        /// </summary>
        public string adcreative_template_name { get { return this._adcreativeTemplateName; } set { this._adcreativeTemplateName = value; } }

        private string _adcreativeTemplateDescription;
        /// <summary>
        /// 创意组件样式描述
        /// </summary>
        public string adcreative_template_description { get { return this._adcreativeTemplateDescription; } set { this._adcreativeTemplateDescription = value; } }

        private string _adcreativeTemplateSize;
        /// <summary>
        /// 尺寸
        /// </summary>
        public string adcreative_template_size { get { return this._adcreativeTemplateSize; } set { this._adcreativeTemplateSize = value; } }

        private string _adcreativeTemplateStyle;
        /// <summary>
        /// 样式
        /// </summary>
        public string adcreative_template_style { get { return this._adcreativeTemplateStyle; } set { this._adcreativeTemplateStyle = value; } }

        private string _siteSet;
        /// <summary>
        /// 推广位置
        /// </summary>
        public string site_set { get { return this._siteSet; } set { this._siteSet = value; } }

        private string _promotedObjectType;
        /// <summary>
        /// 推广目标类型
        /// </summary>
        public string promoted_object_type { get { return this._promotedObjectType; } set { this._promotedObjectType = value; } }

        /// <summary>
        /// Stays null when the JSON has no such key, so adcreative_sample_image guards against both
        /// null and an empty list before indexing.
        /// </summary>
        private List<Adcreative_Sample_ImageType> _adcreativeSampleImageList;
        /// <summary>
        /// 返回值样例图片原始DATA数据，无压缩
        /// </summary>
        public List<Adcreative_Sample_ImageType> adcreative_sample_image_list { get { return this._adcreativeSampleImageList; } set { this._adcreativeSampleImageList = value; } }

        /// <summary>
        /// Landing page attributes, component attributes and component elements share one element
        /// shape, so the same code can walk any of the three lists; each list may be null.
        /// </summary>
        private List<Adcreative_ElementsType> _adAttributes;
        /// <summary>
        /// 落地页属性件集合
        /// </summary>
        public List<Adcreative_ElementsType> ad_attributes { get { return this._adAttributes; } set { this._adAttributes = value; } }

        private List<Adcreative_ElementsType> _adcreativeAttributes;
        /// <summary>
        /// 创意组件属性件集合
        /// </summary>
        public List<Adcreative_ElementsType> adcreative_attributes { get { return this._adcreativeAttributes; } set { this._adcreativeAttributes = value; } }

        private List<Adcreative_ElementsType> _adcreativeElements;
        /// <summary>
        /// 创意组件元素集合
        /// </summary>
        public List<Adcreative_ElementsType> adcreative_elements { get { return this._adcreativeElements; } set { this._adcreativeElements = value; } }

        /// <summary>
        /// A plain bool, so a template that never sets it reads as false rather than as unknown.
        /// </summary>
        private bool _dynamicProductAdEnabled;
        /// <summary>
        /// 商品公式是否已开启
        /// </summary>
        public bool dynamic_product_ad_enabled { get { return this._dynamicProductAdEnabled; } set { this._dynamicProductAdEnabled = value; } }

        /// <summary>
        /// Kept as raw strings with no enum mapping, so a new mode value from the service
        /// deserializes without error.
        /// </summary>
        private List<string> _productItemsQuantityMode;
        /// <summary>
        /// 商品展示模式类型
        /// </summary>
        public List<string> product_items_quantity_mode { get { return this._productItemsQuantityMode; } set { this._productItemsQuantityMode = value; } }

        private List<string> _supportPageType;
        /// <summary>
        /// 支持落地页类型
        /// </summary>
        public List<string> support_page_type { get { return this._supportPageType; } set { this._supportPageType = value; } }

        /// <summary>
        /// 创意组件图片
        /// </summary>
        public Adcreative_Sample_ImageType adcreative_sample_image
        {
            // Read-only and computed on each access, so it always follows the current list; it has
            // no setter, so assigning a first image means editing adcreative_sample_image_list.
            get
            {
                // Both checks are needed: a missing key leaves the list null, and an empty JSON
                // array gives Count 0, where indexing [0] would throw ArgumentOutOfRangeException.
                if (this.adcreative_sample_image_list != null && this.adcreative_sample_image_list.Count > 0)
                {
                    // With a list of three images this returns the one at index 0 and ignores the
                    // other two.
                    return this.adcreative_sample_image_list[0];
                }
                return null;
            }
        }


    }


    /// <summary>
    /// 
    /// 创意组件属性和元素结构 Adcreative_ElementsType
    /// 
    /// </summary>
    public class Adcreative_ElementsType
    {
        private string _name;
        /// <summary>
        /// 名字
        /// </summary>
        public string name { get { return this._name; } set { this._name = value; } }

        private string _elementType;
        /// <summary>
        /// 类型
        /// </summary>
        public string element_type { get { return this._elementType; } set { this._elementType = value; } }

        private string _fieldType;
        /// <summary>
        /// 素材属性类型
        /// </summary>
        public string field_type { get { return this._fieldType; } set { this._fieldType = value; } }

        /// <summary>
        /// Defaults to false when the key is absent, so a missing flag reads as optional.
        /// </summary>
        private bool _required;
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool required { get { return this._required; } set { this._required = value; } }

        private string _description;
        /// <summary>
        /// 描述
        /// </summary>
        public string description { get { return this._description; } set { this._description = value; } }

        private string _parentName;
        /// <summary>
        /// 附属父节点名
        /// </summary>
        public string parent_name { get { return this._parentName; } set { this._parentName = value; } }

        /// <summary>
        /// Stored as text whatever JSON shape arrives, so callers that need its structure must
        /// parse the string themselves.
        /// </summary>
        private string _enumProperty;
        /// <summary>
        /// 枚举类型描述
        /// </summary>
        [JsonConverter(typeof(RawJsonStringConverter))]
        public string enum_property { get { return this._enumProperty; } set { this._enumProperty = value; } }

        /// <summary>
        /// Reads a JSON string as-is and any other JSON value as its compact JSON text.
        /// </summary>
        internal class RawJsonStringConverter : JsonConverter
        {
            /// <summary>
            /// Accepts only string targets, which matches the one property it is attached to.
            /// </summary>
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(string);
            }

            /// <summary>
            /// Chooses its result by the current token type, so a quoted value, a null and a nested
            /// value each come back as a string or null without failing the whole object.
            /// </summary>
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // A JSON null becomes a null string rather than the text "null".
                if (reader.TokenType == JsonToken.Null)
                {
                    return null;
                }
                // A plain JSON string is returned unquoted, exactly as the reader decoded it.
                if (reader.TokenType == JsonToken.String)
                {
                    return (string)reader.Value;
                }
                // Any other token, such as an object, array or number, is loaded whole and written
                // back out as compact JSON; JToken.Load also moves the reader past that value so
                // reading of the parent object continues correctly. For example, an object holding
                // a default of "A" becomes the single-line text {"default":"A"}.
                return JToken.Load(reader).ToString(Newtonsoft.Json.Formatting.None);
            }

            /// <summary>
            /// Writes the stored text as one JSON string, so a value read from an object goes back
            /// out as a quoted string, not as the original object.
            /// </summary>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue((string)value);
            }
        }

        /// <summary>
        /// Null unless the JSON supplies it; the same holds for struct_property and restriction
        /// below.
        /// </summary>
        private Array_PropertyType _arrayProperty;
        /// <summary>
        /// 数组类型描述
        /// </summary>
        public Array_PropertyType array_property { get { return this._arrayProperty; } set { this._arrayProperty = value; } }

        /// <summary>
        /// Holds only the mutual-exclusion flag for the element's child elements.
        /// </summary>
        private Struct_PropertyType _structProperty;
        /// <summary>
        /// 结构体类型描述
        /// </summary>
        public Struct_PropertyType struct_property { get { return this._structProperty; } set { this._structProperty = value; } }

        /// <summary>
        /// A container object whose four restriction kinds are separate properties, any of which
        /// may be null.
        /// </summary>
        private RestrictionType _restriction;
        /// <summary>
        /// 限制规则
        /// </summary>
        public RestrictionType restriction { get { return this._restriction; } set { this._restriction = value; } }

        private QuaveNor.Tencent.PageInfo _pageInfo;
        /// <summary>
        /// 页码
        /// </summary>
        public QuaveNor.Tencent.PageInfo page_info { get { return this._pageInfo; } set { this._pageInfo = value; } }


    }


    /// <summary>
    /// 
    /// 分享内容规格 ShareContentSpecType
    /// 
    /// </summary>
    public class ShareContentSpecType
    {
        private string _shareTitle;
        /// <summary>
        /// 分享标题
        /// </summary>
        public string share_title { get { return this._shareTitle; } set { this._shareTitle = value; } }

        private string _shareDescription;
        /// <summary>
        /// 分享描述
        /// </summary>
        public string share_description { get { return this._shareDescription; } set { this._shareDescription = value; } }


    }

    /// <summary>
    /// 
    /// 枚举类属性结构体 Enum_PropertyType
    /// 
    /// </summary>
    [Serializable]
    public class Enum_PropertyType
    {
        /// <summary>
        /// The attribute keeps the JSON key as lowercase "default", because default is a C# keyword
        /// and cannot serve as a plain property name.
        /// </summary>
        private string _default;
        /// <summary>
        /// 默认值
        /// </summary>
        [JsonProperty(PropertyName = "default")]
        public string Default { get { return this._default; } set { this._default = value; } }

        /// <summary>
        /// Null when the key is absent, and it is left as given; nothing here checks that Default
        /// appears among these values.
        /// </summary>
        private List<EnumerationType> _enumeration;
        /// <summary>
        /// 取值类型
        /// </summary>
        public List<EnumerationType> enumeration { get { return this._enumeration; } set { this._enumeration = value; } }


    }

    /// <summary>
    /// 
    /// 数组类属性结构体 Array_PropertyType
    /// 
    /// </summary>
    [Serializable]
    public class Array_PropertyType
    {
        /// <summary>
        /// A long that defaults to 0 when absent, so an unset minimum cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private long _minNumber;
        /// <summary>
        /// 最小数组长度
        /// </summary>
        public long min_number { get { return this._minNumber; } set { this._minNumber = value; } }

        /// <summary>
        /// A long that defaults to 0 when absent, so reading 0 may mean no maximum was sent;
        /// nothing here checks it against min_number.
        /// </summary>
        private long _maxNumber;
        /// <summary>
        ///  最大数组长度
        /// </summary>
        public long max_number { get { return this._maxNumber; } set { this._maxNumber = value; } }


    }

    /// <summary>
    /// 
    /// 结构体类属性结构体 Struct_PropertyType
    /// 
    /// </summary>
    [Serializable]
    public class Struct_PropertyType
    {
        /// <summary>
        /// False when absent, the same value as an explicit "not mutually exclusive".
        /// </summary>
        private bool _elementMutualExclusive;
        /// <summary>
        /// 创意组件元素对象是否互斥
        /// </summary>
        public bool element_mutual_exclusive { get { return this._elementMutualExclusive; } set { this._elementMutualExclusive = value; } }


    }

    /// <summary>
    /// 
    /// 限制规则结构体 RestrictionType
    /// 
    /// </summary>
    [Serializable]
    public class RestrictionType
    {
        /// <summary>
        /// Any of these four may be null; nothing here ties the one that is filled to the element's
        /// field_type.
        /// </summary>
        private Text_RestrictionType _textRestriction;
        /// <summary>
        /// 文本类素材限制对象
        /// </summary>
        public Text_RestrictionType text_restriction { get { return this._textRestriction; } set { this._textRestriction = value; } }

        private Image_RestrictionType _imageRestriction;
        /// <summary>
        /// 图片类素材限制对象
        /// </summary>
        public Image_RestrictionType image_restriction { get { return this._imageRestriction; } set { this._imageRestriction = value; } }

        private Url_RestrictionType _urlRestriction;
        /// <summary>
        /// 链接类素材限制对象
        /// </summary>
        public Url_RestrictionType url_restriction { get { return this._urlRestriction; } set { this._urlRestriction = value; } }

        private Video_RestrictionType _videoRestriction;
        /// <summary>
        /// 视频类素材限制对象
        /// </summary>
        public Video_RestrictionType video_restriction { get { return this._videoRestriction; } set { this._videoRestriction = value; } }


    }

    /// <summary>
    /// 
    /// 文本类素材限制结构 Text_RestrictionType
    /// 
    /// </summary>
    public class Text_RestrictionType
    {
        /// <summary>
        /// Value-type bounds read as 0 when missing, so a 0 maximum may mean unset rather than a
        /// limit of zero characters.
        /// </summary>
        private int _minLength;
        /// <summary>
        /// 最小长度
        /// </summary>
        public int min_length { get { return this._minLength; } set { this._minLength = value; } }

        private int _maxLength;
        /// <summary>
        /// 最大长度
        /// </summary>
        public int max_length { get { return this._maxLength; } set { this._maxLength = value; } }


    }


    /// <summary>
    /// 
    /// 图片类素材限制结构 Image_RestrictionType
    /// 
    /// </summary>
    public class Image_RestrictionType
    {
        /// <summary>
        /// Width, height and file size are longs that default to 0 when absent, so a caller should
        /// treat 0 as not given, not as a real limit.
        /// </summary>
        private long _width;
        /// <summary>
        /// 素材宽度
        /// </summary>
        public long width { get { return this._width; } set { this._width = value; } }

        private long _height;
        /// <summary>
        /// 素材高度
        /// </summary>
        public long height { get { return this._height; } set { this._height = value; } }

        private long _fileSize;
        /// <summary>
        /// 图片文件大小
        /// </summary>
        public long file_size { get { return this._fileSize; } set { this._fileSize = value; } }
        /// <summary>
        /// Format names are kept as sent, with no case folding or validation here.
        /// </summary>
        private List<string> _fileFormat;
        /// <summary>
        /// 文件格式
        /// </summary>
        public List<string> file_format { get { return this._fileFormat; } set { this._fileFormat = value; } }


    }

    /// <summary>
    /// 
    /// 链接类素材限制结构 Url_RestrictionType
    /// 
    /// </summary>
    public class Url_RestrictionType
    {
        /// <summary>
        /// Kept as plain text; nothing here compiles the pattern or matches URLs against it.
        /// </summary>
        private string _urlPattern;
        /// <summary>
        /// 链接类素材取值过滤条件
        /// </summary>
        public string url_pattern { get { return this._urlPattern; } set { this._urlPattern = value; } }


    }
}
