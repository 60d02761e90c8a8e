/*
 * Each method wraps one tools call: it builds a request object from an Auth and an input model,
 * passes it with Convert(auth) to toolsService, and returns that call's Result unchanged. Every
 * request takes advertiser_id from auth.AccountId, so the caller's model never supplies the
 * account. Enum-like inputs are turned into text with ToString, or with ApiName for the marketing
 * purpose, and optional ones are sent as null when unset. No method checks or alters the result,
 * so errors reach the caller inside the Result.
 */
using QuaveNor.Toutiao.Api;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        ///  更新转化跟踪链接 https://juliangads.open.oceanengine.com/openapi/detail?id=3b89157ecaaf749750a02a7b96137713
        /// </summary>
        public Result<object> ToolsAdConvertTrackUrlUpdate(Auth auth, ToolsAdConvertTrackUrl ddata)
        {
            // Each field comes from the model as it is, with a null kept as null. TrackUrl is the
            // only one passed through ToString, and only when it is set.
            // VideoPlayEffectiveTrackUrl is copied with no check.
            return toolsService.tools_ad_convert_track_url_update(Convert(auth), new ToolsService.ToolsAdConvertTrackUrlReq()
            {
                advertiser_id = auth.AccountId,
                convert_id = ddata.ConvertId == null ? null : ddata.ConvertId,
                action_track_url = ddata.ActionTrackUrl == null ? null : ddata.ActionTrackUrl,
                track_url = ddata.TrackUrl == null ? null : ddata.TrackUrl.ToString(),
                video_play_done_track_url = ddata.VideoPlayDoneTrackUrl == null ? null : ddata.VideoPlayDoneTrackUrl,
                video_play_track_url = ddata.VideoPlayTrackUrl == null ? null : ddata.VideoPlayTrackUrl,
                video_play_effective_track_url = ddata.VideoPlayEffectiveTrackUrl
            });
        }
        /// <summary>
        ///    查询转化 https://juliangads.open.oceanengine.com/openapi/detail?id=6dbde2ef2514f3fa29c510fd66925fba
        /// </summary>
        public Result<ToolsService.ToolsAdConvertQueryRsp> ToolsAdConvertQuery(Auth auth, ToolsAdConvertQuery ddata)
        {
            // LandingType and PromotionContent go through ToString with no null check.
            // DeliveryRange, AppType, AdvancedCreativeType and MarketingScene become null when
            // unset, and the URL, package and schema strings are copied as they are.
            return toolsService.tools_ad_convert_query(Convert(auth), new ToolsService.ToolsAdConvertSelectReq()
            {
                advertiser_id = auth.AccountId,
                landing_type = ddata.LandingType.ToString(),
                promotion_content = ddata.PromotionContent.ToString(),
                delivery_range = ddata.DeliveryRange == null ? null : ddata.DeliveryRange.ToString(),
                external_url = ddata.ExternalUrl,
                app_type = ddata.AppType == null ? null : ddata.AppType.ToString(),
                package_name = ddata.PackageName,
                itunes_url = ddata.ItunesUrl,
                app_schema = ddata.AppSchema,
                advanced_creative_type = ddata.AdvancedCreativeType == null ? null : ddata.AdvancedCreativeType.ToString(),
                marketing_scene = ddata.MarketingScene == null ? null : ddata.MarketingScene.ToString()
            });
        }
        /// <summary>
        ///    优化目标查询 https://juliangads.open.oceanengine.com/openapi/detail?id=5177b9ed6b888a19277902d881ac886c
        /// </summary>
        public Result<ToolsService.ToolsOptimizedTargetQueryRsp> ToolsAdConvertOptimizedTargetGet(Auth auth, ToolsAdConvertQuery ddata)
        {
            // This builds the same ToolsAdConvertSelectReq type as the conversion query but fills
            // other fields. Here PromotionContent is null-guarded, MarketingPurpose is sent as its
            // ApiName rather than its ToString, and CampaignType is copied. Delivery range,
            // advanced creative type and marketing scene are not set, so they keep the request
            // type's defaults.
            return toolsService.tools_ad_convert_optimized_target_get(Convert(auth), new ToolsService.ToolsAdConvertSelectReq()
            {
                advertiser_id = auth.AccountId,
                landing_type = ddata.LandingType.ToString(),
                promotion_content = ddata.PromotionContent == null ? null : ddata.PromotionContent.ToString(),
                marketing_purpose = ddata.MarketingPurpose.ApiName(),
                external_url = ddata.ExternalUrl,
                app_type = ddata.AppType == null ? null : ddata.AppType.ToString(),
                package_name = ddata.PackageName,
                itunes_url = ddata.ItunesUrl,
                app_schema = ddata.AppSchema,
                campaign_type = ddata.CampaignType,
            });
        }
        /// <summary>
        /// 获取程序化落地页详情 https://juliangads.open.oceanengine.com/openapi/detail?id=a8a1451f7c4c6760eacf5fd6f39c0b5e
        /// </summary>
        public Result<ToolsService.ToolsSiteReadRsp> ToolsSiteRead(Auth auth, ToolsSiteRead ddata)
        {
            // Only the site id from the model is sent, together with the account id from auth.
            return toolsService.tools_site_read(Convert(auth), new ToolsService.ToolsSiteReadReq()
            {
                advertiser_id = auth.AccountId,
                site_id = ddata.SiteId
            });
        }
        /// <summary>
        /// 查询程序化落地页 ：https://juliangads.open.oceanengine.com/openapi/detail?id=4c27841a61a5c8a445b2e131b88fbb90
        /// </summary>
        public Result<ToolsService.ToolsSiteGetRsp> ToolsSiteGet(Auth auth, ToolsSiteGetReq ddata)
        {
            // Page, page size and status are copied as given. No default or range is applied here,
            // so any limits on them rest with the service.
            return toolsService.tools_site_get(Convert(auth), new ToolsService.ToolsSiteGetReq()
            {
                advertiser_id = auth.AccountId,
                page = ddata.Page,
                page_size = ddata.PageSize,
                status = ddata.Status
            });
        }
        /// <summary>
        /// 程序化落地页预览 ：https://juliangads.open.oceanengine.com/openapi/detail?id=47db45ad3e97244cb712c46fad8bca17
        /// </summary>
        public Result<ToolsService.ToolsSitePreviewRsp> ToolsSitePreview(Auth auth, ToolsSiteRead ddata)
        {
            // This reuses the ToolsSiteRead model, so a preview is chosen by the same site id as a
            // detail read, but it goes into a separate preview request.
            return toolsService.tools_site_preview(Convert(auth), new ToolsService.ToolsSitePreviewReq()
            {
                advertiser_id = auth.AccountId,
                site_id = ddata.SiteId
            });
        }
        /// <summary>
        /// 获取三方落地页名称
        /// </summary>
        public Result<ToolsService.toolsThirdSiteRsp> ToolsThirdSiteGet(Auth auth, toolsThirdSite ddata)
        {
            // Only paging is forwarded. Unlike the site list above, this request carries no status
            // filter.
            return toolsService.tools_third_site_get(Convert(auth), new ToolsService.toolsThirdSiteReq()
            {
                advertiser_id = auth.AccountId,
                page = ddata.Page,
                page_size = ddata.PageSize
            });
        }
    }
}
