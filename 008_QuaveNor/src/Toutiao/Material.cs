/*
 * Wraps the Toutiao material and tool endpoints in static methods. Each method resolves the
 * account's authorization with Auth.GetAuth and then either calls an API method on the shared
 * static instance or passes a batch to OperManager.BatchOper tagged with a material and operation
 * type. UploadImage and UploadVideo cache the local file under its MD5, send it to Ellanix.Cloud,
 * and register it with the platform. They then write an MD5 record through DataManager. The
 * ImageList, ImageListByImageId, VideoList and VideoListByVideoId lookups read those stored
 * records, keyed by material id, id or MD5, instead of calling the remote API.
 */
namespace QuaveNor.Toutiao;

using QuaveNor.Toutiao.Api;
using Newtonsoft.Json;

using System;
using System.Linq;
using QuaveNor.Model;
using System.Net;
using System.Collections.Generic;
using QuaveNor.Toutiao.Model;
using EPlatform = global::QuaveNor.EPlatform;
using Log = global::QuaveNor.Model.Log;
using ImageInfo = global::QuaveNor.Toutiao.Model.ImageInfo;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using VideoInfo = global::QuaveNor.Toutiao.Model.VideoInfo;
using ImageMd5Info = global::QuaveNor.Toutiao.Model.ImageMd5Info;

/// <summary>
/// 素材
/// </summary>
public partial class Material : BasicApiToutiao
{
    /// <summary>
    /// 静态实例
    /// </summary>
    static Material instance = new Material();
    private readonly ToolsService toolsService = new ToolsService();
    private DmpService dmpService = new DmpService();

    /// <summary>
    /// 图片上传
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="imagePath"></param>
    /// <param name="imageName">自定义图片名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Return<Ellanix.Cloud.MFileInfo> UploadImage(long accountId, string imagePath,string imageName="")
    {
        // The returned info supplies the MD5, Extension, FilePath and FileName used below. The MD5
        // is used both as the cached file name and as the key of the stored md5 record.
        var rInfo = Ellanix.Cloud.GetFileInfo(imagePath);

        var userMaterialFolder = DataManager.Methods.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Image);
        // The extension is appended directly and is later trimmed of a leading dot, so it is
        // expected to carry the dot. For example, MD5 "ab12" with ".png" gives
        // "<folder>/ab12.png".
        var savePath=System.IO.Path.Combine(userMaterialFolder, rInfo.MD5 + rInfo.Extension);
        //拷贝到 toutiao/image/md5.xxx
        if (!System.IO.File.Exists(savePath))
        {
            // Identical content always maps to the same cache name, so a re-upload skips the copy.
            // Without the existence check, File.Copy would throw because it does not overwrite.
            System.IO.File.Copy(rInfo.FilePath, savePath);
        }
       
        // The file goes to cloud storage first, because the platform registration below receives
        // the resulting FileUrl rather than the local file.
        var ytRInfo = Ellanix.Cloud.UploadImage(rInfo);
        // A non-success cloud status returns Code -8 with no Data. The message joins the status
        // with the head description, which is blank when head is null.
        if (ytRInfo.status != Ellanix.ResutStatus.Success)
            return new Return<Ellanix.Cloud.MFileInfo>()
            {
                Code = -8,
                Status = EStatus.Fail,
                Message = string.Format("文件上传状态码:{0},{1}",ytRInfo.status,ytRInfo?.head?.des)
            };

        // A success status is not enough on its own: a missing body or an empty FileUrl is also
        // reported as Code -8.
        if (ytRInfo.body == null || string.IsNullOrEmpty(ytRInfo.body.FileUrl))
            return new Return<Ellanix.Cloud.MFileInfo>()
            {
                Code = -8,
                Status = EStatus.Fail,
                Message = "上传失败!"
            };


        //调用添加图片接口
        var mData = new FileImageAd[1];
        // A one-element batch is built so that AddImage, and through it OperManager.BatchOper, can
        // be reused for a single image.
        mData[0] = new FileImageAd();
        mData[0].AccountId = accountId;
        // The platform is given the cloud URL from the previous step, not the local path.
        mData[0].ImageUrl = ytRInfo.body.FileUrl;

        // A non-empty imageName wins. With the default "" the original file name from GetFileInfo
        // is used.
        var dFilename=string.IsNullOrEmpty(imageName) ? rInfo.FileName : imageName;
        mData[0].FileName = dFilename;
        mData[0].UploadType = "UPLOAD_BY_FILE";
        // The code, status and message of this call become the method's final result, whatever
        // happens below.
        var mRInfo = AddImage(accountId, mData);

        // The md5 record is written and rInfo is updated only when the platform reports success
        // and returns at least one item. Otherwise rInfo keeps the cloud values and the remote
        // failure is passed through.
        if (mRInfo.Status == EStatus.Success && mRInfo.Datas != null && mRInfo.Datas.Length > 0)
        {

             #region 添加md5文件 20220929
            // The store result is discarded. The record links MaterialId and Id to the MD5 and a
            // dotless extension (".jpg" becomes "jpg"), which is what the ImageList overloads
            // later search by.
            _ = DataManager.Methods.ImageTtMd5_AddArray(Auth.GetAuth(EPlatform.Toutiao, accountId), [new ImageMd5Info() { MaterialId = mRInfo.Datas[0].MaterialId, Id = mRInfo.Datas[0].Id, Md5 = rInfo.MD5, Extension = rInfo.Extension.TrimStart('.') }]);
            #endregion
            // This replaces the cloud FileUrl with the URL the platform returned, so callers see
            // the platform's address together with its Id.
            rInfo.FileUrl = mRInfo.Datas[0].Url;
            rInfo.Id= mRInfo.Datas[0].Id;
        }

        // Data is always rInfo, even when AddImage failed, so callers must check Status rather
        // than whether Data is null.
        var rReturn = new Return<Ellanix.Cloud.MFileInfo>()
        {
            Code = mRInfo.Code,
            Status = mRInfo.Status,
            Message = mRInfo.Message,
            Data = rInfo
        };

        return rReturn;

    }

    /// <summary>
    /// 查询巨量引擎图片素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="matIds">素材ID列表</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<long>? matIds = null)
    {
        // A null list becomes an empty one so the Select below cannot throw. The query is still
        // made, which differs from the MD5 and id overloads that skip it for empty input.
        if(matIds == null)
        {
            matIds = new List<long>();
        }
        // The ids are boxed to object because the DataManager lookup takes untyped keys, and
        // BrilaViaKeyType.MaterialId selects which stored column they are matched against.
        return new ReturnArray<ImageFileInfo>
        {
            Code = 0,
            Datas = DataManager.Methods.ImageTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao,accountId), BrilaViaKeyType.MaterialId, matIds.Select(x =>(object) x).ToArray()).ToArray(),
            Status = EStatus.Success,
        };
    }

    /// <summary>
    /// md5查询巨量引擎图片素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="imageMd5s"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageMd5s)
    {
        var result = new List<ImageFileInfo>();
        // A null or empty list skips the lookup entirely and yields a successful result with an
        // empty Datas array.
        if(imageMd5s!=null && imageMd5s.Count > 0)
        {
            // The keys are matched as MD5 strings, the same values UploadImage stores from the
            // file's hash.
            var rDatas = DataManager.Methods.ImageTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.Md5, imageMd5s.Select(x => (object)x).ToArray());
            result.AddRange(rDatas);
        }

            
        return new ReturnArray<ImageFileInfo>
        {

            Code = 0,
            Datas = result.ToArray(),
            Status = EStatus.Success,
        };
    }
    /// <summary>
    /// id查询巨量引擎图片素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="imageIds">图片ID列表</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageFileInfo> ImageListByImageId(long accountId, List<string> imageIds)
    {
        // The result list always exists, so Datas is never null even when nothing is queried.
        var result = new List<ImageFileInfo>();
        // A null or empty list returns success with no items and no DataManager call.
        if (imageIds != null && imageIds.Count > 0)
        {

            // Strings are matched against the stored Id, not MaterialId, through
            // BrilaViaKeyType.Id.
            var rDatas = DataManager.Methods.ImageTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.Id, imageIds.Select(x => (object)x).ToArray());
            result.AddRange(rDatas);
        }

        return new ReturnArray<ImageFileInfo>
        {
            Code = 0,
            Datas = result.ToArray(),
            Status = EStatus.Success,
        };
    }


    /// <summary>
    /// 视频上传
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="videoPath"></param>
    /// <param name="videoName">自定义视频名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Return<Ellanix.Cloud.MFileInfo> UploadVideo(long accountId, string videoPath,string videoName="")
    {
        // The MD5 and Extension obtained here name both the cached video and its cached poster
        // below.
        var rInfo = Ellanix.Cloud.GetFileInfo(videoPath);

        // Videos are cached in a separate Video material folder, so an image and a video with
        // equal hashes do not collide.
        var fileSaveFolder = DataManager.Methods.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Video);


        
        // The cache name is MD5 plus extension, as for images, so identical content is copied only
        // once.
        string newFilenameFULL = System.IO.Path.Combine(fileSaveFolder, rInfo.MD5 + rInfo.Extension);
        if (!System.IO.File.Exists(newFilenameFULL))
        {
            System.IO.File.Copy(rInfo.FilePath, newFilenameFULL);
        }

        // Only the cloud status is checked here. The platform upload below is given the local
        // videoPath, not a cloud URL.
        var ytRInfo = Ellanix.Cloud.UploadVideo(rInfo);
        // A failed cloud upload returns Code -8 before anything is sent to the platform.
        if (ytRInfo.status != Ellanix.ResutStatus.Success)
            return new Return<Ellanix.Cloud.MFileInfo>()
            {
                Code = -8,
                Status = EStatus.Fail,
                Message = string.Format("文件上传状态码:{0},{1}", ytRInfo.status, ytRInfo?.head?.des)
            };

        //调用添加视频接口
        var auth = Auth.GetAuth(EPlatform.Toutiao,accountId, DataOperation.Note);
        // The account id in the request comes from the resolved authorization, which was obtained
        // with DataOperation.Note, rather than from the accountId argument.
        var mData = new FileVideoAdd[1];
            mData[0] = new FileVideoAdd();
            mData[0].AccountId = auth.AccountId;
            // As with images, a non-empty videoName overrides the file name from GetFileInfo.
            var dFilename = string.IsNullOrEmpty(videoName) ? rInfo.FileName : videoName;
            mData[0].Filename = dFilename;
            // The original input path is sent, not the copy in the cache folder.
            mData[0].VideoFile = videoPath;

         // The instance method is called directly here, whereas AddVideo routes the same upload
         // through OperManager.BatchOper.
         var mRInfo=  instance.FileVideoAdvertiserUpload(auth, mData);

        // A failed platform upload or an empty result ends the method early. The remote code and
        // message are returned with rInfo as Data, and nothing is stored locally.
        if (mRInfo.Status != EStatus.Success ||
            mRInfo.Datas == null ||
            mRInfo.Datas.Length <= 0)
        {
            var mReturn1 = new Return<Ellanix.Cloud.MFileInfo>
            {
                Code = mRInfo.Code,
                Status = mRInfo.Status,
                Message = mRInfo.Message,
                Data = rInfo
            };
            return mReturn1;


        }



        // Only the first returned item is used. Its Id is then queried again through ListVideo to
        // get the full record, including PosterUrl.
        var mInfo = mRInfo.Datas[0];
            var r2Info = ListVideo(accountId, new FileVideoGet() { AccountId = auth.AccountId, Filtering = new ToolsService.FileVideoGetFilter { video_ids = [mInfo.Id] } });
            // If the follow-up query fails or is empty, the upload's own code, status and message
            // are returned. Since the upload succeeded, the caller sees success even though no
            // local records were written.
            if (r2Info.Status != EStatus.Success ||
                r2Info.Datas == null ||
                r2Info.Datas.Length <= 0)
            {
                var mReturn2 = new Return<Ellanix.Cloud.MFileInfo>
                {
                    Code = mRInfo.Code,
                    Status = mRInfo.Status,
                    Message = mRInfo.Message,
                    Data = rInfo
                };
                return mReturn2;
            }


            // The detailed record replaces the upload result, and it is this record that is stored
            // below.
            mInfo = r2Info.Datas[0];

            // This value is never reassigned, so CoverExtension is always stored as an empty
            // string.
            var posterFileName = string.Empty;
            var posterUrl = mInfo.PosterUrl;


            // The poster is cached as MD5 + ".jpeg" beside the video copy, and the name is fixed
            // regardless of the poster's actual format.
            var savePath = System.IO.Path.Combine(fileSaveFolder, rInfo.MD5 + ".jpeg");
            if (!System.IO.File.Exists(savePath))
            {
                // The download happens only when the poster is not cached yet. A network or file
                // error from DownloadFile propagates out of the method.
                WebClient web = new WebClient();
                web.DownloadFile(posterUrl, savePath);
            }


        #region 数据视频增加
        // The full video record is stored, and its result is discarded.
        _ = DataManager.Methods.VideoInfo_AddArray(auth, [mInfo]);

        // The md5 record links MaterialId and Id to the hash and dotless extension, which the
        // VideoList overloads search by.
        var r = DataManager.Methods.VideoTtMd5_AddArray(Auth.GetAuth(EPlatform.Toutiao, accountId), [new VideoMd5Info() { MaterialId = mInfo.MaterialId, Id = mInfo.Id, Md5 = rInfo.MD5, Extension = rInfo.Extension.TrimStart('.'), CoverExtension = posterFileName }]);
        #endregion


        // The success result mirrors the platform upload's code, status and message, with rInfo as
        // Data. rInfo's URL and Id are not updated here as they are for images.
        var mReturn = new Return<Ellanix.Cloud.MFileInfo>
        {
            Code = mRInfo.Code,
            Status = mRInfo.Status,
            Message = mRInfo.Message,
            Data = rInfo
        };
        return mReturn;


    }

    /// <summary>
    /// 查询巨量引擎视频素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="videoIds">素材ID列表</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<long>? videoIds = null)
    {
        // A null list becomes empty so the Select does not throw. The lookup is still performed
        // with no keys.
        if(videoIds == null)
        {
            videoIds = new List<long>();
        }
        // The material ids are boxed and matched with BrilaViaKeyType.MaterialId against the
        // stored video md5 records.
        return new ReturnArray<VideoFileInfo>
        {
            Code = 0,
            Datas = DataManager.Methods.VideoTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.MaterialId, videoIds.Select(x => (object)x).ToArray()).ToArray(),
            Status = EStatus.Success,
        };
    }

    /// <summary>
    /// 查询巨量引擎视频素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="videoIds">素材ID列表</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoFileInfo> VideoList(long accountId, string videoIds)
    {
        // The single string is wrapped in a one-element array and matched by Id, so this overload
        // looks up exactly one video.
        return new ()
        {
            Code = 0,
            Datas = DataManager.Methods.VideoTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.Id, [videoIds]).ToArray(),
            Status = EStatus.Success,
        };
    }

    /// <summary>
    /// md5查询巨量引擎视频素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="videoMd5s"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoMd5s)
    {
        var result = new List<VideoFileInfo>();
        // Null or empty input returns success with an empty array and skips the lookup.
        if (videoMd5s != null && videoMd5s.Count > 0)
        {
            // The keys are matched by MD5, the hash that UploadVideo stores for each uploaded
            // file.
            var rDatas = DataManager.Methods.VideoTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.Md5, videoMd5s.Select(x => (object)x).ToArray());
            result.AddRange(rDatas);
        }

        return new ReturnArray<VideoFileInfo>
        {
            Code = 0,
            Datas = result.ToArray(),
            Status = EStatus.Success,
        };
    }

    /// <summary>
    /// id查询巨量引擎视频素材
    /// </summary>
    /// <param name="accountId">账户ID</param>
    /// <param name="videoIds"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoFileInfo> VideoListByVideoId(long accountId, List<string> videoIds)
    {
        var result = new List<VideoFileInfo>();
        // The list is always created, so Datas is an empty array rather than null when there is no
        // input.
        if (videoIds != null && videoIds.Count > 0)
        {

            // The string ids are matched against the stored Id column through BrilaViaKeyType.Id.
            var rDatas = DataManager.Methods.VideoTtMd5_DetailListArray(Auth.GetAuth(EPlatform.Toutiao, accountId), BrilaViaKeyType.Id, videoIds.Select(x => (object)x).ToArray());
            result.AddRange(rDatas);
        }

        return new ReturnArray<VideoFileInfo>
        {
            Code = 0,
            Datas = result.ToArray(),
            Status = EStatus.Success,
        };
    }










    /// <summary>
    /// 查询广告账户下主体的头像图片
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <returns></returns>
    /// <remarks>
    /// 开发者在使用该接口获取媒体头像图片的 id，可以获得下列3类图片的id
    /// (1)头像审核通过的图片
    /// (2)头像的历史图片
    /// (3)头条号后台「创作中心 - 帐号设置 - 账户信息 - 编辑个人简介」页面上传的头像图片
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Return<AdvertiserAvatarGet> ListAccountImage(long accountId)
    {
        // accountId is used twice: once to resolve the authorization and once as the advertiser
        // whose avatar is requested.
        return instance.advertiser_GetAvatar(Auth.GetAuth(EPlatform.Toutiao,accountId), accountId);
    }

    /// <summary>
    /// 通过URL上传图片
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="datas">业务数据(最多100个)</param>
    /// <returns></returns>
    /// <remarks>
    /// 添加图片素材。<para/>
    /// 将一个网站已经发布的图片通过URL地址添加到广告主账户中。也可以是之前上传到此账户的素材URL。<para/>
    /// 同一账户下，素材重复上传，将直接返回素材ID与URI，不重复记录与返回url资源。<para/>
    /// batch接口值为must，调用此接口，请传入此参数。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageInfo> Add(long accountId, FileImageAdvertiser[] datas)
    {
        // OperManager.BatchOper runs the FileImageAdvertiserUpload call for the datas, tagged as
        // an image add, and returns its combined ReturnArray.
        var rReturn = OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileImageAdvertiserUpload, EMaterialType.Image, EOperationType.Add);
        return rReturn;
    }

    /// <summary>
    /// 通过URL上传图片
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="datas">业务数据(最多100个)</param>
    /// <returns></returns>
    /// <remarks>
    /// 添加图片素材。<para/>
    /// 将一个网站已经发布的图片通过URL地址添加到广告主账户中。也可以是之前上传到此账户的素材URL。<para/>
    /// 同一账户下，素材重复上传，将直接返回素材ID与URI，不重复记录与返回url资源。<para/>
    /// batch接口值为must，调用此接口，请传入此参数。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageInfo> AddImage(long accountId, FileImageAd[] datas)
    {
        // This is the FileImageAd variant that UploadImage uses to register the cloud URL with the
        // platform.
        var rReturn = OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileImageAdUpload, EMaterialType.Image, EOperationType.Add);
        return rReturn;
    }

    /// <summary>
    /// 添加视频素材
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="datas">业务数据(最多100个)</param>
    /// <returns></returns>
    /// <remarks>
    /// 添加视频素材到广告主账户中，文件大小不大于1G。<para/>
    /// 需使用multipart的方式上传(且表单内容需要base64编码)。<para/>
    /// 多次调用上传视频接口，直到返回的response中包含video_id 或 task_id 表示上传完成。 如果返回成功但无这2个参数继续调用上传接口。<para/>
    /// 可通过查询视频转码进度接口，获取视频相关状态。<para/>
    /// 返回值: 上传视频请求不需要直接返回视频文件及相关信息。 通过定时查询代表该视频id的视频文件转码进度来获得视频的各种信息。<para/>
    /// batch接口值为must，调用此接口，请传入此参数。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoInfo> AddVideo(long accountId, FileVideoAdd[] datas)
    {
        // This goes through the same upload method UploadVideo calls directly, but via
        // OperManager.BatchOper tagged as a video add.
        return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileVideoAdvertiserUpload, EMaterialType.Video, EOperationType.Add);
    }

    /// <summary>
    /// 查询广告账户下视频素材
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="datas">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 最大同时获取 1000 个素材。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<VideoInfo> ListVideos(long accountId, FileVideoAdGet datas)
    {
        // The filter is forwarded to ToolsAdVideoSearch with the account's authorization, and the
        // result is returned as is.
        return instance.ToolsAdVideoSearch(Auth.GetAuth(EPlatform.Toutiao,accountId), datas);
    }

    /// <summary>
    /// 查询广告账户下图片素材
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="datas">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 最大同时获取 1000 个素材。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageInfo> ListImage(long accountId, FileImageGet datas)
    {
        // The image query is forwarded to the instance's FileImageAdAdd method with the account's
        // authorization.
        return instance.FileImageAdAdd(Auth.GetAuth(EPlatform.Toutiao,accountId), datas);
    }

    /// <summary>
    /// 查询广告账户下视频素材
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="ddata">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 不受20000的广告账户可见权限数限制。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static QuaveNor.ReturnArray<VideoInfo> ListVideo(long accountId, FileVideoGet ddata)
    {
        // UploadVideo relies on this query, filtered by video id, to fetch a fresh upload's
        // details and PosterUrl.
        return instance.FileVideoAdAdd(Auth.GetAuth(EPlatform.Toutiao,accountId), ddata);
    }

    /// <summary>
    /// 查询广告账户下架图片素材
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="ddata">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 最大同时获取 1000 个素材。
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ImageInfo> ListImages(long accountId, FileImageAdGet ddata)
    {
        // The FileImageAdGet filter is forwarded to ToolsAdImagbrilaVia, and its result is
        // returned unchanged.
        return instance.ToolsAdImagbrilaVia(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 查询视频素材列表
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="ddata">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 查询视频素material_id查看列表
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsVideoGetInfo> ListToolsVideos(long accountId, ToolsVideoGet ddata)
    {
        // The ToolsVideoGet request is forwarded with the account's authorization, and the
        // ToolsVideoGetInfo items are returned.
        return instance.ToolsVideoGet(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 根据视频信息绑定在线推广素材
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="datas"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<FileMaterial> AddFileMaterialBind(long accountId, FileMaterialInfo[] datas)
    {
        // The bind runs through OperManager.BatchOper, tagged as a video add, with
        // FileMaterialBind doing each call.
        return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileMaterialBind, EMaterialType.Video, EOperationType.Add);
    }


    /// <summary>
    /// 删除视频课件素材
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="datas"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<DeleteStringIdReturnItem> FileVideoDelete(long accountId,params string[] datas)
    {
        // The ids arrive as params, so callers can pass one or several. They are batched as a
        // video delete.
        return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileVideoTenDelete, EMaterialType.Video, EOperationType.Delete);
    }

    /// <summary>
    /// 修改视频课件素材
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="datas"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<FileVideoUpdate> EditVideo(long accountId, FileVideoUpdateInfo[] datas)
    {
        // The update items are batched through FileVideoTenUpdate, tagged as a video update.
        return OperManager.BatchOper(EPlatform.Toutiao, accountId, datas, instance.FileVideoTenUpdate, EMaterialType.Video, EOperationType.Update);
    }

    /// <summary>
    /// 预估广告受众
    /// </summary>
    /// <param name="accountId">账户Id</param>
    /// <param name="ddata">业务数据</param>
    /// <returns></returns>
    /// <remarks>
    /// 预估广告受众
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsEstimateAudienceInfo> ListToolsEstimateAudience(long accountId, ToolsEstimateAudience ddata)
    {
        // The audience estimate request is passed straight to the instance method with the
        // resolved authorization.
        return instance.ToolsEstimateAudience(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 巨量引擎账户检索
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsIesAccountSearchItem> ListToolsAccountSearch(long accountId, ToolsIesAccountSearch ddata)
    {
        // The account search is forwarded to SearchIesAccounts, and its item array is returned
        // unchanged.
        return instance.SearchIesAccounts(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 审计日志检索
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<Log> ListToolsLogSearch(long accountId, ToolsLogSearch ddata)
    {
        // The log search is forwarded, and its results come back typed as the model Log aliased at
        // the top of the file.
        return instance.ToolsLogSearch(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }


    /// <summary>
    /// 获取地址信息
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsRegionGetItem> ListToolsRegion(long accountId, ToolsRegionGet ddata)
    {
        // The region request is forwarded to ToolsRegionGet with the account's authorization.
        return instance.ToolsRegionGet(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 获取落地页信息
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsAdvertiserGoodsListItem> ListToolsAdvertiserGoodsList(long accountId, ToolsAdvertiserGoodsList ddata)
    {
        // The goods list request is forwarded, and ToolsAdvertiserGoodsListItem results are
        // returned.
        return instance.ToolsAdvertiserGoodsList(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 查询投放建议接口
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsAdIndustryGetItem> ListToolsIndustry(long accountId, ToolsAdIndustryGet ddata)
    {
        // The industry request goes to GetAdIndustries with the resolved authorization.
        return instance.GetAdIndustries(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 日期包获取
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<DownloadItem> ListToolsAdvertiserPackage(long accountId, ToolsAdvertiserPackageGet ddata)
    {
        // The package request goes to GetAdvertiserPackages, and DownloadItem results are
        // returned.
        return instance.GetAdvertiserPackages(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 获取云图分发落地页的上传应用列表
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<ToolsAppSearchRsp> ListToolsAppSearch(long accountId, ToolsAppSearch ddata)
    {
        // The app search is forwarded to SearchApps, and ToolsAppSearchRsp items are returned.
        return instance.SearchApps(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 获取软件分发包
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ReturnArray<PackageItem> ListToolsProceduralPackage(long accountId, ToolsProceduralPackage ddata)
    {
        // The procedural package request goes to GetProceduralPackages with the account's
        // authorization.
        return instance.GetProceduralPackages(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }

    /// <summary>
    /// 获取program名片列表
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="ddata"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Return<ToolsPromotionCard> ListToolsPromotionCard(long accountId, ToolsPromotionCardList ddata)
    {
        // Unlike most forwards here, this one returns a single Return rather than a ReturnArray.
        return instance.GetPromotionCards(Auth.GetAuth(EPlatform.Toutiao, accountId), ddata);
    }
}
