/*
 * Builds Progress objects whose child steps read account data for one Auth, report counts, or
 * download material files into a local store. GetDownInfo adds thirteen child steps; each calls a
 * listing API for auth.AccountId and, on failure, logs the code and message through task.WriteLog.
 * GetDownMaterial adds a video step and an image step that page through listings, download files
 * in parallel, store them under their computed MD5, and send the resulting hash records back
 * through the API. Both methods only build the tree and leave running it to the caller, while
 * GetDelLocalMaterial starts its Progress on a new thread itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Interface;

namespace QuaveNor.Feed.Kuaishou
{
    public partial class Download : BasicApi, IDownload
    {
        /// <summary>
        /// Returns a Progress for EOperateTarget.AccountInfo whose thirteen child steps each pull
        /// one kind of account data. When UsedStatus is already true on the new object, it comes
        /// back with no steps added. Each step returns ProgressState.Success or Error, and all but
        /// the whitelist step call SetValue with the number of rows fetched. Every failure path
        /// passes the same five values to WriteLog: Part.row4157, the account id, the user name,
        /// the result code and the message. Steps are added in the order written here; this method
        /// runs none of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Progress GetDownInfo(Auth auth)
        {
            Progress progress = new Progress(this.Plat, EOperateTarget.AccountInfo);
            if (progress.UsedStatus)
            {
                return progress;
            }
            // The step lambdas capture auth, so each step works on the account this method was
            // called with, whenever the step later runs.
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // GetByPage drives the paging and calls the lambda with page and pageSize; it
                // returns one result with Status, Datas, Code and Message for the whole listing.
                // The second argument is 200 here, 100 in the app step and 20 in the material
                // video step.
                ReturnArray<DmpInfo> byPage = OperManager.GetByPage<DmpInfo>((Func<int, int, ReturnArray<DmpInfo>>)((page, pageSize) => Dmp.List(auth.AccountId, page, pageSize)), 200);
                if (byPage.Status == EStatus.OK)
                {
                    // num starts at 0 and is added to once, so the value shown is just the row
                    // count, e.g. 450 rows gives SetValue(450).
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4393);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4411);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row4176)
            {
                // Param is set on the child after construction through the object initializer; the
                // steps use four values of it (row4181, row4188, row4195, row4182).
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                ReturnArray<AppInfo> byPage = OperManager.GetByPage<AppInfo>((Func<int, int, ReturnArray<AppInfo>>)((page, pageSize) => App.List(auth.AccountId, page, pageSize)), 100);
                if (byPage.Status == EStatus.OK)
                {
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4429);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4447);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row4029)
            {
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                ReturnArray<VideoInfo> byPage = OperManager.GetByPage<VideoInfo>((Func<int, int, ReturnArray<VideoInfo>>)((page, pageSize) => Video.List(auth.AccountId, page, pageSize)), 200);
                if (byPage.Status == EStatus.OK)
                {
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4465);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4481);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row4095)
            {
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                ReturnArray<ImageInfo> byPage = OperManager.GetByPage<ImageInfo>((Func<int, int, ReturnArray<ImageInfo>>)((page, pageSize) => Image.List(auth.AccountId, page, pageSize)), 200);
                if (byPage.Status == EStatus.OK)
                {
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4497);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4513);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row4083)
            {
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // The page fetcher here goes through Lp.ListPage rather than a List method; the
                // result handling matches the other paged steps.
                ReturnArray<PageInfo> byPage = OperManager.GetByPage<PageInfo>((Func<int, int, ReturnArray<PageInfo>>)((page, pageSize) => Lp.ListPage(auth.AccountId, page, pageSize)), 200);
                if (byPage.Status == EStatus.OK)
                {
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4529);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4547);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row4059)
            {
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // Same pattern with PageGroupInfo rows fetched through Gw.ListPageGroup.
                ReturnArray<PageGroupInfo> byPage = OperManager.GetByPage<PageGroupInfo>((Func<int, int, ReturnArray<PageGroupInfo>>)((page, pageSize) => Gw.ListPageGroup(auth.AccountId, page, pageSize)), 200);
                if (byPage.Status == EStatus.OK)
                {
                    num += byPage.Datas.Length;
                    task.SetText(Part.row4565);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4585);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                return ProgressState.Error;
            }), Part.row3999)
            {
                Param = Part.row4181
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                // The whitelist step only checks the call's status: it sets no text and no value,
                // so a successful run reports no count.
                Return<WhiteListInfo> whiteList = Account.ListWhiteList(auth.AccountId);
                if (whiteList.Status == EStatus.OK)
                {
                    return ProgressState.Success;
                }
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), whiteList.Code.ToString(), whiteList.Message);
                return ProgressState.Error;
            }), Part.row4036)
            {
                Param = Part.row4188
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // Creative categories come back in one call with no paging; the count is the
                // length of Datas.
                ReturnArray<CreativeCategoryInfo> creativeCategory = Idea.ListCreativeCategory(auth.AccountId);
                if (creativeCategory.Status == EStatus.OK)
                {
                    num += creativeCategory.Datas.Length;
                    task.SetText(Part.row4605);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4625);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), creativeCategory.Code.ToString(), creativeCategory.Message);
                return ProgressState.Error;
            }), Part.row3993)
            {
                Param = Part.row4195
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // Four tag types are queried one after another and their counts summed. The first
                // failing type ends the step with Error and no value is set, e.g. 10 and 20 tags
                // followed by a failure on the third type discards the 30.
                foreach (ETargetTagType val in new ETargetTagType[4]{ ETargetTagType.APP_INTEREST, ETargetTagType.BUSINESS_INTEREST, ETargetTagType.FANS_STAR, ETargetTagType.INTEREST_VIDEO })
                {
                    ReturnArray<TargetTagInfo> returnArray = Tool.ListTargetingTags(auth.AccountId, val);
                    if (returnArray.Status != EStatus.OK)
                    {
                        task.SetText(Part.row4645);
                        task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), returnArray.Code.ToString(), returnArray.Message);
                        return ProgressState.Error;
                    }
                    // Datas is read only after a status of OK, so the Length here assumes an OK
                    // result carries a non-null array.
                    num += returnArray.Datas.Length;
                }
                task.SetText(Part.row4665);
                task.SetValue((double)num);
                return ProgressState.Success;
            }), Part.row4003)
            {
                Param = Part.row4195
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                ReturnArray<CreativeWordInfo> returnArray = Tool.ListCreativeWord(auth.AccountId);
                if (returnArray.Status == EStatus.OK)
                {
                    num += returnArray.Datas.Length;
                    task.SetText(Part.row4685);
                    task.SetValue((double)num);
                    return ProgressState.Success;
                }
                task.SetText(Part.row4705);
                task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), returnArray.Code.ToString(), returnArray.Message);
                return ProgressState.Error;
            }), Part.row4105)
            {
                Param = Part.row4182
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // Four conversion target types are listed in turn, each fully paged, and the row
                // counts are summed as in the tag step.
                EConvTargetType[] array = new EConvTargetType[4]{ EConvTargetType.AppAPI, EConvTargetType.AppSDK, EConvTargetType.JSClothCode, EConvTargetType.XPath };
                for (int index = 0; index < array.Length; ++index)
                {
                    // Copying array[index] into a fresh local gives each iteration's lambda its
                    // own value; capturing index instead would read whatever it holds when
                    // GetByPage calls the fetcher.
                    EConvTargetType convType = array[index];
                    ReturnArray<ConvInfo> byPage = OperManager.GetByPage<ConvInfo>((Func<int, int, ReturnArray<ConvInfo>>)((page, pageSize) => Tool.ListConvInfo(auth.AccountId, convType, page, pageSize)), 200);
                    if (byPage.Status != EStatus.OK)
                    {
                        task.SetText(Part.row4725);
                        task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), byPage.Code.ToString(), byPage.Message);
                        return ProgressState.Error;
                    }
                    num += byPage.Datas.Length;
                }
                task.SetText(Part.row4745);
                task.SetValue((double)num);
                return ProgressState.Success;
            }), Part.row4029)
            {
                Param = Part.row4195
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                // Action bar texts are fetched once per plan type, five calls in all, and any
                // failure returns Error before a value is set.
                foreach (EPlanType val in new EPlanType[5]{ EPlanType.BrandPromotionActive, EPlanType.CollectSalesClues, EPlanType.GetOnlineOrder, EPlanType.ImproveAppInstallation, EPlanType.ShopGoodsPromotion })
                {
                    Return<ActionBarTextInfo> returnArray = Idea.ListActionBarText(auth.AccountId, val);
                    if (returnArray.Status != EStatus.OK)
                    {
                        task.SetText(Part.row4765);
                        task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), returnArray.Code.ToString(), returnArray.Message);
                        return ProgressState.Error;
                    }
                    // This result is a single Return rather than an array, so the count comes from
                    // the length of Data.ActionBarText.
                    num += returnArray.Data.ActionBarText.Length;
                }
                task.SetText(Part.row4789);
                task.SetValue((double)num);
                return ProgressState.Success;
            }), Part.row3967)
            {
                Param = Part.row4182
            });
            progress.Add(new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                int num = 0;
                task.SetText(Part.row4165);
                Return<BehaviorInterestInfo> returnArray = Tool.ListBehaviorInterest(auth.AccountId);
                if (returnArray.Status != EStatus.OK)
                {
                    task.SetText(Part.row4813);
                    task.WriteLog(Part.row4157, auth.AccountId.ToString(), auth.GetUserName(), returnArray.Code.ToString(), returnArray.Message);
                    return ProgressState.Error;
                }
                // The reported count is behaviors plus interests, e.g. 12 behaviors and 30
                // interests give 42; num is still 0 at this point.
                int num1 = num + (returnArray.Data.Behavior.Length + returnArray.Data.Interest.Length);
                task.SetText(Part.row4835);
                task.SetValue((double)num1);
                return ProgressState.Success;
            }), Part.row4041)
            {
                Param = Part.row4195
            });
            return progress;
        }

        /// <summary>
        /// Returns a Progress for EOperateTarget.Material with a video step and then an image step.
        /// Both steps download files, name them after their computed MD5 in the user material
        /// folder, and report the new hash records back through the API. When UsedStatus is already
        /// true, the Progress comes back with no steps added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Progress GetDownMaterial(Auth auth)
        {
            Progress progress = new Progress(this.Plat, EOperateTarget.Material);
            if (progress.UsedStatus)
            {
                return progress;
            }
            Progress downVideo = new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                // The listing is made with a fresh Auth from Auth.GetAuth with
                // DataOperation.GetById and 0, not with the auth passed in, and pages of 20.
                ReturnArray<VideoInfo> byPage = OperManager.GetByPage<VideoInfo>((Func<int, int, ReturnArray<VideoInfo>>)((page, pageSize) => this.VideoApi.List(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.GetById, 0L), new int?(page), new int?(pageSize))), 20);
                if (byPage.Status != EStatus.OK)
                {
                    task.SetText(Part.row4967);
                    return ProgressState.Error;
                }
                VideoInfo[] datas = byPage.Datas;
                // A null Datas counts as nothing to do and ends the step with Success.
                if (datas == null)
                {
                    return ProgressState.Success;
                }
                // sInfos collects one record per finished video from the parallel workers. state
                // starts as Success, and any worker that sets it to Error makes the workers that
                // start after it return at once.
                ConcurrentBag<VideoMd5Info> sInfos = new ConcurrentBag<VideoMd5Info>();
                ProgressState state = ProgressState.Success;
                // The first progress text is built with a done count of 0 and the number of
                // videos, with LongLength cast to int.
                task.SetText($"{MyRequest.GetProgressPart1("镜头瓷片图下载中: ", sInfos.Count, (int)datas.LongLength)} ");
                Parallel.ForEach<VideoInfo>((IEnumerable<VideoInfo>)datas, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 3
                }, video =>
                {
                    if (state != ProgressState.Success)
                    {
                        return;
                    }
                    // Each cover entry is flattened together with its SquareMd5Info into one list
                    // per video, so both sizes of a cover are checked.
                    List<VideoCoverMd5Info> source = Enumerable.ToList<VideoCoverMd5Info>(Enumerable.SelectMany<VideoCoverMd5Info, VideoCoverMd5Info>((IEnumerable<VideoCoverMd5Info>)video.CoverMd5s, r => ArrayExtension.ToListNoNull<VideoCoverMd5Info>(new VideoCoverMd5Info[2]
                    {
                        r,
                        r.SquareMd5Info
                    })));
                    // Asks the API about all collected hashes in one call; a failing call sets the
                    // task text to its message and marks the whole step as Error.
                    ReturnArray<Video.Judgement[]> reaJudgementMd5 = this.VideoApi.GetReaJudgementMd5(auth, source.Select<VideoCoverMd5Info, string>(r => r.Md5).ToArray<string>());
                    if (reaJudgementMd5.Status != EStatus.OK)
                    {
                        task.SetText(reaJudgementMd5.Message);
                        state = ProgressState.Error;
                    }
                    else
                    {
                        // A hash is dropped when it appears in any of the returned Judgement
                        // arrays, so only hashes the API did not return are downloaded.
                        source.RemoveAll(r => ((IEnumerable<Video.Judgement[]>)reaJudgementMd5.Datas).Any<Video.Judgement[]>((Func<Video.Judgement[], bool>)(s => ((IEnumerable<Video.Judgement>)s).Any<Video.Judgement>((Func<Video.Judgement, bool>)(q => q.Md5 == r.Md5)))));
                        if (source.Count > 0)
                        {
                            try
                            {
                                string videoMaterialPath = Env.GetUserMaterialPath(this.Plat, EForderType.NormalVideo);
                                string materialTmpPath = Env.GetMaterialTmpPath("KwDownAppVideoMd5");
                                // Each remaining hash becomes a pending record keyed by
                                // ProxyPhotoId, with the extension taken after the last dot of
                                // CoverUrl, e.g. ".../cover.jpg" gives "jpg". Records whose
                                // md5.extension file already exists in the material folder are
                                // removed.
                                List<VideoMd5Info> list = source.Select<VideoCoverMd5Info, VideoMd5Info>(r => new VideoMd5Info()
                                {
                                    VideoToken = video.ProxyPhotoId,
                                    Md5 = r.Md5,
                                    Extension = video.CoverUrl.Split('.').Last<string>()
                                }).Where<VideoMd5Info>((Func<VideoMd5Info, bool>)(q => !System.IO.File.Exists(Path.Combine(videoMaterialPath, q.Md5 + "." + q.Extension)))).ToList<VideoMd5Info>();
                                if (list.Count > 0)
                                {
                                    bool flag = false;
                                    // The video is downloaded once to a temp file named after
                                    // ProxyPhotoId with an .mp4 extension, and one GUID-named temp
                                    // path is prepared for each pending record.
                                    string s = Path.Combine(materialTmpPath, $"{video.ProxyPhotoId}.mp4");
                                    List<string> list1 = list.Select<VideoMd5Info, string>(r => Path.Combine(materialTmpPath, $"{MyGuid.NewGuid()}.{r.Extension}")).ToList<string>();
                                    // Download URLs are tried in order. An exception on one URL is
                                    // swallowed so the next is tried, and the break after the
                                    // copies stops the loop at the first URL whose download
                                    // succeeds.
                                    foreach (string downUrl in video.DownUrls)
                                    {
                                        try
                                        {
                                            if (MyRequest.GetDown(new Progress("KwDownAppVideoMd5下载文件", (ProgressRunEventHandler)null), downUrl, Encoding.UTF8, s, (Action<WebResponse>)null) == ProgressState.Success)
                                            {
                                                using (List<string>.Enumerator enumerator = list1.GetEnumerator())
                                                {
                                                    while (enumerator.MoveNext())
                                                    {
                                                        // The downloaded file is copied to every GUID temp
                                                        // path, and flag records that at least one copy
                                                        // exists.
                                                        System.IO.File.Copy(s, enumerator.Current);
                                                        flag = true;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    if (flag)
                                    {
                                        // The stored names use the MD5 computed from the copied
                                        // files, not the r.Md5 value that selected them.
                                        List<string> list2 = list1.Select<string, string>(r => MyMD5.GetFileMD5(r)).ToList<string>();
                                        for (int index = 0; index < list1.Count; ++index)
                                        {
                                            // Copies that share a hash share one stored file, and
                                            // an existing copy is kept.
                                            string destFileName = Path.Combine(videoMaterialPath, list2[index] + "." + list[index].Extension);
                                            if (!System.IO.File.Exists(destFileName))
                                                System.IO.File.Copy(list1[index], destFileName);
                                        }
                                        // The GUID temp copies are deleted through
                                        // FileManager.AsynDeleteFile once they are stored; the
                                        // downloaded .mp4 file is not in that list.
                                        FileManager.AsynDeleteFile(list1.ToArray());
                                        // Only one record per video is added, built from the first
                                        // hash and the first extension, even when several covers
                                        // were pending.
                                        sInfos.Add(new VideoMd5Info()
                                        {
                                            VideoToken = video.ProxyPhotoId,
                                            Md5 = list2[0],
                                            Extension = list[0].Extension
                                        });
                                        task.SetText($"{MyRequest.GetProgressPart1("镜头瓷片图下载中: ", sInfos.Count, (int)datas.LongLength)} ");
                                        task.SetValue((double)sInfos.Count);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors while building, downloading or copying are logged and end
                                // further work via state; the judgement call above sits outside
                                // this try.
                                KwLogger.NLogError("KwDownAppVideoMd5下载异常", $"{ex}");
                                state = ProgressState.Error;
                            }
                        }
                    }
                });
                // The collected records are sent even when state is Error, so videos finished
                // before a failure are still reported.
                if (sInfos.Count > 0)
                {
                    this.VideoApi.ListJudgementMd5(auth, sInfos.ToArray());
                }
                return state;
            }), Part.row4095)
            {
                Param = Part.row4181
            };
            progress.Add(downVideo);
            Progress downImage = new Progress((ProgressRunEventHandler)((task, parent) =>
            {
                // Images are listed with a GetById Auth from Auth.GetAuth, paged by 200, and a
                // null Datas again ends the step with Success.
                ReturnArray<ImageInfo> byPage = OperManager.GetByPage<ImageInfo>((Func<int, int, ReturnArray<ImageInfo>>)((page, pageSize) => this.ImageApi.List(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.GetById, 0), page, pageSize)), 200);
                if (byPage.Status != EStatus.OK)
                {
                    task.SetText(Part.row4857);
                    return ProgressState.Error;
                }
                ImageInfo[] datas = byPage.Datas;
                if (datas == null)
                {
                    return ProgressState.Success;
                }
                ConcurrentBag<ImageMd5Info> sInfos = new ConcurrentBag<ImageMd5Info>();
                ProgressState state = ProgressState.Success;
                string materialPath = Config.GetUserMaterialPath(this.Plat, EForderType.NormalImage);
                // Both folders are read once before the loop and shared by all workers; the temp
                // folder is named "KwDownAppImageMd5".
                string materialTmpPath = Config.GetDownMaterialFilePath("KwDownAppImageMd5");
                string[] imageTokens = ((IEnumerable<ImageInfo>)datas).Select<ImageInfo, string>(q => q.ImageToken).ToArray<string>();
                // DeleteImageMd5 runs with all tokens before GetImageMd5ByImageId reads the stored
                // records, so the lookup sees whatever that call leaves behind.
                Image.DeleteImageMd5(auth, imageTokens, false);
                List<ImageMd5Info> lMd5s = Image.GetImageMd5ByImageId(auth, imageTokens);
                Parallel.ForEach<ImageInfo>((IEnumerable<ImageInfo>)datas, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 3
                }, image =>
                {
                    if (state != ProgressState.Success)
                    {
                        return;
                    }
                    try
                    {
                        // An image is skipped only when a hash record exists for its token and the
                        // md5.extension file for that record is present. Otherwise it is
                        // downloaded again.
                        if (!(lMd5s.Find(o => o.ImageToken == image.ImageToken) is ImageMd5Info imageMd5Info) || !System.IO.File.Exists(Path.Combine(materialPath, imageMd5Info.Md5 + "." + imageMd5Info.Extension)))
                        {
                            string extension = string.Empty;
                            // The extension is everything after the last dot of Url, or empty when
                            // there is no dot, e.g. ".../a/photo.png" gives "png".
                            int num = image.Url.LastIndexOf('.');
                            if (num >= 0)
                            {
                                extension = image.Url.Substring(num + 1, image.Url.Length - num - 1);
                            }
                            // The temp name holds a new GUID, so the existence check on the next
                            // line normally fails and the download runs.
                            string tmpmp4File = Path.Combine(materialTmpPath, $"{MyGuid.NewGuid()}.{extension}");
                            if (System.IO.File.Exists(tmpmp4File) || MyRequest.GetDown(new Progress("KwDownAppImageMd5下载封面图片" + image.Url, (ProgressRunEventHandler)null), image.Url, Encoding.UTF8, tmpmp4File, (Action<WebResponse>)null) == ProgressState.Success)
                            {
                                // The stored file is named after the hash of the downloaded bytes.
                                // An existing file with that name is kept, so two images with the
                                // same content share one file.
                                string str = MyMD5.GetFileMD5(tmpmp4File);
                                string destFileName = Path.Combine(materialPath, $"{str}.{extension}");
                                if (!System.IO.File.Exists(destFileName))
                                    System.IO.File.Copy(tmpmp4File, destFileName);
                                FileManager.AsynDeleteFile(tmpmp4File);
                                sInfos.Add(new ImageMd5Info()
                                {
                                    Extension = extension,
                                    ImageToken = image.ImageToken,
                                    Md5 = str
                                });
                                // The value shown is the number of images stored so far.
                                task.SetValue((double)sInfos.Count);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failing image is logged as JSON with null fields left out, and state
                        // stops workers that have not started yet.
                        KwLogger.Log.Error("KwDownAppImageMd5下载异常" + MyJson.SerializeObjectIgnoreNull((object)image, ""), ex);
                        state = ProgressState.Error;
                    }
                });
                if (sInfos.Count > 0)
                {
                    // Hash records are reported before the state is checked, so images done before
                    // a failure are still saved through Image.ListImageMd5.
                    Image.ListImageMd5(auth, sInfos.ToArray());
                }
                if (state != ProgressState.Success)
                {
                    task.SetText(Part.row4513);
                    return state;
                }
                task.SetText(Part.row4497);
                return state;
            }), Part.row4083)
            {
                Param = Part.row4181
            };
            progress.Add(downImage);
            return progress;
        }

        /// <summary>
        /// Returns a Progress for EOperateTarget.Material and, unless UsedStatus is already true,
        /// starts its Run on a new thread. The caller gets the object back straight away while it
        /// runs, and it adds no child steps of its own before the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Progress GetDelLocalMaterial(Auth auth)
        {
            Progress delLocal = new Progress(this.Plat, EOperateTarget.Material);
            if (delLocal.UsedStatus)
            {
                return delLocal;
            }
            // Run executes on a separate foreground thread, so this method never waits for it and
            // any exception stays on that thread.
            new Thread((ThreadStart)(() => delLocal.Run())).Start();
            return delLocal;
        }
    }
}
