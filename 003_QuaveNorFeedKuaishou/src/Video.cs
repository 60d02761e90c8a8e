/*
 * Connects the Kuaishou advertising video endpoints to the rest of the program. Static wrappers
 * call the upload, get, list and share endpoints through one shared instance, then raise static
 * events that pass the results to any subscribed handlers. MD5 lookups and deletions are answered
 * only by subscribed handlers, so this class holds no video data itself. UploadVideo chains the
 * steps: it copies the file under its MD5, uploads it, polls until its details appear, fetches the
 * cover, then raises the List and ListMd5 events. Raisers return 0, or an empty list, when given
 * no data or when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Feed.Kuaishou
{
    public class Video : BasicApi
    {
        /// <summary>
        /// The single instance through which the static wrappers reach the instance methods below
        /// and the Result and ResultArray helpers they call from BasicApi.
        /// </summary>
        static Video child = new Video();
        #region 事件
        /// <summary>
        /// 原创信息列表事件
        /// </summary>
        public static event DataRoutedEventHandler<SDK.Kuaishou.Model.VideoInfo> ListEvent;
        /// <summary>
        /// 原创修改事件
        /// </summary>
        public static event DataRoutedEventHandler<SDK.Kuaishou.Model.VideoInfo> EditEvent;
        /// <summary>
        /// 原创MD5列表事件
        /// </summary>
        public static event DataRoutedEventHandler<SDK.Kuaishou.Model.VideoMd5Info> ListMd5Event;
        /// <summary>
        /// 原创分享事件
        /// </summary>
        public static event DataRoutedEventHandler<SDK.Kuaishou.Model.VideoShareInfo> ShareEvent;
        /// <summary>
        /// 原创删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        #endregion
        #region 触发事件
        /// <summary>
        /// 触发原创信息列表事件
        /// </summary>
        /// <param name="auth">账户认证</param>
        /// <param name="datas">原创信息列表</param>
        public static int List(Auth auth,params SDK.Kuaishou.Model.VideoInfo[] datas)
        {
            if (datas == null||datas.Length==0) return 0;
            // A multicast delegate's Invoke returns only the last handler's value, so with several
            // subscribers the count comes from the last one; with none, the result is 0.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发原创修改事件
        /// </summary>
        /// <param name="auth">账户认证</param>
        /// <param name="datas">原创信息列表</param>
        public static int Edit(Auth auth,params SDK.Kuaishou.Model.VideoInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发原创分享事件
        /// </summary>
        /// <param name="auth">账户认证</param>
        /// <param name="datas">原创分享信息列表</param>
        public static int Share(Auth auth, params SDK.Kuaishou.Model.VideoShareInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ShareEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发原创删除事件
        /// </summary>
        /// <param name="auth">账户认证</param>
        /// <param name="datas">原创ID列表</param>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Unlike the other raisers, only null is rejected here, so an empty id array still
            // reaches the handlers.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 触发原创MD5列表事件
        /// </summary>
        /// <param name="auth">账户认证</param>
        /// <param name="datas">原创MD5信息列表</param>
        public static int ListMd5(Auth auth, params SDK.Kuaishou.Model.VideoMd5Info[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListMd5Event?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 删除同步MD5
        /// <summary>
        /// 删除视频MD5事件
        /// </summary>
        public static event Func<Auth, string[],bool, int> DeleteVideoMd5Event;
        /// <summary>
        /// 删除视频MD5
        /// </summary>
        public static int DeleteVideoMd5(Auth auth, string[] datas,bool isEq=true)
        {
            if (datas == null) return 0;
            // isEq is passed through untouched; how it changes the match is up to the handler.
            return DeleteVideoMd5Event?.Invoke(auth, datas,isEq) ?? 0; ;
        }
        /// <summary>
        /// 触发获取视频md5的详细事件
        /// </summary>
        public static event Func<Auth, object[], List<SDK.Kuaishou.Model.VideoFileInfo>> GetVideoMd5DetailEvent;
        /// <summary>
        /// 获取视频md5的详细
        /// </summary>
        public static List<SDK.Kuaishou.Model.VideoFileInfo> GetVideoMd5Detail(Auth auth, params object[] datas)
        {
            if (datas == null) return new List<SDK.Kuaishou.Model.VideoFileInfo>();
            // Callers always get a list back, never null, even when no handler is attached or the
            // handler returns null.
            return GetVideoMd5DetailEvent?.Invoke(auth, datas)??new List<SDK.Kuaishou.Model.VideoFileInfo>();
        }
        /// <summary>
        /// 根据Video的Id获取视频信息的详细事件
        /// </summary>
        public static event Func<Auth, string[], List<SDK.Kuaishou.Model.VideoMd5Info>> GetVideoMd5ByVideoIdEvent;
        /// <summary>
        /// 根据Video的Id获取视频信息的详细
        /// </summary>
        public static List<SDK.Kuaishou.Model.VideoMd5Info> GetVideoMd5ByVideoId(Auth auth, params string[] datas)
        {
            if (datas == null) return new List<SDK.Kuaishou.Model.VideoMd5Info>();
            return ((GetVideoMd5ByVideoIdEvent?.Invoke(auth, datas)) ?? new List<SDK.Kuaishou.Model.VideoMd5Info>());
        }
        #endregion

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="uvType">上传视频类别</param>
        /// <param name="videoPath">视频文件路径</param>
        /// <param name="videoName">视频名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<MFileInfo> UploadVideo(long accountId,EUploadVideoType uvType, string videoPath, string videoName = null)
        {
            //计算视频的MD5值
            MFileInfo fileInfo = FileManager.GetFileInfo(videoPath);
            //把视频移动到素材中的目标目录
            string forder = Config.GetUserMaterialPath(EPlatform.快手,EForderType.Video);
            // The copy is named by content hash plus extension, so uploading the same content
            // again reuses one material file instead of making a duplicate.
            string videoFile = System.IO.Path.Combine(forder, fileInfo.MD5 + fileInfo.Extension);
            if (!System.IO.File.Exists(videoFile))
            {
                // The copy is made only once; an existing file with that name is taken to hold the
                // same content because its name is the MD5.
                System.IO.File.Copy(fileInfo.FilePath, videoFile);
            }
            //上传视频文件
            Auth auth = Auth.GetAuth(EPlatform.快手, accountId, DataOperation.获取, 0);
            // The MD5 is sent as the upload signature. This auth was built with DataOperation.获取,
            // while the List event further down gets a 编辑 auth.
            var result = child.AddVideo(auth, new Model.VideoAdd()
            {
                Type = uvType,
                File = videoFile,
                Signature = fileInfo.MD5,
                PhotoName = videoName
            });
            // On a failed upload, or one with no data, none of the follow-up steps run,
            // fileInfo.Id stays unset, and the upload's status is returned.
            if (result.Status==EStatus.访问成功&&result.Data!=null)
            {
                SDK.Kuaishou.Model.VideoInfo insertInfo = result.Data;
                //延迟10秒获取视频
                System.Threading.Thread.Sleep(10*1000);

                string coverExtension = string.Empty;
                //加载远端图片
                bool reloadPic = false;
                // Counts GetVideos calls made so far; the first call below is call 1.
                int reCount = 1;
                ReturnArray <SDK.Kuaishou.Model.VideoInfo> listResult = child.GetVideos(auth, insertInfo.PhotoId);
                // Retries until a successful call returns at least one item. Trace: calls 2 to 6
                // each follow another 10 s sleep, and reCount reaches 6 after the sixth, so there
                // are at most 6 calls and about 60 s of sleeping in total.
                while (listResult.Status != EStatus.访问成功 || (listResult.Datas == null || listResult.Datas.Length == 0))
                {
                    //延迟10秒获取视频
                    System.Threading.Thread.Sleep(10 * 1000);
                    listResult = child.GetVideos(auth, insertInfo.PhotoId);
                    reCount++;
                    if (reCount >= 6)
                    {
                        break;
                    }
                }
                // Rechecked because the loop can exit through the retry cap as well as through
                // success; a sixth call that succeeds still passes here.
                if (listResult.Status == EStatus.访问成功 && listResult.Datas != null && listResult.Datas.Length > 0)
                {
                    insertInfo = listResult.Datas[0];
                    // Matching on the reversed URL makes the greedy group run from the URL's last
                    // '+' back to the earliest place the literal text of the pattern appears.
                    // Reversing the captured group then restores the text's forward order. If
                    // nothing matches, coverExtension stays empty.
                    var c = System.Text.RegularExpressions.Regex.Match(insertInfo.CoverUrl.Reverse(), @"\+(.*)=ngie");
                    if (c != null && c.Success)
                    {
                        coverExtension = c.Groups[1].Value.Reverse();
                    }
                    // With an empty coverExtension the file name ends in "_", so covers of the
                    // same video content always map to the same path.
                    string picPath = System.IO.Path.Combine(forder, fileInfo.MD5 + "_" + coverExtension);
                    bool reDownPic = true;
                    // A cover that already exists with bytes in it is reused. A zero-length file
                    // counts as a failed earlier download, so it is deleted and downloaded again.
                    if (System.IO.File.Exists(picPath))
                    {
                        FileInfo fi = new FileInfo(picPath);
                        if (fi.Length > 0)
                        {
                            reDownPic = false;
                        }
                        else
                        {
                            System.IO.File.Delete(picPath);
                        }
                    }
                    if (reDownPic)
                    {
                        MyRequest.GetDown(new Progress("获取封面图:" + insertInfo.CoverUrl), insertInfo.CoverUrl, System.Text.Encoding.UTF8, picPath);
                    }
                    // Set only when details were fetched. When all polling failed, neither event
                    // is raised.
                    reloadPic = true;
                }
                if (reloadPic)
                {
                    // insertInfo now holds the full listed record, not the thin upload result, so
                    // handlers receive CoverUrl and the other fields.
                    List(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), insertInfo);
                    // Links the remote PhotoId to the local MD5. The extension is stored without
                    // its dot, for example ".mp4" becomes "mp4".
                    ListMd5(auth, new SDK.Kuaishou.Model.VideoMd5Info
                    {
                        PhotoId = insertInfo.PhotoId,
                        Md5 = fileInfo.MD5,
                        Extension = fileInfo.Extension.TrimStart('.'),
                        CoverExtension = coverExtension
                    });
                }
                // Set whenever the upload succeeded, even if polling never returned details; in
                // that case the id comes from the upload response.
                fileInfo.Id = insertInfo.PhotoId;
            }
            // Code, Status and Message always come from the upload call, so a successful return
            // does not mean the cover was fetched or the events were raised.
            return new Return<MFileInfo>() { Code = result.Code, Status = result.Status, Message = result.Message, Data = fileInfo };
        }
        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<SDK.Kuaishou.Model.VideoInfo> Add(long accountId, SDK.Feed.Kuaishou.Model.VideoAdd data)
        {
            // Two separate auth objects are requested with the same arguments: one for the API
            // call, one for the List event.
            var authEdit = Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0);
            var result = child.AddVideo(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), data);
            if (result.Data != null)
            {
                // The single result is raised as a one-element params array; handlers only run
                // when the upload returned data.
                List(authEdit, result.Data);
            }
            return result;
        }
        /// <summary>
        /// 获取选中的视频信息
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">视频列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Kuaishou.Model.VideoInfo> List(long accountId, params string[] datas)
        {
            var authEdit = Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0);
            var result = child.GetVideos(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), datas);
            if (result.Datas != null)
            {
                List(authEdit, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页大小(1-200)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Kuaishou.Model.VideoInfo> List(long accountId, int page, int pageSize = 200)
        {
            var authEdit = Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0);
            // Page size defaults to 200, the documented maximum. Every page fetched is also raised
            // through the List event.
            var result = child.ListVideos(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), page, pageSize);
            if (result.Datas != null)
            {
                List(authEdit, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// 视频分享
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">要分享的视频信息列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<SDK.Kuaishou.Model.VideoShareInfo> Share(long accountId, SDK.Kuaishou.Model.VideoShare data)
        {
            var authEdit = Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0);
            var result = child.ShareVideo(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), data);
            if (result.Datas != null)
            {
                // Raises the share event with whatever details came back, ignoring the call's
                // status.
                Share(authEdit, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// 获取账户下视频信息
        /// </summary>
        public static ReturnArray<SDK.Kuaishou.Model.VideoFileInfo> VideoList(long accountId, List<string> videoIds = null)
        {
            // With no ids, the handler receives an empty array; what it returns in that case
            // depends on the handler.
            if (videoIds == null) videoIds = new List<string>();
            // The ids are boxed into an object[] that the params parameter receives as is, so each
            // id is its own element. Status and code are fixed at success because no remote call
            // is made.
            ReturnArray<SDK.Kuaishou.Model.VideoFileInfo> data = new ReturnArray<SDK.Kuaishou.Model.VideoFileInfo>() { Code = 0, Datas = GetVideoMd5Detail(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), videoIds.Select(o => (object)o).ToArray()).ToArray(), Status = EStatus.访问成功 };
            return data;

        }
        /// <summary>
        /// 通过MD5获取视频信息
        /// </summary>
        public static ReturnArray<SDK.Kuaishou.Model.VideoFileInfo> VideoListByMd5(long accountId, List<string> videoMd5)
        {
            List<SDK.Kuaishou.Model.VideoFileInfo> md5List = new List<SDK.Kuaishou.Model.VideoFileInfo>();
            if (videoMd5 != null && videoMd5.Count > 0)
            {
                // Because of params expansion, the handler receives a two-element array: the
                // boolean true, then the whole object[] of MD5s as the second element. This is
                // unlike VideoList, where the ids are the elements.
                md5List.AddRange(GetVideoMd5Detail(Auth.GetAuth(EPlatform.快手, accountId, DataOperation.编辑, 0), true, videoMd5.Select(o => (object)o).ToArray()));
            }
            // A null or empty MD5 list skips the lookup and returns an empty success.
            return new ReturnArray<SDK.Kuaishou.Model.VideoFileInfo>() { Code = 0, Datas = md5List.ToArray(), Status = EStatus.访问成功 };
        }

        /// <summary>
        /// 调用接口上传视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<SDK.Kuaishou.Model.VideoInfo> AddVideo(Auth auth, Model.VideoAdd edata)
        {
            // The first lambda performs the upload request for the auth's account. The second maps
            // the response to a VideoInfo holding only photo_id and signature, or null when the
            // response carried no data.
            return Result<SDK.Kuaishou.File.Ad.Video.Upload.Data, SDK.Kuaishou.Model.VideoInfo>(auth,
                () => (Return<SDK.Kuaishou.File.Ad.Video.Upload.Data>)SDK.Kuaishou.File.Ad.Video.Upload.Post(auth, new SDK.Kuaishou.File.Ad.Video.Upload.Model()
                {
                    advertiser_id = auth.AccountId,
                    file = edata.File,
                    signature = edata.Signature,
                    type = (int?)edata.Type,
                    photo_name = edata.PhotoName
                }),
                data => data == null ? null : new SDK.Kuaishou.Model.VideoInfo() { PhotoId = data.photo_id, Signature = data.signature });
        }
        /// <summary>
        /// 调用接口获取选中的视频信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Kuaishou.Model.VideoInfo> GetVideos(Auth auth, params string[] datas)
        {
            // Asks for the listed photo ids only. Each returned record is mapped in full, with
            // new_status and source cast straight from integers to the enums.
            return ResultArray<List<SDK.Kuaishou.File.Ad.Video.Get.Data>, SDK.Kuaishou.Model.VideoInfo>(auth,
                () => (Return<List<SDK.Kuaishou.File.Ad.Video.Get.Data>>)SDK.Kuaishou.File.Ad.Video.Get.Post(auth, new SDK.Kuaishou.File.Ad.Video.Get.Model()
                {
                    advertiser_id = auth.AccountId,
                    photo_ids = datas
                }),
                data => data == null ? null : data.Select(o => new SDK.Kuaishou.Model.VideoInfo()
                {
                    PhotoId = o.photo_id,
                    Width = o.width,
                    Height = o.height,
                    Url = o.url,
                    CoverUrl = o.cover_url,
                    Status = o.status,
                    Signature = o.signature,
                    UploadTime = o.upload_time,
                    PhotoName = o.photo_name,
                    PhotoTag = o.photo_tag,
                    NewStatus = (QuaveNor.Kuaishou.EVideoStatus)o.new_status,
                    Duration = o.duration,
                    Source = (QuaveNor.Kuaishou.EVideoSource)o.source
                }).ToArray());
        }
        /// <summary>
        /// 调用接口分页获取视频列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Kuaishou.Model.VideoInfo> ListVideos(Auth auth, int page = 1, int pageSize = 200)
        {
            // The page and page size are sent as given. A missing response or missing details list
            // maps to null, not to an empty array.
            return ResultArray<SDK.Kuaishou.File.Ad.Video.List.Data, SDK.Kuaishou.Model.VideoInfo>(auth,
                () => (Return<SDK.Kuaishou.File.Ad.Video.List.Data>)SDK.Kuaishou.File.Ad.Video.List.Post(auth, new SDK.Kuaishou.BaseGet()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize
                }),
                data => data == null || data.details == null ? null : data.details.Select(o => new SDK.Kuaishou.Model.VideoInfo()
                {
                    PhotoId = o.photo_id,
                    Width = o.width,
                    Height = o.height,
                    Url = o.url,
                    CoverUrl = o.cover_url,
                    Status = o.status,
                    Signature = o.signature,
                    UploadTime = o.upload_time,
                    PhotoName = o.photo_name,
                    PhotoTag = o.photo_tag,
                    NewStatus = (QuaveNor.Kuaishou.EVideoStatus)o.new_status,
                    Duration = o.duration,
                    Source = (QuaveNor.Kuaishou.EVideoSource)o.source
                }).ToArray());
        }
        /// <summary>
        /// 调用接口分享视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SDK.Kuaishou.Model.VideoShareInfo> ShareVideo(Auth auth, SDK.Kuaishou.Model.VideoShare edata)
        {
            // Shares the given photo ids with the target advertiser ids. Each detail gives the new
            // PhotoId for the target advertiser alongside the OriginalPhotoId it came from.
            return ResultArray<SDK.Kuaishou.File.Ad.Video.Share.Data, SDK.Kuaishou.Model.VideoShareInfo>(auth,
                () => (Return<SDK.Kuaishou.File.Ad.Video.Share.Data>)SDK.Kuaishou.File.Ad.Video.Share.Post(auth, new SDK.Kuaishou.File.Ad.Video.Share.Model()
                {
                    advertiser_id = auth.AccountId,
                    photo_ids = edata.PhotoIds,
                    share_advertiser_ids = edata.ShareAdvertiserIds
                }),
                data => data == null || data.details == null ? null : data.details.Select(o => new SDK.Kuaishou.Model.VideoShareInfo()
                {
                    AdvertiserId = o.advertiser_id,
                    PhotoId = o.photo_id,
                    OriginalPhotoId = o.original_photo_id
                }).ToArray());
        }
    }

}
