/*
 * Wraps the creative service's update response so it can be returned as an IdeaTtInfo. Each
 * property reads one field of the wrapped response through Value on each access. Enum strings are
 * parsed with EnumHelper.Parse, and the title, image, creative and commerce card lists are turned
 * into model types by ToTitleItem, ToImageItem, ToCreativeItem and ToCommerceCards. ToModel copies
 * these properties into a new IdeaTtInfo, so the result reflects the response as it stands when
 * ToModel is called.
 */
using System.Collections.Generic;
using QuaveNor.Model;
namespace QuaveNor.Toutiao;
/// <summary>
/// 创意
/// </summary>
public class AdapterIdea5 : BasicAdapterToutiao<Api.CreativeService.CreativeUpdateV2Rsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.IdeaTtInfo>
{
    /// <summary>
    /// Holds the update response, and every property below reads it through Value. The converters
    /// run inside the getters, so each read of TitleList, ImageList, Creatives or CommerceCards
    /// calls its converter again.
    /// </summary>
    public AdapterIdea5(Api.CreativeService.CreativeUpdateV2Rsp value) : base(value)
    {
    }
    //广告账户id
    public long AdvertiserId => Value.advertiser_id;
    //计划id
    public long AdId => Value.ad_id;
    // 更新时间
    public string ModifyTime => Value.modify_time;
    //点击监测链接(监控URL)
    public string TrackUrl => Value.track_url;
    //转化监测链接
    public string ActionTrackUrl => Value.action_track_url;
    //视频播放-有效播放监测链接
    public string VideoPlayEffectiveTrackUrl => Value.video_play_effective_track_url;
    //视频播放-视频播放完成监测链接
    public string VideoPlayDoneTrackUrl => Value.video_play_done_track_url;
    //视频播放-视频播放监测链接
    public string VideoPlayTrackUrl => Value.video_play_track_url;
    //评论关闭(-1:用户未设置关闭   0:用户设置不关闭  1:用户设置关闭)
    public int IsCommentDisable => Value.is_comment_disable;
    //视频详情页关闭开关
    public int CloseVideoDetail => Value.close_video_detail;
    //创意展示方式
    public EDisplayMode? CreativeDisplayMode => EnumHelper.Parse<EDisplayMode>(Value.creative_display_mode);
    //智能放量开关
    public int SmartInventory => Value.smart_inventory;
    //投放场景
    public ESceneInventory? SceneInventory => EnumHelper.Parse<ESceneInventory>(Value.scene_inventory);
    //是否开启派生广告
    public string GenerateDerivedAd => Value.generate_derived_ad;
    //投放位置
    public List<EInventoryType> InventoryType => EnumHelper.Parse<EInventoryType>(Value.inventory_type);
    //广告来源
    public string Source => Value.source;
    //应用名
    public string AppName => Value.app_name;
    //落地页地址
    public string WebUrl => Value.web_url;
    //关键词(用户自定义关键词)
    public List<string> AdKeywords => Value.ad_keywords;
    //三级行业ID
    public long ThirdIndustryId => Value.third_industry_id;
    //创意附加形式
    public EAttachIdeaType? AdvancedCreativeType => EnumHelper.Parse<EAttachIdeaType>(Value.advanced_creative_type);
    //附加形式标题
    public string AdvancedCreativeTitle => Value.advanced_creative_title;
    //附加形式-电话
    public string PhoneNumber => Value.phone_number;
    //附加形式-文本（控件上文案）
    public string ButtonText => Value.button_text;
    //操作文字
    public string ActionText => Value.action_text;
    //表单地址
    public string FormUrl => Value.form_url;
    //创意内容设置方式
    public ECreativeMaterialMode CreativeMaterialMode => EnumHelper.Parse<ECreativeMaterialMode>(Value.creative_material_mode);
    //抖音号用户ID
    public string IesCoreUserId => Value.ies_core_user_id;
    //开启/关闭-开启图集同时推荐到上面的图文feed流和下面的个人收藏中
    public int IsFeedAndFavSee => Value.is_feed_and_fav_see;
    //原生类型
    public int NativeType => Value.native_type;
    //创意的标题列表
    public List<TitleItem> TitleList => ToTitleItem(Value.title_list);
    //创意的图片列表
    public List<ImageItem> ImageList => ToImageItem(Value.image_list);
    //创意的视频列表
    public List<CreativeItem> Creatives => ToCreativeItem(Value.creatives);
    //电商卡片
    public List<CommerceCards> CommerceCards => ToCommerceCards(Value.commerce_cards);
    //自定义程序化创意—试玩素材地址
    public string PlayableUrl => Value.playable_url;
    //自定义程序化创意—程序化创意包ID
    public long ProceduralPackageId => Value.procedural_package_id;
    //自定义程序化创意—程序化创意包版本
    public long ProceduralPackageVersion => Value.procedural_package_version;
    //是否展示视频
    public int IsPresentedVideo => Value.is_presented_video;
    //创意副标题
    public string SubTitle => Value.sub_title;
    /// <summary>
    /// Copies the properties into an IdeaTtInfo, putting AdvertiserId into AccountId and AdId into
    /// PlanId. SceneInventory is cast to QuaveNor.ESceneInventory, which keeps its numeric value.
    /// InventoryType is converted element by element with ConvertAll into a new list of
    /// QuaveNor.EInventoryType, and a null list stays null through the ?. operator.
    /// CreativeDisplayMode, AdvancedCreativeType and CreativeMaterialMode are assigned without a
    /// cast. Each getter runs once here, so every list converter is called once per ToModel call.
    /// </summary>
    public SDK.Model.IdeaTtInfo ToModel() => new SDK.Model.IdeaTtInfo()
    {
        AccountId = AdvertiserId,
        PlanId = AdId,
        ModifyTime = ModifyTime,
        ProceduralPackageId = ProceduralPackageId,
        ProceduralPackageVersion = ProceduralPackageVersion,
        IsPresentedVideo = IsPresentedVideo,
        SubTitle = SubTitle,
        TrackUrl = TrackUrl,
        ActionTrackUrl = ActionTrackUrl,
        VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,
        VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
        VideoPlayTrackUrl = VideoPlayTrackUrl,
        IsCommentDisable = IsCommentDisable,
        CloseVideoDetail = CloseVideoDetail,
        CreativeDisplayMode = CreativeDisplayMode,
        SmartInventory = SmartInventory,
        SceneInventory = (QuaveNor.ESceneInventory?)SceneInventory,
        GenerateDerivedAd = GenerateDerivedAd,
        InventoryType = InventoryType?.ConvertAll(x => (QuaveNor.EInventoryType)x),
        Source = Source,
        AppName = AppName,
        WebUrl = WebUrl,
        AdKeywords = AdKeywords,
        ThirdIndustryId = ThirdIndustryId,
        AdvancedCreativeType = AdvancedCreativeType,
        AdvancedCreativeTitle = AdvancedCreativeTitle,
        PhoneNumber = PhoneNumber,
        ButtonText = ButtonText,
        ActionText = ActionText,
        FormUrl = FormUrl,
        CreativeMaterialMode = CreativeMaterialMode,
        IesCoreUserId = IesCoreUserId,
        IsFeedAndFavSee = IsFeedAndFavSee,
        NativeType = NativeType,
        TitleList = TitleList,
        ImageList = ImageList,
        Creatives = Creatives,
        CommerceCards = CommerceCards,
        PlayableUrl = PlayableUrl
    };
}
