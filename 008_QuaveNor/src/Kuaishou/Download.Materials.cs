/*
 * Fetches an advertising account's base data and reports, one method per kind. Each of the
 * ProgressState methods reports success or failure through its return value and the status text on
 * the Progress it is given. Most of them call a list API for auth.AccountId, going through
 * OperManager.GetByPage when the list is paged, and decide from the returned status alone.
 * Download_ImageFile also stores each listed image under a name made from its MD5 and keeps
 * token-to-MD5 records, so images already on disk are not fetched again. The three report methods
 * page through a report query for today or yesterday, map each row to a model through an adapter,
 * and return null on failure.
 */
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace QuaveNor.Kuaishou
{
    public partial class Download
    {
        /// <summary>
        /// Only the returned status decides the outcome; the listed apps are not read here. It is
        /// also the only GetByPage call in this file with 100 as its second argument rather than
        /// 200.
        /// </summary>
        public ProgressState Download_App(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<AppInfo>(delegate (int page, int pageSize)
            {
                return App.List(auth.AccountId, page, pageSize);
            }, 100);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载应用成功。");
                return ProgressState.Completed;
            }
            task.SetText("进度：下载应用失败。");
            return ProgressState.Failed;
        }

        /// <summary>
        /// Follows the same pattern as Download_App for videos, passing 200 to GetByPage.
        /// </summary>
        public ProgressState Download_Video(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<VideoInfo>(delegate (int page, int pageSize)
            {
                return Video.List(auth.AccountId, page, pageSize); ;
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载视频完成。");
                return ProgressState.Completed;
            }
            task.SetText("进度：下载视频失败。");
            return ProgressState.Failed;
        }

        public ProgressState Download_Image(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<ImageInfo>(delegate (int page, int pageSize)
            {
                return Image.List(auth.AccountId, page, pageSize); ;
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载加工图成功。");
                return ProgressState.Completed;
            }
            task.SetText("下载加工图失败。");
            return ProgressState.Failed;
        }

        /// <summary>
        /// Unlike Download_Image, it lists images through imageApi with an auth built by
        /// Auth.GetAuth, then keeps a local copy of each one. It is not among the actions queued by
        /// SyncDown_Base.
        /// </summary>
        public ProgressState Download_ImageFile(Progress task, IProgress parent)
        {
            var result = OperManager.GetByPage<ImageInfo>(delegate (int page, int pageSize)
            {
                return imageApi.List(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note, 0), page, pageSize);
            }, 200);
            if (result.Status != ReturnStatus.Succ)
            {
                task.SetText("下载加工图失败。");
                return ProgressState.Failed;
            }
            ImageInfo[] infos = result.Datas;
            // A successful listing with no data array leaves nothing to fetch, so it returns
            // Completed without setting any status text.
            if (infos == null)
            {
                return ProgressState.Completed;
            }
            // These tokens drive both the removal of stale records and one batched lookup of
            // existing records, so no image needs its own query.
            string[] imageTokens = infos.Select(a => a.ImageToken).ToArray();
            // Clears the recorded token-to-MD5 rows of images no longer listed (false: delete the
            // rows whose token is not among these tokens); the rows of these tokens stay for the
            // lookup below.
            DataManager.Methods.ImageKsMd5_DeleteArray(auth, imageTokens, false);
            // Several threads add to this at once, hence the concurrent bag. It holds only images
            // fetched in this run and is written to the store in one batch after the loop.
            ConcurrentBag<ImageMd5Info> sInfos = new ConcurrentBag<ImageMd5Info>();
            // All workers share this flag. The first exception sets it to Failed; items that start
            // after that return at once, while items already running finish.
            var state = ProgressState.Completed;
            var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.Image);
            var materialTmpPath = Config.GetDownMaterialFilePath("MaterialTmpPath");
            var lMd5s = DataManager.Methods.ImageKsMd5_ListArray(auth, imageTokens);
            // At most three images are processed at the same time.
            Parallel.ForEach(infos, new ParallelOptions() { MaxDegreeOfParallelism = 3 }, delegate (ImageInfo image)
            {
                if (state != ProgressState.Completed) return;
                try
                {
                    var lMd5 = lMd5s.Find(a => a.ImageToken == image.ImageToken);
                    // An image is fetched only when it has no record, or when its recorded MD5
                    // file is missing from the material folder. Otherwise it is skipped and not
                    // counted in the progress value.
                    if (lMd5 == null || !File.Exists(Path.Combine(materialPath, lMd5.Md5 + "." + lMd5.Extension)))
                    {
                        var extension = string.Empty;
                        // The extension is everything after the last dot of the URL; for example,
                        // a URL ending in /pic/abc.jpg gives "jpg". A URL with no dot gives an
                        // empty extension.
                        int last = image.Url.LastIndexOf('.');
                        if (last >= 0 && last < image.Url.Length)
                        {
                            extension = image.Url.Substring(last + 1, image.Url.Length - last - 1);
                        }
                        // A fresh GUID name in the temporary folder keeps parallel downloads from
                        // writing to the same file.
                        string fileName = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + extension);
                        if (File.Exists(fileName) || HttpFiles.DownloadImage(image.Url, fileName))
                        {
                            // Naming the stored file by its content MD5 lets identical images
                            // under different tokens share one file, which is why the copy is
                            // skipped when that file already exists.
                            var md5 = MyMD5.GetFileMD5(fileName);
                            var outFileName = Path.Combine(materialPath, md5 + "." + extension);
                            if (!File.Exists(outFileName))
                            {
                                File.Copy(fileName, outFileName);
                            }
                            // The temporary file is removed once copied. If the download returns
                            // false, nothing is recorded and the image does not count as a
                            // failure.
                            FileManager.AsynDeleteFile(fileName);
                            sInfos.Add(new ImageMd5Info() { Extension = extension, ImageToken = image.ImageToken, Md5 = md5 });
                            // Reports how many images have been fetched so far, not how many have
                            // been examined.
                            task.SetValue(sInfos.Count);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error("DownloadImage" + MyJson.SerializeObjectIgnoreNull(image), ex);
                    // Logs the error with the image serialised, and the flag stops items that have
                    // not started yet.
                    state = ProgressState.Failed;
                }
            });
            // Records for images fetched before a failure are still saved, so a later run can skip
            // those images.
            if (sInfos.Count > 0)
            {
                DataManager.Methods.ImageKsMd5_AddArray(auth, sInfos.ToArray());
            }
            if (state != ProgressState.Completed)
            {
                task.SetText("下载加工图失败。");
            }
            else
            {
                task.SetText("下载加工图成功。");
            }
            return state;
        }

        public ProgressState Download_CreativePage(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<PageInfo>(delegate (int page, int pageSize)
            {
                return Lp.ListPage(auth.AccountId, page, pageSize); ;
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载创编落地页成功。");
                return ProgressState.Completed;
            }
            task.SetText("下载创编落地页失败。");
            return ProgressState.Failed;
        }

        public ProgressState Download_WhiteList(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            // The white list comes from a single call without paging.
            var result = Account.ListWhiteList(auth.AccountId);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载白名单成功。");
                return ProgressState.Completed;
            }
            task.SetText("下载白名单失败。");
            return ProgressState.Failed;
        }

        public ProgressState Download_ProfessionalTag(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            // Creative categories also come from one unpaged call; only its status is checked.
            var result = Idea.ListCreativeCategory(auth.AccountId);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载专业标签成功。");
                return ProgressState.Completed;
            }
            task.SetText("下载专业标签失败。");
            return ProgressState.Failed;
        }

        public ProgressState Download_TargetTags(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            ETargetTagType[] types = new ETargetTagType[]{
                ETargetTagType.APP_INTEREST,
                ETargetTagType.BUSINESS_INTEREST,
                ETargetTagType.FANS_STAR,
                ETargetTagType.INTEREST_VIDEO
            };
            // The four tag types are requested in turn. The first failure ends the method, so
            // later types are not requested.
            foreach (var type in types)
            {
                var result = Tool.ListTargetingTags(auth.AccountId, type);
                if (result.Status != ReturnStatus.Succ)
                {
                    task.SetText("下载定向标签失败。");
                    return ProgressState.Failed;
                }
            }
            task.SetText("下载定向标签成功。");
            return ProgressState.Completed;
        }

        public ProgressState Download_CreativeWord(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = Tool.ListCreativeWord(auth.AccountId);
            if (result.Status == ReturnStatus.Succ)
            {
                task.SetText("下载创意词包成功。");
                return ProgressState.Completed;
            }
            task.SetText("下载创意词包失败。");
            return ProgressState.Failed;
        }

        public ProgressState Download_ConvInfo(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            EConvTargetType[] types = new EConvTargetType[] { EConvTargetType.AppAPI, EConvTargetType.AppSDK, EConvTargetType.JSClothCode, EConvTargetType.XPath };
            // Each of the four conversion target types is paged separately, and the first failing
            // type ends the method.
            for (var i = 0; i < types.Length; ++i)
            {
                // Copying the element into a variable declared inside the loop gives each paging
                // delegate its own type value.
                var type = types[i];
                var result = OperManager.GetByPage<ConvInfo>(delegate (int page, int pageSize)
                {
                    return Tool.ListConvInfo(auth.AccountId, type, page, pageSize);
                }, 200);
                if (result.Status != ReturnStatus.Succ)
                {
                    task.SetText("下载行为转化目标失败。");
                    return ProgressState.Failed;
                }
            }
            task.SetText("下载行为转化目标成功。");
            return ProgressState.Completed;
        }

        public ProgressState Download_ActiveText(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            EPlanType[] types = new EPlanType[] { EPlanType.BrandPromotionActive, EPlanType.CollectSalesClues, EPlanType.GetOnlineOrder, EPlanType.ImproveAppInstallation, EPlanType.ShopGoodsPromotion };
            // Stops at the first plan type whose request fails, leaving the later plan types
            // unrequested.
            foreach (EPlanType type in types)
            {
                var result = Idea.ListActionBarText(auth.AccountId, type);
                if (result.Status != ReturnStatus.Succ)
                {
                    task.SetText("下载应用名称失败。");
                    return ProgressState.Failed;
                }
            }
            task.SetText("下载应用名称成功。");
            return ProgressState.Completed;
        }

        public ProgressState Download_BehaviorInterest(Progress task, IProgress parent)
        {
            task.SetText("进度：开始...");
            var result = Tool.ListBehaviorInterest(auth.AccountId);
            if (result.Status != ReturnStatus.Succ)
            {
                task.SetText("行为兴趣下载失败。");
                return ProgressState.Failed;
            }
            task.SetText("行为兴趣下载成功。");
            return ProgressState.Completed;
        }

        /// <summary>
        /// Logs and returns null when paging fails, so callers must check for null. The integer
        /// dataType is cast to EDataType to choose between today and yesterday.
        /// </summary>
        public QuaveNor.Model.GroupKsReport[] Download_GroupReport(string group, int dataType)
        {
            var result = QuaveNor.OperManager.GetByPage(delegate (int page, int pageSize)
            {
                // Uses today's date when dataType means today. Otherwise it uses yesterday's date,
                // formatted as yyyy-MM-dd.
                var ret = Report.QueryUnitSelfReport(group, DateTime.Now.AddDays(((EDataType)dataType).isToday() ? 0 : -1).ToString("yyyy-MM-dd"), RealtimeType(), isLocalSuggestion,
                            1222011600L, (int)EReportAppType.PC, (int)ELocaleType.中文, (int)EUnitGroupByType.INSSITE, g_headers, page);

                // A page without details becomes an empty successful page rather than a failure.
                // When details are present, the response's totalPage is passed on with them.
                return ret.details == null ? new QuaveNor.ReturnArray<unitReportInfo>(ReturnStatus.Succ) : new QuaveNor.ReturnArray<unitReportInfo>(ReturnStatus.Succ, ret.details, ret.totalPage);
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                // Each report row is converted to the model through AdapterGroupReport.
                var groupReports = result.Datas.Select(a => new AdapterGroupReport(a).ToModel()).ToArray();
                return groupReports;
            }
            else
            {
                log.Fail("下载广告组报表失败。") ;
            }
            return null;
        }

        /// <summary>
        /// Same flow as Download_GroupReport, applied to creative reports of one ad group, with the
        /// date chosen from eadType directly.
        /// </summary>
        public QuaveNor.Model.IdeaKsReport[] Download_IdeaReport(EDataType eadType, string adgroup)
        {
            var result = QuaveNor.OperManager.GetByPage(delegate (int page, int pageSize)
            {
                var ret = Report.QueryCreativeReport(adgroup, "", DateTime.Now.AddDays(eadType.isToday() ? 0 : -1).ToString("yyyy-MM-dd"), RealtimeType(), isLocalSuggestion, 1222011600L, (int)EReportAppType.PC, (int)ELocaleType.中文, 1, g_headers, page);

                return ret.details == null ? new QuaveNor.ReturnArray<creativeReportInfo>(ReturnStatus.Succ) : new QuaveNor.ReturnArray<creativeReportInfo>(ReturnStatus.Succ, ret.details, ret.totalPage);
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                var ideaReports = result.Datas.Select(a => new AdapterIdeaReport(a).ToModel()).ToArray();
                return ideaReports;
            }
            else
            {
                log.Fail("下载创意报表失败。");
            }
            return null;
        }

        /// <summary>
        /// Same flow again, applied to program creative reports of one plan; it logs the same
        /// failure text as Download_IdeaReport.
        /// </summary>
        public QuaveNor.Model.AdvIdeaKsReport[] Download_AdvIdeaReport(EDataType eadType, string plan)
        {
            var result = QuaveNor.OperManager.GetByPage(delegate (int page, int pageSize)
            {
                var ret = Report.QueryProgramCreativeReport(plan, 4, DateTime.Now.AddDays(eadType.isToday() ? 0 : -1).ToString("yyyy-MM-dd"), RealtimeType(), isLocalSuggestion, 1222011600L, (int)EReportAppType.PC, (int)ELocaleType.中文, g_headers, page);

                return ret.details == null ? new QuaveNor.ReturnArray<programCreativeReportInfo>(ReturnStatus.Succ) : new QuaveNor.ReturnArray<programCreativeReportInfo>(ReturnStatus.Succ, ret.details, ret.totalPage);
            }, 200);
            if (result.Status == ReturnStatus.Succ)
            {
                var ideaReports = result.Datas.Select(a => new AdapterAdvIdeaReport(a).ToModel()).ToArray();
                return ideaReports;
            }
            else
            {
                log.Fail("下载创意报表失败。");
            }
            return null;
        }
    }
}
