/*
 * Wraps a creative item from the Toutiao creative service and exposes its raw fields as typed
 * properties. The status, operate status and image mode strings go through EnumHelper.Parse into
 * enums, and the create and modify times go through MyConvert.ToDateTime. ToModel gathers those
 * properties into an IdeaTtInfo. The static builders work the other way, turning one IdeaTtEdit
 * into a create, update, custom create or procedural create request. The properties keep no state
 * of their own, so a repeated read parses the raw value again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 创意
    /// </summary>
    public class AdapterIdea : BasicAdapterToutiao<Api.CreativeService.CreativeItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.IdeaTtInfo>
    {
        /// <summary>
        /// Nothing is stored here. Every property below is an expression over Value, so nothing is
        /// parsed or converted until a property is read.
        /// </summary>
        public AdapterIdea(Api.CreativeService.CreativeItem value) : base(value)
        {
        }

        /// <summary>
        /// 广告账户ID
        /// </summary>
        public long AccountId => Value.advertiser_id;
        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId => Value.creative_id;
        /// <summary>
        /// 创意标题
        /// </summary>
        public string Title => Value.title;
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId => Value.ad_id;
        /// <summary>
        /// 创意词id
        /// </summary>
        public List<long> CreativeWordIds => Value.creative_word_ids;
        /// <summary>
        /// 创意状态
        /// </summary>
        public EIdeaStatus? Status => EnumHelper.Parse<EIdeaStatus>(Value.status);
        /// <summary>
        /// 操作状态
        /// </summary>
        public EIdeaOperateStatus? OptStatus => EnumHelper.Parse<EIdeaOperateStatus>(Value.opt_status);
        /// <summary>
        /// 创意类型
        /// </summary>
        public EMaterialType1? ImageMode => EnumHelper.Parse<EMaterialType1>(Value.image_mode);
        /// <summary>
        /// 图片素材ID列表
        /// </summary>
        public List<string> ImageIds => Value.image_ids;
        /// <summary>
        /// 图片素材ID
        /// </summary>
        public string ImageId => Value.image_id;
        /// <summary>
        /// 视频素材ID
        /// </summary>
        public string VideoId => Value.video_id;
        /// <summary>
        /// 第三方ID
        /// </summary>
        public string ThirdPartyId => Value.third_party_id;
        /// <summary>
        /// 素材相关扩展字段
        /// </summary>
        public List<SDK.Model.Metarial> Metarials => ToMetarial(Value.metarials);

        /// <summary>
        /// 创意创建时间
        /// </summary>
        public DateTime? CreativeCreateTime => MyConvert.ToDateTime(Value.creative_create_time);

        /// <summary>
        /// 创意修改时间
        /// </summary>
        public DateTime? CreativeModifyTime => MyConvert.ToDateTime(Value.creative_modify_time);

        /// <summary>
        /// Builds the model from the properties above, so each enum and date is parsed once per
        /// call. Status and ImageMode are cast to the QuaveNor enum types. OptStatus does not use
        /// the OptStatus property; it is parsed again from Value.opt_status, straight into
        /// QuaveNor.EIdeaOperateStatus. CreativeWordIds and ImageIds are assigned by reference, so
        /// the model and the wrapped item share the same list objects. Metarials is rebuilt by
        /// ToMetarial on this read.
        /// </summary>
        public SDK.Model.IdeaTtInfo ToModel() => new()
        {
            AccountId = AccountId,
            IdeaId = IdeaId,
            Title = Title,
            PlanId = PlanId,
            CreativeWordIds = CreativeWordIds,
            Status = (QuaveNor.EIdeaStatus?)Status,
            OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(Value.opt_status),
            ImageMode = (QuaveNor.EMaterialType1?)ImageMode,
            ImageIds = ImageIds,
            ImageId = ImageId,
            VideoId = VideoId,
            ThirdPartyId = ThirdPartyId,
            Metarials = Metarials,
            CreativeCreateTime = CreativeCreateTime,
            CreativeModifyTime = CreativeModifyTime
        };
        /// <summary>
        /// Builds the create request. Empty strings in TrackUrl, ActionTrackUrl, the three video
        /// play tracking links, PlayableUrl and AppName become null, while null and non-empty
        /// values pass through. So TrackUrl "" gives a null track_url, and any other text is copied
        /// unchanged. InventoryType becomes a list of each entry's ToString text, or null when the
        /// input is null. GenerateDerivedAd goes through MyConvert.ToInt with 0 as the second
        /// argument. AdKeywords is handed over as the caller's own list. Unlike ToUpdateReq, this
        /// request sets no modify_time, sub_title, creative_auto_generate_switch or promotion_card,
        /// and AdvancedCreativeTitle is copied as given.
        /// </summary>
        internal static Api.CreativeService.CreativeCreateV2Req ToCreateReq(QuaveNor.Model.IdeaTtEdit a) => new Api.CreativeService.CreativeCreateV2Req
        {
            advertiser_id = a.AccountId,
            ad_id = a.PlanId,
            inventory_type = a.InventoryType?.Select(a => a.ToString()).ToList(),
            smart_inventory = a.SmartInventory,
            scene_inventory = a.SceneInventory?.ToString(),
            ad_keywords = a.AdKeywords,
            third_industry_id = a.ThirdIndustryId,
            source = a.Source,
            third_party_id = a.ThirdPartyId,
            creative_display_mode = a.CreativeDisplayMode?.ApiName(),
            track_url = a.TrackUrl == "" ? null : a.TrackUrl,
            action_track_url = a.ActionTrackUrl == "" ? null : a.ActionTrackUrl,
            video_play_effective_track_url = a.VideoPlayEffectiveTrackUrl == "" ? null : a.VideoPlayEffectiveTrackUrl,
            video_play_done_track_url = a.VideoPlayDoneTrackUrl == "" ? null : a.VideoPlayDoneTrackUrl,
            video_play_track_url = a.VideoPlayTrackUrl == "" ? null : a.VideoPlayTrackUrl,
            is_comment_disable = a.IsCommentDisable,
            close_video_detail = a.CloseVideoDetail,
            generate_derived_ad = MyConvert.ToInt(a.GenerateDerivedAd, 0),
            playable_url = a.PlayableUrl == "" ? null : a.PlayableUrl,
            is_presented_video = a.IsPresentedVideo,
            creative_material_mode = a.CreativeMaterialMode?.ApiName(),
            procedural_package_id = a.ProceduralPackageId,
            title_list = GetTitleItem(a.TitleList),
            image_list = GetImageItem(a.ImageList),
            creatives = GetCreativeItem(a.Creatives),
            abstract_list = GetAbstractList(a.AbstractList),
            advanced_creative_type = a.AdvancedCreativeType?.ToString(),
            advanced_creative_title = a.AdvancedCreativeTitle,
            phone_number = a.PhoneNumber,
            button_text = a.ButtonText,
            form_url = a.FormUrl,
            app_name = a.AppName == "" ? null : a.AppName,
            web_url = a.WebUrl,
            action_text = a.ActionText,
            commerce_cards = GetCommerceCards(a.CommerceCards),
            is_feed_and_fav_see = a.IsFeedAndFavSee
        };

        /// <summary>
        /// Builds the request for updating a creative, carrying ModifyTime from the edit model.
        /// Unlike the create request, the tracking links, the playable link and the app name are
        /// copied as given, so an empty string is sent as an empty string. Of the string fields,
        /// only an empty AdvancedCreativeTitle becomes null. CreativeDisplayMode is turned into a
        /// string with no null check. When it is null, ToString on the empty nullable gives an
        /// empty string rather than null. SmartInventory is copied as given.
        /// AdKeywords is copied into a new list, so
        /// the request does not share the caller's list.
        /// </summary>
        internal static Api.CreativeService.CreativeUpdateV2Req ToUpdateReq(QuaveNor.Model.IdeaTtEdit a) => new Api.CreativeService.CreativeUpdateV2Req
        {
            advertiser_id = a.AccountId,
            ad_id = a.PlanId,
            modify_time = a.ModifyTime,
            inventory_type = a.InventoryType?.Select(a => a.ToString()).ToList(),
            smart_inventory = a.SmartInventory,
            scene_inventory = a.SceneInventory?.ToString(),
            ad_keywords = a.AdKeywords?.Select(a => a.ToString()).ToList(),
            third_industry_id = a.ThirdIndustryId,
            third_party_id = a.ThirdPartyId,
            creative_display_mode = a.CreativeDisplayMode.ApiName(),
            track_url = a.TrackUrl,
            action_track_url = a.ActionTrackUrl,
            video_play_effective_track_url = a.VideoPlayEffectiveTrackUrl,
            video_play_done_track_url = a.VideoPlayDoneTrackUrl,
            video_play_track_url = a.VideoPlayTrackUrl,
            is_comment_disable = a.IsCommentDisable,
            close_video_detail = a.CloseVideoDetail,
            generate_derived_ad = MyConvert.ToInt(a.GenerateDerivedAd, 0),
            playable_url = a.PlayableUrl,
            is_presented_video = a.IsPresentedVideo,
            creative_material_mode = a.CreativeMaterialMode?.ApiName(),
            procedural_package_id = a.ProceduralPackageId,
            title_list = GetTitleItem(a.TitleList),
            image_list = GetImageItem(a.ImageList),
            creatives = GetCreativeItem(a.Creatives),
            advanced_creative_type = a.AdvancedCreativeType?.ToString(),
            advanced_creative_title = a.AdvancedCreativeTitle == "" ? null : a.AdvancedCreativeTitle,
            phone_number = a.PhoneNumber,
            button_text = a.ButtonText,
            form_url = a.FormUrl,
            source = a.Source,
            app_name = a.AppName,
            web_url = a.WebUrl,
            action_text = a.ActionText,
            sub_title = a.SubTitle,
            commerce_cards = GetCommerceCards(a.CommerceCards),
            is_feed_and_fav_see = a.IsFeedAndFavSee,
            abstract_list = GetAbstractList(a.AbstractList),
            creative_auto_generate_switch = a.CreativeAutoGenerateSwitch is null ? null : a.CreativeAutoGenerateSwitch,
            promotion_card = a.PromotionCard is null ? null : GetPromotionCard(a.PromotionCard)
        };

        /// <summary>
        /// Builds a custom creative request from only the account, the plan, the creatives and the
        /// ad data; every other field of the edit model is left out. GetCreativeCustom builds the
        /// creative list, and GetAdData builds the ad data.
        /// </summary>
        internal static Api.CreativeService.CreativeCustomCreateV2Req ToCustomCreateReq(QuaveNor.Model.IdeaTtEdit a) => new Api.CreativeService.CreativeCustomCreateV2Req
        {
            advertiser_id = a.AccountId,
            ad_id = a.PlanId,
            creative_list = GetCreativeCustom(a.Creatives),
            ad_data = GetAdData(a.AdData),
        };

        /// <summary>
        /// Fills the same request type as ToCustomCreateReq, with the same account, plan and ad
        /// data. The only difference is that GetCreativeProcedural, not GetCreativeCustom, builds
        /// creative_list, so the two requests differ only in that helper's output.
        /// </summary>
        internal static Api.CreativeService.CreativeCustomCreateV2Req ToProceduralCreateReq(QuaveNor.Model.IdeaTtEdit a) => new Api.CreativeService.CreativeCustomCreateV2Req
        {
            advertiser_id = a.AccountId,
            ad_id = a.PlanId,
            creative_list = GetCreativeProcedural(a.Creatives),
            ad_data = GetAdData(a.AdData),
        };

    }
}
