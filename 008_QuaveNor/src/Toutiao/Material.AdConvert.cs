/*
 * Wraps the toutiao tools endpoints for combined flow packages, DPA product catalogs, app
 * promotion packages and conversion management. Every public method hands base.Execute the
 * caller's auth and a lambda that takes a head value and calls the matching toolsService method
 * with a freshly built request. Each request's advertiser_id comes from auth.AccountId, except in
 * conversion creation, where an adapter builds the request from the input. Most methods return the
 * service response as is. The conversion create and update methods also pass a second lambda that
 * turns the response into a ToolsAdConvertCreateInfo built from the caller's input.
 */
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Toutiao.Api;
using static QuaveNor.Toutiao.Api.ToolsService;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Adapter.AdapterMaterial;
using Newtonsoft.Json;

namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        #region 组合公共包
        #region 公共包更新
        /// <summary>
        /// Sends the package id from datas together with its name and rit values, and reuses the
        /// response type of the delete call.
        /// </summary>
        public Result<ToolsUnionFlowPackageCurrencyRsp> ToolsUnionFlowPackageUpdate(Auth auth, ToolsUnionFlowPackage datas)
        {
            // The request object is built inside the lambda, so it is created only when Execute
            // invokes the lambda with head.
            return base.Execute(auth, head =>
                toolsService.tools_union_flow_package_update(head, new ToolsUnionFlowPackageUpdateReq
                {
                    advertiser_id = auth.AccountId,
                    flow_package_id = datas.FlowPackageId,
                    name = datas.Name,
                    rit = datas.Rit
                })
            );
        }
        #endregion

        #region 公共包删除
        /// <summary>
        /// Only FlowPackageId is read from datas; name and rit play no part in deletion.
        /// </summary>
        public Result<ToolsUnionFlowPackageCurrencyRsp> ToolsUnionFlowPackageDelete(Auth auth, ToolsUnionFlowPackage datas)
        {
            return base.Execute(auth, head =>
                toolsService.tools_union_flow_package_delete(head, new ToolsUnionFlowPackageDeleteReq
                {
                    advertiser_id = auth.AccountId,
                    flow_package_id = datas.FlowPackageId
                })
            );
        }
        #endregion

        #region 获取组合包数据
        /// <summary>
        /// The filter passes through unchanged, and ordering and page number come from ddata.
        /// page_size is fixed at 100 whatever ddata holds, so callers paging through results must
        /// count on 100 rows per page. For example, page 3 covers rows 201 to 300.
        /// </summary>
        public Result<ToolsUnionFlowPackageReportRsp> ToolsUnionFlowPackageReport(Auth auth, ToolsUnionFlowPackageReportFilter filtering, ToolsUnionFlowPackageReport ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_union_flow_package_report(head, new ToolsUnionFlowPackageReportReq
                {
                    advertiser_id = auth.AccountId,
                    filter = filtering,
                    order_field = ddata.OrderField,
                    order_type = ddata.OrderType,
                    page = ddata.Page,
                    page_size = 100
                })
            );
        }
        #endregion
        #endregion

        #region 商品目录管理-基础字段

        #region DPA 创意库元数据
        /// <summary>
        /// Only PlatformId is read from ddata; the advertiser comes from auth.
        /// </summary>
        public Result<DpaMetaGetRsp> DpaMetaGet(Auth auth, DpaMetaGet ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_meta_get(head, new DpaMetaGetReq
                {
                    advertiser_id = auth.AccountId,
                    platform_id = ddata.PlatformId
                })
            );
        }
        #endregion

        #region UTM-商品类目列表
        /// <summary>
        /// Reuses the DpaMetaGet input type because this request needs only the same platform id.
        /// </summary>
        public Result<DpaCategoryGetRsp> DpaCategoryGet(Auth auth, DpaMetaGet ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_category_get(head, new DpaCategoryGetReq
                {
                    advertiser_id = auth.AccountId,
                    platform_id = ddata.PlatformId
                })
            );
        }
        #endregion

        #region DPA 创意库商品行为可用列表
        /// <summary>
        /// Only PlatformId is read from ddata, as in the metadata and category calls.
        /// </summary>
        public Result<DpaBehaviourAvailablesRsp> DpaBehaviourAvailables(Auth auth, DpaBehaviourAvailables ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_behaviour_availables(head, new DpaBehaviourAvailablesReq
                {
                    advertiser_id = auth.AccountId,
                    platform_id = ddata.PlatformId
                })
            );
        }
        #endregion

        #region DPA 创意库模板列表
        /// <summary>
        /// Pages templates by ddata.Page and ddata.PageSize. Unlike the neighbouring DPA calls, it
        /// sends no platform id.
        /// </summary>
        public Result<DpaTemplateGetRsp> DpaTemplateGet(Auth auth, DpaTemplateGet ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_template_get(head, new DpaTemplateGetReq
                {
                    advertiser_id = auth.AccountId,
                    page = ddata.Page,
                    page_size = ddata.PageSize
                })
            );
        }
        #endregion

        #region DPA 创意库字典列表
        /// <summary>
        /// Takes a DpaBehaviourAvailables input, but only its PlatformId is read.
        /// </summary>
        public Result<DpaDictGetRsp> DpaDictGet(Auth auth, DpaBehaviourAvailables ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_dict_get(head, new DpaDictGetReq
                {
                    advertiser_id = auth.AccountId,
                    platform_id = ddata.PlatformId
                })
            );
        }
        #endregion

        #region DPA目录 - 商品行为可用列表
        /// <summary>
        /// Needs no input beyond auth; the request carries just the advertiser id.
        /// </summary>
        public Result<DpaProductAvailablesRsp> DpaProductAvailables(Auth auth)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_product_availables(head, new DpaProductAvailablesReq
                {
                    advertiser_id = auth.AccountId
                })
            );
        }
        #endregion

        #region DPA 创意库素材详情列表（商品列表）
        /// <summary>
        /// Passes ddata.Filtering through unchanged, along with page, page size and platform id.
        /// </summary>
        public Result<DpaDetailRsp> DpaDetailGet(Auth auth, DpaDetailList ddata)
        {
            return base.Execute(auth, head =>
               toolsService.dpa_detail_get(head, new DpaDetailReq
               {
                   advertiser_id = auth.AccountId,
                   filtering = ddata.Filtering,
                   page = ddata.Page,
                   page_size = ddata.PageSize,
                   platform_id = ddata.PlatformId
               })
            );
        }
        #endregion

        #region DPA 创意库视频列表
        /// <summary>
        /// Has the same shape as the detail list, but sends no platform id.
        /// </summary>
        public Result<DpaVideoRsp> DpaVideoGet(Auth auth, DpaVideoList ddata)
        {
            return base.Execute(auth, head =>
                toolsService.dpa_video_get(head, new DpaVideoReq
                {
                    advertiser_id = auth.AccountId,
                    filtering = ddata.Filtering,
                    page = ddata.Page,
                    page_size = ddata.PageSize
                })
            );
        }
        #endregion
        #endregion

        #region APP推广
        #region 获取游戏列表
        /// <summary>
        /// When SearchType and Status are unset, ?.ToString() yields null for them rather than
        /// text. CreateTime is converted with ToDateTime only when it is present. Filters the
        /// caller leaves out therefore stay null in the request.
        /// </summary>
        public Result<AppManagementAppRsp> AppToolsGameAppGet(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_app_management_app_get(head, new AppManagementAppReq
                {
                    advertiser_id = auth.AccountId,
                    search_key = ddata.SearchKey,
                    search_type = ddata.SearchType?.ToString(),
                    status = ddata.Status?.ToString(),
                    page_size = ddata.PageSize,
                    page = ddata.Page,
                    create_time = ddata.CreateTime == null ? null : ToDateTime(ddata.CreateTime)
                })
            );
        }
        #endregion

        #region 获取游戏预约列表
        /// <summary>
        /// Uses the same filters as the game list plus ScheduledPublishTime, and each time value is
        /// null-checked before conversion. The result reuses AppManagementAppRsp.
        /// </summary>
        public Result<AppManagementAppRsp> AppToolsGameAppGetBooking(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_app_management_booking_get(head, new AppManagementBookingReq
                {
                    advertiser_id = auth.AccountId,
                    search_key = ddata.SearchKey,
                    search_type = ddata.SearchType?.ToString(),
                    status = ddata.Status?.ToString(),
                    page_size = ddata.PageSize,
                    page = ddata.Page,
                    create_time = ddata.CreateTime == null ? null : ToDateTime(ddata.CreateTime),
                    scheduled_publish_time = ddata.ScheduledPublishTime == null ? null : ToDateTime(ddata.ScheduledPublishTime)
                })
            );
        }
        #endregion

        #region 查询游戏预约记录
        /// <summary>
        /// Lists booking records for ddata.PackageId. HostType is turned into text with a plain
        /// ToString() rather than the null-conditional form used for the status filters. Only
        /// CreateTime is null-checked before conversion.
        /// </summary>
        public Result<AppManagementBookingRecordsRsp> AppManagementBookingRecordsGet(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_app_management_booking_records_get(head, new AppManagementBookingRecordsReq
                {
                    advertiser_id = auth.AccountId,
                    package_id = ddata.PackageId,
                    host_type = ddata.HostType.ToString(),
                    page_size = ddata.PageSize,
                    page = ddata.Page,
                    create_time = ddata.CreateTime == null ? null : ToDateTime(ddata.CreateTime),
                })
            );
        }
        #endregion

        #region 获取应用包详情
        /// <summary>
        /// Only DownloadUrl is read from ddata.
        /// </summary>
        public Result<AppDownloadPackageParseRsp> ToolsDownloadPackageParse(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_download_package_parse(head, new AppDownloadPackageParseReq
                {
                    advertiser_id = auth.AccountId,
                    download_url = ddata.DownloadUrl
                })
            );
        }
        #endregion

        #region 获取上传应用包状态
        /// <summary>
        /// Looks up the upload status by ddata.EventId alone.
        /// </summary>
        public Result<AppDownloadPackageGetRsp> ToolsDownloadPackageGet(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_download_package_get(head, new AppDownloadPackageGetReq
                {
                    advertiser_id = auth.AccountId,
                    event_id = ddata.EventId
                })
            );
        }
        #endregion

        #region 获取辅包列表
        /// <summary>
        /// Lists the extension packages of ddata.PackageId, paged by Page and PageSize, and passes
        /// Filtering through unchanged.
        /// </summary>
        public Result<AppManagementExtendPackageRsp> ToolsAppManagementExtendPackageList(Auth auth, AppManagementApp ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_app_management_extend_package_list(head, new AppManagementExtendPackageReq
                {
                    advertiser_id = auth.AccountId,
                    package_id = ddata.PackageId,
                    page = ddata.Page,
                    page_size = ddata.PageSize,
                    filtering = ddata.Filtering
                })
            );
        }
        #endregion
        #endregion

        #region 转化管理-创建转化
        /// <summary>
        /// Reads a single conversion by ConvertId.
        /// </summary>
        public Result<ToolsAdConvertReadRsp> ToolsAdConvertRead(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_ad_convert_read(head, new ToolsAdConvertReadReq
                {
                    advertiser_id = auth.AccountId,
                    convert_id = ddata.ConvertId
                })
            );
        }

        /// <summary>
        /// Creates a conversion and returns an info object that mirrors the caller's input rather
        /// than the service's full reply.
        /// </summary>
        public Result<ToolsAdConvertCreateInfo> ToolsAdConvertCreate(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
            {
                // AdapterAdConvert.ToReq builds the request from ddata alone. Here auth is used
                // only as the argument to Execute, not to set the advertiser.
                var datas = AdapterAdConvert.ToReq(ddata);
                return toolsService.tools_ad_convert_create(head, datas);
            }, data =>
            {
                // If the response is present, the info is rebuilt from ddata via ToInfo and given
                // the id the service assigned. For example, a response id of 42 yields an info
                // copied from the input with Id 42. A null response maps to null rather than to an
                // info without an id.
                if (data != null)
                {
                    var info = ddata.ToInfo();
                    info.Id = data.id;
                    return info;
                }
                return null;
            });
        }

        #endregion

        #region 转化管理-编辑转化

        /// <summary>
        /// Sends only ConvertId and DownloadUrl, so no other field in ddata reaches the service.
        /// The returned info is still rebuilt from the whole ddata via ToInfo and ignores the
        /// response body. It can therefore show values the service never received.
        /// </summary>
        public Result<ToolsAdConvertCreateInfo> ToolsAdConvertUpdate(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_ad_convert_update(head, new ToolsAdConvertUpdateReq
                {
                    advertiser_id = auth.AccountId,
                    convert_id = ddata.ConvertId,
                    download_url = ddata.DownloadUrl
                }),
                data => ddata.ToInfo()
            );
        }
        #endregion

        #region 启用/停用转化名称
        /// <summary>
        /// OptStatus is sent as its ToString() text. The result is typed as object, so callers get
        /// no typed body.
        /// </summary>
        public Result<object> ToolsAdConvertStatusUpdate(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_ad_convert_update_status(head, new ToolsAdConvertUpdateStatusReq
                {
                    advertiser_id = auth.AccountId,
                    convert_id = ddata.ConvertId,
                    opt_status = ddata.OptStatus.ToString()
                })
            );
        }

        #endregion

        #region 查询广告主下转化名称列表
        /// <summary>
        /// Filters the advertiser's conversions by ConvertIds and OptStatus and pages them by Page
        /// and PageSize. OptStatus uses a plain ToString(), as in the status update.
        /// </summary>
        public Result<ToolsAdvConvertSelectRsp> ToolsAdvConvertSelect(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_adv_convert_select(head, new ToolsAdvConvertSelectReq
                {
                    advertiser_id = auth.AccountId,
                    convert_ids = ddata.ConvertIds,
                    opt_status = ddata.OptStatus.ToString(),
                    page = ddata.Page,
                    page_size = ddata.PageSize
                })
            );
        }
        #endregion

        #region 同步转化名称
        /// <summary>
        /// Sends ConvertId with the list of target advertiser ids from ddata. The source advertiser
        /// comes from auth.
        /// </summary>
        public Result<ToolsAdConvertPushRsp> ToolsAdConvertPush(Auth auth, ToolsAdConvert ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_ad_convert_push(head, new ToolsAdConvertPushReq
                {
                    advertiser_id = auth.AccountId,
                    convert_id = ddata.ConvertId,
                    target_advertiser_ids = ddata.TargetAdvertiserIds
                })
            );
        }

        #endregion

        #region 设置优化目标
        /// <summary>
        /// GroupId fills campaign_id. DeepExternalAction and ExternalAction become null when unset,
        /// while DeliveryRange and FlowControlMode always go through plain ToString(). SmartBidType
        /// goes through ApiName(), so its text is whatever that extension returns rather than the
        /// member's own name.
        /// </summary>
        public Result<ToolsAdConvertDeepbidReadRsp> ToolsAdConvertDeepbidRead(Auth auth, ToolsAdConvertDeepbidRead ddata)
        {
            return base.Execute(auth, head =>
                toolsService.tools_ad_convert_deepbid(head, new ToolsAdConvertDeepbidReadReq
                {
                    advertiser_id = auth.AccountId,
                    convert_id = ddata.ConvertId,
                    campaign_id = ddata.GroupId,
                    deep_external_action = ddata.DeepExternalAction?.ToString(),
                    delivery_range = ddata.DeliveryRange.ToString(),
                    flow_control_mode = ddata.FlowControlMode.ToString(),
                    external_action = ddata.ExternalAction == null ? null : ddata.ExternalAction.ToString(),
                    smart_bid_type = ddata.SmartBidType.ApiName()
                })
            );
        }
        #endregion
    }
}
