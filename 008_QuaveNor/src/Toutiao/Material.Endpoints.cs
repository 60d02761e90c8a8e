/*
 * Wraps the Toutiao tools service calls for image and video components, audience estimation and
 * several lookup queries. Each public method passes the caller's Auth and a lambda to StdCall. The
 * lambda receives a head object and either builds a request from the caller's model or forwards a
 * ready-made request. It then calls the toolsService method of the same name with that head. When
 * a method fills advertiser_id itself, it takes it from head.accountId in nine cases and from
 * auth.AccountId in four. Only file_video_delete post-processes the response, turning it into the
 * list of ids that were deleted.
 */
using QuaveNor.Model;
using QuaveNor.Toutiao.Adapter;
using QuaveNor.Toutiao.Api;
using QuaveNor.Toutiao.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Toutiao
{
    using ImageInfo = QuaveNor.Toutiao.Api.ToolsService.ImageInfo;
    using VideoInfo = QuaveNor.Toutiao.Api.ToolsService.VideoInfo;
    using ToolsAdvertiserGoodsListRsp = QuaveNor.Toutiao.Api.ToolsService.ToolsAdvertiserGoodsListRsp;
    using ToolsAdIndustryGetRsp = QuaveNor.Toutiao.Api.ToolsService.ToolsAdIndustryGetRsp;
    /// <summary>
    /// 素材管理接口
    /// 素材管理接口适用于在以日(day)、广告计划(project)为投放模式的账户下，管理组件素材（图片、视频和日历），并将其与广告样式个性化绑定。详细介绍，请猛击可跳转至官方说明
    /// </summary>
    public partial class Material : BasicApiToutiao

    {
        #region 图片组件

        /// <summary>
        /// 获取图片组件
        /// 通过此接口获取图片组件列表。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<FileImageGetRsp> file_image_get(Auth auth, FileImageGet ddata)
        {
            // Starts at the type's default value. When the caller supplies no Filting, the request
            // goes out with that default and carries no filter conditions built here.
            var filtering = default(FileImageGetFilter);
            if (ddata.Filting != null)
            {
                // Copies the caller's filter model into the request's filter. material_name_list
                // is fed from BuilderName and user_name_list from UserName, so renaming or
                // repurposing either model property changes what is sent.
                filtering = new FileImageGetFilter
                {
                    audit_status_list = ddata.Filting.AuditStatuses,
                    dynamic_creative_member = ddata.Filting.DynamicCreativeMember,
                    material_id_list = ddata.Filting.MaterialIds,
                    material_name_list = ddata.Filting.BuilderName,
                    material_source_list = ddata.Filting.MaterialSources,
                    user_name_list = ddata.Filting.UserName,
                };
            }

            // The filter is built before StdCall, outside the lambda, so the lambda only captures
            // the finished value. The advertiser comes from head.accountId, and Page and PageSize
            // pass through unchanged.
            return StdCall(auth, head
                    =>
                {
                        return toolsService.file_image_get(head
                        , new FileImageGetReq
                        {
                            advertiser_id = head.accountId,
                            filtering = filtering,
                            page = ddata.Page,
                            page_size = ddata.PageSize,
                        });
                }

            );
        }
        
        /// <summary>
        /// 获取视频组件
        /// 通过此接口获取视频组件列表。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<FileVideoGetRsp> file_video_get(Auth auth, FileVideoGet ddata)
        {
            // Follows the same pattern as the image query, but this video filter forwards only
            // MaterialName and UserName.
            var filtering = default(FileVideoGetFilter);
            if (ddata.Filting != null)
            {
                filtering = new FileVideoGetFilter
                {
                    material_name_list = ddata.Filting.MaterialName,
                    user_name_list = ddata.Filting.UserName,
                };
            }

            // The advertiser id comes from head, while paging and the optional filter come from
            // ddata.
            return StdCall(auth, head
                                =>
                {
                    return toolsService.file_video_get(head
                                , new FileVideoGetReq
                                {
                                    advertiser_id = head.accountId,
                                    filtering = filtering,
                                    page = ddata.Page,
                                    page_size = ddata.PageSize,
                                });
                }
            );
        }
        
        /// <summary>
        /// 创建图片组件
        /// 通过此接口创建图片组件。创建资产是指上传图片资产，即将本地图片上传到今日头条的服务器。添加资产即内容可以使用这些资产。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageEdit"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.FileMaterialRsp> file_material_create(Auth auth, QuaveNor.Toutiao.Model.FileMaterial imageEdit)
        {
            // Both the advertiser id and the converted material info are computed inside the
            // lambda. The conversion of imageEdit therefore happens when the lambda runs, not at
            // method entry.
            return StdCall(auth, head
                     => {
                         var c = head.accountId;
                         // Parse turns the caller-side FileMaterial model into the request's info
                         // object. The request's advertiser_id is taken from head, not from the
                         // model.
                         var i = FileMaterialReq.FileMaterialInfo.Parse(imageEdit);
                         return toolsService.file_material_create(head, new FileMaterialReq
                         {
                             advertiser_id = c,
                             file_material_info = i,
                         });
                     });
        }

        /// <summary>
        /// 更新图片组件
        /// 通过此接口实现更新指定账户下图片组件。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageEdit"></param>
        /// <returns></returns>
        public Result<FileMaterialRsp> file_material_bind(Auth auth, FileMaterialReq imageEdit)
        {
            // The request is forwarded exactly as given, and nothing from head is copied into it.
            // The caller must therefore fill advertiser_id and the other FileMaterialReq fields
            // itself.
            return StdCall(auth, head
                    => {
                        return toolsService.file_material_bind(head, imageEdit);
                    });
        }
        
        /// <summary>
        /// 获取推广图片、着陆页图片
        /// 通过此接口获取直投广告计划的推广图片和落地页图片。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageEdit"></param>
        /// <returns></returns>
        public Result<ImageInfo> file_image_advertiser(Auth auth, FileImageAdvertiserReq imageEdit)
        {
            // A pass-through call: the caller's request object is sent unchanged with the head
            // supplied by StdCall.
            return StdCall(auth, head
                    => {
                        return toolsService.file_image_advertiser(head, imageEdit);
                    });
        }

        /// <summary>
        /// 图片素材筛查
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageEdit"></param>
        /// <returns></returns>
        public Result<ImageInfo> file_image_ad(Auth auth, FileImageAdReq imageEdit)
        {
            // A pass-through call. Unlike the batch variant below, it takes a ready-made
            // FileImageAdReq instead of building one from ids.
            return StdCall(auth, head
                    => {
                        return toolsService.file_image_ad(head, imageEdit); // 图片素材筛查
                    });
        }
        /// <summary>
        /// 视频素材筛查
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageEdit"></param>
        /// <returns></returns>
        public Result<VideoInfo> file_video_ad(Auth auth, FileVideoAdReq imageEdit)
        {
            // A pass-through video call. The caller builds the FileVideoAdReq, including any
            // advertiser id it needs.
            return StdCall(auth, head
                    => {
                        return toolsService.file_video_ad(head, imageEdit); // 视频素材筛查
                    });
        }
        /// <summary>
        /// 开创类、直播推广账户组件图片批量筛查
        /// 通过此接口批量检查后确认是否可以被广告引用，检查素材是否违规以及是否可以被广告引用。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ImageInfo> file_image_ad_get(Auth auth, FileImageAdGet ddata)
        {
            // The ids are copied into a new List, so later changes to the caller's collection do
            // not alter the request. The List constructor throws ArgumentNullException on null, so
            // ImageIds must be a collection, even an empty one.
            return StdCall(auth, head
                    =>
                {
                    return toolsService.file_image_ad_get(head, new FileImageAdGetReq
                    {
                        advertiser_id = head.accountId,
                        image_ids = new List<string>(ddata.ImageIds),
                    }); // 开创类、直播推广账户组件图片批量筛查
                });
        }
        /// <summary>
        /// 开创类、直播推广账户组件视频批量筛查
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<VideoInfo> file_video_ad_get(Auth auth, FileVideoAdGet ddata)
        {
            // Mirrors the image batch check: the advertiser comes from head and VideoIds is copied
            // into a new list, which must not be null.
            return StdCall(auth, head
                    =>
                {
                    return toolsService.file_video_ad_get(head, new FileVideoAdGetReq
                    {
                        advertiser_id = head.accountId,
                        video_ids = new List<string>(ddata.VideoIds),
                    }); // 开创类、直播推广账户组件视频批量筛查
                });
        }

        #endregion

        #region 视频组件
        /// <summary>
        /// 更新视频组件
        /// 通过此接口实现更新指定账户下视频组件的素材参数。
        /// 不支持更新视频ID。
        /// 更新视频的命名规则参照视频标题。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="videoEdit"></param>
        /// <returns></returns>
        public Result<FileVideoUpdateRsp> file_video_update(Auth auth, FileVideoUpdateReq videoEdit)
        {
            // The update request is forwarded unchanged, so the caller must put the target video
            // and the new values into it.
            return StdCall(auth, head
                    => {
                        return toolsService.file_video_update(head, videoEdit); 
                    });
        }
        /// <summary>
        /// 获取视频推荐封面
        /// 获取视频推荐封面接口不支持海外推广视频类广告和开创视频类广告。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsVideoGetRsp> tools_video_cover_suggest(Auth auth,   ToolsVideoGet ddata)
        {
            return StdCall(auth, head
                    => {
                        // Builds a single-video request from the advertiser id on head and the one
                        // VideoId the caller supplies.
                        return toolsService.tools_video_cover_suggest(head, new Api.ToolsService.ToolsVideoGetReq
                        {
                            advertiser_id = head.accountId,
                            video_id = ddata.VideoId,
                        });
                    });
        }
        /// <summary>
        /// 删除视频组件
        /// 通过此接口删除指定账户视频组件；已过期视频组件或者被广告计划关联的视频组件不可删除。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Result<DeleteStringIdReturnItem[]> file_video_delete(Auth auth, params string[] datas)
        {
            // Sends the params ids as one batch, then maps the response to the ids that were not
            // reported as failed.
            return StdCall(auth, head
                    => {
                        // This deletion reuses FileVideoAdGetReq as its request shape and takes
                        // the advertiser from auth.AccountId, not from head.
                        return toolsService.file_video_delete(head, new FileVideoAdGetReq
                        {
                            advertiser_id = auth.AccountId,
                            video_ids = new List<string>(datas),
                        });
                    })
                    .Select(cc =>
                        {
                            // With datas = a, b, c and fail_video_ids = b, the result is items a
                            // and c. Except uses set semantics, so a, a, c with no failures yields
                            // a and c once each, in order of first appearance. Except throws
                            // ArgumentNullException if fail_video_ids is null, so that list must
                            // be present in the response.
                            return datas.Except(cc.fail_video_ids)
                            .Select(c => new DeleteStringIdReturnItem { id = c })
                            .ToArray();
                        });
        }
        #endregion

        #region 其它

        /// <summary>
        /// 获取定向包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.ToolsAudiencePackageGetRsp> tools_advertiser_package_get(Auth auth, ToolsAdvertiserPackageGet ddata)
        {
            // The advertiser is taken from auth.AccountId, while head is still passed to the
            // service call.
            return StdCall(auth, head
                                    =>
                                {
                                    // The five query fields are copied by name from ddata without
                                    // conversion, so their values and null-ness reach the service
                                    // as the caller set them.
                                    return toolsService.tools_advertiser_package_get(head, new Api.ToolsService.ToolsAdvertiserPackageGetReq
                                    {
                                        advertiser_id = auth.AccountId,
                                        owner = ddata.owner,
                                        freeze_disable_all_child = ddata.freeze_disable_all_child,
                                        create_user = ddata.create_user,
                                        modify_user = ddata.modify_user,
                                        owner_order = ddata.owner_order,
                                    });
                                }
                    );
        }

        /// <summary>
        /// 查询行业批文
        /// 通过此接口查询账户行业批文
        /// 推广酒、医疗相关行业和本地推广、海外推广、工业品（B2B）推广等商品组合不需要上传批文，无需考虑以下的场景。
        /// 创建广告时，已通过审核的广告，资质过期后，如果修改素材会触发吃存量二创逻辑。
        /// 
        /// 在资质过期后，距过期前30天（含）内，【平台侧操作（cms等）】对资质停用广告，可以修改存量素材和启动；如果产品侧不做操作，到期后，资质状态变成已过期，广告状态不变。
        /// 
        /// 在资质过期后，距过期前30天（含）内，【产品侧操作（投放体验等）】对资质停用广告，此时账户避免后续资质过期的影响，无法修改存量素材和重新启动广告；如果产品侧不做操作，到期后，资质状态变成已过期，广告状态不变。
        /// 
        /// 资质过期后，如果平台侧不做操作（cms等），用户无法修改存量素材和启动；如果平台侧做操作（cms等）停用广告，可以修改存量素材和启动广告。
        /// 
        /// 订单广告，在最终受众策的相关行业包未过期但资质已过期，情况为
        /// 新建广告计划，广告计划完成承接，无法修改存量素材和重新启动广告。
        /// 
        /// 创建广告时，未进行资质审核或审核中的广告，资质过期，提交审核，会驳回。只能替换新的未过期批文，或行业包变化，驳回问题解决，最终受众策的相关行业包未过期，该广告或广告组将自动开启并进入计费过程。
        /// 
        /// 创建广告时，拒绝的广告，如果修改素材会触发吃存量二创逻辑。
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public Result<Api.ToolsService.AdvertiserDocumentCoReadRsp> advertiser_document_co_read(Auth auth)
        {
            // The request carries nothing but the advertiser id from head, since this query takes
            // no other input here.
            return StdCall(auth, head
                                =>
                                {
                                    return toolsService.advertiser_document_co_read(head, new Api.ToolsService.AdvertiserDocumentCoReadReq
                                    {
                                        advertiser_id = head.accountId,
                                    });
                                }
                    );
        }

        /// <summary>
        /// 估算人群覆盖人数
        /// 通过此接口实现估算广告计划的最大触达范围。
        /// 入参的广告版位、定向条件及行为兴趣均为可选字段，填写数值越大，则估算出的预估人数最大值会越多。
        /// 入参的定向条件只有在一次电话提交中，所有的定向条件类别才会取交集。比如说，在以一次电话提交中，同时提交地域定向和智能定向类别的参数，则计算的预估人数最大值为这两个类别中定向范围的交集的人数。同理，如果提交实时定向类别参数时，如果这个定向包中的条件是最小粒度为标签的，并且多个标签是分别按照三大类别提交的，则计算最大估算人群实，也是按照与地域定向和智能定向取交集的方式计算人数。
        /// 
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsEstimateAudienceRsp> tools_estimate_audience(Auth auth, ToolsEstimateAudience ddata)
        {
            return StdCall(auth, head
                    =>
                {
                    // The adapter converts the caller's audience model into the service request
                    // inside the lambda. Whatever advertiser id the request holds comes from that
                    // conversion, not from head.
                    var postData = AdapterMaterial.AdapterToolsEstimateAudience.Parse(ddata);
                    return toolsService.tools_estimate_audience(head
                        , postData
                        );
                });
        }

        /// <summary>
        /// 查询搜索广告状态
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public Result<ToolsSearchingStatusGetRsp> tools_searching_status_get(Auth auth)
        {
            return StdCall(auth, head
                    =>
                {
                    // The request holds only the advertiser id from head.
                    return toolsService.tools_searching_status_get(head, new ToolsSearchingStatusGetReq
                    {
                        advertiser_id = head.accountId,
                    });
                });
        }

        /// <summary>
        /// 搜索记录查询
        /// 搜索记录查询
        /// 根据广告表格类型查询对应搜索记录，排序按照查询时间倒序返回。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsLogSearchRsp> tools_log_search(Auth auth, ToolsLogSearch ddata)
        {
            return StdCall(auth, head
                    =>
                {
                    // Copies the object id, the start and end of the time range, and paging from
                    // ddata. The advertiser comes from auth.AccountId.
                    return toolsService.tools_log_search(head, new ToolsLogSearchReq
                    {
                        advertiser_id = auth.AccountId,
                        object_id = ddata.ObjectId,
                        end_time = ddata.EndTime,
                        start_time = ddata.StartTime,
                        page = ddata.Page,
                        page_size = ddata.PageSize,
                    });
                });
        }

        /// <summary>
        /// 受众地域标签查询
        /// 通过此接口，只需要提交地域对应的level等级和所属定向类型，即可实现查询指定区域的地域信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsRegionGetRsp> tools_region_get(Auth auth, ToolsRegionGet ddata)
        {
            return StdCall(auth, head
                    =>
                {
                    // No advertiser_id is set. The request carries only the region level and
                    // region type, and head is passed alongside it.
                    return toolsService.tools_region_get(head, new ToolsRegionGetReq
                    {
                        region_level = ddata.RegionLevel,
                        region_type = ddata.RegionType,
                    });
                });
        }

        /// <summary>
        /// 查看已加入商品库的商品列表接口
        /// 通过此接口查询账户商品库下关联的商品列表。
        /// 支持查询单一filter条件
        /// 异常
        /// 此单接口将按照filter条件查询最大3000个item数量。为防止大账户查询一个filter时需要拉取所有推送序列（耗时），平台目前做了频率和查询完整性限制。即：可自由filter条件和页码查询数据，但页码具有查询范围，最大查询第30页数据。且10秒可查询1次。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsAdvertiserGoodsListRsp> tools_advertiser_goods_list(Auth auth, ToolsAdvertiserGoodsList ddata)
        {
            return StdCall(auth, head
                    =>
                {
                    // The conditional yields ddata.Filtering in both branches, so the filter is
                    // passed through as given, null included. The advertiser comes from
                    // auth.AccountId.
                    return toolsService.tools_advertiser_goods_list(head, new ToolsAdvertiserGoodsListReq
                    {
                        advertiser_id = auth.AccountId,
                        filtering = ddata.Filtering == null ? null : ddata.Filtering,
                        page = ddata.Page,
                        page_size = ddata.PageSize,
                    });
                });
        }

        /// <summary>
        /// 获取推广行业列表
        /// 通过此接口获取账户推广创意行业层级信息。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public Result<ToolsAdIndustryGetRsp> tools_industry_get(Auth auth, ToolsAdIndustryGet ddata)
        {
            return StdCall(auth, head
                    =>
                {
                    // Like the region query, this request sets no advertiser_id. It holds only the
                    // industry type and level from ddata.
                    return toolsService.tools_industry_get(head, new ToolsAdIndustryGetReq
                    {
                        type = ddata.Type,
                        level = ddata.Level,
                    });
                });
        }

        /// <summary>
        /// 获取账户搜索词包列表
        /// 通过此接口获取账户搜索词包列表。
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<ToolsAdvertiserPackagbrilaViaPlacementListRsp> tools_advertiser_package_search_placement_list(Auth auth, ToolsAdvertiserPackagbrilaViaPlacementList data)
        {
            return StdCall(auth, head
                                =>
                                {
                                    // Builds the keyword request with the advertiser taken from
                                    // head.
                                    return toolsService.tools_advertiser_package_search_placement_list(head, new ToolsAdvertiserPackagbrilaViaPlacementListReq
                                    {
                                        advertiser_id = head.accountId,
                                        advertiser_keywords = data.Keywords ?? new string[] { },
                                    });
                                }
                    );
        }
        #endregion

    }
}
