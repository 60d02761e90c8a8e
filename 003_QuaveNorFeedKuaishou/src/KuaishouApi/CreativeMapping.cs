using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.API;
using CreativeApi = QuaveNor.Kuaishou.Creative;
using ProgramApi = QuaveNor.Kuaishou.Creative.Advanced.Program;

// The creative edits as the creative requests and the creative answers as the client's infos, in the form
// 003 Idea calls them (edata.ToCreate(), data.details[i].ToIdeaInfo() ...). The fields are the same as in
// 003's Model2ApiModel (another version of this mapping that nothing calls); only put_status 1 (投放) runs.
namespace QuaveNor.Feed.Kuaishou.Mapping
{
    public static class IdeaMapping
    {
        static List<CreativeService.NewExposeTag> ToApi(List<NewExposeTag> tags)
            => tags?.Select(t => new CreativeService.NewExposeTag { text = t.Text, url = t.Url }).ToList();

        static CreativeService.PhotoList[] ToApi(PhotoList[] photos)
            => photos?.Select(p => new CreativeService.PhotoList { photo_id = p.PhotoId, cover_image_token = p.ImageToken, creative_material_type = p.CreativeMaterialType }).ToArray();

        public static CreativeApi.Create.Model ToCreate(this IdeaEdit o)
        {
            if (o == null) return null;
            return new CreativeApi.Create.Model
            {
                advertiser_id = o.AccountId,
                unit_id = o.GroupId,
                creative_name = o.IdeaName,
                photo_id = o.PhotoId,
                image_token = o.ImageToken,
                creative_material_type = o.CreativeMaterialType,
                image_tokens = o.ImageTokens,
                action_bar_text = o.ActionBarText,
                description = o.Description,
                short_slogan = o.ShortSlogan,
                sticker_title = o.StickerTitle,
                overlay_type = o.OverlayType,
                expose_tag = o.ExposeTag,
                site_id = o.SiteId,
                click_track_url = o.ClickTrackUrl,
                impression_url = o.ImpressionUrl,
                ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                creative_category = o.CreativeCategory,
                creative_tag = o.CreativeTag,
                new_expose_tag = ToApi(o.NewExposeTag),
                put_status = o.PutStatus == null ? null : (int)o.PutStatus.Value,
            };
        }

        /// <summary>
        /// A single-creative update; a missing IdeaId is sent as creative 0.
        /// </summary>
        public static CreativeApi.Update.Model ToUpdate(this IdeaEdit o)
        {
            if (o == null) return null;
            return new CreativeApi.Update.Model
            {
                advertiser_id = o.AccountId,
                creative_id = o.IdeaId ?? 0,
                creative_name = o.IdeaName,
                photo_id = o.PhotoId,
                image_token = o.ImageToken,
                image_tokens = o.ImageTokens,
                action_bar_text = o.ActionBarText,
                description = o.Description,
                short_slogan = o.ShortSlogan,
                sticker_title = o.StickerTitle,
                overlay_type = o.OverlayType,
                site_id = o.SiteId,
                click_track_url = o.ClickTrackUrl,
                impression_url = o.ImpressionUrl,
                ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                creative_category = o.CreativeCategory,
                creative_tag = o.CreativeTag,
                new_expose_tag = ToApi(o.NewExposeTag),
            };
        }

        /// <summary>
        /// The batch add/update request, the creatives in the order given (the answer's add_creative_ids
        /// follow that order).
        /// </summary>
        public static CreativeApi.Batch.Update.Model ToEdit(this IdeaBatchEdit o)
        {
            if (o == null) return null;
            return new CreativeApi.Batch.Update.Model
            {
                advertiser_id = o.AccountId,
                unit_id = o.GroupId,
                click_track_url = o.ClickTrackUrl,
                impression_url = o.ImpressionUrl,
                ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                creatives = o.Creatives?.Select(c => new CreativeService.batchAddInfo
                {
                    creative_name = c.IdeaName,
                    creative_id = c.IdeaId?.ToString(),
                    photo_id = c.PhotoId,
                    image_token = c.ImageToken,
                    creative_material_type = c.CreativeMaterialType ?? 0,
                    image_tokens = c.ImageTokens,
                    action_bar_text = c.ActionBarText,
                    description = c.Description,
                    short_slogan = c.ShortSlogan,
                    sticker_title = c.StickerTitle,
                    overlay_type = c.OverlayType,
                    site_id = c.SiteId,
                    new_expose_tag = ToApi(c.NewExposeTag),
                }).ToArray(),
            };
        }

        public static ProgramApi.Create.Model ToCreate(this ProgramIdeaEdit o)
        {
            if (o == null) return null;
            return new ProgramApi.Create.Model
            {
                advertiser_id = o.AccountId,
                unit_id = o.GroupId,
                package_name = o.PackageName,
                photo_list = ToApi(o.PhotoList),
                horizontal_photo_ids = o.HorizontalPhotoIds,
                vertical_photo_ids = o.VerticalPhotoIds,
                cover_image_tokens = o.CoverImageTokens,
                site_id = o.SiteId,
                sticker_styles = o.StickerStyles,
                cover_slogans = o.CoverSlogans,
                action_bar = o.ActionBar,
                captions = o.Captions,
                click_url = o.ClickUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                creative_category = o.CreativeCategory,
                creative_tag = o.CreativeTag,
                smart_cover = o.SmartCover,
                asset_mining = o.AssetMining,
            };
        }

        public static ProgramApi.Update.Model ToUpdate(this ProgramIdeaEdit o)
        {
            if (o == null) return null;
            return new ProgramApi.Update.Model
            {
                advertiser_id = o.AccountId,
                unit_id = o.GroupId,
                package_name = o.PackageName,
                photo_list = ToApi(o.PhotoList),
                horizontal_photo_ids = o.HorizontalPhotoIds,
                vertical_photo_ids = o.VerticalPhotoIds,
                cover_image_tokens = o.CoverImageTokens,
                site_id = o.SiteId ?? 0,
                sticker_styles = o.StickerStyles,
                cover_slogans = o.CoverSlogans,
                action_bar = o.ActionBar,
                captions = o.Captions,
                click_url = o.ClickUrl,
                actionbar_click_url = o.ActionbarClickUrl,
                creative_category = o.CreativeCategory,
                creative_tag = o.CreativeTag,
            };
        }

        public static IdeaInfo ToIdeaInfo(this CreativeApi.List.Item o)
        {
            if (o == null) return null;
            return new IdeaInfo
            {
                PlanId = o.campaign_id,
                GroupId = o.unit_id,
                IdeaId = o.creative_id,
                IdeaName = o.creative_name,
                CreativeMaterialType = o.creative_material_type,
                PhotoId = o.photo_id,
                MaterialUrl = o.material_url,
                ImageTokens = o.image_tokens,
                Status = (EIdeaStatus)o.status,
                Pause = o.put_status != 1,
                CreateChannel = o.create_channel,
                ReviewDetail = o.review_detail,
                RejectVideoSnapshot = o.reject_video_snapshot?.ToList(),
                CoverUrl = o.cover_url,
                ImageToken = o.image_token,
                FirstFrameType = o.first_frame_type,
                CoverWidth = o.cover_width,
                CoverHeight = o.cover_height,
                OverlayBgUrl = o.overlay_bg_url,
                OverlayBgImageToken = o.overlay_bg_image_token,
                StickerTitle = o.sticker_title,
                OverlayType = o.overlay_type,
                DisplayInfo = o.display_info == null ? null : new DisplayInfo { Description = o.display_info.description, ActionBarText = o.display_info.action_bar_text },
                ShortSlogan = o.short_slogan,
                ExposeTag = o.expose_tag,
                NewExposeTag = o.new_expose_tag?.Select(t => new NewExposeTag { Text = t.text, Url = t.url }).ToList(),
                SiteId = o.site_id,
                ClickTrackUrl = o.click_track_url,
                ImpressionUrl = o.impression_url,
                AdPhotoPlayedT3sUrl = o.ad_photo_played_t3s_url,
                ActionbarClickUrl = o.actionbar_click_url,
                ProgrammedCreativeMaterial = o.programmed_creative_material == null ? null : new ProgrammedCreativeMaterial
                {
                    Materials = o.programmed_creative_material.materials?.Select(m => new Materials { PhotoId = m.photo_id, ImageTokens = m.image_tokens, CreativeMaterialType = m.creative_material_type }).ToArray(),
                    StickerStyleIds = o.programmed_creative_material.sticker_style_ids,
                    DescriptionTitles = o.programmed_creative_material.description_titles,
                    StickerTitles = o.programmed_creative_material.sticker_titles,
                },
                CreateTime = MyConvert.ToNullableDateTime(o.create_time),
                UpdateTime = MyConvert.ToNullableDateTime(o.update_time),
                CreativeCategory = o.creative_category,
                CreativeTag = o.creative_tag?.ToArray(),
            };
        }

        /// <summary>
        /// The unit's programmed creatives in the platform's order; put_status is taken as EPutStatus as is.
        /// </summary>
        public static ProgramIdeaInfo[] ToIdeaInfos(this IEnumerable<ProgramApi.List.Item> items)
        {
            return items?.Select(o => new ProgramIdeaInfo
            {
                GroupId = o.unit_id,
                PackageName = o.package_name,
                HorizontalPhotoIds = o.horizontal_photo_ids,
                VerticalPhotoIds = o.vertical_photo_ids,
                CoverImageTokens = o.cover_image_tokens,
                CoverImageUrls = o.cover_image_urls,
                SiteId = o.site_id,
                StickerStyles = o.sticker_styles,
                CoverSlogans = o.cover_slogans,
                ActionBar = o.action_bar,
                Captions = o.captions,
                ClickUrl = o.click_url,
                ActionbarClickUrl = o.actionbar_click_url,
                PutStatus = (EPutStatus)o.put_status,
                ViewStatus = o.view_status,
                ViewStatusReason = o.view_status_reason,
                CreativeCategory = o.creative_category,
                CreativeTag = o.creative_tag,
                PhotoList = o.photo_list?.Select(p => new PhotoList { PhotoId = p.photo_id, ImageToken = p.cover_image_token, CreativeMaterialType = p.creative_material_type }).ToArray(),
            }).ToArray();
        }
    }
}
