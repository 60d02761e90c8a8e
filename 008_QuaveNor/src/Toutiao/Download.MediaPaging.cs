/*
 * Syncs image and video materials for one account on the 今日头条 platform into the local material
 * folder, with each method wrapping its work in a Progress whose delegate returns a ProgressState.
 * The paging methods fetch material records through OperManager.GetByPage with a page size of 100,
 * delete and then read the stored MD5 rows for those material ids, and process up to three items
 * at once with Parallel.ForEach. Each download goes to a GUID-named temporary file, is hashed, and
 * is copied into the material folder under its MD5 name, so identical content is stored once. The
 * temporary file is then deleted and an MD5 record is saved. A shared state variable becomes 失败_3
 * once any item throws, and iterations that start after that return without work.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Toutiao.Model;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao, ISDK
    {
        #region 下载图片

        /// <summary>
        /// 分页下载图片
        /// </summary>
        public ProgressBase ImagesByPaging(Auth auth)
        {
            var task1 = new Progress(delegate (Progress task, IProgress parent)
            {
                // GetByPage receives a callback that takes a page and a page size, and is given
                // 100 as the size here. Each call builds a fresh auth through
                // QuaveNor.Auth.GetAuth with DataOperation.Note, and the combined result carries
                // Status and Datas.
                var createResult = OperManager.GetByPage(
                    (int page, int pageSize) =>
                    {
                        return LIYN9qkgp83.lEiN96NqWqV(QuaveNor.Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note, 0), new FileImageGet
                        {
                            AccountId = auth.AccountId,
                            Page = page,
                            PageSize = pageSize
                        });
                    }, 100);
                if (createResult.Status != ResultStatus.Success)
                {
                    task.SetText("素材同步失败");
                    return ProgressState.失败_3;
                }

                var videoInfos = createResult.Datas;
                // A null result ends as complete. Only the first record's Url is checked for the
                // .no_image. marker, and a match treats the whole list as having nothing to
                // download. An empty array passes this check and continues with an empty id list.
                if (videoInfos == null || (videoInfos.Length > 0 && videoInfos[0].Url.Contains(".no_image.")))
                {
                    return ProgressState.完成_1;
                }

                var bag = new ConcurrentBag<ImageMd5Info>();
                var state = ProgressState.完成_1;
                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.今日头条, EForderType.Image);
                var materialTmpPath = Config.GetDownMaterialFilePath();

                var ids = videoInfos.Select(it => it.MaterialId).ToArray();
                // The delete runs before the list, so lMd5List holds only the rows that remain
                // after ImageMd5_DeleteArray with the false argument. Rows found there are used
                // below to skip files that already exist.
                QuaveNor.DataManager.Methods.ImageMd5_DeleteArray(auth, ids, false);

                var lMd5List = QuaveNor.DataManager.Methods.ImageMd5_ListArray(auth, ids);

                // At most three images download at a time, and bag is a ConcurrentBag because
                // several iterations add to it at once.
                Parallel.ForEach(videoInfos, new ParallelOptions { MaxDegreeOfParallelism = 3 }, videoInfo =>
                {
                    // After any iteration records a failure, iterations that start later return
                    // without downloading, while ones already running finish.
                    if (state != ProgressState.完成_1)
                        return;

                    try
                    {
                        var localImg = lMd5List.Find(a => a.MaterialId == videoInfo.MaterialId);
                        // An image is skipped when its stored MD5 file is already in the material
                        // folder. A skipped image adds nothing to bag, so the in-loop progress
                        // value does not count it.
                        if (localImg != null && System.IO.File.Exists(Path.Combine(materialPath, localImg.Md5 + "." + localImg.Extension)))
                        {
                            return;
                        }

                        var extension = string.IsNullOrEmpty(videoInfo.Format) ? ".jpg" : "." + videoInfo.Format;
                        // The GUID name makes each temporary file unique, so concurrent downloads
                        // never write the same path. The File.Exists check on it is normally
                        // false, which leaves the download to decide.
                        var path = Path.Combine(materialTmpPath, MyGuid.NewGuid() + extension);

                        if (System.IO.File.Exists(path) || HttpHelper.Instance.DownloadFile(videoInfo.Url, path, FileHelper.WriteMode.Normal))
                        {
                            var md5 = MyMD5.GetFileMD5(path);
                            // Naming the file by the MD5 of its content lets materials with
                            // identical bytes share one file. For example, if ids 7 and 9 both
                            // hash to md5.jpg, the second copy is skipped.
                            var filepath = Path.Combine(materialPath, md5 + extension);

                            if (!System.IO.File.Exists(filepath))
                            {
                                System.IO.File.Copy(path, filepath);
                            }
                            // The temporary file is removed whether or not the copy happened,
                            // since the content now lives under its MD5 name.
                            FileManager.AsynDeleteFile(path);
                            bag.Add(new ImageMd5Info
                            {
                                Extension = string.IsNullOrEmpty(videoInfo.Format) ? ".jpg" : videoInfo.Format,
                                MaterialId = videoInfo.MaterialId,
                                Id = videoInfo.Id,
                                Md5 = md5
                            });
                            // Progress reports the number of images downloaded so far, not the
                            // number of items processed.
                            task.SetValue(bag.Count);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Instance.MaterialLog.Error("视频素材信息表\n" + MyJson.SerializeObjectIgnoreNull(videoInfo), ex);
                        state = ProgressState.失败_3;
                    }
                });

                // After the loop the value is set to the full record count, which covers skipped
                // items.
                task.SetValue(videoInfos.Length);

                if (bag.Count > 0)
                {
                    // Rows collected before a failure are still saved, in one batch call rather
                    // than one call per image.
                    DataManager.Methods.ImageTtMd5_AddArray(auth, bag.ToArray());
                }

                if (state != ProgressState.完成_1)
                {
                    task.SetText("视频素材同步失败");
                }
                else
                {
                    task.SetText("视频素材同步成功");
                }
                return state;
            });
            task1.RunAsync();
            return task1;
        }

        /// <summary>
        /// 下载单个图片
        /// </summary>
        public ProgressBase DownImage(Auth auth, ImageInfo uImage)
        {
            // Handles one image like a single iteration of ImagesByPaging, but saves its MD5 row
            // at once and reads stored rows without deleting them first.
            var downImage = new Progress(delegate (Progress task, IProgress parent)
            {
                if (uImage == null || uImage.Url.Contains(".no_image."))
                {
                    return ProgressState.完成_1;
                }

                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.今日头条, EForderType.Image);
                var materialTmpPath = Config.GetDownMaterialFilePath();
                var lMd5List = DataManager.Methods.ImageMd5_ListArray(auth, new long[] { uImage.MaterialId });

                try
                {
                    var localImg = lMd5List.Find(a => a.MaterialId == uImage.MaterialId);
                    // The image is downloaded only when there is no stored row or its file is
                    // missing; otherwise the method falls through to the success text.
                    if (localImg == null || !System.IO.File.Exists(Path.Combine(materialPath, localImg.Md5 + "." + localImg.Extension)))
                    {
                        var extension = string.IsNullOrEmpty(uImage.Format) ? ".jpg" : "." + uImage.Format;
                        var path = Path.Combine(materialTmpPath, MyGuid.NewGuid() + extension);

                        // When DownloadFile returns false nothing is saved, yet the method still
                        // reports success below.
                        if (System.IO.File.Exists(path) || HttpHelper.Instance.DownloadFile(uImage.Url, path, FileHelper.WriteMode.Normal))
                        {
                            var md5 = MyMD5.GetFileMD5(path);
                            var filepath = Path.Combine(materialPath, md5 + extension);

                            if (!System.IO.File.Exists(filepath))
                            {
                                System.IO.File.Copy(path, filepath);
                            }
                            FileManager.AsynDeleteFile(path);
                            DataManager.Methods.ImageTtMd5_AddArray(auth, new[]
                            {
                                new ImageMd5Info
                                {
                                    Extension = string.IsNullOrEmpty(uImage.Format) ? ".jpg" : uImage.Format,
                                    MaterialId = uImage.MaterialId,
                                    Id = uImage.Id,
                                    Md5 = md5
                                }
                            });
                        }
                    }
                    task.SetText("视频素材同步成功");
                    return ProgressState.完成_1;
                }
                catch (Exception ex)
                {
                    // Any exception thrown inside the try sets the failure text, is logged with
                    // the image serialized, and returns 失败_3.
                    task.SetText("视频素材同步失败");
                    LogHelper.Instance.MaterialLog.Error("视频素材信息表\n" + MyJson.SerializeObjectIgnoreNull(uImage), ex);
                    return ProgressState.失败_3;
                }
            });
            downImage.RunAsync();
            return downImage;
        }
        
        #endregion

        #region 下载视频

        /// <summary>
        /// Follows the same flow as ImagesByPaging for videos, with VideoTtMd5 rows, an empty
        /// extension when Format is missing, a poster image per video and database writes for each
        /// item.
        /// </summary>
        public ProgressBase VideosByPaging(Auth auth)
        {
            var task1 = new Progress(delegate (Progress task, IProgress parent)
            {
                var createResult = OperManager.GetByPage(
                    (int page, int pageSize) =>
                    {
                        return LIYN9qkgp83.xBVN9IUTk2a(QuaveNor.Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note, 0), new FileVideoGet
                        {
                            AccountId = auth.AccountId,
                            Page = page,
                            PageSize = pageSize
                        });
                    }, 100);
                if (createResult.Status != ResultStatus.Success)
                {
                    task.SetText("素材同步失败");
                    return ProgressState.失败_3;
                }

                var videoInfos = createResult.Datas;
                if (videoInfos == null || (videoInfos.Length > 0 && videoInfos[0].VideoUrl.Contains(".no_image.")))
                {
                    return ProgressState.完成_1;
                }

                // count tracks processed videos, skipped ones included, and is raised with
                // Interlocked because iterations run in parallel.
                var count = 0;
                var state = ProgressState.完成_1;
                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.今日头条, EForderType.Video);
                var materialTmpPath = Config.GetDownMaterialFilePath();

                var ids = videoInfos.Select(it => it.MaterialId).ToArray();
                // The delete takes the ids boxed to object, and as with images the list is read
                // after the delete.
                DataManager.Methods.VideoTtMd5_DeleteArray(auth, ids?.Select(it => (object)it)?.ToArray(), false);
                var lMd5List = DataManager.Methods.VideoTtMd5_ListArray(auth, ids);

                Parallel.ForEach(videoInfos, new ParallelOptions { MaxDegreeOfParallelism = 3 }, videoInfo =>
                {
                    if (state != ProgressState.完成_1)
                        return;

                    try
                    {
                        var localVideo = lMd5List.Find(a => a.MaterialId == videoInfo.MaterialId);
                        if (localVideo == null || !System.IO.File.Exists(Path.Combine(materialPath, localVideo.Md5 + "." + localVideo.Extension)))
                        {
                            // With no Format the files get no extension, and the stored Extension
                            // is empty as well.
                            var extension = string.IsNullOrEmpty(videoInfo.Format) ? "" : "." + videoInfo.Format;
                            var path = Path.Combine(materialTmpPath, MyGuid.NewGuid() + extension);

                            if (System.IO.File.Exists(path) || HttpHelper.Instance.DownloadFile(videoInfo.VideoUrl, path, FileHelper.WriteMode.Normal))
                            {
                                var md5 = MyMD5.GetFileMD5(path);
                                var filepath = Path.Combine(materialPath, md5 + extension);

                                if (!System.IO.File.Exists(filepath))
                                {
                                    System.IO.File.Copy(path, filepath);
                                }
                                FileManager.AsynDeleteFile(path);

                                // The poster sits beside the video as md5.jpg and is fetched only
                                // if absent. Its download result is not checked, and the record
                                // always sets CoverExtension to .jpg.
                                var poster = Path.Combine(materialPath, md5 + ".jpg");
                                if (!System.IO.File.Exists(poster))
                                {
                                    HttpHelper.Instance.DownloadFile(videoInfo.PosterUrl, poster, FileHelper.WriteMode.Normal);
                                }
                                // Unlike images, the video info and its MD5 row are written for
                                // each video as soon as it is stored, so rows saved before a
                                // failure already exist.
                                DataManager.Methods.VideoInfo_AddArray(auth, videoInfo);
                                DataManager.Methods.VideoTtMd5_AddArray(auth, new[]
                                {
                                    new VideoMd5Info
                                    {
                                        Extension = string.IsNullOrEmpty(videoInfo.Format) ? "" : videoInfo.Format,
                                        MaterialId = videoInfo.MaterialId,
                                        Id = videoInfo.Id,
                                        Md5 = md5,
                                        CoverExtension = ".jpg"
                                    }
                                });
                            }
                        }
                        // This line is reached for skipped and downloaded videos, and also when
                        // DownloadFile returns false.
                        Interlocked.Increment(ref count);
                        task.SetValue(count);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Instance.VideoLog.Error("视频素材信息表\n" + MyJson.SerializeObjectIgnoreNull(videoInfo), ex);
                        state = ProgressState.失败_3;
                    }
                });

                if (state != ProgressState.完成_1)
                {
                    task.SetText("视频素材同步失败");
                }
                else
                {
                    task.SetText("视频素材同步成功");
                }
                return state;
            });
            // This method uses Run, while the image methods call RunAsync, and the Progress is
            // returned either way.
            task1.Run();
            return task1;
        }

        #endregion
    }
}
