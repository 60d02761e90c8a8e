/*
 * Declares the data shapes for updating a creative: a request type whose snake_case properties
 * carry the values a caller sets, and a response type that keeps its values in private camelCase
 * fields. Both are nested in the partial CreativeService, next to an empty partial ComponentInfo.
 * Request numbers and flags are nullable, so an unset value stays distinct from zero, while the
 * response uses plain value types that read 0 when never assigned. Of the response fields, only
 * the advertiser id is reachable through a public property here.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api;

public partial class CreativeService : serviceBaisc
{
    public partial class ComponentInfo
    {
    }


    /// <summary>
    /// Every value-type property is nullable and every reference-type property defaults to null, so
    /// a new instance starts with nothing set; for example smart_inventory left unassigned reads
    /// null, not 0.
    /// </summary>
    public class CreativeUpdateV2Req
    {
        public long? advertiser_id { get; set; }

        public long? ad_id { get; set; }

        public string modify_time { get; set; }

        public List<string> inventory_type { get; set; }

        public int? smart_inventory { get; set; }

        public string scene_inventory { get; set; }

        public List<string> ad_keywords { get; set; }

        public long? third_industry_id { get; set; }

        public string third_party_id { get; set; }

        public string creative_display_mode { get; set; }

        public string track_url { get; set; }

        public string action_track_url { get; set; }

        public string video_play_effective_track_url { get; set; }

        public string video_play_done_track_url { get; set; }

        public string video_play_track_url { get; set; }

        public int? is_comment_disable { get; set; }

        public int? close_video_detail { get; set; }

        public int? generate_derived_ad { get; set; }

        public string playable_url { get; set; }

        public int? is_presented_video { get; set; }

        public string creative_material_mode { get; set; }

        public long? procedural_package_id { get; set; }

        /// <summary>
        /// title_list, image_list and creatives hold element objects rather than strings, and each
        /// list is null until assigned, not an empty list.
        /// </summary>
        public List<TitleItem> title_list { get; set; }

        public List<ImageItem> image_list { get; set; }

        public List<CustomCreativeItem> creatives { get; set; }

        public string advanced_creative_type { get; set; }

        public string advanced_creative_title { get; set; }

        public string phone_number { get; set; }

        public string button_text { get; set; }

        public string form_url { get; set; }

        public string source { get; set; }

        public string app_name { get; set; }

        public string web_url { get; set; }

        public string action_text { get; set; }

        public string sub_title { get; set; }

        public PromotionCard promotion_card { get; set; }

        public List<AbstractList> abstract_list { get; set; }

        public int? creative_auto_generate_switch { get; set; }

        public List<CommerceCards> commerce_cards { get; set; }

        public int? is_feed_and_fav_see { get; set; }
    }


    public partial class CreativeUpdateV2Rsp
    {
        /// <summary>
        /// These fields start at their defaults: numbers at 0, strings and lists at null. Several
        /// come in pairs, such as actionTrackUrl and actionTrackUrl2, and each member of a pair is
        /// a separate field with its own value.
        /// </summary>
        private long advertiserId;
        private long adId;
        private string modifyTime;
        private string creativeDisplayMode;
        private string actionTrackUrl;
        private string actionTrackUrl2;
        private string videoPlayDoneTrackUrl;
        private string trackUrl;
        private int isCommentDisable;
        private int closeVideoDetail;
        private string creativeDisplayMode2;
        private int smartInventory;
        private string sceneInventory;
        private string appName;
        private List<string> adKeywords2;
        private string formUrl;
        private string appName2;
        private string actionText2;
        private List<string> adKeywords;
        private long thirdIndustryId;
        private string advancedCreativeType;
        private string advancedCreativeTitle;
        private string buttonText2;
        private string buttonText;
        private string actionText;
        private string advancedCreativeTitle2;
        private string creativeMaterialMode;
        private string iesCoreUserId;
        private int isFeedAndFavSee;
        private int generateDerivedAd;
        private List<TitleItem> titleList;
        private List<ImageItem> imageList;
        private List<CustomCreativeItem> creatives5;
        private List<CommerceCards> commerceCards;
        private string playableUrl;
        private int creativeAutoGenerateSwitch;
        private List<int> dpaDictIds;
        private long proceduralPackageId;
        private long createTime;
        private int isFeedAndFavSee2;
        private string responseMessage;

        /// <summary>
        /// Exposes advertiserId under the same snake_case name the request uses; the getter and
        /// setter pass the value straight through with no checks, so any long, including 0 or a
        /// negative number, is stored as given.
        /// </summary>
        public long advertiser_id
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }
    }
}
