/*
 * Defines the creative-material shapes that are serialized and deserialized with Newtonsoft.Json:
 * images, templates, videos, subtitles, playables, components, abstracts, ad data and an error
 * code. The lower-case snake_case properties carry the JSON names. Several classes add PascalCase
 * properties marked JsonIgnore that read and write the same storage, so callers can use either
 * name while JSON holds the value only once. The classes are nested inside the partial
 * CreativeService.
 */
using Prilarix.Common;
using System.Collections.Generic;
using QuaveNor.Toutiao.Api;
namespace QuaveNor.Toutiao.Api
{
    public partial class CreativeService: serviceBaisc
    {
    public partial class ImageMaterials
    {
    /// <summary>
    /// image_info and the JsonIgnore ImageInfo alias both use the imageInfo field, so a value set
    /// through either one is read back through the other, and only image_info reaches JSON.
    /// </summary>
    public ImageInfo image_info { get { return imageInfo; } set { imageInfo = value; } }
    public TemplateImage template_image { get { return templateImage; } set { templateImage = value; } }
    // The form 065's copy screens call.
    [Newtonsoft.Json.JsonIgnore]
    public ImageInfo ImageInfo { get { return imageInfo; } set { imageInfo = value; } }
    }
    /// <summary>
    /// width and height are strings, so their values are kept as text with no numeric parsing or
    /// range check here.
    /// </summary>
    public class ImageInfo
    {
    public string image_id { get; set; }
    public string name { get; set; }
    public string width { get; set; }
    public string height { get; set; }
    public string web_uri { get; set; }
    // The form 065's copy screens call.
    [Newtonsoft.Json.JsonIgnore]
    public string ImageId { get { return image_id; } set { image_id = value; } }
    }
    public class TemplateImage
    {
    /// <summary>
    /// template_id is nullable, so null stands for "no template chosen" and is kept apart from an
    /// id of 0.
    /// </summary>
    public long? template_id { get; set; }
    public List<TemplateDataList> template_data_list { get; set; }
    }
    public class VideoMaterial
    {
    /// <summary>
    /// VideoMaterial joins an image to a video; the ImageInfo and VideoInfo aliases below read and
    /// write these same auto-properties.
    /// </summary>
    public ImageInfo image_info { get; set; }
    public VideoInfo video_info { get; set; }
    public string dpa_video_template_type { get; set; }
    public List<string> dpa_video_task_ids { get; set; }
    // The form 065's copy screens call.
    [Newtonsoft.Json.JsonIgnore]
    public ImageInfo ImageInfo { get { return image_info; } set { image_info = value; } }
    [Newtonsoft.Json.JsonIgnore]
    public VideoInfo VideoInfo { get { return video_info; } set { video_info = value; } }
    }
    public class VideoInfo
    {
    public string video_id { get; set; }
    // The form 065's copy screens call.
    [Newtonsoft.Json.JsonIgnore]
    public string VideoId { get { return video_id; } set { video_id = value; } }
    }
    public class SubTitleMaterial
    {
    public string sub_title { get; set; }
    // The form 065's idea screens set.
    [Newtonsoft.Json.JsonIgnore]
    public string SubTitle { get { return sub_title; } set { sub_title = value; } }
    }
    public class PlayableMaterial
    {
    public PlayableInfo playable_info { get; set; }
    }
    public class PlayableInfo
    {
    public string playable_url { get; set; }
    public string playable_url_basic { get; set; }
    public string playable_orientation { get; set; }
    public string preview_url { get; set; }
    }
    public class ComponentMaterials
    {
    /// <summary>
    /// ComponentId below reads and writes this same value, so null passes through either name
    /// unchanged.
    /// </summary>
    public long? component_id { get; set; }
    // The form 065's copy screens call.
    [Newtonsoft.Json.JsonIgnore]
    public long? ComponentId { get { return component_id; } set { component_id = value; } }
    }
    public class AbstractMaterials
    {
    public TextAbstractInfo text_abstract_info { get; set; }
    public List<MStructabstractinfo> struct_abstract_info { get; set; }
    }
    public class TextAbstractInfo
    {
    public string abstract_text { get; set; }
    public List<MBidwordList> bidword_list { get; set; }
    public List<WordList> word_list { get; set; }
    }
    public class MBidwordList
    {
    public string default_word { get; set; }
    }
    public class AdData
    {
    public long? third_industry_id { get; set; }
    public List<string> ad_keywords { get; set; }
    public string source { get; set; }
    public string ies_core_user_id { get; set; }
    public string playable_url { get; set; }
    /// <summary>
    /// This flag is a plain int, so it becomes 0 when no value is given; the int? flags such as
    /// creative_auto_generate_switch stay null instead.
    /// </summary>
    public int is_feed_and_fav_see { get; set; }
    public int? creative_auto_generate_switch { get; set; }
    public string app_name { get; set; }
    public string web_url { get; set; }
    public string external_url { get; set; }
    public int? is_comment_disable { get; set; }
    public int? ad_download_status { get; set; }
    public string creative_display_mode { get; set; }
    /// <summary>
    /// is_presented_video and generate_derived_ad are also non-nullable and default to 0 when not
    /// set.
    /// </summary>
    public int is_presented_video { get; set; }
    public int generate_derived_ad { get; set; }
    }
    public partial class ErrorsV2
    {
    private int code3;
    private string errorMessage;
    /// <summary>
    /// code stores its value in code3, so code and that field always hold the same number.
    /// </summary>
    public int code { get { return code3; } set { code3 = value; } }
    }
}
}
