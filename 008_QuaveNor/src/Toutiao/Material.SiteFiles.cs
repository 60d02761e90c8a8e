/*
 * Static entry points for landing-page conversion targets and sites turn an account id into an
 * Auth for the 头条信息流 platform and pass it, with the request data, to a method on instance. The
 * internal methods call Api.ToolsService or Api.AdvertiserService through Result or Results, each
 * given one lambda that sends the request with a header and one that converts the response through
 * an AdapterMaterial adapter. Batch uploads, binds and updates send one request per input item,
 * keep successes and indexed failures apart, and derive Success, PartFail or AllFail from the two
 * counts. Several methods then write the returned models through Methods, and video delete removes
 * the ids there after a call whose status is Success or PartFail.
 */
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Toutiao.Adapter;
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao
{
    using Common = Prilarix.Common;
    /// <summary>
    /// 素材
    /// </summary>
    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        /// [更新落地页转化目标转化状态] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return ListAdConvertUpdateStatus(long accountId, ToolsAdConvert ddata)
        {
            // Every static wrapper here follows the same pattern: Auth.GetAuth is called with the
            // fixed 头条信息流 platform and the caller's account id, and the Auth it returns is passed,
            // with ddata unchanged, to the matching instance method, whose result is returned as
            // is.
            return instance.UpdateAdConvertState(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [添加创建落地页转化目标] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return<ToolsAdConvertCreateInfo> ListAdConvertPush(long accountId, ToolsAdConvert ddata)
        {
            // The Auth is resolved on every call; nothing is cached between calls in this wrapper.
            return instance.PushAdConvert(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [获取深度转化目标] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return<ToolsAdConvertDeepbidReadList> ListAdConvertDeepbid(long accountId, ToolsAdConvertDeepbidRead ddata)
        {
            return instance.ReadAdConvertDeepbid(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [落地页转化目标监测链接修改] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return TrackUrlUpdate(long accountId, ToolsAdConvertTrackUrl ddata)
        {
            return instance.UpdateAdConvertTrackUrl(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [查询落地页转化目标] 接口实现 帐户传0查所有
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<ToolsAdConvertQueryList> AdConvertQuery(long accountId, ToolsAdConvertQuery ddata)
        {
            return instance.QueryAdConverts(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [查询落地页转化目标类型] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<ToolsAdConvertGetList> AdConvertOptimizedTarget(long accountId, ToolsAdConvertQuery ddata)
        {
            return instance.QueryOptimizedTargets(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [落地页查询] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return<ToolsSiteReadInfo> ToolsSiteRead(long accountId, ToolsSiteRead ddata)
        {
            return instance.ReadSite(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [落地页管理] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<Site> ToolsSiteGet(long accountId, ToolsSiteGetReq ddata)
        {
            return instance.GetSites(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [落地页/锚文本预览] 接口实现
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static Return<ToolsSitePreview> ToolsSitePreview(long accountId, ToolsSiteRead ddata)
        {
            return instance.PreviewSite(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [获取第三方落地页] 接口实现
        /// </summary>
        /// <param name="accountId">广告主ID</param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<SiteList> ToolsThirdSite(long accountId, toolsThirdSite ddata)
        {
            // Same pattern as the other wrappers; only the request type and the instance method
            // differ.
            return instance.GetThirdSites(Auth.GetAuth(Common.EPlatform.头条信息流, accountId), ddata);
        }

        /// <summary>
        /// [获取广告账户头像] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="accountId"></param>
        /// <returns></returns>
        internal Return<Model.AdvertiserAvatarGet> advertiser_GetAvatar(Auth auth, long accountId)
        {
            // The service object is created once, outside the request lambda, and the lambda
            // captures it.
            Api.AdvertiserService advertiserService = new Api.AdvertiserService();
            // The first type argument is the raw avatar response and the second is the model
            // returned to the caller; the second lambda maps one to the other.
            return Result<Api.AdvertiserService.AdvertiserAvatarGetRsp, Model.AdvertiserAvatarGet>(auth, (header) =>
            {
                // The advertiser id sent is the accountId argument, not header.accountId as in
                // most other methods in this class.
                return advertiserService.avatar_get(header, accountId);
            }, (result) =>
            {
                // The response is wrapped in AdapterAccountIdImage and converted with ToModel to
                // produce the returned data.
                return new AdapterMaterial.AdapterAccountIdImage(result).ToModel();
            });
        }

        /// <summary>
        /// [图片上传] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<Model.ImageInfo> FileImageAdvertiserUpload(Auth auth, Model.FileImageAdvertiser[] datas)
        {
            // Aggregate result built by hand because each image is uploaded in its own request;
            // datas must not be null, since its Length is read directly.
            ReturnArray<Model.ImageInfo> retn = new ReturnArray<Model.ImageInfo>();
            List<Fail> list_fail = new List<Fail>();
            List<Model.ImageInfo> list_data = new List<Model.ImageInfo>();
            // Items are processed in input order, so i is the position reported back for any
            // failure.
            for (int i = 0; i < datas.Length; i++)
            {
                // The request is built before the Result call and captured by the lambda, so the
                // conversion runs once per item.
                var imageModel = AdapterMaterial.AdapterImage.ToReq(datas[i]);
                // Each item gets its own Result call; a failure for one item does not stop the
                // loop, so later items are still attempted.
                Return<Model.ImageInfo> result = Result<Api.ToolsService.ImageInfo, Model.ImageInfo>(auth, (header) =>
                {
                    return new Api.ToolsService().file_image_advertiser(header, imageModel);
                }, (result_result) =>
                {
                    return new AdapterMaterial.AdapterImage(result_result).ToModel();
                });
                // Only a Success status counts as uploaded; every other status, whatever its
                // cause, is recorded as a failure for this position.
                if (result.Status == EStatus.Success)
                {
                    list_data.Add(result.Data);
                }
                else
                {
                    // Fail keeps the response Code and the input index (field spelled Postion), so
                    // the caller can match the failure to the item it sent.
                    list_fail.Add(new Fail()
                    {
                        Code = result.Code,
                        Postion = i
                    });
                }
            }
            // Status comes from the two counts: for example with 3 images where the one at index 1
            // fails, list_fail has 1 entry and list_data 2, giving PartFail; if all 3 fail it is
            // AllFail.
            if (list_fail.Count > 0)
            {
                retn.Status = list_data.Count > 0 ? EStatus.PartFail : EStatus.AllFail;
            }
            else
            {
                // Reached when no item failed, which includes an empty datas array; the result is
                // then Success with empty Datas and Fails.
                retn.Status = EStatus.Success;
            }
            // Datas and Fails are both always set from the lists, so neither is null after this
            // point even when empty.
            retn.Datas = list_data.ToArray();
            retn.Fails = list_fail.ToArray();
            // Saving locally is skipped when nothing was uploaded, so Methods is never called with
            // an empty array.
            if (retn.Datas != null && retn.Datas.Length > 0)
            {
                // Only successful uploads are saved; failed positions are never written.
                Methods.ImageInfo_AddArray(auth, retn.Datas);
            }
            return retn;
        }

        /// <summary>
        /// [图片上传] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<Model.ImageInfo> FileImageAdUpload(Auth auth, Model.FileImageAd[] datas)
        {
            // Same per-item aggregation as FileImageAdvertiserUpload, but requests are built by
            // AdapterImage1 and sent through file_image_ad.
            ReturnArray<Model.ImageInfo> retn = new ReturnArray<Model.ImageInfo>();
            List<Fail> list_fail = new List<Fail>();
            List<Model.ImageInfo> list_data = new List<Model.ImageInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                var imageModel = AdapterMaterial.AdapterImage1.ToReq(datas[i]);
                Return<Model.ImageInfo> result = Result<Api.ToolsService.ImageInfo, Model.ImageInfo>(auth, (header) =>
                {
                    return new Api.ToolsService().file_image_ad(header, imageModel);
                }, (result_result) =>
                {
                    // The response is converted with AdapterImage1, the counterpart of the adapter
                    // that built the request.
                    return new AdapterMaterial.AdapterImage1(result_result).ToModel();
                });
                if (result.Status == EStatus.Success)
                {
                    list_data.Add(result.Data);
                }
                else
                {
                    list_fail.Add(new Fail()
                    {
                        Code = result.Code,
                        Postion = i
                    });
                }
            }
            if (list_fail.Count > 0)
            {
                retn.Status = list_data.Count > 0 ? EStatus.PartFail : EStatus.AllFail;
            }
            else
            {
                retn.Status = EStatus.Success;
            }
            retn.Datas = list_data.ToArray();
            retn.Fails = list_fail.ToArray();
            if (retn.Datas != null && retn.Datas.Length > 0)
            {
                // Successful uploads are saved with ImagesInfo_AddArray here, while
                // FileImageAdvertiserUpload uses ImageInfo_AddArray.
                Methods.ImagesInfo_AddArray(auth, retn.Datas);
            }
            return retn;
        }

        /// <summary>
        /// [视频上传] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<Model.VideoInfo> FileVideoAdvertiserUpload(Auth auth, Model.FileVideoAdd[] datas)
        {
            // Per-item video upload with the same status rules as the image uploads; the local
            // variable is named imageModel but holds the video request from AdapterVideo.
            ReturnArray<Model.VideoInfo> retn = new ReturnArray<Model.VideoInfo>();
            List<Fail> list_fail = new List<Fail>();
            List<Model.VideoInfo> list_data = new List<Model.VideoInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                var imageModel = AdapterMaterial.AdapterVideo.ToReq(datas[i]);
                Return<Model.VideoInfo> result = Result<Api.ToolsService.VideoInfo, Model.VideoInfo>(auth, (header) =>
                {
                    // Each video is sent through file_video_ad in its own call.
                    return new Api.ToolsService().file_video_ad(header, imageModel);
                }, (result_result) =>
                {
                    return new AdapterMaterial.AdapterVideo(result_result).ToModel();
                });
                if (result.Status == EStatus.Success)
                {
                    list_data.Add(result.Data);
                }
                else
                {
                    list_fail.Add(new Fail()
                    {
                        Code = result.Code,
                        Postion = i
                    });
                }
            }
            if (list_fail.Count > 0)
            {
                retn.Status = list_data.Count > 0 ? EStatus.PartFail : EStatus.AllFail;
            }
            else
            {
                retn.Status = EStatus.Success;
            }
            retn.Datas = list_data.ToArray();
            retn.Fails = list_fail.ToArray();
            if (retn.Datas != null && retn.Datas.Length > 0)
            {
                // Only successfully uploaded videos are saved, through VideoInfo_AddArray.
                Methods.VideoInfo_AddArray(auth, retn.Datas);
            }
            return retn;
        }

        /// <summary>
        /// [获取图片素材] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<Model.ImageInfo> FileImageAdAdd(Auth auth, Model.FileImageGet ddata)
        {
            // The filter stays null when the caller gives none, and is sent as null in that case.
            Api.ToolsService.FileImageGetFilter filtering = null;
            if (ddata.Filtering != null)
            {
                // image_ids is copied into a new list, so Filtering.image_ids must not be null
                // when Filtering is set, since the List constructor throws on a null source; ratio
                // is always sent as an empty list, whatever the caller passed.
                filtering = new Api.ToolsService.FileImageGetFilter()
                {
                    image_ids = new List<string>(ddata.Filtering.image_ids),
                    ratio = new List<float>()
                };
            }
            // Results is used here because one call returns a list of images rather than one item.
            var results = Results<Api.ToolsService.FileImageGetRsp, Model.ImageInfo>(auth, (header) =>
            {
                // The advertiser id comes from header.accountId, the header Results supplies, so
                // the account is the one behind auth.
                return new Api.ToolsService().file_image_get(header, new Api.ToolsService.FileImageGetReq { advertiser_id = header.accountId, filtering = filtering });
            }, (result) =>
            {
                // When the response list is null the converter returns null rather than an empty
                // array, because of the null-conditional operator.
                return result.list?.Select(a => new AdapterMaterial.AdapterImage(a).ToModel()).ToArray();
            });

            // Images are saved only when auth.DataType is not EDataType.Select and at least one
            // image came back.
            if (auth.DataType != EDataType.Select && results.Datas != null && results.Datas.Length > 0)
            {
                Methods.ImagesInfo_AddArray(auth, results.Datas);
            }
            return results;
        }

        /// <summary>
        /// [获取视频素材] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<Model.VideoInfo> FileVideoAdAdd(Auth auth, Model.FileVideoGet ddata)
        {
            // As with images, the filter is built only when the caller supplied one; otherwise
            // null is sent.
            Api.ToolsService.FileVideoGetFilter filtering = null;
            if (ddata.Filtering != null)
            {
                // video_ids is copied into a new list, so it must be non-null when Filtering is
                // set; width and height are passed through unchanged.
                filtering = new Api.ToolsService.FileVideoGetFilter()
                {
                    video_ids = new List<string>(ddata.Filtering.video_ids),
                    width = ddata.Filtering.width,
                    height = ddata.Filtering.height
                };
            }
            var results = Results<Api.ToolsService.FileVideoGetRsp, Model.VideoInfo>(auth, (header) =>
            {
                // The advertiser id again comes from header.accountId.
                return new Api.ToolsService().file_video_get(header, new Api.ToolsService.FileVideoGetReq { advertiser_id = header.accountId, filtering = filtering });
            }, (result) =>
            {
                // A null response list yields null Datas, not an empty array.
                return result.list?.Select(a => new AdapterMaterial.AdapterVideo(a).ToModel()).ToArray();
            });
            // The same DataType check as for images decides whether the fetched videos are saved
            // through VideoInfo_AddArray.
            if (auth.DataType != EDataType.Select && results.Datas != null && results.Datas.Length > 0)
            {
                Methods.VideoInfo_AddArray(auth, results.Datas);
            }
            return results;
        }

        /// <summary>
        /// [广告图片查询] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<Model.ImageInfo> ToolsAdImagbrilaVia(Auth auth, Model.FileImageAdGet ddata)
        {
            // The whole ddata.ImageIds collection is sent in one request, with advertiser_id taken
            // from the header.
            return Results<Api.ToolsService.ImageInfo, Model.ImageInfo>(auth, (header) =>
            {
                return new Api.ToolsService().file_image_ad_get(header, new Api.ToolsService.FileImageAdGetReq { advertiser_id = header.accountId, image_ids = ddata.ImageIds });
            }, (result) =>
            {
                // The converter always returns an array of exactly one model built from the
                // response, however many ids were requested; nothing is saved locally.
                return new[] { new AdapterMaterial.AdapterImage(result).ToModel() };
            });
        }

        /// <summary>
        /// [广告视频查询] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<Model.VideoInfo> ToolsAdVideoSearch(Auth auth, Model.FileVideoAdGet ddata)
        {
            // All ddata.VideoIds go out in one file_video_ad_get request.
            return Results<Api.ToolsService.VideoInfo, Model.VideoInfo>(auth, (header) =>
            {
                return new Api.ToolsService().file_video_ad_get(header, new Api.ToolsService.FileVideoAdGetReq { advertiser_id = header.accountId, video_ids = ddata.VideoIds });
            }, (result) =>
            {
                // As with image lookup, the response is turned into a single-element array and not
                // saved.
                return new[] { new AdapterMaterial.AdapterVideo(result).ToModel() };
            });
        }

        /// <summary>
        /// [按条件筛选视频库中的视频] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<Model.ToolsVideoGetInfo> ToolsVideoGet(Auth auth, Model.ToolsVideoGet ddata)
        {
            // Results wraps a single response; the request goes to tools_video_cover_suggest with
            // only the advertiser id from the header and ddata.VideoId.
            var results = Results<Api.ToolsService.ToolsVideoGetRsp, Model.ToolsVideoGetInfo>(auth, (header) =>
            {
                return new Api.ToolsService().tools_video_cover_suggest(header, new Api.ToolsService.ToolsVideoGetReq { advertiser_id = header.accountId, video_id = ddata.VideoId });
            }, (result) =>
            {
                // The converter always yields one ToolsVideoGetInfo built through
                // AdapterToolsVideo.
                return new[] { new AdapterMaterial.AdapterToolsVideo(result).ToModel() };
            });
            // A non-empty result is saved through VideosInfo_AddArray; no DataType check is made
            // here, unlike the file_image_get and file_video_get lookups.
            if (results.Datas != null && results.Datas.Length > 0)
            {
                Methods.VideosInfo_AddArray(auth, results.Datas);
            }
            return results;
        }

        /// <summary>
        /// [图片、视频绑定到素材库中] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<Model.FileMaterial> FileMaterialBind(Auth auth, Model.FileMaterialInfo[] datas)
        {
            // Per-item bind with the same Success, PartFail and AllFail rules as the uploads; each
            // FileMaterialInfo becomes its own file_material_bind request.
            ReturnArray<Model.FileMaterial> retn = new ReturnArray<Model.FileMaterial>();
            List<Fail> list_fail = new List<Fail>();
            List<Model.FileMaterial> list_data = new List<Model.FileMaterial>();
            for (int i = 0; i < datas.Length; i++)
            {
                Api.ToolsService.FileMaterialReq imageModel = AdapterMaterial.AdapterMaterialBind.ToReq(datas[i]);
                Return<Model.FileMaterial> result = Result<Api.ToolsService.FileMaterialRsp, Model.FileMaterial>(auth, (header) =>
                {
                    return new Api.ToolsService().file_material_bind(header, imageModel);
                }, (result_result) =>
                {
                    // Bind responses are converted with AdapterMaterialBind, the same adapter
                    // whose ToReq built the request.
                    return new AdapterMaterial.AdapterMaterialBind(result_result).ToModel();
                });
                if (result.Status == EStatus.Success)
                {
                    list_data.Add(result.Data);
                }
                else
                {
                    list_fail.Add(new Fail()
                    {
                        Code = result.Code,
                        Postion = i
                    });
                }
            }
            if (list_fail.Count > 0)
            {
                retn.Status = list_data.Count > 0 ? EStatus.PartFail : EStatus.AllFail;
            }
            else
            {
                retn.Status = EStatus.Success;
            }
            retn.Datas = list_data.ToArray();
            retn.Fails = list_fail.ToArray();
            // Bind results are returned without being written through Methods.
            return retn;
        }

        /// <summary>
        /// [视频删除] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<QuaveNor.Model.DeleteStringIdReturnItem> FileVideoTenDelete(Auth auth, params string[] datas)
        {
            // All ids are deleted in one file_video_delete request; calling with no ids sends an
            // empty list, since params gives an empty array.
            var retn = Results<Api.ToolsService.FileVideoDelete, QuaveNor.Model.DeleteStringIdReturnItem>(auth, (header) =>
            {
                // The delete reuses the FileVideoAdGetReq request type to carry advertiser_id and
                // video_ids.
                return new Api.ToolsService().file_video_delete(header, new Api.ToolsService.FileVideoAdGetReq { advertiser_id = header.accountId, video_ids = new List<string>(datas) });
            }, (result) =>
            {
                // The converter ignores the response content and always returns one default
                // DeleteStringIdReturnItem, so Datas carries no per-id detail.
                return new QuaveNor.Model.DeleteStringIdReturnItem[] {
                    new QuaveNor.Model.DeleteStringIdReturnItem()
                    };
            });
            // Local removal runs when the call succeeded fully or partly; for AllFail or any other
            // status nothing is removed.
            if (retn.Status == EStatus.Success || retn.Status == EStatus.PartFail)
            {
                // Every id passed in is removed locally, including on PartFail, because the
                // response gives no per-id outcome here.
                QuaveNor.DataManager.Methods.VideosInfo_DeleteArray(auth, datas);
            }
            return retn;
        }

        /// <summary>
        /// [视频修改] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<Model.FileVideoUpdate> FileVideoTenUpdate(Auth auth, Model.FileVideoUpdateInfo[] datas)
        {
            // Per-item video update, aggregated with the same status rules as the other batch
            // methods.
            ReturnArray<Model.FileVideoUpdate> retn = new ReturnArray<Model.FileVideoUpdate>();
            List<Fail> list_fail = new List<Fail>();
            List<Model.FileVideoUpdate> list_data = new List<Model.FileVideoUpdate>();
            for (int i = 0; i < datas.Length; i++)
            {
                // AdapterVideoUpdate builds the request, while the response is converted by
                // AdapterVideoUpdate1.
                Api.ToolsService.FileVideoUpdateReq videoEdit = AdapterMaterial.AdapterVideoUpdate.ToReq(datas[i]);
                Return<Model.FileVideoUpdate> result = Result<Api.ToolsService.FileVideoUpdateRsp, Model.FileVideoUpdate>(auth, (header) =>
                {
                    return new Api.ToolsService().file_video_update(header, videoEdit);
                }, (result_result) =>
                {
                    return new AdapterMaterial.AdapterVideoUpdate1(result_result).ToModel();
                });
                if (result.Status == EStatus.Success)
                {
                    list_data.Add(result.Data);
                }
                else
                {
                    list_fail.Add(new Fail()
                    {
                        Code = result.Code,
                        Postion = i
                    });
                }
            }
            if (list_fail.Count > 0)
            {
                retn.Status = list_data.Count > 0 ? EStatus.PartFail : EStatus.AllFail;
            }
            else
            {
                retn.Status = EStatus.Success;
            }
            retn.Datas = list_data.ToArray();
            retn.Fails = list_fail.ToArray();
            // Updated videos are returned without any local save.
            return retn;
        }

        /// <summary>
        /// [受众行为兴趣词建议] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<QuaveNor.Model.ToolsEstimateAudienceInfo> ToolsEstimateAudience(Auth auth, QuaveNor.Model.ToolsEstimateAudience ddata)
        {
            // One request in, one model out; the converter wraps the single response in a
            // one-element array.
            return Results<Api.ToolsService.ToolsEstimateAudienceRsp, QuaveNor.Model.ToolsEstimateAudienceInfo>(auth, (header) =>
            {
                // The request is built from ddata inside the request lambda, at the point Results
                // invokes it.
                return new Api.ToolsService().tools_estimate_audience(header, AdapterMaterial.AdapterToolsEstimateAudience.ToReq(ddata));
            }, (result) =>
            {
                return new[] { new AdapterMaterial.AdapterToolsEstimateAudience(result).ToModel() };
            });
        }

        /// <summary>
        /// [日志查询] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<QuaveNor.Model.Log> ToolsLogSearch(Auth auth, QuaveNor.Model.ToolsLogSearch ddata)
        {
            // Log search passes paging and time range straight through; no page size or date
            // checks are made here.
            var results = Results<Api.ToolsService.ToolsLogSearchRsp, QuaveNor.Model.Log>(auth, (header) =>
            {
                // object_id, start_time, end_time, page and page_size are copied from ddata as
                // given, with advertiser_id taken from the header.
                return new Api.ToolsService().tools_log_search(header, new Api.ToolsService.ToolsLogSearchReq { advertiser_id = header.accountId, object_id = ddata.ObjectId, start_time = ddata.StartTime, end_time = ddata.EndTime, page = ddata.Page, page_size = ddata.PageSize });
            }, (result) =>
            {
                // AdapterLogSearch exposes the converted entries as Logs; if Logs is null the
                // result data is null.
                return new AdapterMaterial.AdapterLogSearch(result).Logs?.ToArray();
            });
            // Any logs returned are saved through ToolsLogSearchInfo_AddArray, without a DataType
            // check.
            if (results.Datas != null && results.Datas.Length > 0)
            {
                Methods.ToolsLogSearchInfo_AddArray(auth, results.Datas);
            }
            return results;
        }

        /// <summary>
        /// [获取城市标签] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<QuaveNor.Model.ToolsRegionGetItem> ToolsRegionGet(Auth auth, QuaveNor.Model.ToolsRegionGet ddata)
        {
            var results = Results<Api.ToolsService.ToolsRegionGetRsp, QuaveNor.Model.ToolsRegionGetItem>(auth, (header) =>
            {
                // This request carries only region_type and region_level and no advertiser id,
                // though the header is still passed.
                return new Api.ToolsService().tools_region_get(header, new Api.ToolsService.ToolsRegionGetReq { region_type = ddata.RegionType, region_level = ddata.RegionLevel });
            }, (result) =>
            {
                // The region list from AdapterRegion becomes the result data, or null when the
                // adapter's list is null.
                return new AdapterMaterial.AdapterRegion(result).list?.ToArray();
            });
            // Region entries are saved only when at least one came back.
            if (results.Datas != null && results.Datas.Length > 0)
            {
                Methods.ToolsRegionInfo_AddArray(auth, results.Datas);
            }
            return results;
        }

        /// <summary>
        /// [商品库检索] 接口实现
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        internal ReturnArray<QuaveNor.Model.ToolsAdvertiserGoodsListItem> ToolsAdvertiserGoodsList(Auth auth, QuaveNor.Model.ToolsAdvertiserGoodsList ddata)
        {
            var results = Results<Api.ToolsService.ToolsAdvertiserGoodsListRsp, QuaveNor.Model.ToolsAdvertiserGoodsListItem>(auth, (header) =>
            {
                // ddata.Filtering is passed through as is, with page and page_size for paging.
                return new Api.ToolsService().tools_advertiser_goods_list(header, new Api.ToolsService.ToolsAdvertiserGoodsListReq { advertiser_id = header.accountId, filtering = ddata.Filtering, page = ddata.Page, page_size = ddata.PageSize });
            }, (result) =>
            {
                // Each goods entry is converted separately through AdapterAdvertiserGoodsList; a
                // null list yields null.
                return result.list?.Select(a => new AdapterMaterial.AdapterAdvertiserGoodsList(a).ToModel()).ToArray();
            });
            // Returned goods are saved through AdvertiserGoodsInfo_AddArray only when the array is
            // non-empty.
            if (results.Datas != null && results.Datas.Length > 0)
            {
                Methods.AdvertiserGoodsInfo_AddArray(auth, results.Datas);
            }
            return results;
        }
    }
}
