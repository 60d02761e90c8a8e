/*
 * Wraps a Kuaishou creative record (CreativeInfo) and exposes its fields as read-only properties
 * that read from Value, with a few conversions: the status becomes an enum, put_status becomes a
 * pause flag, timestamps go through MyConvert, and tag lists are copied or projected. ToModel
 * gathers all of these properties into one IdeaKsInfo. The static helpers go the other way: they
 * turn edit models into create, batch-add, programmed-add and update request objects, and turn a
 * list of programmed creative records into ProgramIdeaKsInfo entries. Every getter reads Value
 * again on each access, so the values are never cached and conversions run on every read.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using Prilarix.Common;
using static QuaveNor.Kuaishou.API.CreativeService;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Satisfies ISDKModel&lt;IdeaKsInfo&gt; through ToModel. The instance members only read Value
    /// and never write to it. The static helpers do not touch any instance and can be used without
    /// one.
    /// </summary>
    public class AdapterIdea : BasicAdapterKuaishou<CreativeInfo>, global::QuaveNor.Interface.ISDKModel<IdeaKsInfo>
    {
        /// <summary>
        /// 原始Model
        /// </summary>
        /// <param name="value"></param>
        public AdapterIdea(CreativeInfo value) : base(value)
        {

        }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long PlanId
        {
            get { return Value.campaign_id; }
        }
        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupId
        {
            get { return Value.unit_id; }
        }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId
        {
            get { return Value.creative_id; }
        }
        /// <summary>
        /// 创意名称
        /// </summary>
        public String IdeaName
        {
            get { return Value.creative_name; }
        }
        /// <summary>
        /// 创意类型（1-image2-video）
        /// </summary>
        public int CreativeMaterialType
        {
            get { return Value.creative_material_type; }
        }
        /// <summary>
        /// 程序化视频创意的视频ID
        /// </summary>
        public String PhotoId
        {
            get { return Value.photo_id; }
        }
        /// <summary>
        /// image2.0创译的三张图url
        /// </summary>
        public String[] MaterialUrl
        {
            get { return Value.material_url; }
        }
        /// <summary>
        /// image2.0创译的三张图token
        /// </summary>
        public String[] ImageTokens
        {
            get { return Value.image_tokens; }
        }
        /// <summary>
        /// 创意展投状态
        /// </summary>
        public EIdeaStatus Status
        {
            // This is a plain numeric cast with no range check, so a status code that has no
            // matching EIdeaStatus member still casts to an unnamed enum value.
            get { return (EIdeaStatus)Value.status; }
        }
        /// <summary>
        /// 推广操作
        /// </summary>
        public bool Pause
        {
            // Only put_status 1 counts as running. Any other value gives true, so 1 maps to false,
            // and 0 or 2 both map to true.
            get { return Value.put_status != 1; }
        }
        /// <summary>
        /// 创意创建来源(0：默认[api创建] 4:pc端版位商品 5:pc端版位认证 6:商品卡创意)
        /// </summary>
        public int CreateChannel
        {
            get { return Value.create_channel; }
        }
        /// <summary>
        /// 创意审核状态详情
        /// </summary>
        public string ReviewDetail
        {
            get { return Value.review_detail; }
        }
        /// <summary>
        /// 封面图的URL
        /// </summary>
        public string CoverUrl
        {
            get { return Value.cover_url; }
        }
        /// <summary>
        /// 封面图的图片token
        /// </summary>
        public string ImageToken
        {
            get { return Value.image_token; }
        }
        /// <summary>
        /// 试看封面类型（0:AI封面,1:自有图片），仅当creative_category=1(toB精选)有效
        /// </summary>
        public int FirstFrameType
        {
            get { return Value.first_frame_type; }
        }
        /// <summary>
        /// 封面宽度
        /// </summary>
        public long CoverWidth
        {
            get { return Value.cover_width; }
        }
        /// <summary>
        /// 封面高度
        /// </summary>
        public long CoverHeight
        {
            get { return Value.cover_height; }
        }
        /// <summary>
        /// 遮罩底图的URL,注意：adxin只有直播图文类（overlay_type：live_stream）的遮罩底图存在。其余类型遮罩底图字段是空的。
        /// </summary>
        public string OverlayBgUrl
        {
            get { return Value.overlay_bg_url; }
        }
        /// <summary>
        /// 遮罩底图的文件token,注意：adxin只有直播图文类（overlay_type：live_stream）的遮罩底图存在。其余类型遮罩底图字段是空的。
        /// </summary>
        public string OverlayBgImageToken
        {
            get { return Value.overlay_bg_image_token; }
        }
        /// <summary>
        /// 贴纸标题
        /// </summary>
        public string StickerTitle
        {
            get { return Value.sticker_title; }
        }
        /// <summary>
        /// 覆盖物类型
        /// </summary>
        public string OverlayType
        {
            get { return Value.overlay_type; }
        }
        /// <summary>
        /// 创意展示文案
        /// </summary>
        public Model.DisplayInfo DisplayInfo
        {
            // The ToDisplayInfo conversion runs on every read of this property, and ToModel reads
            // it once.
            get { return ToDisplayInfo(Value.display_info); }
        }
        /// <summary>
        /// 创意文案
        /// </summary>
        public String ShortSlogan
        {
            get { return Value.short_slogan; }
        }
        /// <summary>
        /// 创意标签
        /// </summary>
        public String ExposeTag
        {
            get { return Value.expose_tag; }
        }
        /// <summary>
        /// 行业 ID
        /// </summary>
        public Int64 SiteId
        {
            get { return Value.site_id; }
        }
        /// <summary>
        /// 推广链接
        /// </summary>
        public String ClickTrackUrl
        {
            get { return Value.click_track_url; }
        }
        /// <summary>
        /// 广告展现检查回调地址
        /// </summary>
        public String ImpressionUrl
        {
            get { return Value.impression_url; }
        }
        /// <summary>
        /// 播放时长3s检查回调地址
        /// </summary>
        public String AdPhotoPlayedT3sUrl
        {
            get { return Value.ad_photo_played_t3s_url; }
        }
        /// <summary>
        /// 落地页跳转地址
        /// </summary>
        public String ActionbarClickUrl
        {
            get { return Value.actionbar_click_url; }
        }
        /// <summary>
        /// 程序化创意素材
        /// </summary>
        public Model.ProgrammedCreativeMaterial ProgrammedCreativeMaterial
        {
            // Like DisplayInfo, the conversion runs on each read rather than being stored.
            get { return ToProgrammedCreativeMaterial(Value.programmed_creative_material); }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            // The DateTime? result from MyConvert.ToDateTime is handed to ToModel unchanged, so
            // the model carries whatever nullable value the conversion gives.
            get { return MyConvert.ToDateTime(Value.create_time); }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime
        {
            get { return MyConvert.ToDateTime(Value.update_time); }
        }
        /// <summary>
        /// 2-普通创意 ， 4-toA商业创意 ， 5-toB创意
        /// </summary>
        public int? CreativeCategory
        {
            get { return Value.creative_category; }
        }
        /// <summary>
        /// 创意标签（0-未设置；1-人群点击创意； 2-人群转化创意；3-优质素材创意；4-达人系列创意，-1 无）
        /// </summary>
        public string[] CreativeTag
        {
            get
            {
                // Copies the tag list into a new array, so changing the returned array does not
                // change Value. For example, a list of "1" and "3" becomes a fresh two-element
                // array. A null list stays null rather than becoming an empty array.
                if (Value.creative_tag != null)
                    return Value.creative_tag.ToArray();
                return null;
            }
        }
        /// <summary>
        /// 首次驳回原因视频图片快照 rejectReason
        /// </summary>
        public List<string> RejectVideoSnapshot
        {
            // Returns the same List instance held by Value, not a copy, so adding to or removing
            // from the returned list changes the wrapped record.
            get { return Value.reject_video_snapshot; }
        }
        /// <summary>
        /// 新推广标签
        /// </summary>
        public List<QuaveNor.Model.NewExposeTag> NewExposeTag
        {
            get
            {
                // Projects each API tag into a new model tag, mapping text to Text and url to Url,
                // and builds a new list on every read. A null source gives null, and an empty
                // source gives an empty list.
                if (Value.new_expose_tag != null)
                    return Value.new_expose_tag.Select(p => new QuaveNor.Model.NewExposeTag()
                    {
                        Text = p.text,
                        Url = p.url,
                    }).ToList();
                return null;
            }
        }

        #region 扩展

        /// <summary>
        /// 转换Model
        /// </summary>
        /// <returns></returns>
        public IdeaKsInfo ToModel()
        {
            // Evaluates each property once, in initializer order, so the DisplayInfo,
            // ProgrammedCreativeMaterial, date, tag and enum conversions all run here.
            // MaterialUrl, ImageTokens and RejectVideoSnapshot share their instances with Value.
            // CreativeTag and NewExposeTag are fresh copies.
            return new IdeaKsInfo()
            {
                PlanId = PlanId,
                GroupId = GroupId,
                IdeaId = IdeaId,
                IdeaName = IdeaName,
                CreativeMaterialType = CreativeMaterialType,
                PhotoId = PhotoId,
                MaterialUrl = MaterialUrl,
                ImageTokens = ImageTokens,
                Status = Status,
                Pause = Pause,
                CreateChannel = CreateChannel,
                ReviewDetail = ReviewDetail,
                CoverUrl = CoverUrl,
                ImageToken = ImageToken,
                FirstFrameType = FirstFrameType,
                CoverWidth = CoverWidth,
                CoverHeight = CoverHeight,
                OverlayBgUrl = OverlayBgUrl,
                OverlayBgImageToken = OverlayBgImageToken,
                StickerTitle = StickerTitle,
                OverlayType = OverlayType,
                DisplayInfo = DisplayInfo,
                ShortSlogan = ShortSlogan,
                ExposeTag = ExposeTag,
                SiteId = SiteId,
                ClickTrackUrl = ClickTrackUrl,
                ImpressionUrl = ImpressionUrl,
                AdPhotoPlayedT3sUrl = AdPhotoPlayedT3sUrl,
                ActionbarClickUrl = ActionbarClickUrl,
                ProgrammedCreativeMaterial = ProgrammedCreativeMaterial,
                CreateTime = CreateTime,
                UpdateTime = UpdateTime,
                CreativeCategory = CreativeCategory,
                CreativeTag = CreativeTag,
                RejectVideoSnapshot = RejectVideoSnapshot,
                NewExposeTag = NewExposeTag,
            };
        }

        #endregion

        #region FuncHelper

        /// <summary>
        /// 创建普通创意
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static createRequest ToRequest(IdeaKsEdit a)
        {
            // A null edit model gives a null request instead of an exception, so callers must
            // check the result before sending it.
            if (a == null)
            {
                return null;
            }
            // Builds a create request from the edit model. IdeaId is not sent, because the
            // creative does not exist yet. PutStatus is cast to int?, so a null PutStatus stays
            // null, and an enum member is sent as its underlying number. new_expose_tag is
            // projected only when the source list is non-null.
            return new createRequest()
            {
                advertiser_id = a.AccountId,
                unit_id = a.GroupId,
                creative_name = a.IdeaName,
                photo_id = a.PhotoId,
                image_token = a.ImageToken,
                creative_material_type = a.CreativeMaterialType,
                image_tokens = a.ImageTokens,
                action_bar_text = a.ActionBarText,
                description = a.Description,
                short_slogan = a.ShortSlogan,
                sticker_title = a.StickerTitle,
                overlay_type = a.OverlayType,
                expose_tag = a.ExposeTag,
                site_id = a.SiteId,
                click_track_url = a.ClickTrackUrl,
                impression_url = a.ImpressionUrl,
                ad_photo_played_t3s_url = a.AdPhotoPlayedT3sUrl,
                actionbar_click_url = a.ActionbarClickUrl,
                creative_category = a.CreativeCategory,
                creative_tag = a.CreativeTag,
                new_expose_tag = a.NewExposeTag == null ? null : a.NewExposeTag.Select(p => new API.CreativeService.NewExposeTag()
                {
                    text = p.Text,
                    url = p.Url,
                }).ToList(),
                put_status = (int?)a.PutStatus,
            };
        }
        /// <summary>
        /// 批量创建普通创意
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static batchAddRequest ToRequest(IdeaKsBatchEdit a)
        {
            // A null batch model returns null, just as the single-create overload does.
            if (a == null)
            {
                return null;
            }
            // The four tracking URLs are set once at request level and apply to the whole batch.
            // The per-creative fields come from the array overload below, so a null Creatives
            // array gives a null creatives field.
            return new batchAddRequest()
            {
                advertiser_id = a.AccountId,
                unit_id = a.GroupId,
                click_track_url = a.ClickTrackUrl,
                impression_url = a.ImpressionUrl,
                ad_photo_played_t3s_url = a.AdPhotoPlayedT3sUrl,
                actionbar_click_url = a.ActionbarClickUrl,
                creatives = ToRequest(a.Creatives),
            };
        }
        /// <summary>
        /// 批量创建普通创意
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static batchAddInfo[] ToRequest(IdeaKsBatchEditItem[] a)
        {
            // A null array returns null. An empty array gives an empty result.
            if (a == null)
            {
                return null;
            }
            // The result is sized to the input and filled by index, so position i in the request
            // always matches position i in the input. Each element is dereferenced directly, so
            // every entry must be non-null.
            var value = new batchAddInfo[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                // creative_id is a string here. A null IdeaId gives null and 123 gives "123". A
                // null CreativeMaterialType becomes 0 through GetValueOrDefault. Unlike the
                // single-create request, no creative_category, creative_tag, expose_tag, tracking
                // URLs or put_status are set per item.
                value[i] = new batchAddInfo()
                {
                    creative_name = a[i].IdeaName,
                    creative_id = a[i].IdeaId?.ToString(),
                    photo_id = a[i].PhotoId,
                    image_token = a[i].ImageToken,
                    creative_material_type = a[i].CreativeMaterialType.GetValueOrDefault(),
                    image_tokens = a[i].ImageTokens,
                    action_bar_text = a[i].ActionBarText,
                    description = a[i].Description,
                    short_slogan = a[i].ShortSlogan,
                    sticker_title = a[i].StickerTitle,
                    overlay_type = a[i].OverlayType,
                    site_id = a[i].SiteId,
                    new_expose_tag = a[i].NewExposeTag == null ? null : a[i].NewExposeTag.Select(p => new API.CreativeService.NewExposeTag()
                    {
                        text = p.Text,
                        url = p.Url,
                    }).ToList(),
                };
            }
            return value;
        }
        /// <summary>
        /// 批量创建程序化创意
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static advancedProgrammedAddRequest ToRequest(ProgramIdeaKsEdit a)
        {
            // There is no null guard here, so a must be non-null. Each photo entry maps ImageToken
            // onto cover_image_token. The ToModel overload below reverses this mapping. site_id is
            // passed through as given. smart_cover and asset_mining are copied only by this add
            // request.
            return new advancedProgrammedAddRequest()
            {
                advertiser_id = a.AccountId,
                unit_id = a.GroupId,
                package_name = a.PackageName,
                photo_list = a.PhotoList == null ? null : a.PhotoList.Select(p => new API.CreativeService.PhotoList()
                {
                    photo_id = p.PhotoId,
                    cover_image_token = p.ImageToken,
                    creative_material_type = p.CreativeMaterialType,
                }).ToArray(),
                horizontal_photo_ids = a.HorizontalPhotoIds,
                vertical_photo_ids = a.VerticalPhotoIds,
                cover_image_tokens = a.CoverImageTokens,
                site_id = a.SiteId,
                sticker_styles = a.StickerStyles,
                cover_slogans = a.CoverSlogans,
                action_bar = a.ActionBar,
                captions = a.Captions,
                click_url = a.ClickUrl,
                actionbar_click_url = a.ActionbarClickUrl,
                creative_category = a.CreativeCategory,
                creative_tag = a.CreativeTag,
                smart_cover = a.SmartCover,
                asset_mining = a.AssetMining,
            };
        }
        /// <summary>
        /// 指定创意更新创意内容
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static updateRequest ToUpdateRequest(IdeaKsEdit a)
        {
            // There is no null guard, so a must be non-null. A missing IdeaId becomes creative_id
            // 0 through GetValueOrDefault. unit_id, creative_material_type, expose_tag and
            // put_status are not copied into the update. Fields set to null here are passed
            // through as null.
            return new updateRequest()
            {
                advertiser_id = a.AccountId,
                creative_id = a.IdeaId.GetValueOrDefault(),
                creative_name = a.IdeaName,
                photo_id = a.PhotoId,
                image_token = a.ImageToken,
                image_tokens = a.ImageTokens,
                action_bar_text = a.ActionBarText,
                description = a.Description,
                short_slogan = a.ShortSlogan,
                sticker_title = a.StickerTitle,
                overlay_type = a.OverlayType,
                site_id = a.SiteId,
                click_track_url = a.ClickTrackUrl,
                impression_url = a.ImpressionUrl,
                ad_photo_played_t3s_url = a.AdPhotoPlayedT3sUrl,
                actionbar_click_url = a.ActionbarClickUrl,
                creative_category = a.CreativeCategory,
                creative_tag = a.CreativeTag,
                new_expose_tag = a.NewExposeTag == null ? null : a.NewExposeTag.Select(p => new API.CreativeService.NewExposeTag()
                {
                    text = p.Text,
                    url = p.Url,
                }).ToList(),
            };
        }
        /// <summary>
        /// 指定创意更新创意内容
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static updateAdvancedProgrammedRequest ToUpdateRequest(ProgramIdeaKsEdit a)
        {
            // There is no null guard, so a must be non-null. Unlike the programmed add request,
            // site_id is flattened with GetValueOrDefault, so a null SiteId is sent as 0.
            // smart_cover and asset_mining are not copied.
            return new updateAdvancedProgrammedRequest()
            {
                advertiser_id = a.AccountId,
                unit_id = a.GroupId,
                package_name = a.PackageName,
                photo_list = a.PhotoList == null ? null : a.PhotoList.Select(p => new API.CreativeService.PhotoList()
                {
                    photo_id = p.PhotoId,
                    cover_image_token = p.ImageToken,
                    creative_material_type = p.CreativeMaterialType,
                }).ToArray(),
                horizontal_photo_ids = a.HorizontalPhotoIds,
                vertical_photo_ids = a.VerticalPhotoIds,
                cover_image_tokens = a.CoverImageTokens,
                site_id = a.SiteId.GetValueOrDefault(),
                sticker_styles = a.StickerStyles,
                cover_slogans = a.CoverSlogans,
                action_bar = a.ActionBar,
                captions = a.Captions,
                click_url = a.ClickUrl,
                actionbar_click_url = a.ActionbarClickUrl,
                creative_category = a.CreativeCategory,
                creative_tag = a.CreativeTag,
            };
        }
        /// <summary>
        /// 转换程序化创意Model
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static ProgramIdeaKsInfo[] ToModel(List<advancedProgrammedCreativeInfo> a)
        {
            // A null list gives null, and an empty list gives an empty array.
            if (a == null)
            {
                return null;
            }
            // The output array has the same length and order as the input list. Each element is
            // dereferenced directly, so every element must be non-null.
            var value = new ProgramIdeaKsInfo[a.Count];
            for (int i = 0; i < a.Count; i++)
            {
                // Maps each programmed creative back to the model. cover_image_token comes back as
                // ImageToken, mirroring the request mapping. cover_image_urls is read only here,
                // because the request types never send it. put_status is cast to the aliased
                // EPutStatus without a range check, so an unknown code becomes an unnamed enum
                // value.
                value[i] = new ProgramIdeaKsInfo()
                {
                    GroupId = a[i].unit_id,
                    PackageName = a[i].package_name,
                    PhotoList = a[i].photo_list == null ? null : a[i].photo_list.Select(p => new QuaveNor.Model.PhotoList()
                    {
                        PhotoId = p.photo_id,
                        ImageToken = p.cover_image_token,
                        CreativeMaterialType = p.creative_material_type,
                    }).ToArray(),
                    HorizontalPhotoIds = a[i].horizontal_photo_ids,
                    VerticalPhotoIds = a[i].vertical_photo_ids,
                    CoverImageTokens = a[i].cover_image_tokens,
                    CoverImageUrls = a[i].cover_image_urls,
                    SiteId = a[i].site_id,
                    StickerStyles = a[i].sticker_styles,
                    CoverSlogans = a[i].cover_slogans,
                    ActionBar = a[i].action_bar,
                    Captions = a[i].captions,
                    ClickUrl = a[i].click_url,
                    ActionbarClickUrl = a[i].actionbar_click_url,
                    PutStatus = (EPutStatus)a[i].put_status,
                    ViewStatus = a[i].view_status,
                    ViewStatusReason = a[i].view_status_reason,
                    CreativeCategory = a[i].creative_category,
                    CreativeTag = a[i].creative_tag,
                };
            }
            // The array is fully filled before it is returned, so no slot is left null when every
            // input element is non-null.
            return value;
        }
        #endregion
    }
}
