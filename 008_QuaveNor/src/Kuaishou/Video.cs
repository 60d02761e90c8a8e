/*
 * Uploads videos for a Kuaishou account, lists them by photo id or by page, shares them with other
 * advertisers, and reads back the MD5 records stored for uploaded files. The public static methods
 * resolve an Auth from the account id and forward to the internal instance methods of the shared
 * deAPI object. Each instance method sends a FileService request through the base class
 * Result/Results helpers and maps the response into model objects, saving them through DataManager
 * unless the auth's DataType is NotSave. UploadVideo chains these calls: cloud upload, Kuaishou
 * Add, polling List until the video appears, then caching its cover and saving its records.
 */
using QuaveNor.Kuaishou.API;
using QuaveNor.Kuaishou.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using static QuaveNor.Kuaishou.API.FileService;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// 快手视频管理
    /// </summary>
    public class Video : BasicApiKuaishou
    {
        /// <summary>
        /// Single shared instance that carries out the work for every static method, so all of them
        /// use the same FileService.
        /// </summary>
        static Video deAPI = new Video();

        /// <summary>
        /// Used by the internal methods to build and send each API request; it is set once in the
        /// constructor.
        /// </summary>
        FileService fileService;
        public Video()
        {
            fileService = new FileService();
        }

        /// <summary>
        /// Copies the file into the Kuaishou video cache under its MD5 name, uploads it to the
        /// cloud, then registers it with Kuaishou and waits for the listing to show it. A cloud
        /// upload failure returns Code -8 at once; otherwise the returned Code, Status and Message
        /// come from the Kuaishou Add call, and Data is always the local file info.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<Ellanix.Cloud.MFileInfo> UploadVideo(long accountId, EUploadVideoType uvType, string videoPath, string videoName = null)
        {
            var fileInfo = Ellanix.Cloud.GetFileInfo(videoPath);
            var cachePath = DataManager.Methods.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.Video);
            // The cache file is named by content hash, so uploading the same content twice reuses
            // one cached copy and skips the copy step.
            var newFile = Path.Combine(cachePath, fileInfo.MD5 + fileInfo.Extension);
            if (!System.IO.File.Exists(newFile))
            {
                System.IO.File.Copy(fileInfo.FilePath, newFile);
            }

            var res = Ellanix.Cloud.UploadVideo(fileInfo);
            if (res.status != Ellanix.ResutStatus.Success)
                return new Return<Ellanix.Cloud.MFileInfo>() { Code = -8, Status = EStatus.Fail, Message = $"上传失败[{res.status}]-{res?.head?.des}" };

            // This auth carries DataOperation.Note, and it is the one used for Add, for the List
            // polling and for saving VideoInfo.
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Note);

            // The request points at the cached copy rather than the caller's path, with the MD5
            // sent as the signature.
            var result = deAPI.Add(auth, new VideoAdd() { Type = uvType, File = newFile, Signature = fileInfo.MD5, PhotoName = videoName });
            if (result.Status == EStatus.Success && result.Data != null)
            {
                var dt = result.Data;
                // Waits 10 s before the first lookup. If the lookup keeps failing, the loop below
                // makes at most 5 more tries 10 s apart (times runs 2 to 6). That gives 6 List
                // calls and about 60 s of sleeping before it gives up.
                Thread.Sleep(10000);
                var coverExtension = string.Empty;
                var ok = false;

                var times = 1;
                var r = deAPI.List(auth, dt.PhotoId);
                while ((r.Status != EStatus.Success || r.Datas == null || r.Datas.Length == 0))
                {
                    Thread.Sleep(10000);
                    r = deAPI.List(auth, dt.PhotoId);

                    times++;
                    if (times >= 6) { break; }
                }
                // If polling never succeeded, ok stays false and nothing is cached or saved,
                // though the method still reports the Add result.
                if (r.Status == EStatus.Success && r.Datas != null && r.Datas.Length > 0)
                {
                    // Swaps the short Add result for the full listing record, which has the cover
                    // URL that the next step needs.
                    dt = r.Datas[0];
                    // The cover URL is run through Reverse and matched with a pattern that has a
                    // lookahead for "/". The "exname" group is run back through Reverse to give
                    // the cover file extension; with no match, coverExtension stays empty.
                    var regex = System.Text.RegularExpressions.Regex.Match(dt.CoverUrl.Reverse(), @"(gp[a-z]\.(?<exname>(?<pssw>sgem|epj)(?(pssw)(p{0}){0}[a-z]))(?=/))".Replace("{0}", "."));
                    if (regex != null && regex.Success)
                    {
                        coverExtension = regex.Groups["exname"].Value.Reverse();
                    }
                    // The cover is cached next to the video as MD5 + ".Cover" + extension and is
                    // downloaded only if that file is not already there.
                    var coverPath = Path.Combine(cachePath, fileInfo.MD5 + ".Cover" + coverExtension);
                    if (!System.IO.File.Exists(coverPath))
                    {
                        IOX.HttpM.SaveRemoteImage(dt.CoverUrl, coverPath);
                    }
                    ok = true;
                }
                if (ok)
                {
                    DataManager.Methods.VideoInfo_AddArray(auth, new[] { dt });
                    // This record uses an auth without DataOperation.Note, unlike the VideoInfo
                    // save above. It stores the video extension without its leading dot, together
                    // with the cover extension found above.
                    DataManager.Methods.VideoKsMd5_AddArray(Auth.GetAuth(EPlatform.Kuaishou, accountId), new VideoMd5Info[] { new VideoMd5Info() { PhotoId = dt.PhotoId, Md5 = fileInfo.MD5, Extension = fileInfo.Extension.TrimStart('.'), CoverExtension = coverExtension } });
                }

                //保存文件Id
                fileInfo.Id = dt.PhotoId;
            }

            return new Return<Ellanix.Cloud.MFileInfo>() { Code = result.Code, Status = result.Status, Message = result.Message, Data = fileInfo };
        }

        /// <summary>
        /// 视频上传
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<VideoInfo> Add(long accountId, VideoAdd data)
        {
            // Resolves the account's Auth and forwards to the instance Add, which also saves the
            // result unless DataType is NotSave.
            return deAPI.Add(Auth.GetAuth(EPlatform.Kuaishou, accountId), data);
        }
        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoInfo> List(long accountId, params string[] datas)
        {
            // Looks up only the given photo ids; the results are saved through the same rule as
            // the instance List.
            return deAPI.List(Auth.GetAuth(EPlatform.Kuaishou, accountId), datas);
        }
        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoInfo> List(long accountId, int page, int pageSize = 200)
        {
            // Pages through the account's whole video library, 200 items per page by default.
            return deAPI.List(Auth.GetAuth(EPlatform.Kuaishou, accountId), page, pageSize);
        }

        /// <summary>
        /// 共享视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoShareInfo> Share(long accountId, VideoShare data)
        {
            // Forwards to the instance Share; shared results are returned and not saved.
            return deAPI.Share(Auth.GetAuth(EPlatform.Kuaishou, accountId), data);
        }

        /// <summary>
        /// Reads stored MD5/file records from DataManager only, with no API call; a null id list is
        /// replaced by an empty one before the query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoIds = null)
        {
            if (videoIds == null) videoIds = new List<string>();
            return new ReturnArray<VideoFileInfo>()
            {
                Code = 0,
                Datas = DataManager.Methods.VideoKsMd5_DetailListArray(Auth.GetAuth(EPlatform.Kuaishou, accountId), false, videoIds.Select(v => (object)v).ToArray()).ToArray(),
                Status = EStatus.Success
            };
        }

        /// <summary>
        /// Same stored-record query, with the flag set to true and MD5 values as keys; a null or
        /// empty list returns an empty success without querying.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<VideoFileInfo> VideoListByMd5(long accountId, List<string> videoMd5)
        {
            var list = new List<VideoFileInfo>();
            if (videoMd5 != null && videoMd5.Count > 0)
            {
                list.AddRange(DataManager.Methods.VideoKsMd5_DetailListArray(Auth.GetAuth(EPlatform.Kuaishou, accountId), true, videoMd5.Select(v => (object)v).ToArray()));
            }
            return new ReturnArray<VideoFileInfo>()
            {
                Code = 0,
                Datas = list.ToArray(),
                Status = EStatus.Success
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<VideoInfo> Add(Auth auth, VideoAdd edata)
        {
            // Result takes a callback that sends the request with the prepared head, plus a mapper
            // that turns the response data into a VideoInfo, or null when there is no data.
            var result = Result<videoUploadV2Response, VideoInfo>(auth,
                (head) =>
                {
                    return fileService.videoUploadV2(head, new videoUploadV2Request()
                    {
                        advertiser_id = auth.AccountId,
                        file = edata.File,
                        signature = edata.Signature,
                        type = (int?)edata.Type,
                        photo_name = edata.PhotoName
                    });
                },
                data =>
                {
                    if (data == null) return null;
                    return new VideoInfo()
                    {
                        PhotoId = data.photo_id,
                        Signature = data.signature
                    };
                });

            // Saves the new video only when the auth allows saving and the mapped data is not
            // null.
            if (auth.DataType != EDataType.NotSave && result.Data != null)
            {
                DataManager.Methods.VideoInfo_AddArray(auth, new[] { result.Data });
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<VideoInfo> List(Auth auth, params string[] datas)
        {
            // Sends the given ids as photo_ids. The numeric new_status and source are cast
            // directly to EVideoStatus and EVideoSource without range checks.
            var result = Results<List<getViedoResponse>, VideoInfo>(auth,
                 (head) =>
                 {
                     return fileService.getVideo(head, new getVideoRequest() { advertiser_id = auth.AccountId, photo_ids = datas });
                 },
                data =>
                {
                    if (data == null) return null;
                    return data.Select(a => new VideoInfo()
                    {
                        PhotoId = a.photo_id,
                        Width = a.width,
                        Height = a.height,
                        Url = a.url,
                        CoverUrl = a.cover_url,
                        Status = a.status,
                        Signature = a.signature,
                        UploadTime = a.upload_time,
                        PhotoName = a.photo_name,
                        PhotoTag = a.photo_tag,
                        NewStatus = (EVideoStatus)a.new_status,
                        Duration = a.duration,
                        Source = (EVideoSource)a.source
                    }).ToArray();
                });

            // Saves only a non-empty result, and only when the auth's DataType is not NotSave.
            if (auth.DataType != EDataType.NotSave && result.Datas != null && result.Datas.Length > 0)
            {
                DataManager.Methods.VideoInfo_AddArray(auth, result.Datas);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<VideoInfo> List(Auth auth, int page = 1, int pageSize = 200)
        {
            // Paged variant: a missing response or missing details maps to null, and the rest is
            // mapped field for field like the id-based List.
            var result = Results<videoListResponse, VideoInfo>(auth,
                 (head) =>
                 {
                     return fileService.videoList(head, new serviceBasic.getRequest() { advertiser_id = auth.AccountId, page = page, page_size = pageSize });
                 },
                data =>
                {
                    if (data == null || data.details == null) return null;
                    return data.details.Select(a => new VideoInfo()
                    {
                        PhotoId = a.photo_id,
                        Width = a.width,
                        Height = a.height,
                        Url = a.url,
                        CoverUrl = a.cover_url,
                        Status = a.status,
                        Signature = a.signature,
                        UploadTime = a.upload_time,
                        PhotoName = a.photo_name,
                        PhotoTag = a.photo_tag,
                        NewStatus = (EVideoStatus)a.new_status,
                        Duration = a.duration,
                        Source = (EVideoSource)a.source
                    }).ToArray();
                });

            if (auth.DataType != EDataType.NotSave && result.Datas != null && result.Datas.Length > 0)
            {
                DataManager.Methods.VideoInfo_AddArray(auth, result.Datas);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<VideoShareInfo> Share(Auth auth, VideoShare edata)
        {
            // Sends the photo ids with the advertiser ids to share them with. Each returned detail
            // keeps both the new photo id and the original photo id, so callers can match copies
            // back to their sources.
            return Results<shareResponse, VideoShareInfo>(auth,
                 (head) =>
                 {
                     return fileService.share(head, new shareRequest() { advertiser_id = auth.AccountId, photo_ids = edata.PhotoIds, share_advertiser_ids = edata.ShareAdvertiserIds });
                 },
                data =>
                {
                    if (data == null || data.details == null) return null;
                    return data.details.Select(a => new VideoShareInfo()
                    {
                        AdvertiserId = a.advertiser_id,
                        PhotoId = a.photo_id,
                        OriginalPhotoId = a.original_photo_id
                    }).ToArray();
                });
        }
    }
}
