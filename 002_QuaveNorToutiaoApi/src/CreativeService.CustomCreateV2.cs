/*
 * Declares, inside CreativeService, the data shapes for reading creative materials, asking for
 * creative reject reasons and creating custom creatives, along with the title, word and image
 * pieces they nest. Newtonsoft.Json writes and reads the snake_case property names as keys. The
 * PascalCase members marked JsonIgnore are aliases over the same storage and never reach the JSON.
 * A caller fills a CreativeCustomCreateV2Req, directly or through those aliases and the implicit
 * title conversion, and reads back a CreativeCustomCreateV2Rsp with creative ids and errors.
 */
using log4net;
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class CreativeService : serviceBaisc
    {
        public partial class CreativeMaterialReadItem
        {
            /// <summary>
            /// Each snake_case property only forwards to its private field, so the JSON key and the
            /// stored value stay one; title is kept in textOne.
            /// </summary>
            public long ad_id { get { return adId; } set { adId = value; } }
            private long adId;
            public long advertiser_id { get { return advertiserId; } set { advertiserId = value; } }
            private long advertiserId;
            public string title { get { return textOne; } set { textOne = value; } }
            private string textOne;
            public string status { get { return statusText; } set { statusText = value; } }
            private string statusText;
            public string opt_status { get { return optStatusText; } set { optStatusText = value; } }
            private string optStatusText;
            public string image_mode { get { return imageModeText; } set { imageModeText = value; } }
            private string imageModeText;
            /// <summary>
            /// image_info holds ImageInfo1 entries, not ImageInfo, and stays null when the key is
            /// absent from the JSON.
            /// </summary>
            public System.Collections.Generic.List<ImageInfo1> image_info { get { return imageInfoList; } set { imageInfoList = value; } }
            private System.Collections.Generic.List<ImageInfo1> imageInfoList;
        }

        public class ImageInfo1
        {
            public string url { get; set; }
            public double width { get; set; }
            public double height { get; set; }
        }

        public class CreativeRejectReasonReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// A single advertiser_id goes with the whole creative_ids list.
            /// </summary>
            public List<long> creative_ids { get; set; }
        }

        public class CreativeRejectReasonRsp
        {
            /// <summary>
            /// Each item pairs a creative_id with reject_data and material_reject lists typed in
            /// AdService.
            /// </summary>
            public System.Collections.Generic.List<CreativeRejectReasonRspItem> list { get; set; }
        }

        public class CreativeRejectReasonRspItem
        {
            /// <summary>
            /// Declared as long to match the creative ids sent in the request.
            /// </summary>
            public long creative_id { get; set; }
            public System.Collections.Generic.List<AdService.RejectData> reject_data { get; set; }
            public System.Collections.Generic.List<AdService.MaterialReject> material_reject { get; set; }
        }

    public class CreativeCustomCreateV2Req
    {
        /// <summary>
        /// Both ids are nullable, so an unset value stays null and can be told apart from 0.
        /// </summary>
        public Nullable<long> advertiser_id { get; set; }
        public Nullable<long> ad_id { get; set; }
        public System.Collections.Generic.List<CustomCreativeList> creative_list { get; set; }
        public AdData ad_data { get; set; }
    }

    public class CreativeCustomCreateV2Rsp
    {
        public System.Collections.Generic.List<long> creative_ids { get; set; }
        public System.Collections.Generic.List<ErrorsV2> errors { get; set; }
    }

    public class CustomCreativeList
    {
        public string image_mode { get; set; }
        /// <summary>
        /// Singular and plural forms sit side by side, such as title_material with title_materials
        /// and video_material with video_materials; the PascalCase aliases below cover only the
        /// singular ones.
        /// </summary>
        public TitleMaterial title_material { get; set; }
        public System.Collections.Generic.List<TitleMaterial> title_materials { get; set; }
        public System.Collections.Generic.List<ImageMaterials> image_materials { get; set; }
        public VideoMaterial video_material { get; set; }
        public System.Collections.Generic.List<VideoMaterial> video_materials { get; set; }
        public SubTitleMaterial sub_title_material { get; set; }
        public PlayableMaterial playable_material { get; set; }
        public System.Collections.Generic.List<ComponentMaterials> component_materials { get; set; }
        public System.Collections.Generic.List<AbstractMaterials> abstract_materials { get; set; }
        public Nullable<int> derive_poster_cid { get; set; }
        public string third_party_id { get; set; }
        public ProceduralPackage procedural_package { get; set; }

        // The form 065's copy screens call (ModuleCopy, ModuleCopyIdea, ModuleNewCopy): the same fields by
        // their model names, left out of the request JSON; CreativeId is the creative the item was read from.
        [Newtonsoft.Json.JsonIgnore]
        public long? CreativeId { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public EMaterialType1 ImageMode
        {
            // Reading parses image_mode through Enum.TryParse, so null or unknown text yields
            // default(EMaterialType1), and a numeric string such as "3" parses even when no member
            // has that value; writing stores the member name, so a set followed by a get returns
            // the same value.
            get { EMaterialType1 mode; return System.Enum.TryParse(image_mode, out mode) ? mode : default(EMaterialType1); }
            set { image_mode = value.ToString(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public TitleMaterial TitleMaterial { get { return title_material; } set { title_material = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<ImageMaterials> ImageMaterials { get { return image_materials; } set { image_materials = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public VideoMaterial VideoMaterial { get { return video_material; } set { video_material = value; } }
        // 065 IdeaControl, IdeaEditControl and IdeaCreateControl set these by their model names too.
        [Newtonsoft.Json.JsonIgnore]
        public SubTitleMaterial SubTitleMaterial { get { return sub_title_material; } set { sub_title_material = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public Nullable<int> DerivePosterCid { get { return derive_poster_cid; } set { derive_poster_cid = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public string ThirdPartyId { get { return third_party_id; } set { third_party_id = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public ComponentMaterials[] ComponentMaterials
        {
            // The getter builds a new array on every call, so replacing its elements leaves
            // component_materials unchanged; the setter copies into a new list, and null stays
            // null both ways.
            get { return component_materials?.ToArray(); }
            set { component_materials = value == null ? null : new System.Collections.Generic.List<ComponentMaterials>(value); }
        }
        // The form 065 SmartAddPublishInfo sets: the model abstracts, handed on into abstract_materials.
        [Newtonsoft.Json.JsonIgnore]
        public QuaveNor.Model.AbstractMaterials[] AbstractMaterials
        {
            // Write-only: each model abstract becomes one CreativeService.AbstractMaterials in the
            // same order, copying abstract text, default bid words, word ids and struct labels and
            // texts; a null TextAbstractInfo or nested list stays null instead of throwing. The
            // target type is written in full because inside this class the bare name means this
            // property.
            set
            {
                abstract_materials = value == null ? null : new List<CreativeService.AbstractMaterials>(Array.ConvertAll(value, a => new CreativeService.AbstractMaterials
                {
                    text_abstract_info = a.TextAbstractInfo == null ? null : new TextAbstractInfo { abstract_text = a.TextAbstractInfo.AbstractText, bidword_list = a.TextAbstractInfo.BidwordList?.ConvertAll(b => new MBidwordList { default_word = b.DefaultWord }), word_list = a.TextAbstractInfo.WordList?.ConvertAll(w => new WordList { word_id = w.WordId }) },
                    struct_abstract_info = a.StructAbstractInfo?.ConvertAll(m => new MStructabstractinfo { abstract_label = m.AbstractLabel, abstract_text = m.AbstractText })
                }));
            }
        }
    }
    public class TitleMaterial
    {
        public string title { get; set; }
        public System.Collections.Generic.List<WordList> word_list { get; set; }
        /// <summary>
        /// Neither list has an alias, and the implicit conversion from the model title sets
        /// neither, so a converted title leaves both null.
        /// </summary>
        public System.Collections.Generic.List<WordList> dpa_word_list { get; set; }
        public System.Collections.Generic.List<BidwordList> bidword_list { get; set; }

        // The form 065's copy screens call: the same fields by their model names.
        [Newtonsoft.Json.JsonIgnore]
        public string Title { get { return title; } set { title = value; } }
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<WordList> WordList { get { return word_list; } set { word_list = value; } }

        // 065 ModuleNewCopy builds a custom creative's title as the model title: the same text and word packages.
        public static implicit operator TitleMaterial(QuaveNor.Model.TitleMaterial title)
            => title == null ? null : new TitleMaterial { title = title.Title, word_list = title.WordList?.ConvertAll(w => new WordList { word_id = w.WordId }) };
    }

    public class WordList
    {
        /// <summary>
        /// Nullable, so a word package without an id keeps null rather than 0.
        /// </summary>
        public Nullable<long> word_id { get; set; }

        // The form 065's copy screens call.
        [Newtonsoft.Json.JsonIgnore]
        public Nullable<long> WordId { get { return word_id; } set { word_id = value; } }
    }

    public class BidwordList
    {
        public string default_word { get; set; }
    }

    public partial class ImageMaterials
    {
        private string imageModeText;
        private ImageInfo imageInfo;
        private TemplateImage templateImage;

        /// <summary>
        /// Any text, null included, is stored with no check against an enum, unlike
        /// CustomCreativeList.ImageMode, which parses its own image_mode.
        /// </summary>
        public string image_mode
        {
            get { return imageModeText; }
            set { imageModeText = value; }
        }
    }
    }
}
