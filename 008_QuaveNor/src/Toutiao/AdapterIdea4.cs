/*
 * Wraps the response from the creative create call and turns it into IdeaTtInfo. The response is
 * held by the base adapter as Value. Each getter reads one field on every call and either passes
 * it through, parses a string with EnumHelper.Parse, or converts nested lists and cards with the
 * To* helpers. ToModel reads each getter once and copies the results onto a new IdeaTtInfo. It
 * covers fewer members than the read adapter: the ad id arrives as a string, and the material mode
 * is parsed with the general enum helper.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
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
    /// <summary>
    /// 创意创建接口
    /// </summary>
    public class AdapterIdea4 : BasicAdapterToutiao<CreativeCreateV2Rsp>, global::QuaveNor.Interface.ISDKModel<IdeaTtInfo>
    {
        /// <summary>
        /// Only passes the response on to the base adapter; no field is touched until a getter or
        /// ToModel reads it.
        /// </summary>
        public AdapterIdea4(CreativeCreateV2Rsp value) : base(value)
        {

        }



        /// <summary>
        /// 账户id
        /// </summary>
        public long AdvertiserId
        {
            get
            {
                return Value.advertiser_id;
            }
        }

        /// <summary>
        /// 广告ID
        /// </summary>
        public string AdId
        {
            get
            {
                // The create response carries the ad id as a string, unlike the numeric ad_id of
                // the read response, so ToModel has to convert it before it fits PlanId.
                return Value.ad_id;
            }
        }

        /// <summary>
        /// 最后一次修改时间
        /// </summary>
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

        /// <summary>
        /// 行动转化跟踪链接
        /// </summary>
        public string ActionTrackUrl
        {
            get { return Value.action_track_url; }
        }

        /// <summary>
        /// 视频播放-有效播放跟踪链接
        /// </summary>
        public string VideoPlayEffectiveTrackUrl
        {
            get { return Value.video_play_effective_track_url; }
        }

        /// <summary>
        /// 视频播放-完成播放跟踪链接
        /// </summary>
        public string VideoPlayDoneTrackUrl
        {
            get { return Value.video_play_done_track_url; }
        }

        /// <summary>
        /// 视频播放-播放跟踪链接
        /// </summary>
        public string VideoPlayTrackUrl
        {
            get { return Value.video_play_track_url; }
        }

        /// <summary>
        /// 关闭评论
        /// </summary>
        public Int32 IsCommentDisable
        {
            get
            {
                return Value.is_comment_disable;
            }
        }

        /// <summary>
        /// 关闭作品详情
        /// </summary>
        public Int32 CloseVideoDetail
        {
            get
            {
                return Value.close_video_detail;
            }
        }

        /// <summary>
        /// 创意展示方式
        /// </summary>
        public EDisplayMode? CreativeDisplayMode
        {
            get
            {
                return EnumHelper.Parse<EDisplayMode>(Value.creative_display_mode);
            }
        }

        /// <summary>
        /// 智能版位开关
        /// </summary>
        public Int32 SmartInventory
        {
            get
            {
                return Value.smart_inventory;
            }
        }

        /// <summary>
        /// 场景定投
        /// </summary>
        public ESceneInventory? SceneInventory
        {
            get
            {
                // Unlike AdapterIdea1, no null check precedes the parse, so a null scene_inventory
                // goes straight to EnumHelper.Parse and the result depends on how that helper
                // treats null.
                return EnumHelper.Parse<ESceneInventory>(Value.scene_inventory);
            }
        }

        /// <summary>
        /// 衍生创意开关
        /// </summary>
        public string GenerateDerivedAd
        {
            get { return Value.generate_derived_ad; }
        }

        /// <summary>
        ///  投放范围
        /// </summary>
        public List<EInventoryType> InventoryType
        {
            get
            {
                // ToModel casts each parsed element of this list to QuaveNor.EInventoryType by
                // numeric value.
                return EnumHelper.Parse<EInventoryType>(Value.inventory_type);
            }
        }

        /// <summary>
        /// 创意来源
        /// </summary>
        public string Source
        {
            get { return Value.source; }
        }

        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName
        {
            get { return Value.app_name; }
        }

        /// <summary>
        /// Web类型应用URL
        /// </summary>
        public string WebUrl
        {
            get { return Value.web_url; }
        }

        /// <summary>
        /// 广告关键词词包
        /// </summary>
        public List<string> AdKeywords
        {
            get { return Value.ad_keywords; }
        }

        /// <summary>
        /// 行业ID
        /// </summary>
        public Int64 ThirdIndustryId
        {
            get { return Value.third_industry_id; }
        }

        /// <summary>
        /// 创意类型
        /// </summary>
        public EAttachIdeaType? AdvancedCreativeType
        {
            get
            {
                return EnumHelper.Parse<EAttachIdeaType>(Value.advanced_creative_type);
            }
        }

        /// <summary>
        /// 创意描述
        /// </summary>
        public string AdvancedCreativeTitle
        {
            get { return Value.advanced_creative_title; }
        }

        /// <summary>
        /// 电话号码
        /// </summary>
        public String PhoneNumber
        {
            get { return Value.phone_number; }
        }

        /// <summary>
        /// 按钮文案
        /// </summary>
        public string ButtonText
        {
            get { return Value.button_text; }
        }

        /// <summary>
        /// 行动号召文案
        /// </summary>
        public string ActionText
        {
            get
            {
                return Value.action_text;
            }
        }

        /// <summary>
        /// 表单落地页url
        /// </summary>
        public string FormUrl
        {
            get { return Value.form_url; }
        }

        /// <summary>
        /// 素材组合方式
        /// </summary>
        public ECreativeMaterialMode CreativeMaterialMode
        {
            get
            {
                // The material mode goes through the general EnumHelper.Parse into a non-nullable
                // ECreativeMaterialMode. AdapterIdea1 maps only the exact string "STATIC_ASSEMBLE"
                // and returns null otherwise, so a missing mode that AdapterIdea1 reports as null
                // cannot be null here.
                return EnumHelper.Parse<ECreativeMaterialMode>(Value.creative_material_mode);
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

        /// <summary>
        /// 原生类型
        /// </summary>
        public Int32 NativeType
        {
            get
            {
                return Value.native_type;
            }
        }

        /// <summary>
        /// 标题列表
        /// </summary>
        public List<TitleItem> TitleList
        {
            // Each read calls the conversion helper again on the raw list; the same holds for
            // ImageList, Creatives, CommerceCards and PromotionCard.
            get { return ToTitleItem(Value.title_list); }
        }

        /// <summary>
        /// 图片列表
        /// </summary>
        public List<ImageItem> ImageList
        {
            get { return ToImageItem(Value.image_list); }
        }

        /// <summary>
        /// 素材列表
        /// </summary>
        public List<CreativeItem> Creatives
        {
            get { return ToCreativeItem(Value.creatives); }
        }

        /// <summary>
        /// 卡片素材列表
        /// </summary>
        public List<CommerceCards> CommerceCards
        {
            get { return ToCommerceCards(Value.commerce_cards); }
        }

        /// <summary>
        /// 试玩素材地址
        /// </summary>
        public string PlayableUrl
        {
            get { return Value.playable_url; }
        }

        /// <summary>
        /// 程序化包id
        /// </summary>
        public Int64 ProceduralPackageId
        {
            get { return Value.procedural_package_id; }
        }

        /// <summary>
        /// 程序化包版本
        /// </summary>
        public Int64 ProceduralPackageVersion
        {
            get { return Value.procedural_package_version; }
        }

        /// <summary>
        /// 是否展示视频
        /// </summary>
        public Int32 IsPresentedVideo
        {
            get
            {
                return Value.is_presented_video;
            }
        }

        /// <summary>
        /// 副标题
        /// </summary>
        public string SubTitle
        {
            get { return Value.sub_title; }
        }

        /// <summary>
        /// 推广卡片
        /// </summary>
        public PromotionCard PromotionCard
        {
            get { return ToPromotionCard(Value.promotion_card); }
        }

        /// <summary>
        /// Builds a new IdeaTtInfo on each call from the getters above. It sets no ExternalUrl,
        /// ComponentInfo, CreativeAutoGenerateSwitch or TrackUrlSendType, which this class does not
        /// expose, so those keep the values IdeaTtInfo starts with.
        /// </summary>
        public IdeaTtInfo ToModel()
        {
            IdeaTtInfo dest = new IdeaTtInfo();
            // AccountId receives the advertiser id, the same mapping the read adapter uses.
            dest.AccountId = this.AdvertiserId;
            // The string ad id must become a number before it fits PlanId; MyConvert.ToLong does
            // this, so the model holds the same kind of value AdapterIdea1 writes there.
            dest.PlanId = MyConvert.ToLong(this.AdId, 0);
            dest.ModifyTime = this.ModifyTime;
            dest.ProceduralPackageId = this.ProceduralPackageId;
            dest.ProceduralPackageVersion = this.ProceduralPackageVersion;
            dest.IsPresentedVideo = this.IsPresentedVideo;
            dest.SubTitle = SubTitle;
            dest.TrackUrl = TrackUrl;
            dest.ActionTrackUrl = ActionTrackUrl;
            dest.VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl;
            dest.VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl;
            dest.VideoPlayTrackUrl = VideoPlayTrackUrl;
            dest.IsCommentDisable = IsCommentDisable;
            dest.CloseVideoDetail = CloseVideoDetail;
            dest.CreativeDisplayMode = CreativeDisplayMode;
            dest.SmartInventory = SmartInventory;
            // The cast goes by numeric value when the enums are separate types, and a null stays
            // null.
            dest.SceneInventory = (QuaveNor.ESceneInventory?)SceneInventory;
            dest.GenerateDerivedAd = GenerateDerivedAd;
            // A null list stays null; otherwise each element is cast to QuaveNor.EInventoryType in
            // a new list.
            dest.InventoryType = InventoryType?.ConvertAll(x => (QuaveNor.EInventoryType)x);
            dest.Source = Source;
            dest.AppName = AppName;
            dest.WebUrl = WebUrl;
            dest.AdKeywords = AdKeywords;
            dest.ThirdIndustryId = ThirdIndustryId;
            dest.AdvancedCreativeType = AdvancedCreativeType;
            dest.AdvancedCreativeTitle = AdvancedCreativeTitle;
            dest.PhoneNumber = PhoneNumber;
            dest.ButtonText = ButtonText;
            dest.ActionText = ActionText;
            dest.FormUrl = FormUrl;
            // The non-nullable parse result is assigned here, so from this adapter the model never
            // receives null for the material mode.
            dest.CreativeMaterialMode = CreativeMaterialMode;
            dest.IesCoreUserId = IesCoreUserId;
            dest.IsFeedAndFavSee = IsFeedAndFavSee;
            dest.NativeType = NativeType;
            dest.TitleList = TitleList;
            dest.ImageList = ImageList;
            dest.Creatives = Creatives;
            dest.CommerceCards = CommerceCards;
            dest.PlayableUrl = PlayableUrl;
            dest.PromotionCard = PromotionCard;
            return dest;
        }
    }
}
