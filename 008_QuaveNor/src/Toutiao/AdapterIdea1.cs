/*
 * Wraps one creative read response and exposes its snake_case fields as typed properties, which
 * ToModel then copies into an IdeaTtInfo. Every property reads straight from Value, the response
 * held by the base adapter, at the moment it is called, and nothing is cached. Enum strings go
 * through EnumHelper.Parse, and nested lists and cards go through the To… converters, again on
 * each read. ToModel is the one place that reads them all: it builds a fresh model and casts three
 * enum values into the QuaveNor enum types the model uses.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Model;
using QuaveNor.Toutiao;
using static QuaveNor.Toutiao.Api.CreativeService;

namespace QuaveNor.Toutiao
{
    using TitleItem = QuaveNor.Model.TitleItem;
    using ImageItem = QuaveNor.Model.ImageItem;
    using CreativeItem = QuaveNor.Model.CreativeItem;
    using CommerceCards = QuaveNor.Model.CommerceCards;
    using PromotionCard = QuaveNor.Model.PromotionCard;
    using ComponentInfo = QuaveNor.Model.ComponentInfo;
    public class AdapterIdea1 : BasicAdapterToutiao<CreativeReadV2Rsp>, global::QuaveNor.Interface.ISDKModel<IdeaTtInfo>
    {
        /// <summary>
        /// The constructor only hands the response to the base adapter, and no field is parsed
        /// until a property or ToModel reads it.
        /// </summary>
        public AdapterIdea1(CreativeReadV2Rsp value) : base(value)
        {
        }

        public long AdvertiserId
        {
            get
            {
                return Value.advertiser_id;
            }
        }

        public long AdId
        {
            get
            {
                return Value.ad_id;
            }
        }

        public string ModifyTime
        {
            get
            {
                return Value.modify_time;
            }
        }

        public string TrackUrl
        {
            get
            {
                return Value.track_url;
            }
        }

        public string ActionTrackUrl
        {
            get { return Value.action_track_url; }
        }

        public string VideoPlayEffectiveTrackUrl
        {
            get { return Value.video_play_effective_track_url; }
        }

        public string VideoPlayDoneTrackUrl
        {
            get { return Value.video_play_done_track_url; }
        }

        public string VideoPlayTrackUrl
        {
            get { return Value.video_play_track_url; }
        }

        public Int32 IsCommentDisable
        {
            get
            {
                return Value.is_comment_disable;
            }
        }

        public Int32 CloseVideoDetail
        {
            get
            {
                return Value.close_video_detail;
            }
        }

        public EDisplayMode? CreativeDisplayMode
        {
            get
            {
                // This value is parsed anew on each read. Unlike SceneInventory, there is no null
                // guard before the call, so what a null creative_display_mode gives depends on
                // EnumHelper.Parse.
                return EnumHelper.Parse<EDisplayMode>(Value.creative_display_mode);
            }
        }

        public Int32 SmartInventory
        {
            get
            {
                return Value.smart_inventory;
            }
        }

        public ESceneInventory? SceneInventory
        {
            get
            {
                // A null scene_inventory returns null without calling the parser, but an empty
                // string still reaches EnumHelper.Parse.
                if (Value.scene_inventory == null)
                    return null;
                return EnumHelper.Parse<ESceneInventory>(Value.scene_inventory);
            }
        }

        public string GenerateDerivedAd
        {
            get { return Value.generate_derived_ad; }
        }

        public List<EInventoryType> InventoryType
        {
            get
            {
                // The list overload of EnumHelper.Parse builds a new list on each read, and
                // ToModel handles a null result through its ?. operator.
                return EnumHelper.Parse<EInventoryType>(Value.inventory_type);
            }
        }

        public string Source
        {
            get { return Value.source; }
        }

        public string AppName
        {
            get { return Value.app_name; }
        }

        public string WebUrl
        {
            get { return Value.web_url; }
        }

        public List<string> AdKeywords
        {
            // This returns the response's own list object, not a copy.
            get { return Value.ad_keywords; }
        }

        public Int64 ThirdIndustryId
        {
            get { return Value.third_industry_id; }
        }

        public EAttachIdeaType? AdvancedCreativeType
        {
            get
            {
                return EnumHelper.Parse<EAttachIdeaType>(Value.advanced_creative_type);
            }
        }

        public string AdvancedCreativeTitle
        {
            get { return Value.advanced_creative_title; }
        }

        public String PhoneNumber
        {
            get { return Value.phone_number; }
        }

        public string ButtonText
        {
            get { return Value.button_text; }
        }

        public string ActionText
        {
            get
            {
                return Value.action_text;
            }
        }

        public string FormUrl
        {
            get { return Value.form_url; }
        }


        public ECreativeMaterialMode? CreativeMaterialMode
        {
            get
            {
                // Null and empty strings both give null.
                if (string.IsNullOrEmpty(Value.creative_material_mode))
                    return null;
                // Only the exact, case-sensitive string STATIC_ASSEMBLE maps to a value. For
                // example, "static_assemble" or any other mode name falls through to the null
                // below, so the model cannot tell an unknown mode from a missing one.
                if (Value.creative_material_mode == "STATIC_ASSEMBLE")
                    return ECreativeMaterialMode.STATIC_ASSEMBLE;

                return null;
            }
        }

        public string IesCoreUserId
        {
            get { return Value.ies_core_user_id; }
        }

        public Int32 IsFeedAndFavSee
        {
            get
            {
                return Value.is_feed_and_fav_see;
            }
        }

        public Int32 NativeType
        {
            get
            {
                return Value.native_type;
            }
        }

        public List<TitleItem> TitleList
        {
            // Each read runs ToTitleItem on title_list again, so reading TitleList twice performs
            // two conversions. ImageList, Creatives, CommerceCards, PromotionCard and
            // ComponentInfo behave the same way with their own converters.
            get { return ToTitleItem(Value.title_list); }
        }

        public List<ImageItem> ImageList
        {
            get { return ToImageItem(Value.image_list); }
        }

        public List<CreativeItem> Creatives
        {
            get { return ToCreativeItem(Value.creatives); }
        }

        public List<CommerceCards> CommerceCards
        {
            get { return ToCommerceCards(Value.commerce_cards); }
        }

        public string PlayableUrl
        {
            get { return Value.playable_url; }
        }


        public PromotionCard PromotionCard
        {
            get { return ToPromotionCard(Value.promotion_card); }
        }

        public Int64 ProceduralPackageId
        {
            get { return Value.procedural_package_id; }
        }

        public Int64 ProceduralPackageVersion
        {
            get { return Value.procedural_package_version; }
        }

        public Int32 IsPresentedVideo
        {
            get
            {
                return Value.is_presented_video;
            }
        }

        public string ExternalUrl
        {
            get { return Value.external_url; }
        }

        public List<ComponentInfo> ComponentInfo
        {
            get { return ToComponentInfo(Value.component_info); }
        }

        public int? CreativeAutoGenerateSwitch
        {
            get
            {
                // The property is nullable, so a null switch in the response stays null in the
                // model instead of becoming 0.
                return Value.creative_auto_generate_switch;
            }
        }

        public string SubTitle
        {
            get { return Value.sub_title; }
        }

        public ETrackUrlSendType? TrackUrlSendType
        {
            get
            {
                return EnumHelper.Parse<ETrackUrlSendType>(Value.track_url_send_type);
            }
        }

        /// <summary>
        /// Builds a new model on every call and copies each property once. IdeaId, GroupId and the
        /// status fields are not set here; IdeaId and the status fields come from the material
        /// listing adapter.
        /// </summary>
        public IdeaTtInfo ToModel()
        {
            IdeaTtInfo dest = new IdeaTtInfo();
            dest.AccountId = AdvertiserId;
            // Here ad_id is stored as PlanId, as the material listing adapter stores its ad_id.
            dest.PlanId = AdId;
            dest.ModifyTime = ModifyTime;
            dest.TrackUrl = TrackUrl;
            dest.ActionTrackUrl = ActionTrackUrl;
            dest.VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl;
            dest.VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl;
            dest.VideoPlayTrackUrl = VideoPlayTrackUrl;
            dest.IsCommentDisable = IsCommentDisable;
            dest.CloseVideoDetail = CloseVideoDetail;
            dest.CreativeDisplayMode = CreativeDisplayMode;
            dest.SmartInventory = SmartInventory;
            // An explicit cast between enum types keeps the underlying number, so each QuaveNor
            // ESceneInventory member must have the same numeric value as its parsed counterpart. A
            // null value stays null through the nullable cast.
            dest.SceneInventory = (QuaveNor.ESceneInventory?)SceneInventory;
            dest.GenerateDerivedAd = GenerateDerivedAd;
            // The ?. operator leaves the model's InventoryType null when parsing gave null.
            // Otherwise ConvertAll builds a new list and casts each element by number, so a parsed
            // member with value 2 becomes the QuaveNor member with value 2.
            dest.InventoryType = InventoryType?.ConvertAll(x => (QuaveNor.EInventoryType)x);
            dest.Source = Source;
            dest.AppName = AppName;
            dest.WebUrl = WebUrl;
            // This is the same list instance as Value.ad_keywords, so editing dest.AdKeywords also
            // changes the wrapped response.
            dest.AdKeywords = AdKeywords;
            dest.ThirdIndustryId = ThirdIndustryId;
            dest.AdvancedCreativeType = AdvancedCreativeType;
            dest.AdvancedCreativeTitle = AdvancedCreativeTitle;
            dest.PhoneNumber = PhoneNumber;
            dest.ButtonText = ButtonText;
            dest.ActionText = ActionText;
            dest.FormUrl = FormUrl;
            dest.CreativeMaterialMode = CreativeMaterialMode;
            dest.IesCoreUserId = IesCoreUserId;
            dest.IsFeedAndFavSee = IsFeedAndFavSee;
            dest.NativeType = NativeType;
            dest.TitleList = TitleList;
            dest.ImageList = ImageList;
            dest.Creatives = Creatives;
            dest.CommerceCards = CommerceCards;
            dest.PlayableUrl = PlayableUrl;
            dest.ProceduralPackageId = ProceduralPackageId;
            dest.ProceduralPackageVersion = ProceduralPackageVersion;
            dest.IsPresentedVideo = IsPresentedVideo;
            dest.PromotionCard = PromotionCard;
            dest.ExternalUrl = ExternalUrl;
            dest.ComponentInfo = ComponentInfo;
            dest.CreativeAutoGenerateSwitch = CreativeAutoGenerateSwitch;
            dest.SubTitle = SubTitle;
            // This uses the same by-number nullable cast as SceneInventory, so the two enum types
            // must agree on their numeric values.
            dest.TrackUrlSendType = (QuaveNor.ETrackUrlSendType?)TrackUrlSendType;

            return dest;
        }
    }
}
