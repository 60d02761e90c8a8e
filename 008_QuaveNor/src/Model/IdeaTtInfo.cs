/*
 * Models one ad creative as the ad platform's API sends and receives it. Newtonsoft JsonProperty
 * attributes bind each mapped property to its snake_case key, so one instance can be filled from a
 * response or written as a request body. Most numeric and enum fields are nullable, which keeps a
 * missing key as null instead of zero; NativeType, ProceduralPackageVersion and IgronNull are the
 * plain-typed exceptions. CreativeIds is computed from IdeaId and excluded from JSON. ToEdit, the
 * one method, turns a read creative into an IdeaTtEdit by copying a chosen subset of its fields.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Prilarix.Common;

namespace QuaveNor.Model
{
    /// <summary>
    /// 头条创意信息
    /// </summary>
    [Serializable]
    public class IdeaTtInfo
    {
        #region[AccountId]
        /// <summary>
        /// 推广账户ID
        /// </summary>
        [JsonProperty( PropertyName = "account_id" )]
        public long? AccountId
        {
            // Being a long?, a response that omits account_id or sends null leaves this null
            // rather than 0, and ToEdit passes that null straight into the edit.
            get;
            set;
        }

        #endregion

        #region[GroupId]
        /// <summary>
        /// 推广组ID
        /// </summary>
        [JsonProperty( PropertyName = "group_id" )]
        public long? GroupId
        {
            // ToEdit does not assign GroupId, so an edit built from this object has no group id
            // even when this one is set.
            get;
            set;
        }

        #endregion

        #region[PlanId]
        /// <summary>
        /// 推广计划ID
        /// </summary>
        [JsonProperty( PropertyName = "plan_id" )]
        public long? PlanId
        {
            // ToEdit copies this along with AccountId and IdeaId, the three ids that place the
            // creative.
            get;
            set;
        }

        #endregion

        // 065 ModuleCopy and ModuleNewCopy re-list a created creative by the ids the create call answered (its IdeaId).
        [JsonIgnore]
        public long[] CreativeIds => IdeaId == null ? null : new[] { IdeaId.Value };

        #region[IdeaId]
        /// <summary>
        /// 创意ID
        /// </summary>
        [JsonProperty( PropertyName = "idea_id" )]
        public long? IdeaId
        {
            // CreativeIds is recomputed from this value on every read. With IdeaId = 123 each read
            // returns a new one-element array {123}, and a null IdeaId gives null. Because
            // CreativeIds is JsonIgnore'd and get-only, setting IdeaId is the only way to change
            // it.
            get;
            set;
        }

        #endregion

        #region[Title]
        /// <summary>
        /// 计划名，长度限制1 ~ 20
        /// </summary>
        [JsonProperty( PropertyName = "title" )]
        public string Title
        {
            // The summary gives a 1 to 20 length, but the setter stores any string as given; the
            // class checks no length.
            get;
            set;
        }

        #endregion

        #region[CreativeWordIds]
        /// <summary>
        /// 惠推广创意词ID
        /// </summary>
        [JsonProperty( PropertyName = "creativeword_ids" )]
        public List<long> CreativeWordIds
        {
            // This list is not passed on by ToEdit.
            get;
            set;
        }

        #endregion

        #region[Status]
        /// <summary>
        /// 创意状态
        /// </summary>
        [JsonProperty( PropertyName = "status" )]
        public EIdeaStatus? Status
        {
            // ToEdit copies Status into the edit, while OptStatus and ImageMode below are left
            // out.
            get;
            set;
        }

        #endregion

        #region[OptStatus]
        /// <summary>
        /// 操作状态
        /// </summary>
        [JsonProperty( PropertyName = "opt_status" )]
        public EIdeaOperateStatus? OptStatus
        {
            get;
            set;
        }

        #endregion

        #region[ImageMode]
        /// <summary>
        /// 创意展示类型
        /// </summary>
        [JsonProperty( PropertyName = "image_mode" )]
        public EMaterialType1? ImageMode
        {
            get;
            set;
        }

        #endregion

        #region[ImageInfo]
        /// <summary>
        /// 创意图片信息：包括尺寸和上传图片URL
        /// </summary>
        [JsonProperty( PropertyName = "image_info" )]
        public List<ImageInfo1> ImageInfo
        {
            get;
            set;
        }

        #endregion

        #region[RejectData]
        /// <summary>
        /// 可修改成素材详细审核不通过原因。可修改为具体的新审核原因，具体参考：创意初筛审核不通过原因
        /// </summary>
        [JsonProperty( PropertyName = "reject_data" )]
        public List<RejectData> RejectData
        {
            // RejectData and MaterialReject hold review results read back from the platform.
            // ToEdit copies neither, so they never travel back with an edit.
            get;
            set;
        }

        #endregion

        #region[MaterialReject]
        /// <summary>
        /// 素材维度的审核原因
        /// </summary>
        [JsonProperty( PropertyName = "material_reject" )]
        public List<MaterialReject> MaterialReject
        {
            get;
            set;
        }

        #endregion

        #region[ImageIds]
        /// <summary>
        /// 已废弃字段，请使用字段【creative_material_ids】
        /// </summary>
        [JsonProperty( PropertyName = "image_ids" )]
        public List<string> ImageIds
        {
            get;
            set;
        }

        #endregion

        #region[ImageId]
        /// <summary>
        /// 已废弃字段，请使用字段【creative_material_ids】
        /// </summary>
        [JsonProperty( PropertyName = "image_id" )]
        public string ImageId
        {
            get;
            set;
        }

        #endregion

        #region[SubTitle]
        /// <summary>
        /// 创意标题
        /// </summary>
        [JsonProperty( PropertyName = "sub_title" )]
        public string SubTitle
        {
            get;
            set;
        }

        #endregion

        #region[VideoId]
        /// <summary>
        /// 已废弃字段，请使用字段【creative_material_ids】
        /// </summary>
        [JsonProperty( PropertyName = "video_id" )]
        public string VideoId
        {
            get;
            set;
        }

        #endregion

        #region[ThirdPartyId]
        /// <summary>
        /// 已废弃字段，请使用字段【creative_material_ids】
        /// </summary>
        [JsonProperty( PropertyName = "third_party_id" )]
        public string ThirdPartyId
        {
            // Of the deprecated id fields, ToEdit forwards ThirdPartyId only; ImageIds, ImageId
            // and VideoId are not carried into the edit.
            get;
            set;
        }

        #endregion

        #region[Metarials]
        /// <summary>
        /// 创意使用的素材
        /// </summary>
        [JsonProperty( PropertyName = "metarials" )]
        public List<Metarial> Metarials
        {
            get;
            set;
        }

        #endregion

        #region[CreativeCreateTime]
        /// <summary>
        /// 创意创建时间，只能上送19小于 19700101 08:00:00，时间格式需严格控制为：YYYY-MM-DD HH:mm:ss
        /// </summary>
        [JsonProperty( PropertyName = "creative_create_time" )]
        public DateTime? CreativeCreateTime
        {
            // This is a DateTime?, whereas ModifyTime is a raw string. ToEdit copies neither
            // CreativeCreateTime nor CreativeModifyTime.
            get;
            set;
        }

        #endregion

        #region[CreativeModifyTime]
        /// <summary>
        /// 创意修改时间
        /// </summary>
        [JsonProperty( PropertyName = "creative_modify_time" )]
        public DateTime? CreativeModifyTime
        {
            get;
            set;
        }

        #endregion

        #region[ModifyTime]
        /// <summary>
        /// 计划修改时间
        /// </summary>
        [JsonProperty( PropertyName = "modify_time" )]
        public string ModifyTime
        {
            // Kept exactly as the JSON text supplied it, so no date format is applied or checked
            // here. ToEdit hands this same string to the edit.
            get;
            set;
        }

        #endregion

        #region[TrackUrl]
        /// <summary>
        /// 转化监测链接
        /// </summary>
        [JsonProperty( PropertyName = "track_url" )]
        public string TrackUrl
        {
            get;
            set;
        }

        #endregion

        #region[DpaDictIds]
        /// <summary>
        /// 根据关键词生成的标签组ID；不再建议使用，创意创建时也无需添加此参数。
        /// </summary>
        [JsonProperty( PropertyName = "dpa_dict_ids" )]
        public long[] DpaDictIds
        {
            // This array is not copied by ToEdit.
            get;
            set;
        }

        #endregion

        #region[DerivePosterCid]
        /// <summary>
        /// 头条原生动态标签，固定为6698
        /// </summary>
        [JsonProperty( PropertyName = "derive_poster_cid" )]
        public int? DerivePosterCid
        {
            // The summary names a fixed value, but nothing in this class assigns it, so it stays
            // null until a caller or the JSON sets it. ToEdit does not copy it.
            get;
            set;
        }

        #endregion

        #region[TemplateId]
        /// <summary>
        /// 视频号模板id
        /// </summary>
        [JsonProperty( PropertyName = "template_id" )]
        public int? TemplateId
        {
            get;
            set;
        }

        #endregion

        #region[AdvancedCreativeTitle]
        /// <summary>
        /// 视频标题，当创意类型为视频、视频动态商品时，该参数为必传，对应组件信息中的【视频号】的【是否传递视频标题（视频动态商品广告此参数不生效）】
        /// </summary>
        [JsonProperty( PropertyName = "advanced_creative_title" )]
        public string AdvancedCreativeTitle
        {
            get;
            set;
        }

        #endregion

        #region[ActionTrackUrl]
        /// <summary>
        /// 只有点击和视频完整播放支持alink，最多支持传3个链接
        /// </summary>
        [JsonProperty( PropertyName = "action_track_url" )]
        public string ActionTrackUrl
        {
            // ToEdit copies TrackUrl and all four of these tracking strings verbatim. It does not
            // copy TrackUrlSendType, so the edit carries no send-type setting. The three-link
            // limit in the summary is not checked here.
            get;
            set;
        }

        #endregion

        #region[VideoPlayEffectiveTrackUrl]
        /// <summary>
        /// 只有点击和视频完整播放支持alink，最多支持传3个链接
        /// </summary>
        [JsonProperty( PropertyName = "video_play_effective_track_url" )]
        public string VideoPlayEffectiveTrackUrl
        {
            get;
            set;
        }

        #endregion

        #region[VideoPlayDoneTrackUrl]
        /// <summary>
        /// 只有点击和视频完整播放支持alink，最多支持传3个链接
        /// </summary>
        [JsonProperty( PropertyName = "video_play_done_track_url" )]
        public string VideoPlayDoneTrackUrl
        {
            get;
            set;
        }

        #endregion

        #region[VideoPlayTrackUrl]
        /// <summary>
        /// 只有点击和视频完整播放支持alink，最多支持传3个链接
        /// </summary>
        [JsonProperty( PropertyName = "video_play_track_url" )]
        public string VideoPlayTrackUrl
        {
            get;
            set;
        }

        #endregion

        #region[TrackUrlSendType]
        /// <summary>
        /// 监测链接发送方式
        /// </summary>
        [JsonProperty( PropertyName = "track_url_send_type" )]
        public ETrackUrlSendType? TrackUrlSendType
        {
            get;
            set;
        }

        #endregion

        #region[IsCommentDisable]
        /// <summary>
        /// 是否关闭评论
        /// </summary>
        [JsonProperty( PropertyName = "is_comment_disable" )]
        public int? IsCommentDisable
        {
            // This and CloseVideoDetail are int flags passed through as numbers; nothing here
            // limits them to 0 or 1.
            get;
            set;
        }

        #endregion

        #region[CloseVideoDetail]
        /// <summary>
        /// 是否关闭图文、视频详情页
        /// </summary>
        [JsonProperty( PropertyName = "close_video_detail" )]
        public int? CloseVideoDetail
        {
            get;
            set;
        }

        #endregion

        #region[CreativeDisplayMode]
        /// <summary>
        /// 创意展现方式（不可修改成“推荐”）
        /// </summary>
        [JsonProperty( PropertyName = "creative_display_mode" )]
        public EDisplayMode? CreativeDisplayMode
        {
            get;
            set;
        }

        #endregion

        #region[SmartInventory]
        /// <summary>
        /// 已废弃字段
        /// </summary>
        [JsonProperty( PropertyName = "smart_inventory" )]
        public int? SmartInventory
        {
            // The summary marks this field as deprecated, yet ToEdit still copies it, so any value
            // read here is sent on with the edit.
            get;
            set;
        }

        #endregion

        #region[SceneInventory]
        /// <summary>
        /// 场景广告流量，当投放场景选择“场景广告”时，候选值有搜索底部推荐0
        /// </summary>
        [JsonProperty( PropertyName = "scene_inventory" )]
        public ESceneInventory? SceneInventory
        {
            get;
            set;
        }

        #endregion

        #region[GenerateDerivedAd]
        /// <summary>
        /// 创意派生设置
        /// </summary>
        [JsonProperty( PropertyName = "generate_derived_ad" )]
        public string GenerateDerivedAd
        {
            get;
            set;
        }

        #endregion

        #region[InventoryType]
        /// <summary>
        /// 创意投放渠道
        /// </summary>
        [JsonProperty( PropertyName = "inventory_type" )]
        public List<EInventoryType> InventoryType
        {
            // ToEdit gives the edit this same List instance, not a copy, so adding or removing a
            // channel through either object changes both.
            get;
            set;
        }

        #endregion

        #region[Source]
        /// <summary>
        /// 创意名称
        /// </summary>
        [JsonProperty( PropertyName = "source" )]
        public string Source
        {
            get;
            set;
        }

        #endregion

        #region[AppName]
        /// <summary>
        /// App名称
        /// </summary>
        [JsonProperty( PropertyName = "app_name" )]
        public string AppName
        {
            get;
            set;
        }

        #endregion

        #region[WebUrl]
        /// <summary>
        /// Has no summary of its own; it maps to web_url and is copied into the edit alongside
        /// AppName.
        /// </summary>
        [JsonProperty( PropertyName = "web_url" )]
        public string WebUrl
        {
            get;
            set;
        }

        #endregion

        #region[AdKeywords]
        /// <summary>
        /// 创意标签
        /// </summary>
        [JsonProperty( PropertyName = "ad_keywords" )]
        public List<string> AdKeywords
        {
            // Shared by reference with the edit that ToEdit builds, the same way as InventoryType.
            get;
            set;
        }

        #endregion

        #region[ThirdIndustryId]
        /// <summary>
        /// 三级行业ID
        /// </summary>
        [JsonProperty( PropertyName = "third_industry_id" )]
        public long? ThirdIndustryId
        {
            get;
            set;
        }

        #endregion

        #region[AdvancedCreativeType]
        /// <summary>
        /// 创意超链形式
        /// </summary>
        [JsonProperty( PropertyName = "advanced_creative_type" )]
        public EAttachIdeaType? AdvancedCreativeType
        {
            // ToEdit copies this attached-link group together: AdvancedCreativeType,
            // AdvancedCreativeTitle, PhoneNumber, ButtonText, FormUrl, AppName, WebUrl and
            // ActionText. The summaries tie PhoneNumber and AdvancedCreativeTitle to particular
            // types, but no such condition is enforced here.
            get;
            set;
        }

        #endregion

        #region[PhoneNumber]
        /// <summary>
        /// 电话号码；当链接类型为字电话时，此参数必填
        /// </summary>
        [JsonProperty( PropertyName = "phone_number" )]
        public string PhoneNumber
        {
            get;
            set;
        }

        #endregion

        #region[ButtonText]
        /// <summary>
        /// 行动按钮文字（4 - 5个中文字）
        /// </summary>
        [JsonProperty( PropertyName = "button_text" )]
        public string ButtonText
        {
            get;
            set;
        }

        #endregion

        #region[ActionText]
        /// <summary>
        /// 按钮文案；中文长度必须为4到5个，以逗号相连；
        /// 
        /// 比如：立即了解,详情咨询
        /// </summary>
        [JsonProperty( PropertyName = "action_text" )]
        public string ActionText
        {
            // All labels sit in one string separated by commas; two labels give one string with
            // one comma. The class neither splits nor checks the string.
            get;
            set;
        }

        #endregion

        #region[FormUrl]
        /// <summary>
        ///  表单URL
        /// </summary>
        [JsonProperty( PropertyName = "form_url" )]
        public string FormUrl
        {
            get;
            set;
        }

        #endregion

        #region[CreativeMaterialMode]
        /// <summary>
        /// 创意创作形式
        /// </summary>
        [JsonProperty( PropertyName = "creative_material_mode" )]
        public ECreativeMaterialMode? CreativeMaterialMode
        {
            get;
            set;
        }

        #endregion

        #region[IesCoreUserId]
        /// <summary>
        /// 抖音号ID
        /// </summary>
        [JsonProperty( PropertyName = "ies_core_user_id" )]
        public string IesCoreUserId
        {
            // This id is not copied by ToEdit.
            get;
            set;
        }

        #endregion

        #region[IsFeedAndFavSee]
        /// <summary>
        /// 是否定向抖音、抖音火山平台展示
        /// </summary>
        [JsonProperty( PropertyName = "is_feed_and_fav_see" )]
        public int? IsFeedAndFavSee
        {
            get;
            set;
        }

        #endregion

        #region[CreativeAutoGenerateSwitch]

        /// <summary>
        /// 是否开启智能创作（原图智能创作）
        /// 
        /// 0（默认）：关闭
        /// 
        /// 1：开启。
        /// 
        /// 此枚举对应页面参数为【是否开启原图智能创作】，如若开启，创意生成后将自动基于原图进行视频创作和标题文案生成，并在投放中优选播放效果较佳素材
        /// </summary>
        [JsonProperty( PropertyName = "creative_auto_generate_switch" )]
        public int? CreativeAutoGenerateSwitch
        {
            get;
            set;
        }

        #endregion


        #region[NativeType]
        /// <summary>
        /// 创意中标题和图片是否支持手动编辑，不传默认为普通创意
        /// 
        /// 0: 普通创意，标题和大图均不可编辑
        /// 
        /// 1：标题和大图数量均可编辑
        /// </summary>
        [JsonProperty( PropertyName = "native_type" )]
        public int NativeType
        {
            // This is a plain int, so an absent native_type deserializes to 0, the
            // ordinary-creative value, and cannot be told apart from an explicit 0. ToEdit does
            // not copy it.
            get;
            set;
        }

        #endregion

        #region[TitleList]
        /// <summary>
        /// 标题组合
        /// </summary>
        [JsonProperty( PropertyName = "title_list" )]
        public List<TitleItem> TitleList
        {
            // TitleList, ImageList, Creatives and CommerceCards are each handed to the edit as the
            // same list object, so later edits to the lists affect both instances.
            get;
            set;
        }

        #endregion

        #region[ImageList]
        /// <summary>
        /// 图片组合
        /// </summary>
        [JsonProperty( PropertyName = "image_list" )]
        public List<ImageItem> ImageList
        {
            get;
            set;
        }

        #endregion

        #region[PromotionCard]
        /// <summary>
        /// 闪屏创意的卡片模式，One为单卡片模式，Multi为多卡片模式
        /// </summary>
        [JsonProperty( PropertyName = "promotion_card" )]
        public PromotionCard PromotionCard
        {
            // This card setting is not part of the edit that ToEdit builds.
            get;
            set;
        }

        #endregion

        #region[Creatives]
        /// <summary>
        /// 已废弃字段，请使用字段【create_material_ids】
        /// </summary>
        [JsonProperty( PropertyName = "creatives" )]
        public List<CreativeItem> Creatives
        {
            // The summary marks this field as deprecated, but ToEdit still copies the list
            // reference into the edit.
            get;
            set;
        }

        #endregion

        #region[CommerceCards]
        /// <summary>
        /// 电商卡片组合
        /// </summary>
        [JsonProperty( PropertyName = "commerce_cards" )]
        public List<CommerceCards> CommerceCards
        {
            get;
            set;
        }

        #endregion

        #region[PlayableUrl]
        /// <summary>
        /// 试玩素材跳转链接
        /// </summary>
        [JsonProperty( PropertyName = "playable_url" )]
        public string PlayableUrl
        {
            get;
            set;
        }

        #endregion

        #region[ProceduralPackageId]
        /// <summary>
        /// 程序化包信息
        /// </summary>
        [JsonProperty( PropertyName = "procedural_package_id" )]
        public long? ProceduralPackageId
        {
            get;
            set;
        }

        #endregion

        #region[ProceduralPackageVersion]
        /// <summary>
        /// 创意绑定的程序化包版本号（请先确保修改后的程序化包通过审核）
        /// </summary>
        [JsonProperty( PropertyName = "procedural_package_version" )]
        public long ProceduralPackageVersion
        {
            // This is a plain long, so a missing key gives 0. ToEdit copies ProceduralPackageId
            // and ProceduralPackage but not this version number.
            get;
            set;
        }

        #endregion

        #region[IsPresentedVideo]
        /// <summary>
        /// 是否将程序化创意推送到视频化投放
        /// </summary>
        [JsonProperty( PropertyName = "is_presented_video" )]
        public int? IsPresentedVideo
        {
            get;
            set;
        }

        #endregion

        #region[AbstractList]
        /// <summary>
        /// 可创建摘要
        /// </summary>
        [JsonProperty( PropertyName = "abstract_list" )]
        public List<AbstractList> AbstractList
        {
            get;
            set;
        }

        #endregion

        #region[success]
        /// <summary>
        /// 成功返回
        /// </summary>
        [JsonProperty( PropertyName = "success" )]
        public List<long> success
        {
            // This result list, filled under the lower-case key success, is dropped by ToEdit
            // together with Errors.
            get;
            set;
        }

        #endregion

        #region[Errors]
        /// <summary>
        /// 失败返回列表
        /// </summary>
        [JsonProperty( PropertyName = "Errors" )]
        public List<Errors> Errors
        {
            // The key is written capitalised. When reading, Newtonsoft's default property matching
            // falls back to a case-insensitive match, so a lower-case errors key also fills this
            // list.
            get;
            set;
        }

        #endregion

        #region[ExternalUrl]
        /// <summary>
        /// 落地页链接
        /// </summary>
        [JsonProperty( PropertyName = "external_url" )]
        public string ExternalUrl
        {
            get;
            set;
        }

        #endregion

        #region[ComponentInfo]
        /// <summary>
        /// 创意组件信息
        /// </summary>
        [JsonProperty( PropertyName = "component_info" )]
        public List<ComponentInfo> ComponentInfo
        {
            get;
            set;
        }

        #endregion

        #region[AdData]
        /// <summary>
        /// 投放数据设置
        /// </summary>
        [JsonProperty( PropertyName = "ad_data" )]
        public AdData AdData
        {
            // AdData and ProceduralPackage are single nested objects that ToEdit shares with the
            // edit by reference.
            get;
            set;
        }

        #endregion

        #region[ProceduralPackage]
        /// <summary>
        /// 程序化创意包数据
        /// </summary>
        [JsonProperty( PropertyName = "procedural_package" )]
        public ProceduralPackage ProceduralPackage
        {
            get;
            set;
        }

        #endregion


        // Written by 025 DataMethods.MakeParameterArray to the PlanIdea columns of the same names (read back by
        // the 064/065 idea lists); the API adapters leave them unset, so they carry no JSON names.
        #region[IgronNull]
        /// <summary>
        /// 为真时 MakeParameterArray 不写创意的计划级字段
        /// </summary>
        public bool IgronNull
        {
            // These properties lack JsonProperty, but under Newtonsoft's default opt-out member
            // handling they are still written and read under their C# names. As a bool, this one
            // is false on every new or deserialized instance unless set. ToEdit copies none of
            // them.
            get;
            set;
        }

        #endregion

        #region[AdDownloadStatus]
        /// <summary>
        /// 是否允许下载视频
        /// </summary>
        public int? AdDownloadStatus
        {
            get;
            set;
        }

        #endregion

        #region[Supplements]
        /// <summary>
        /// 补充素材（原样存为 JSON）
        /// </summary>
        public object Supplements
        {
            // Being typed as object, it accepts any value. When Newtonsoft fills it from JSON,
            // objects and arrays arrive as JObject or JArray rather than as typed models.
            get;
            set;
        }

        #endregion

        #region[IdeaMaterialsCount]
        /// <summary>
        /// 创意数量
        /// </summary>
        public int? IdeaMaterialsCount
        {
            get;
            set;
        }

        #endregion

        #region[DynamicCreativeSwitch]
        /// <summary>
        /// 动态创意开关
        /// </summary>
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch
        {
            // This array is not copied by ToEdit.
            get;
            set;
        }

        #endregion

        #region[复制]
        /// <summary>
        /// 转创意信息为创意修改参数
        /// </summary>
        /// <returns></returns>
        public IdeaTtEdit ToEdit( )
        {
            // Builds a new IdeaTtEdit on each call as a shallow copy. Numbers, enums and strings
            // pass by value. Lists and nested objects (InventoryType, AdKeywords, TitleList,
            // ImageList, Creatives, CommerceCards, AbstractList, ComponentInfo, AdData,
            // ProceduralPackage) pass as the same instances. A null here becomes a null there, and
            // no field is checked or defaulted. Properties left out, such as GroupId, ImageInfo,
            // Metarials, NativeType and the review and result lists, are not assigned on the edit.
            return new IdeaTtEdit
            {
                AccountId = this.AccountId,
                PlanId = this.PlanId,
                IdeaId = this.IdeaId,
                Title = this.Title,
                ModifyTime = this.ModifyTime,

                InventoryType = this.InventoryType,//创意投放渠道,3.3
                SmartInventory = this.SmartInventory,//已废弃字段
                SceneInventory = this.SceneInventory,//场景广告流量
                AdKeywords = this.AdKeywords,
                ThirdIndustryId = this.ThirdIndustryId,
                Source = this.Source,
                ThirdPartyId = this.ThirdPartyId,
                CreativeDisplayMode = this.CreativeDisplayMode,
                TrackUrl = this.TrackUrl,
                ActionTrackUrl = this.ActionTrackUrl,
                VideoPlayEffectiveTrackUrl = this.VideoPlayEffectiveTrackUrl,
                VideoPlayDoneTrackUrl = this.VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = this.VideoPlayTrackUrl,
                IsCommentDisable = this.IsCommentDisable,
                CloseVideoDetail = this.CloseVideoDetail,
                GenerateDerivedAd = this.GenerateDerivedAd,
                PlayableUrl = this.PlayableUrl,
                IsPresentedVideo = this.IsPresentedVideo,
                CreativeMaterialMode = this.CreativeMaterialMode,
                ProceduralPackageId = this.ProceduralPackageId,
                TitleList = this.TitleList,
                ImageList = this.ImageList,
                Creatives = this.Creatives,

                AdvancedCreativeType = this.AdvancedCreativeType,
                AdvancedCreativeTitle = this.AdvancedCreativeTitle,
                PhoneNumber = this.PhoneNumber,
                ButtonText = this.ButtonText,
                FormUrl = this.FormUrl,
                AppName = this.AppName,
                WebUrl = this.WebUrl,
                ActionText = this.ActionText,
                CommerceCards = this.CommerceCards,
                IsFeedAndFavSee = this.IsFeedAndFavSee,
                Status = this.Status,
                AbstractList = this.AbstractList,
                CreativeAutoGenerateSwitch = this.CreativeAutoGenerateSwitch,
                ExternalUrl = this.ExternalUrl,
                ComponentInfo = this.ComponentInfo,
                AdData = this.AdData,
                ProceduralPackage = this.ProceduralPackage,
            };

        }

        #endregion



    }
}
