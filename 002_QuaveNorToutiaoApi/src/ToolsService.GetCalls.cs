/*
 * Sends toolbox API requests and builds the upload bodies and query strings that requests of this
 * kind carry. Each public method joins api_prefix (inherited from serviceBaisc) with an endpoint
 * string from Language.Strings. It passes that URL, the caller's AuthHeader and a query string
 * built from the request object to HttpApiClient.SendJsonRequest, and returns the Result typed by
 * the response class. The private builders read only their argument and keep no state, so they can
 * be called in any order. Query builders start with the advertiser id and then append optional
 * fields in a fixed order.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ApiClient;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    ///工具
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region 工具
        /// <summary>
        /// Every method in this region works the same way. The URL is api_prefix followed by the
        /// endpoint string of the same name. The query comes from the Build…Query method for the
        /// request type, and the call passes the same trailing arguments, 3 and false. The Result
        /// is returned to the caller unchanged.
        /// </summary>
        public Result<ToolsAwemeInfoSearchRsp> tools_aweme_info_search(AuthHeader header, ToolsAwemeInfoSearchReq req)
        {
            // The trailing 3 and false are repeated by hand in each method of this region, so
            // changing them here affects only this endpoint.
            return HttpApiClient.SendJsonRequest<ToolsAwemeInfoSearchRsp>(header, api_prefix + Language.Strings.tools_aweme_info_search, BuildAwemeInfoSearchQuery(req), 3, false);
        }

        /// <summary>
        /// The response type is ToolsAwemeMultiLevelCategoryItem, an item type rather than a …Rsp
        /// wrapper, so the whole payload is deserialized into that one type.
        /// </summary>
        public Result<ToolsAwemeMultiLevelCategoryItem> tools_aweme_multi_level_category_get(AuthHeader header, ToolsAwemeMultiLevelCategoryReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsAwemeMultiLevelCategoryItem>(header, api_prefix + Language.Strings.tools_aweme_multi_level_category_get, BuildAwemeMultiLevelCategoryQuery(req), 3, false);
        }

        public Result<ToolsAdPreviewQrcodeGetRsp> tools_ad_preview_qrcode_get(AuthHeader header, ToolsAdPreviewQrcodeGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsAdPreviewQrcodeGetRsp>(header, api_prefix + Language.Strings.tools_ad_preview_qrcode_get, BuildAdPreviewQrcodeQuery(req), 3, false);
        }

        public Result<ToolsAdvertiserPackageGetRsp> tools_advertiser_package_get(AuthHeader header, ToolsAdvertiserPackageGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsAdvertiserPackageGetRsp>(header, api_prefix + Language.Strings.tools_advertiser_package_get, BuildAdvertiserPackageQuery(req), 3, false);
        }

        public Result<ToolsLogSearchRsp> tools_log_search(AuthHeader header, ToolsLogSearchReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsLogSearchRsp>(header, api_prefix + Language.Strings.tools_log_search, BuildLogSearchQuery(req), 3, false);
        }

        public Result<ToolsProceduralPackageGetRsp> tools_procedural_package_get(AuthHeader header, ToolsProceduralPackageGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsProceduralPackageGetRsp>(header, api_prefix + Language.Strings.tools_procedural_package_get, BuildProceduralPackageQuery(req), 3, false);
        }

        public Result<ToolsRegionGetRsp> tools_region_get(AuthHeader header, ToolsRegionGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsRegionGetRsp>(header, api_prefix + Language.Strings.tools_region_get, BuildRegionQuery(req), 3, false);
        }

        public Result<ToolsEstimateAudienceRsp> tools_estimate_audience(AuthHeader header, ToolsEstimateAudienceReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsEstimateAudienceRsp>(header, api_prefix + Language.Strings.tools_estimate_audience, BuildEstimateAudienceQuery(req), 3, false);
        }

        public Result<ToolsAdIndustryGetRsp> tools_industry_get(AuthHeader header, ToolsAdIndustryGetReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsAdIndustryGetRsp>(header, api_prefix + Language.Strings.tools_industry_get, BuildAdIndustryQuery(req), 3, false);
        }

        /// <summary>
        /// The payload is deserialized as a list, so the caller gets a Result whose data is a List
        /// of ToolsAppSearchRsp and not a single wrapper object.
        /// </summary>
        public Result<List<ToolsAppSearchRsp>> tools_app_search(AuthHeader header, ToolsAppSearchReq req)
        {
            return HttpApiClient.SendJsonRequest<List<ToolsAppSearchRsp>>(header, api_prefix + Language.Strings.tools_app_search, BuildAppSearchQuery(req), 3, false);
        }

        public Result<ToolsPromotionCardRsp> tools_promotion_card_recommend_title_get(AuthHeader header, ToolsPromotionCardReq req)
        {
            return HttpApiClient.SendJsonRequest<ToolsPromotionCardRsp>(header, api_prefix + Language.Strings.tools_promotion_card_recommend_title_get, BuildPromotionCardQuery(req), 3, false);
        }

        /// <summary>
        /// The response is read as a plain list of strings, with no response class around it.
        /// </summary>
        public Result<List<string>> tools_action_text_get(AuthHeader header, ToolsActionTextPackReq req)
        {
            return HttpApiClient.SendJsonRequest<List<string>>(header, api_prefix + Language.Strings.tools_action_text_get, BuildActionTextPackQuery(req), 3, false);
        }

        public Result<AppManagementAppRsp> tools_app_management_app_get(AuthHeader header, AppManagementAppReq req)
        {
            return HttpApiClient.SendJsonRequest<AppManagementAppRsp>(header, api_prefix + Language.Strings.tools_app_management_app_get, BuildAppManagementAppQuery(req), 3, false);
        }

        /// <summary>
        /// It reuses AppManagementAppRsp, the response type of tools_app_management_app_get, so
        /// both endpoints' payloads must fit that one class.
        /// </summary>
        public Result<AppManagementAppRsp> tools_app_management_booking_get(AuthHeader header, AppManagementBookingReq req)
        {
            return HttpApiClient.SendJsonRequest<AppManagementAppRsp>(header, api_prefix + Language.Strings.tools_app_management_booking_get, BuildAppManagementBookingQuery(req), 3, false);
        }

        public Result<AppManagementBookingRecordsRsp> tools_app_management_booking_records_get(AuthHeader header, AppManagementBookingRecordsReq req)
        {
            return HttpApiClient.SendJsonRequest<AppManagementBookingRecordsRsp>(header, api_prefix + Language.Strings.tools_app_management_booking_records_get, BuildAppManagementBookingRecordsQuery(req), 3, false);
        }

        public Result<AppDownloadPackageParseRsp> tools_download_package_parse(AuthHeader header, AppDownloadPackageParseReq req)
        {
            return HttpApiClient.SendJsonRequest<AppDownloadPackageParseRsp>(header, api_prefix + Language.Strings.tools_download_package_parse, BuildAppDownloadPackageParseQuery(req), 3, false);
        }

        public Result<AppDownloadPackageGetRsp> tools_download_package_get(AuthHeader header, AppDownloadPackageGetReq req)
        {
            return HttpApiClient.SendJsonRequest<AppDownloadPackageGetRsp>(header, api_prefix + Language.Strings.tools_download_package_get, BuildAppDownloadPackageGetQuery(req), 3, false);
        }

        public Result<AppManagementExtendPackageRsp> tools_app_management_extend_package_list(AuthHeader header, AppManagementExtendPackageReq req)
        {
            return HttpApiClient.SendJsonRequest<AppManagementExtendPackageRsp>(header, api_prefix + Language.Strings.tools_app_management_extend_package_list, BuildAppManagementExtendPackageQuery(req), 3, false);
        }

        public Result<toolsThirdSiteRsp> tools_third_site_get(AuthHeader header, toolsThirdSiteReq req)
        {
            return HttpApiClient.SendJsonRequest<toolsThirdSiteRsp>(header, api_prefix + Language.Strings.tools_third_site_get, BuildThirdSiteQuery(req), 3, false);
        }
        #endregion
        #region 图片上传请求参数 (image_file和image_url只能填写一个)
        /// <summary>
        /// Builds the multipart form for an image upload. advertiser_id and upload_type are always
        /// set. The rest depends on upload_type: "UPLOAD_BY_FILE" sends the file and its signature,
        /// and any other value, including null or a different letter case, sends image_url instead.
        /// </summary>
        private HttpUpload BuildFileImageAdvertiserUpload(FileImageAdvertiserReq o)
        {
            HttpUpload hu = new HttpUpload();
            hu.SetFieldValue(Language.Strings.advertiser_id, o.advertiser_id.ToString()); //广告主ID
            hu.SetFieldValue(Language.Strings.upload_type, o.upload_type);        // 上传方式，其中 UPLOAD_BY_FILE（本地文件上传）,UPLOAD_BY_URL(指定公网URL由巨量引擎拉取上传)
            // This is an exact, case-sensitive string comparison, so "upload_by_file" falls
            // through to the URL branch.
            if (o.upload_type == "UPLOAD_BY_FILE")
            {
                // If the path does not exist, the form still goes out with only advertiser_id and
                // upload_type, and no file, signature or URL field; no exception is raised here.
                if (System.IO.File.Exists(o.image_file))
                {
                    hu.SetFieldValue(Language.Strings.image_file, o.image_file, Language.Strings.octet_stream);                                  //图片文件，图片大小要求 10M 以内
                    // The signature is the value of MyMD5.GetFileMD5 for the same path that is
                    // attached as image_file. Both read the file as it is at this moment, so the
                    // file must not change before the upload is sent.
                    hu.SetFieldValue(Language.Strings.signature, Prilarix.Common.MyMD5.GetFileMD5(o.image_file));
                }
            }
            else
            {
                // In this branch image_url is set even when it is null or empty; nothing here
                // checks that a URL was given.
                hu.SetFieldValue(Language.Strings.image_url, o.image_url);                                  //图片url（仅支持url格式为png、jpeg、jpg、webp的图片）,其中UPLOAD_BY_URL时，图片url为必填项
            }
            return hu;
        }
        #endregion
        #region 创意中心-图片素材管理-上传图片
        /// <summary>
        /// Has the same field logic as BuildFileImageAdvertiserUpload but takes a FileImageAdReq. A
        /// change to one of the two does not carry over to the other.
        /// </summary>
        private HttpUpload BuildFileImageAdUpload(FileImageAdReq o)
        {
            HttpUpload hu = new HttpUpload();
            hu.SetFieldValue(Language.Strings.advertiser_id, o.advertiser_id.ToString()); //广告主ID
            hu.SetFieldValue(Language.Strings.upload_type, o.upload_type);        // 上传方式，其中 UPLOAD_BY_FILE（本地文件上传）,UPLOAD_BY_URL(指定公网URL由巨量引擎拉取上传)
            if (o.upload_type == "UPLOAD_BY_FILE")
            {
                if (System.IO.File.Exists(o.image_file))
                {
                    hu.SetFieldValue(Language.Strings.image_file, o.image_file, Language.Strings.octet_stream);                                  //图片文件，图片大小要求 10M 以内
                    hu.SetFieldValue(Language.Strings.signature, Prilarix.Common.MyMD5.GetFileMD5(o.image_file));
                }
            }
            else
            {
                hu.SetFieldValue(Language.Strings.image_url, o.image_url);                                  //图片url（仅支持url格式为png、jpeg、jpg、webp的图片）,其中UPLOAD_BY_URL时，图片url为必填项
            }
            return hu;
        }
        #endregion
        #region 创意中心-视频素材管理-视频上传
        /// <summary>
        /// Video uploads have no upload_type switch: the form always has advertiser_id, and it
        /// gains video_file and signature only when the local path exists.
        /// </summary>
        private HttpUpload BuildFileVideoAdUpload(FileVideoAdReq o)
        {
            HttpUpload hu = new HttpUpload();
            hu.SetFieldValue(Language.Strings.advertiser_id, o.advertiser_id.ToString()); //广告主ID
            // When the file is missing, the form holds only advertiser_id.
            if (System.IO.File.Exists(o.video_file))
            {
                hu.SetFieldValue(Language.Strings.video_file, o.video_file, Language.Strings.octet_stream);                                //视频文件，文件大小要求 250M 以内
                hu.SetFieldValue(Language.Strings.signature, Prilarix.Common.MyMD5.GetFileMD5(o.video_file));
            }
            return hu;
        }
        #endregion
        #region 创意中心-图片素材管理-图片素材文件批量查询
        /// <summary>
        /// Each piece of the query is a Language.Strings prefix directly followed by its value. The
        /// code adds no separators, so any joining characters must already be part of those prefix
        /// strings.
        /// </summary>
        private string BuildFileImageAdGetQuery(FileImageAdGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            // A null list is left out of the query. An empty list is still serialized and
            // appended.
            if (o.image_ids != null)
            {
                sb.Append(Language.Strings.image_ids + Prilarix.Common.MyJson.SerializeObject(o.image_ids));      //图片id列表，最多支持 50 个
            }
            return sb.ToString();
        }
        #endregion
        #region 创意中心-视频素材管理-视频信息查询
        private string BuildFileVideoAdGetQuery(FileVideoAdGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.video_ids != null)
            {
                sb.Append(Language.Strings.video_ids + Prilarix.Common.MyJson.SerializeObject(o.video_ids));      //视频id列表
            }
            return sb.ToString();
        }
        #endregion
        #region 创意中心-图片素材管理-图片素材批量查询
        /// <summary>
        /// Filter, page and page_size are each optional and are appended in that fixed order. For
        /// example, page = 3 with page_size unset yields the advertiser part, then the page prefix
        /// followed by "3", and nothing for page_size.
        /// </summary>
        private string BuildFileImageGetQuery(FileImageGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering != null)
            {
                // Here the filter is serialized with SerializeObject. BuildFileVideoGetQuery and
                // BuildAsyncTaskGetQuery use SerializeObjectIgnoreNull for the same kind of field.
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObject(o.filtering));      //图片列表过滤参数
            }
            // HasValue only tests for null, so a page of 0 or one outside the range noted below is
            // still sent as is.
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-100
            }
            return sb.ToString();
        }
        #endregion
        #region 创意中心-视频素材管理-视频列表查询
        private string BuildFileVideoGetQuery(FileVideoGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering != null)
            {
                // This builder uses SerializeObjectIgnoreNull, whereas the image list builder uses
                // SerializeObject, so the two can render the same filter values differently.
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.filtering));      //视频列表过滤参数
            }
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-100
            }
            return sb.ToString();
        }

        /// <summary>
        /// video_id is concatenated as it stands after the null check, with no splitting, counting
        /// or length check against the limits noted below.
        /// </summary>
        private string BuildToolsVideoGetQuery(ToolsVideoGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.video_id!=null)
            {
                sb.Append(Language.Strings.video_id + o.video_id);      //视频 ID 列表，最多支持 100 个，ID 之间用","分割。最大长度为 4000
            }
            return sb.ToString();
        }

        #endregion
        #region V3 创意中心-商品推广投放目录-获取产品目录的可用产品目录ID
        /// <summary>
        /// The query holds only the advertiser id part.
        /// </summary>
        private string BuildDpaProductAvailablesQuery(DpaProductAvailablesReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-火山视频素材下载链接查询
        /// <summary>
        /// Has the same order as the image list query: filter, then page, then page_size, each left
        /// out when absent.
        /// </summary>
        private string BuildDpaVideoQuery(DpaVideoReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering!=null)
            {
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObject(o.filtering));      //视频列表过滤参数
            }
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-1000
            }
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-搜索商品目录
        /// <summary>
        /// platform_id is optional here and goes between the filter and the paging fields, so the
        /// order is filter, platform_id, page, page_size.
        /// </summary>
        private string BuildDpaDetailQuery(DpaDetailReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering != null)
            {
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObject(o.filtering));
            }
            if (o.platform_id.HasValue )
            {
                sb.Append(Language.Strings.platform_id + o.platform_id); 
            }
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-1000
            }
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-获取行为目标可选项
        private string BuildDpaBehaviourAvailablesQuery(DpaBehaviourAvailablesReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            // Unlike BuildDpaDetailQuery, platform_id is appended without any check, so its prefix
            // is always part of the query whatever the value holds.
            sb.Append(Language.Strings.platform_id + o.platform_id);
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-查询指标元信息
        /// <summary>
        /// Builds the same two-part query, advertiser id then platform_id, as
        /// BuildDpaBehaviourAvailablesQuery, BuildDpaCategoryQuery and BuildDpaDictQuery; only the
        /// request type differs.
        /// </summary>
        private string BuildDpaMetaQuery(DpaMetaGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            sb.Append(Language.Strings.platform_id + o.platform_id);
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-查询商品类目
        private string BuildDpaCategoryQuery(DpaCategoryGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            sb.Append(Language.Strings.platform_id + o.platform_id);
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-查询字典列表
        private string BuildDpaDictQuery(DpaDictGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            sb.Append(Language.Strings.platform_id + o.platform_id);
            return sb.ToString();
        }
        #endregion
        #region V3 创意中心-商品推广投放目录-创意模版获取
        /// <summary>
        /// Has no filter field: only the optional page and page_size follow the advertiser id.
        /// </summary>
        private string BuildDpaTemplateQuery(DpaTemplateGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-1000
            }
            return sb.ToString();
        }
        #endregion
        #region CNA.580 异步任务
        #region 创意中心-异步任务管理-异步任务列表查询
        private string BuildAsyncTaskGetQuery(AsyncTaskGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering != null)
            {
                // The async task filter also goes through SerializeObjectIgnoreNull.
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.filtering));
            }
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-1000
            }
            return sb.ToString();
        }
        #endregion
        #region 创意中心-异步任务管理-异步任务结果下载
        /// <summary>
        /// task_id is always appended right after the advertiser id. range_from and range_to are
        /// checked separately, so a query can carry one bound without the other, and nothing here
        /// checks that range_from is at most range_to.
        /// </summary>
        private string BuildAsyncTaskDownloadQuery(AsyncTaskDownloadReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            sb.Append(Language.Strings.task_id + o.task_id);
            if (o.range_from.HasValue)
            {
                sb.Append(Language.Strings.range_from + o.range_from);
            }
            if (o.range_to.HasValue)
            {
                sb.Append(Language.Strings.range_to + o.range_to);
            }
            return sb.ToString();
        }
        #endregion
        #endregion
        #region CNA.233 人群文件-人群包管理
        #region 创意中心-人群文件-人群包管理-获取人群包列表
        /// <summary>
        /// Has the same layout as the DPA video query: advertiser id, then the optional filter via
        /// SerializeObject, page and page_size.
        /// </summary>
        private string BuildAudiencePackageGetQuery(AudiencePackageGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            if (o.filtering != null)
            {
                sb.Append(Language.Strings.filter + Prilarix.Common.MyJson.SerializeObject(o.filtering));
            }
            if (o.page.HasValue)
            {
                sb.Append(Language.Strings.page + o.page);      //当前页数，取值范围 1-100000
            }
            if (o.page_size.HasValue)
            {
                sb.Append(Language.Strings.page_size + o.page_size);      //每页条目数，取值范围 1-1000
            }
            return sb.ToString();
        }
        #endregion
        #endregion
        #region v3-CNA.321 创意中心-商品推广投放目录-短眼图视频过滤
        /// <summary>
        /// Only the advertiser id is sent; no other field of the request object goes into the
        /// query.
        /// </summary>
        private string BuildPicToVideoMusicQuery(ToolsPicToVideoMusicGetReq o)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Language.Strings.avertiser_id + o.advertiser_id);
            return sb.ToString();
        }
        #endregion
    }
}
