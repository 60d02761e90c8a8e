/*
 * Pulls one advertising account's structure, report data and media files from the remote feed
 * service into local storage. Each job is a set of Progress steps placed in a caller-supplied
 * ProgressGroup. The structure and report paths follow one pattern: request a file id, poll once a
 * second until the service marks the file generated, fetch its download path, save the archive
 * under a temp folder named by that id, then parse it with CsvFileReader and write the rows
 * through DataManager. Chained steps hand results on through their Tag, and each checks that its
 * parent succeeded before reading that Tag. Image and video downloads page through the remote list
 * and store each file once under its MD5 in the user's material folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using ImageFileInfo = global::QuaveNor.Baidu.Feed.Model.ImageFileInfo;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Implements IDownload over the feed service classes. The instance fields are the service
    /// clients the instance methods call. The static wrappers resolve an auth and route through the
    /// single static instance declared below.
    /// </summary>
    public class Download : BasicApiBaiduFeed, IDownload
    {
        /// <summary>
        /// Shared instance that every static wrapper delegates to, so static callers reuse its
        /// service clients and need no Download of their own.
        /// </summary>
        private static Download download = new Download();
        /// <summary>
        /// Bulk-job client used by DownloadAccountFull to request the account file, poll its
        /// generation state and obtain the archive paths.
        /// </summary>
        private BulkJobFeedService bulkJobFeedService = new BulkJobFeedService();
        /// <summary>
        /// Used only by FillGroupInfo to fetch remote group records by id, so rows parsed from the
        /// group file can be merged with them.
        /// </summary>
        private Group groupService = new Group();
        /// <summary>
        /// Image client whose GetList feeds DownImage page by page.
        /// </summary>
        private Image imageService = new Image();
        /// <summary>
        /// Video client whose GetList feeds DownVideo page by page.
        /// </summary>
        private Video videoService = new Video();
        /// <summary>
        /// Report client used by DownloadReport for the id, state and file-URL calls. It is static,
        /// so every Download instance shares it.
        /// </summary>
        private static readonly ReportFeedService reportFeedService = new ReportFeedService();

        /// <summary>
        /// 下载图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            // Builds the auth for this account on the feed platform. DownImage then only registers
            // its step in progressGroup; nothing is downloaded until the group is started.
            var auth = SDK.Auth.GetAuth(EPlatform.BaiduFeed, accountId);
            download.DownImage(auth, progressGroup);
        }

        // 013 ImageControl: the images of each chosen account, into the one progress group.
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            // Handles the accounts one after another in array order, and an empty array does
            // nothing. Each pass resolves its own auth and calls DownImage on the same group, and
            // every such call assigns progressGroup.StartRunFunction again.
            foreach (var accountId in accountIds)
            {
                DownloadImage(accountId, progressGroup);
            }
        }

        /// <summary>
        /// 下载单个图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageFileInfo DownloadImageByUrl(string aUrl)
        {
            // Returns whatever DownImageByUrl produces. That is a file record, a record with empty
            // Md5 and FullFile when the download fails, or null when an exception was caught.
            return download.DownImageByUrl(aUrl);
        }

        /// <summary>
        /// 下载视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            // Same pattern as the image wrapper: resolve the account's auth, then let DownVideo
            // register its single step in the group.
            var auth = SDK.Auth.GetAuth(EPlatform.BaiduFeed, accountId);
            download.DownVideo(auth, progressGroup);
        }

        // 013 VideoControl: the videos of each chosen account, into the one progress group.
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            // Runs DownloadVideo once per id in array order against the one group, so DownVideo
            // reassigns the group's start function on each pass.
            foreach (var accountId in accountIds)
            {
                DownloadVideo(accountId, progressGroup);
            }
        }

        /// <summary>
        /// 把账户下帐户配置、计划、单元、创意全部下载下来
        /// </summary>
        /// <param name="auth">账户对象</param>
        /// <param name="downInfo">下载选项</param>
        /// <param name="progressGroup">进度组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(SDK.Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            #region 创建进度条

            // Seventeen steps are created up front. A deletion step is added below only when local
            // data is to be dropped first.
            Progress getFile = new Progress("获取文件列表");
            Progress downloadFile = new Progress("下载文件");
            Progress getFileUrl = new Progress("获取文件下载地址");
            Progress writeAccount = new Progress("写账户");
            Progress writeOcpcTransType = new Progress("写转化目标类型");
            Progress writeatp = new Progress("写达人");
            Progress writeCrowd = new Progress("写人群");
            Progress writeCustom = new Progress("写定制媒体");
            Progress writeVideo = new Progress("写视频");
            Progress writeImage = new Progress("写图片");
            // The three archive steps report in the Scale value type, while the write steps
            // further down report running row counts through SetValue.
            Progress downPlanFile = new Progress("下载计划文件") { ValueType = ProgressValueType.Scale };
            Progress downGroupFile = new Progress("下载单元文件") { ValueType = ProgressValueType.Scale };
            Progress getIdeaFile = new Progress("解析创意文件") { ValueType = ProgressValueType.Scale };
            Progress writePlan = new Progress("写计划");
            Progress writeGroup = new Progress("写单元");
            Progress writeIdea = new Progress("写创意");
            Progress writeTraceUrl = new Progress("写精选");

            // Linear head of the tree: obtain the file id, wait for generation, then fetch the
            // paths. Each later step reads the Tag its parent left.
            getFile.SetNext(downloadFile);
            downloadFile.SetNext(getFileUrl);
            // Each archive download feeds its own writer, which takes the saved local path from
            // its parent's Tag.
            downPlanFile.SetNext(writePlan);
            downGroupFile.SetNext(writeGroup);

            // writeIdea hangs off the pair of the idea archive and the group writer. It takes the
            // archive path from the captured ideaPath rather than from a Tag, and it uses gpDic,
            // which writeGroup fills, to set each idea's PlanId.
            ProgressGroup.Group(getIdeaFile, writeGroup).SetNext(writeIdea);

            // With DelLocalData set, a deletion step sits between getFileUrl and the fan-out. The
            // eleven fan-out steps then depend on that step instead of on getFileUrl directly.
            if (downInfo.DelLocalData)
            {
                Progress deleteOldLocalFile = new Progress("删除旧账户文件");
                deleteOldLocalFile.StartRunFunction = (task, parent) =>
                {
                    // Refuses to delete anything unless the file paths were obtained, so a failed
                    // request never leaves the account with its local data wiped and nothing to
                    // replace it.
                    if (parent == null || parent.State != ProgressState.Success)
                        return ProgressState.Failed; //Fail

                    // Forwarding the parent's Tag keeps the FeedFileInfo from getFileUrl visible
                    // to downPlanFile, downGroupFile and getIdeaFile, which cast their parent's
                    // Tag to that type. Without it they would have no paths to read.
                    task.Tag = parent.Tag;
                    // Each delete receives an empty filter object or an empty id array, and a
                    // negative return counts as failure. The || chain stops at the first failing
                    // call, so the tables after it are not touched.
                    if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0
                        || DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0
                        || DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0
                        || DataManager.Methods.OcpcTransFeedInfo_DeleteArray(auth, new long[0]) < 0
                        || DataManager.Methods.AtpFeedInfo_DeleteArray(auth, new long[0]) < 0
                        || DataManager.Methods.CrowdFeedInfo_DeleteArray(auth, new long[0]) < 0
                        || DataManager.Methods.CustomMPInfo_DeleteArray(auth, new long[0]) < 0
                        || DataManager.Methods.VideoInfo_DeleteArray(auth, new long[0]) < 0
                        || DataManager.Methods.ImageInfo_DeleteArray(auth, new string[0]) < 0)
                    {
                        return ProgressState.Failed;
                    }
                    return ProgressState.Success;
                };
                getFileUrl.SetNext(deleteOldLocalFile);
                deleteOldLocalFile.SetNext(writeAccount, writeOcpcTransType, writeatp, writeCrowd, writeCustom, writeVideo, writeImage, downPlanFile, downGroupFile, getIdeaFile, writeTraceUrl);
                // The child list holds every step of the tree, including the three chained
                // writers. This branch also holds the deletion step.
                progressGroup.SetChild(getFile, downloadFile, getFileUrl, deleteOldLocalFile, writeAccount, downPlanFile, downGroupFile, getIdeaFile, writeOcpcTransType, writeatp, writeCrowd, writeCustom, writeVideo, writeImage, writePlan, writeGroup, writeIdea, writeTraceUrl);
            }
            else
            {
                // Without deletion, the eleven fan-out steps hang directly off getFileUrl, and the
                // group's child list omits the deletion step.
                getFileUrl.SetNext(writeAccount, writeOcpcTransType, writeatp, writeCrowd, writeCustom, writeVideo, writeImage, downPlanFile, downGroupFile, getIdeaFile, writeTraceUrl);
                progressGroup.SetChild(getFile, downloadFile, getFileUrl, writeAccount, downPlanFile, downGroupFile, getIdeaFile, writeOcpcTransType, writeatp, writeCrowd, writeCustom, writeVideo, writeImage, writePlan, writeGroup, writeIdea, writeTraceUrl);
            }
            #endregion
            #region 进度启动函数定义
            // Starting the group runs only getFile. The remaining steps hang off it through the
            // SetNext links built above.
            progressGroup.StartRunFunction = (parent) =>
            {
                getFile.Run();
            };

            getFile.StartRunFunction = (task, parent) =>
            {
                // Asks the bulk-job service for one file covering the campaigns in downInfo.Ids.
                // It requests the config file path field at account, campaign and creative level,
                // and both the idea and config paths at adgroup level.
                var result = Result(auth, head => bulkJobFeedService.getAllFeedObjects(head, new BulkJobFeedService.getAllFeedObjectsRequest
                {
                    campaignIds = downInfo.Ids,
                    format = 1,
                    feedAccountFields = new[] { "feedConfigFilePath" },
                    feedAdgroupFields = new[] { "feedIdeaFilePath", "feedConfigFilePath" },
                    feedCampaignFields = new[] { "feedConfigFilePath" },
                    feedCreativeFields = new[] { "feedConfigFilePath" }
                }), data =>
                {
                    // The returned fileId becomes this step's Tag, which downloadFile reads back
                    // as its parent's Tag.
                    task.Tag = data.fileId;
                });
                // A Status of 0 is treated as success here. Every Status check in this file
                // compares with 0 the same way.
                if (result.Status == 0)
                {
                    task.SetText("下载文件成功");
                    return ProgressState.Success;
                }
                task.SetText("下载文件失败");
                return ProgressState.Failed; //Fail
            };

            downloadFile.StartRunFunction = (task, parent) =>
            {
                // Guard shared by the chained steps: with no parent, or a parent that did not
                // succeed, return Failed before touching its Tag.
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var fileId = parent.Tag.ToString();
                var isGenerated = 0;
                var count = 0;
                // Passes the id on unchanged so getFileUrl can read it from its parent after the
                // wait.
                task.Tag = fileId;
                // Polls once a second with no upper bound on attempts. The loop ends only when
                // isGenerated comes back as 3 or a status call returns a non-zero Status.
                while (isGenerated != 3)
                {
                    task.SetValue(0);
                    Thread.Sleep(1000);
                    var status = Result(auth, head => bulkJobFeedService.getFileStatus(head, fileId), data =>
                    {
                        isGenerated = data.isGenerated;
                    });
                    count++;
                    if (status.Status != 0)
                    {
                        task.SetText("等待文件生成失败");
                        return ProgressState.Failed;
                    }
                    var j = "";
                    // Cycles zero to three dots on the status text. A count of 1 gives one dot, 3
                    // gives three, 4 gives none and 5 gives one again.
                    for (var g = 0; g < count % 4; g++)
                    {
                        j += ".";
                    }
                    task.SetText("下载文件" + j);
                }
                task.SetText("等待文件生成成功");
                return ProgressState.Success;
            };

            getFileUrl.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var fileId = parent.Tag.ToString();
                // Wraps the id and the returned path response in a FeedFileInfo. That is the Tag
                // the deletion step forwards and the archive steps cast back from.
                var result = Result(auth, head => bulkJobFeedService.getFilePath(head, fileId), data =>
                {
                    task.Tag = new FeedFileInfo
                    {
                        FileId = fileId,
                        FilePath = data
                    };
                });
                if (result.Status != 0)
                {
                    task.SetText("获取下载路径失败");
                    return ProgressState.Failed;
                }
                task.SetText("获取下载路径成功");
                return ProgressState.Success;
            };

            writeAccount.StartRunFunction = (task, parent) =>
            {
                // This and the other non-archive fan-out steps call a sibling API for the account
                // and check only its Status. The returned data is not used in this method, and
                // none of them reads its parent's Tag.
                if (Account.Info(auth.AccountId).Status != 0)
                {
                    task.SetText("删除旧的账户信息失败");
                    return ProgressState.Failed;
                }
                task.SetText("删除旧的账户信息成功");
                return ProgressState.Success;
            };

            writeatp.StartRunFunction = (task, parent) =>
            {
                // A null second argument is passed, and only a non-zero Status fails the step.
                if (AtpFeed.List(auth.AccountId, null).Status != 0)
                {
                    task.SetText("删除旧数据失败");
                    return ProgressState.Failed;
                }
                task.SetText("删除旧数据成功");
                return ProgressState.Success;
            };

            writeCrowd.StartRunFunction = (task, parent) =>
            {
                // Same Status-only check on CrowdFeed.ListBf for this account.
                if (CrowdFeed.ListBf(auth.AccountId, null).Status != 0)
                {
                    task.SetText("删除旧数据失败");
                    return ProgressState.Failed;
                }
                task.SetText("删除旧数据成功");
                return ProgressState.Success;
            };

            writeCustom.StartRunFunction = (task, parent) =>
            {
                // Called with an empty id array; again only the Status decides the outcome.
                if (CustomMP.List(auth.AccountId, new long[0]).Status != 0)
                {
                    task.SetText("删除旧数据失败");
                    return ProgressState.Failed;
                }
                task.SetText("删除旧数据成功");
                return ProgressState.Success;
            };

            writeVideo.StartRunFunction = (task, parent) =>
            {
                const int pageSize = 100;
                // OperManager.GetByPage receives a page loader and a page size of 100. Only the
                // combined result's Status is checked.
                var result = OperManager.GetByPage((page, pSize) => Video.List(auth.AccountId, new Model.VideoList { Page = page, PageSize = pSize }), pageSize);
                if (result.Status != 0)
                {
                    task.SetText("获取视频信息失败");
                    return ProgressState.Failed; //Fail
                }
                task.SetText("删除旧数据成功");
                return ProgressState.Success;
            };

            writeImage.StartRunFunction = (task, parent) =>
            {
                const int pageSize = 100;
                // Lists both the web and mobile formats in pages of 100, the same filter DownImage
                // uses below.
                var result = OperManager.GetByPage((page, pSize) => Image.List(auth.AccountId, new Model.ImageList { Format = new[] { "web", "mobile" }, Page = page, PageSize = pSize }), pageSize);
                if (result.Status != 0)
                {
                    task.SetText("拉取视频基础数据失败");
                    return ProgressState.Failed; //Fail
                }
                task.SetText("拉取图片基础数据成功");
                return ProgressState.Success;
            };

            downPlanFile.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var data = (FeedFileInfo)parent.Tag;
                // The archive is saved under the temp download folder, in a subfolder named by the
                // bulk file id. planPath is also the Tag that writePlan reads.
                var planPath = System.IO.Path.Combine(Config.GetDownBFFilePath(Config.ImageTempPath), data.FileId, "feed_campaign_file.tar.gz");
                task.Tag = planPath;
                // The download's own ProgressState is returned as this step's result, so a failed
                // download leaves writePlan to fail its parent check.
                return FileManager.down(task, data.FilePath.feedCampaignFilePath, planPath, FileOperType.ReadOnly, 3);
            };

            downGroupFile.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var data = (FeedFileInfo)parent.Tag;
                // Same folder as the plan archive, but with a file name of its own, so the three
                // archives of one file id sit side by side.
                var groupPath = System.IO.Path.Combine(Config.GetDownBFFilePath(Config.ImageTempPath), data.FileId, "feed_adgroup_file.tar.gz");
                task.Tag = groupPath;
                // The adgroup archive comes from feedAdgroupFilePath in the path response.
                return FileManager.down(task, data.FilePath.feedAdgroupFilePath, groupPath, FileOperType.ReadOnly, 3);
            };

            // Filled by getIdeaFile and read by writeIdea. It stays empty if getIdeaFile fails its
            // guard.
            var ideaPath = string.Empty;
            getIdeaFile.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var data = (FeedFileInfo)parent.Tag;
                var path = System.IO.Path.Combine(Config.GetDownBFFilePath(Config.ImageTempPath), data.FileId, "feed_idea_file.tar.gz");
                task.Tag = path;
                // Stored in the captured ideaPath as well as in Tag, because writeIdea's parent is
                // the grouped pair and not this step.
                ideaPath = path;
                // The idea archive is fetched from the response's feedCreativeFilePath.
                return FileManager.down(task, data.FilePath.feedCreativeFilePath, path, FileOperType.ReadOnly, 3);
            };

            writePlan.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail
                // The path is the archive that downPlanFile saved.
                var path = parent.Tag.ToString();
                task.Tag = path;

                int count = 0;
                var planInfos = new List<PlanBfInfo>();
                // Each parsed plan gets this account's id before it is buffered. Groups and ideas
                // below are written without this assignment.
                foreach (var item in ReadPlanFile(task, path))
                {
                    item.AccountId = auth.AccountId;
                    planInfos.Add(item);
                    // Flushes when the buffer reaches 5000 rows (Count > 4999). For example,
                    // 12,000 rows go out as 5000 and 5000 here and a final 2000 below. SetValue
                    // carries the running total, not the batch size.
                    if (planInfos.Count > 4999)
                    {
                        DataManager.Methods.PlanInfo_AddArray(auth, planInfos.ToArray());
                        count += planInfos.Count;
                        planInfos.Clear();
                        task.SetValue(count);
                    }
                }

                // Writes the remainder. It is skipped when the file was empty or the row count was
                // an exact multiple of 5000.
                if (planInfos.Count > 0)
                {
                    DataManager.Methods.PlanInfo_AddArray(auth, planInfos.ToArray());
                    count += planInfos.Count;
                    planInfos.Clear();
                    task.SetValue(count);
                }
                // The archive is removed once its rows are written.
                FileManager.AsynDeleteFile(path);
                return ProgressState.Success;
            };

            // Maps group id to plan id. writeGroup fills it and writeIdea reads it. A later row
            // with the same group id overwrites the earlier entry.
            var gpDic = new Dictionary<long?, long?>();
            writeGroup.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail
                var path = parent.Tag.ToString();
                task.Tag = path;
                int count = 0;
                var groupInfos = new List<GroupBfInfo>();
                foreach (var item in ReadGroupFile(task, path))
                {
                    groupInfos.Add(item);
                    gpDic[item.GroupId] = item.PlanId;
                    // Group batches flush at 1001 rows (Count > 1000), and each batch is merged
                    // with remote data through FillGroupInfo before it is written. For example,
                    // 2,500 groups give batches of 1001, 1001 and 498.
                    if (groupInfos.Count > 1000)
                    {
                        FillGroupInfo(auth, groupInfos);
                        DataManager.Methods.GroupInfo_AddArray(auth, groupInfos.ToArray());
                        count += groupInfos.Count;
                        groupInfos.Clear();
                        task.SetValue(count);
                    }
                }
                // The final partial batch goes through the same merge-then-write sequence, so
                // every group row is enriched before storage.
                if (groupInfos.Count > 0)
                {
                    FillGroupInfo(auth, groupInfos);
                    DataManager.Methods.GroupInfo_AddArray(auth, groupInfos.ToArray());
                    count += groupInfos.Count;
                    groupInfos.Clear();
                    task.SetValue(count);
                }
                FileManager.AsynDeleteFile(path);
                return ProgressState.Success;
            };

            writeIdea.StartRunFunction = (task, parent) =>
            {
                // Besides the parent check, the step fails when ideaPath is still empty. That
                // happens when getIdeaFile stopped at its own guard before assigning it.
                if (parent == null || parent.State != ProgressState.Success || string.IsNullOrEmpty(ideaPath))
                    return ProgressState.Failed; //Fail

                var path = ideaPath;
                task.Tag = path;
                int count = 0;
                var ideaInfo = new List<IdeaBfInfo>();

                // Ideas are flushed at 5000 like plans. Adding an item before its PlanId is set is
                // harmless because the list holds the same object. Every idea whose group appeared
                // in the group file ends up with that group's plan id.
                foreach (var item in ReadIdeaFile(task, path))
                {
                    ideaInfo.Add(item);
                    if (gpDic.TryGetValue(item.GroupId, out long? planId)) item.PlanId = planId; //如果上面计划的单元文件解析失败，要用创意文件解析的出的单元关联计划ID补上

                    if (ideaInfo.Count > 4999)
                    {
                        DataManager.Methods.IdeaInfo_AddArray(auth, ideaInfo.ToArray());
                        count += ideaInfo.Count;
                        ideaInfo.Clear();
                        task.SetValue(count);
                    }
                }

                if (ideaInfo.Count > 0)
                {
                    DataManager.Methods.IdeaInfo_AddArray(auth, ideaInfo.ToArray());
                    count += ideaInfo.Count;
                    ideaInfo.Clear();
                    task.SetValue(count);
                }
                FileManager.AsynDeleteFile(path);
                return ProgressState.Success;
            };

            writeOcpcTransType.StartRunFunction = (task, parent) =>
            {
                // Makes one Ocpc.List call per code in this array. The first non-zero Status fails
                // the step, and the codes after it are not requested.
                var arryPt = new int[] { 1, 2, 4, 5, 7, 8, 13 };

                foreach (var p in arryPt)
                {
                    if (Ocpc.List(auth.AccountId, p).Status != 0)
                    {
                        task.SetText("拉取目标类型失败");
                        return ProgressState.Failed; //Fail
                    }
                }

                task.SetText("拉取目标类型成功");
                return ProgressState.Success; //成功
            };

            writeTraceUrl.StartRunFunction = (task, parent) =>
            {
                // TraceUrl.List is called for ShowType 0, 1 and 2 with OptFrom 2 and Limit {-1}.
                // Any non-zero Status fails the step at that point.
                var arrySite = new int[] { 0, 1, 2 };

                foreach (var p in arrySite)
                {
                    var o = TraceUrl.List(auth.AccountId, new BribevikSiteList { OptFrom = 2, ShowType = p, Limit = new int[] { -1 } });
                    if (o.Status != 0)
                    {
                        task.SetText("拉取精选失败");
                        return ProgressState.Failed; //Fail
                    }
                }

                task.SetText("拉取目标成功");
                return ProgressState.Success; //成功
            };
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<PlanBfInfo> ReadPlanFile(Progress task, string path)
        {
            // The first callback records, for each recognised column name, its position i in the
            // index object. Unknown names are ignored, leaving those fields at the index type's
            // defaults. The second callback hands each row's fields and the filled index to
            // AdapterPlanFile, whose ToModel builds the record. The task argument is not used.
            return CsvFileReader.Read<PlanBfInfo, BaiduFeedPlanIndex>(path, (key, i, index) =>
            {
                switch (key)
                {
                    case "planId":
                        index.PlanId = i;
                        break;
                    case "feedCampaignName":
                        index.FeedCampaignName = i;
                        break;
                    case "feedCampaignPlanStatus":
                        index.FeedCampaignPlanStatus = i;
                        break;
                    case "feedCampaignPlanModifiable":
                        index.FeedCampaignPlanModifiable = i;
                        break;
                    case "feedCampaignCreateTime":
                        index.FeedCampaignCreateTime = i;
                        break;
                    case "feedCampaignModifyTime":
                        index.FeedCampaignModifyTime = i;
                        break;
                    case "positions":
                        index.Positions = i;
                        break;
                    case "region":
                        index.Region = i;
                        break;
                    case "schedule":
                        index.Schedule = i;
                        break;
                    case "budget":
                        index.Budget = i;
                        break;
                    case "autoOfflineFinish":
                        index.AutoOfflineFinish = i;
                        break;
                    case "exceedType":
                        index.ExceedType = i;
                        break;
                }
            }, (aline, arry, ind) => new AdapterPlanFile(arry, ind).ToModel(), Config.MdieaSplit);
        }

        /// <summary>
        /// string[] arry筛选操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<GroupBfInfo> ReadGroupFile(Progress task, string path)
        {
            // Same scheme as ReadPlanFile for the adgroup file. Recognised column names record
            // their position in the group index, and AdapterGroupFile converts each row.
            return CsvFileReader.Read<GroupBfInfo, BaiduFeedGroupIndex>(path, (key, i, ind) =>
            {
                switch (key)
                {
                    case "groupId":
                        ind.GroupId = i;
                        break;
                    case "planId":
                        ind.PlanId = i;
                        break;
                    case "feedAdgroupName":
                        ind.FeedAdgroupName = i;
                        break;
                    case "budget":
                        ind.Budget = i;
                        break;
                    case "feedIdeaFilePath":
                        ind.FeedIdeaFilePath = i;
                        break;
                    case "autoOfflineFinish":
                        ind.AutoOfflineFinish = i;
                        break;
                    case "feedAdgroupStatus":
                        ind.FeedAdgroupStatus = i;
                        break;
                    case "feedAdgroupAction":
                        ind.FeedAdgroupAction = i;
                        break;
                    case "feedAdgroupCreateTime":
                        ind.FeedAdgroupCreateTime = i;
                        break;
                    case "feedAdgroupModifyTime":
                        ind.FeedAdgroupModifyTime = i;
                        break;
                    case "online":
                        ind.Online = i;
                        break;
                    case "offset":
                        ind.Offset = i;
                        break;
                    case "feedTypes":
                        ind.FeedTypes = i;
                        break;
                    case "siteTypes":
                        ind.SiteTypes = i;
                        break;
                    case "audience":
                        ind.Audience = i;
                        break;
                    case "feedInterestTargeting":
                        ind.FeedInterestTargeting = i;
                        break;
                    case "onlyShowInWifi":
                        ind.OnlyShowInWifi = i;
                        break;
                    case "optUnit":
                        ind.OptUnit = i;
                        break;
                    case "feedTargeting":
                        ind.FeedTargeting = i;
                        break;
                    case "bid":
                        ind.Bid = i;
                        break;
                    case "includeBackup":
                        ind.IncludeBackup = i;
                        break;
                    case "delivery":
                        ind.Delivery = i;
                        break;
                    case "ridkTextsEnable":
                        ind.RidkTextsEnable = i;
                        break;
                    case "ridkImagesEnable":
                        ind.RidkImagesEnable = i;
                        break;
                    case "includeMobileOption":
                        ind.IncludeMobileOption = i;
                        break;
                    case "advancedOperation":
                        ind.AdvancedOperation = i;
                        break;
                    case "cloudPaids":
                        ind.CloudPaids = i;
                        break;
                    case "bDayPeriod":
                        ind.BDayPeriod = i;
                        break;
                    case "bCustomArea":
                        ind.BCustomArea = i;
                        break;
                    case "bDistrictArea":
                        ind.BDistrictArea = i;
                        break;
                    case "bCityArea":
                        ind.BCityArea = i;
                        break;
                    case "bProvArea":
                        ind.BProvArea = i;
                        break;
                    case "bUnitedArea":
                        ind.BUnitedArea = i;
                        break;
                    case "onlyShowAds":
                        ind.OnlyShowAds = i;
                        break;
                }
            }, (aline, arry, ind) => new AdapterGroupFile(arry, ind).ToModel(), Config.MdieaSplit);
        }

        /// <summary>
        /// string[] arry筛选操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<IdeaBfInfo> ReadIdeaFile(Progress task, string path)
        {
            // Same scheme for the idea file. Only the eight listed columns are located; the
            // adapter maps every other field from its index defaults.
            return CsvFileReader.Read<IdeaBfInfo, BaiduFeedIdeaIndex>(path, (key, i, ind) =>
            {
                switch (key)
                {
                    case "ideaId":
                        ind.IdeaId = i;
                        break;
                    case "groupId":
                        ind.GroupId = i;
                        break;
                    case "type":
                        ind.Type = i;
                        break;
                    case "previewLink":
                        ind.PreviewLink = i;
                        break;
                    case "budget":
                        ind.Budget = i;
                        break;
                    case "feedIdeaPreviewLinkDomainId":
                        ind.FeedIdeaPreviewLinkDomainId = i;
                        break;
                    case "autoOfflineFinish":
                        ind.AutoOfflineFinish = i;
                        break;
                    case "feedIdeaPreviewLinkDomain":
                        ind.FeedIdeaPreviewLinkDomain = i;
                        break;
                }
            }, (aline, arry, ind) => new AdapterIdeaFile(arry, ind).ToModel(), Config.MdieaSplit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillGroupInfo(SDK.Auth auth, List<GroupBfInfo> groups)
        {
            // Merges remote details into one batch of parsed groups. The batch's ids go to
            // groupService.ListByIds through OperManager.GetByPage in chunks of 100, and the
            // results are keyed by GroupId. Every group needs a GroupId, since Value throws
            // InvalidOperationException on null.
            var dic = new Dictionary<long?, GroupBfInfo>();
            foreach (var item in OperManager.GetByPage(ids => groupService.ListByIds(auth, ids).Datas, groups.Select(c => c.GroupId.Value).ToArray(), 100)) dic[item.GroupId] = item;
            foreach (var item in groups)
            {
                // Groups absent from the remote result keep only their file values. For matched
                // groups, AutoOpt and AtpFeedId are overwritten, and the listed audience fields
                // are copied only when the remote record has an Audience.
                if (dic.TryGetValue(item.GroupId, out GroupBfInfo remote))
                {
                    item.AutoOpt = remote.AutoOpt;
                    item.AtpFeedId = remote.AtpFeedId;
                    if (remote.Audience != null)
                    {
                        // An audience object is created when the file gave none. When one exists,
                        // its fields other than those copied below keep the values from the file.
                        if (item.Audience == null) item.Audience = new Model.AudienceType();
                        item.Audience.Crowd = remote.Audience.Crowd;
                        item.Audience.ExcludeCrowd = remote.Audience.ExcludeCrowd;
                        item.Audience.MediaBindType = remote.Audience.MediaBindType;
                        item.Audience.MediaCategoriesBindType = remote.Audience.MediaCategoriesBindType;
                        item.Audience.MediaCategories = remote.Audience.MediaCategories;
                        item.Audience.MediaidsBindType = remote.Audience.MediaidsBindType;
                        item.Audience.MediaPackage = remote.Audience.MediaPackage;
                        item.Audience.Mediaids = remote.Audience.Mediaids;
                        item.Audience.NewInterests = remote.Audience.NewInterests;
                        item.Audience.AndroidVersion = remote.Audience.AndroidVersion;
                        item.Audience.IosVersion = remote.Audience.IosVersion;
                        item.Audience.LifeStage = remote.Audience.LifeStage;
                        item.Audience.CustomMediaPackage = remote.Audience.CustomMediaPackage;
                        item.Audience.CustomAge = remote.Audience.CustomAge;
                        item.Audience.Useractiontype = remote.Audience.Useractiontype;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownImage(SDK.Auth auth, ProgressGroup progressGroup)
        {
            Progress downImage = new Progress("下载图片");
            downImage.StartRunFunction = (task, parent) =>
            {
                // Lists web and mobile images in pages of 100. The auth is built again from the
                // plat and account id with DataOperation.Note, not taken as passed.
                var deletedata = OperManager.GetByPage((page, pageSize) => imageService.GetList(SDK.Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note), new Model.ImageList { Format = new[] { "web", "mobile" }, Page = page, PageSize = pageSize }), 100);
                if (deletedata.Status != 0)
                {
                    task.SetText("拉取视频基础数据失败");
                    return ProgressState.Failed; //Fail
                }

                var datas = deletedata.Datas;

                // A null list ends the step as successful without touching the MD5 table or the
                // material folder.
                if (datas == null)
                {
                    //没有数据
                    return ProgressState.Success;
                }
                var sInfos = new ConcurrentBag<Model.ImageMd5Info>();
                var state = ProgressState.Success;

                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Image);
                var materialTmpPath = Config.GetDownMaterialFilePath(Config.ImageTempPath);
                // ImageBfMd5_DeleteArray is called with these ids and false. ImageBfMd5_ListArray
                // then reads the stored MD5 rows for the same ids into lMd5s, which the loop uses
                // to find files already stored.
                var ids = datas.Select(item => item.ImageId).ToArray();
                DataManager.Methods.ImageBfMd5_DeleteArray(auth, ids, false);
                var lMd5s = DataManager.Methods.ImageBfMd5_ListArray(auth, ids);
                // Up to three images download at once. sInfos is a ConcurrentBag because the
                // workers add to it in parallel. Once state is Failed, the items not yet started
                // return at once.
                Parallel.ForEach(datas, new ParallelOptions() { MaxDegreeOfParallelism = 3 }, (image) =>
                {
                    if (state != ProgressState.Success) return;
                    try
                    {
                        var oldimage = lMd5s.Find(a => a.ImageId == image.ImageId);
                        // An image is skipped when it has an MD5 row and the file named by that
                        // MD5 and extension is in the material folder. Otherwise it is fetched
                        // again.
                        if (oldimage == null || !System.IO.File.Exists(System.IO.Path.Combine(materialPath, oldimage.Md5 + Config.MdieaSplit + oldimage.Extension)))
                        {
                            var ext = "";
                            // The extension is everything after the URL's last dot, so a URL
                            // ending in pic.png gives png. With no dot the extension is empty.
                            var index = image.Url.LastIndexOf('.');
                            if (index >= 0)
                            {
                                ext = image.Url.Substring(index + 1, image.Url.Length - index - 1);
                            }
                            // The temp file gets a fresh GUID name, so parallel downloads do not
                            // collide on one path.
                            var tmpFilePath = System.IO.Path.Combine(materialTmpPath, MyGuid.NewGuid() + Config.MdieaSplit + ext);
                            if (System.IO.File.Exists(tmpFilePath) || FileManager.down(image.Url, tmpFilePath, FileOperType.Create))
                            {
                                // Naming the stored file by its content MD5 lets identical images
                                // under different ids share one file. The copy happens only when
                                // no file with that name exists yet.
                                var md5 = MyMD5.GetFileMD5(tmpFilePath);
                                var newFilePath = System.IO.Path.Combine(materialPath, md5 + Config.MdieaSplit + ext);
                                //新文件不存在时，把就文件保存在正式文件目录
                                if (!System.IO.File.Exists(newFilePath)) System.IO.File.Copy(tmpFilePath, newFilePath);
                                //删除临时文件
                                FileManager.AsynDeleteFile(tmpFilePath);
                                // Records the id, MD5 and extension. Progress here is the number
                                // of files fetched so far.
                                sInfos.Add(new Model.ImageMd5Info
                                {
                                    Extension = ext,
                                    ImageId = image.ImageId,
                                    Md5 = md5
                                });
                                task.SetValue(sInfos.Count);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception logs the image as JSON and marks the whole step Failed. A
                        // download that only returns false is skipped without changing state.
                        LogHelper.DownLogger.Error("下载物料错误" + MyJson.SerializeObjectIgnoreNull(image), ex);
                        state = ProgressState.Failed;
                    }
                });
                // Sets progress to the full listed count, which also covers the images skipped as
                // already stored.
                task.SetValue(datas.Length);
                // All new MD5 rows are written in one batch after the loop, including when state
                // is Failed.
                if (sInfos.Count > 0) DataManager.Methods.ImageBfMd5_AddArray(auth, sInfos.ToArray());

                if (state != ProgressState.Success)
                {
                    task.SetText("下载图片失败");
                }
                else
                {
                    task.SetText("下载图片成功");
                }

                return state;
            };
            // Starting the group launches the single image step with RunAsync.
            progressGroup.StartRunFunction = (parent) =>
            {
                downImage.RunAsync();
            };
            progressGroup.SetChild(downImage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownVideo(SDK.Auth auth, ProgressGroup progressGroup)
        {
            Progress downVideo = new Progress("下载视频");
            downVideo.StartRunFunction = (task, parent) =>
            {
                //获取商务库视频数据
                var result = OperManager.GetByPage((page, pageSize) => videoService.GetList(SDK.Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note), new Model.VideoList { Page = page, PageSize = pageSize }), 100);
                // Same status and null handling as DownImage: a non-zero Status fails the step,
                // and a null list succeeds with nothing done.
                if (result.Status != 0)
                {
                    task.SetText("获取视频信息失败");
                    return ProgressState.Failed;
                }
                var videoInfos = result.Datas;

                if (videoInfos == null)
                {
                    //没有数据
                    return ProgressState.Success;
                }
                var count = 0;
                var state = ProgressState.Success;

                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Video);
                var materialTmpPath = Config.GetDownMaterialFilePath(Config.ImageTempPath);

                //访问接口获取的物料md5序列值
                var ids = videoInfos.Select(item => item.VideoId).ToArray();
                // Deletes with the listed ids and false, then reads back the stored MD5 rows, the
                // same pair of calls DownImage makes for images.
                DataManager.Methods.VideoBfMd5_DeleteArray(auth, ids, false);
                //商库的md5序列值
                var lMd5s = DataManager.Methods.VideoBfMd5_ListArray(auth, ids);

                // Same three-way parallel scheme as DownImage. Here each fetched video writes its
                // VideoInfo and MD5 row immediately instead of in one batch at the end.
                Parallel.ForEach(videoInfos, new ParallelOptions() { MaxDegreeOfParallelism = 3 }, (video) =>
                {
                    if (state != ProgressState.Success) return;
                    try
                    {
                        var oldVideo = lMd5s.Find(a => a.VideoId == video.VideoId);
                        if (oldVideo == null || !System.IO.File.Exists(System.IO.Path.Combine(materialPath, oldVideo.Md5 + Config.MdieaSplit + oldVideo.Extension)))
                        {
                            var ext = "";
                            var index = video.Url.LastIndexOf('.');
                            if (index >= 0)
                            {
                                ext = video.Url.Substring(index + 1, video.Url.Length - index - 1);
                            }
                            var tmpFilePath = System.IO.Path.Combine(materialTmpPath, MyGuid.NewGuid() + Config.MdieaSplit + ext);
                            if (System.IO.File.Exists(tmpFilePath) || FileManager.down(video.Url, tmpFilePath, FileOperType.Create))
                            {
                                var md5 = MyMD5.GetFileMD5(tmpFilePath);
                                var newFilePath = System.IO.Path.Combine(materialPath, md5 + Config.MdieaSplit + ext);
                                //新文件不存在时，把就文件保存在正式文件目录
                                if (!System.IO.File.Exists(newFilePath)) System.IO.File.Copy(tmpFilePath, newFilePath);
                                //删除临时文件
                                FileManager.AsynDeleteFile(tmpFilePath);
                                var coverExt = "";
                                // The thumbnail goes into the same material folder under the
                                // video's MD5 with the thumbnail's own extension. It is fetched
                                // only when that path is missing, and its download result is not
                                // checked.
                                index = video.Thumbnail.LastIndexOf('.');
                                if (index >= 0)
                                {
                                    coverExt = video.Thumbnail.Substring(index + 1, video.Thumbnail.Length - index - 1);
                                }
                                var coverPath = System.IO.Path.Combine(materialPath, md5 + Config.MdieaSplit + coverExt);
                                if (!System.IO.File.Exists(coverPath)) FileManager.down(video.Thumbnail, coverPath, FileOperType.Create);

                                // The VideoInfo row is written only for videos that were actually
                                // fetched; videos skipped as already stored get no new row here.
                                DataManager.Methods.VideoInfo_AddArray(auth, new[] { video });
                                DataManager.Methods.VideoBfMd5_AddArray(auth, new[] { new Model.VideoMd5Info
                                {
                                    Extension = ext,
                                    VideoId = video.VideoId,
                                    Md5 = md5,
                                    CoverExtension = coverExt
                                } });
                            }
                        }
                        // count rises for every video handled without an exception, including
                        // those skipped as already stored. On a clean run, progress therefore
                        // reaches the list length; Interlocked keeps the parallel increments
                        // exact.
                        Interlocked.Increment(ref count);
                        task.SetValue(count);
                    }
                    catch (Exception ex)
                    {
                        // Logs the video as JSON and marks the step Failed, so the items not yet
                        // started stop at the state check.
                        LogHelper.DownLogger.Error("下载物料错误" + MyJson.SerializeObjectIgnoreNull(video), ex);
                        state = ProgressState.Failed;
                    }
                });
                if (state != ProgressState.Success)
                {
                    task.SetText("下载视频失败");
                }
                else
                {
                    task.SetText("下载视频成功");
                }
                return state;
            };
            progressGroup.StartRunFunction = (parent) =>
            {
                // Unlike DownImage, the group start runs this step with Run rather than RunAsync.
                downVideo.Run();
            };
            progressGroup.SetChild(downVideo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ImageFileInfo DownImageByUrl(string aUrl)
        {
            try
            {
                // One item of DownImage's fetch, hash and store sequence, without any MD5 table.
                // It returns the MD5, the stored path and the extension.
                var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.BaiduFeed, EForderType.Image);
                var materialTmpPath = Config.GetDownMaterialFilePath(Config.ImageTempPath);
                var ext = string.Empty;
                var index = aUrl.LastIndexOf('.');
                if (index >= 0)
                {
                    ext = aUrl.Substring(index + 1, aUrl.Length - index - 1);
                }
                var tmpFilePath = System.IO.Path.Combine(materialTmpPath, MyGuid.NewGuid() + Config.MdieaSplit + ext);
                var md5 = "";
                var newFilePath = "";
                // If the download fails, md5 and newFilePath stay empty, and the record is still
                // returned carrying only the extension.
                if (System.IO.File.Exists(tmpFilePath) || FileManager.down(aUrl, tmpFilePath, FileOperType.Create))
                {
                    md5 = MyMD5.GetFileMD5(tmpFilePath);
                    newFilePath = System.IO.Path.Combine(materialPath, md5 + Config.MdieaSplit + ext);
                    if (!System.IO.File.Exists(newFilePath)) System.IO.File.Copy(tmpFilePath, newFilePath);
                    FileManager.AsynDeleteFile(tmpFilePath);
                }
                return new ImageFileInfo { Md5 = md5, FullFile = newFilePath, Extension = ext };
            }
            catch (Exception ex)
            {
                // Exceptions are logged and become a null result, which callers must check before
                // use.
                LogHelper.ErrorLogger.Error("下载图片错误", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Account-level report: type 700 at level of detail 2. The column callback ignores the
            // header name and fills fixed column positions. ColumnCount is set last, so the block
            // runs only while it is still negative. The adapter also receives this account's id.
            DownloadReport<AccountBfReport, AccountBfReportIndex>(auth, 700, 2, down, progressGroup, (key, i, index) =>
            {
                if (index.ColumnCount < 0)
                {
                    index.Column0 = 0;
                    index.Column1 = 1;
                    index.Column2 = 2;
                    index.Column6 = 6;
                    index.Column7 = 7;
                    index.Column8 = 8;
                    index.Column9 = 9;
                    index.Column10 = 10;
                    index.Column11 = 11;
                    index.Column12 = 12;
                    index.Column13 = 13;
                    index.Column14 = 14;
                    index.Column16 = 16;
                    index.Column18 = 18;
                    index.Column20 = 20;
                    index.Column21 = 21;
                    index.Column22 = 22;
                    index.Column24 = 24;
                    index.Column26 = 26;
                    index.Column28 = 28;
                    index.Column30 = 30;
                    index.Column32 = 32;
                    index.Column34 = 34;
                    index.Column35 = 35;
                    index.Column37 = 37;
                    index.Column39 = 39;
                    index.Column41 = 41;
                    index.Column43 = 43;
                    index.Column45 = 45;
                    index.Column47 = 47;
                    index.Column49 = 49;
                    index.Column51 = 51;
                    index.Column53 = 53;
                    index.Column55 = 55;
                    index.Column57 = 57;
                    index.ColumnCount = 59;
                }
            }, (row, arry, ind) => new AdapterAccountReportFile(arry, ind) { AccountId = auth.AccountId }.ToModel(), DataManager.Methods.AccountReport_AddArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Plan-level report: type 701 at detail 3. It uses the account layout plus columns 59
            // and 60, with a count of 61, and its adapter also receives the account id.
            DownloadReport<PlanBfReport, PlanBfReportIndex>(auth, 701, 3, down, progressGroup, (key, i, index) =>
            {
                if (index.ColumnCount < 0)
                {
                    index.Column0 = 0;
                    index.Column1 = 1;
                    index.Column2 = 2;
                    index.Column6 = 6;
                    index.Column7 = 7;
                    index.Column8 = 8;
                    index.Column9 = 9;
                    index.Column10 = 10;
                    index.Column11 = 11;
                    index.Column12 = 12;
                    index.Column13 = 13;
                    index.Column14 = 14;
                    index.Column16 = 16;
                    index.Column18 = 18;
                    index.Column20 = 20;
                    index.Column21 = 21;
                    index.Column22 = 22;
                    index.Column24 = 24;
                    index.Column26 = 26;
                    index.Column28 = 28;
                    index.Column30 = 30;
                    index.Column32 = 32;
                    index.Column34 = 34;
                    index.Column35 = 35;
                    index.Column37 = 37;
                    index.Column39 = 39;
                    index.Column41 = 41;
                    index.Column43 = 43;
                    index.Column45 = 45;
                    index.Column47 = 47;
                    index.Column49 = 49;
                    index.Column51 = 51;
                    index.Column53 = 53;
                    index.Column55 = 55;
                    index.Column57 = 57;
                    index.Column59 = 59;
                    index.Column60 = 60;
                    index.ColumnCount = 61;
                }
            }, (row, arry, ind) => new AdapterPlanReportFile(arry, ind) { AccountId = auth.AccountId }.ToModel(), DataManager.Methods.PlanReport_AddArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Unit-level report: type 702 at detail 5. It adds columns 63 to 66 to the plan
            // layout, for a count of 67. This adapter is not given the account id.
            DownloadReport<GroupBfReport, GroupBfReportIndex>(auth, 702, 5, down, progressGroup, (key, i, index) =>
            {
                if (index.ColumnCount < 0)
                {
                    index.Column0 = 0;
                    index.Column1 = 1;
                    index.Column2 = 2;
                    index.Column6 = 6;
                    index.Column7 = 7;
                    index.Column8 = 8;
                    index.Column9 = 9;
                    index.Column10 = 10;
                    index.Column11 = 11;
                    index.Column12 = 12;
                    index.Column13 = 13;
                    index.Column14 = 14;
                    index.Column16 = 16;
                    index.Column18 = 18;
                    index.Column20 = 20;
                    index.Column21 = 21;
                    index.Column22 = 22;
                    index.Column24 = 24;
                    index.Column26 = 26;
                    index.Column28 = 28;
                    index.Column30 = 30;
                    index.Column32 = 32;
                    index.Column34 = 34;
                    index.Column35 = 35;
                    index.Column37 = 37;
                    index.Column39 = 39;
                    index.Column41 = 41;
                    index.Column43 = 43;
                    index.Column45 = 45;
                    index.Column47 = 47;
                    index.Column49 = 49;
                    index.Column51 = 51;
                    index.Column53 = 53;
                    index.Column55 = 55;
                    index.Column57 = 57;
                    index.Column59 = 59;
                    index.Column60 = 60;
                    index.Column63 = 63;
                    index.Column64 = 64;
                    index.Column65 = 65;
                    index.Column66 = 66;
                    index.ColumnCount = 67;
                }
            }, (row, arry, ind) => new AdapterGroupReportFile(arry, ind).ToModel(), DataManager.Methods.GroupReport_AddArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Idea-level report: type 703 at detail 7. Beyond the plan layout it adds 63, 65 to
            // 69, 73, 74 and 78 to 80, for a count of 81. Column 64 is not set here, unlike the
            // unit layout.
            DownloadReport<IdeaBfReport, IdeaBfReportIndex>(auth, 703, 7, down, progressGroup, (key, i, index) =>
            {
                if (index.ColumnCount < 0)
                {
                    index.Column0 = 0;
                    index.Column1 = 1;
                    index.Column2 = 2;
                    index.Column6 = 6;
                    index.Column7 = 7;
                    index.Column8 = 8;
                    index.Column9 = 9;
                    index.Column10 = 10;
                    index.Column11 = 11;
                    index.Column12 = 12;
                    index.Column13 = 13;
                    index.Column14 = 14;
                    index.Column16 = 16;
                    index.Column18 = 18;
                    index.Column20 = 20;
                    index.Column21 = 21;
                    index.Column22 = 22;
                    index.Column24 = 24;
                    index.Column26 = 26;
                    index.Column28 = 28;
                    index.Column30 = 30;
                    index.Column32 = 32;
                    index.Column34 = 34;
                    index.Column35 = 35;
                    index.Column37 = 37;
                    index.Column39 = 39;
                    index.Column41 = 41;
                    index.Column43 = 43;
                    index.Column45 = 45;
                    index.Column47 = 47;
                    index.Column49 = 49;
                    index.Column51 = 51;
                    index.Column53 = 53;
                    index.Column55 = 55;
                    index.Column57 = 57;
                    index.Column59 = 59;
                    index.Column60 = 60;
                    index.Column63 = 63;
                    index.Column65 = 65;
                    index.Column66 = 66;
                    index.Column67 = 67;
                    index.Column68 = 68;
                    index.Column69 = 69;
                    index.Column73 = 73;
                    index.Column74 = 74;
                    index.Column78 = 78;
                    index.Column79 = 79;
                    index.Column80 = 80;
                    index.ColumnCount = 81;
                }
            }, (row, arry, ind) => new AdapterIdeaReportFile(arry, ind).ToModel(), DataManager.Methods.IdeaReport_AddArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Shared pipeline behind the four report methods. reportType selects the step titles and
        /// the metric list, and levelOfDetails goes into the request. action fills the column
        /// index, func turns each row into T, and funcIn is the DataManager batch writer handed to
        /// SaveData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadReport<T, Index>(SDK.Auth auth, int reportType, int levelOfDetails, DownReport down, ProgressGroup progressGroup, Action<string, int, Index> action, Func<int, string[], Index, T> func, Func<SDK.Auth, T[], int> funcIn) where T : new() where Index : new()
        {
            var levelName = string.Empty;
            // A reportType outside 700 to 703 leaves levelName empty, so the step titles carry no
            // level.
            switch (reportType)
            {
                case 700:
                    levelName = "账户";
                    break;
                case 701:
                    levelName = "计划";
                    break;
                case 702:
                    levelName = "单元";
                    break;
                case 703:
                    levelName = "创意";
                    break;
            }
            var getFile = new Progress("获取报表文件");
            var fileStatus = new Progress("检查生成文件状态");
            var downFileUrl = new Progress("获取文件下载地址");
            var downReport = new Progress("下载" + levelName + "级报表") { ValueType = ProgressValueType.Scale };
            var depackageAndSearch = new Progress("解压" + levelName + "级报表");

            // A strict chain of five steps. Each reads what its parent put in Tag: the report id,
            // the id again, the id with the URL, then the local archive path.
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(depackageAndSearch);

            progressGroup.SetChild(getFile, fileStatus, downFileUrl, downReport, depackageAndSearch);

            // Starting the group runs getFile only; the other four steps follow through the chain.
            progressGroup.StartRunFunction = (parent) =>
            {
                getFile.Run();
            };

            getFile.StartRunFunction = (progress, parent) =>
            {
                // Plan reports request the same metrics as account reports. Unit reports add four
                // cam metrics, and idea reports add those four and eight more. An unknown
                // reportType sends an empty list.
                var performanceData = new string[0];
                switch (reportType)
                {
                    case 700:
                        performanceData = new[] { "cost", "click", "impression", "ctr", "avgClickCost", "sliceConversion", "conversionRate", "actPrice", "cpc", "cpm", "ecpm", "cpa", "cpp", "sliceCost", "conversion", "conversionCost", "sliceCpc", "sliceCpm", "sliceCpa", "validConvCost", "validConv", "validCost", "validCpa", "sliceCpp", "hourDist", "multiValue4", "multiValue5", "multiValue6", "multiValue7", "multiValue8", "multiValue9", "multiValue10", "multiValue11", "valueConversion", "sliceValueConversion", "estimateTransCost", "bidH5", "HKHM78@taQ0TT", "U7AdQAWHeFFBe9heyp", "H3MPPiZSFPp2RX1Pb6", "sAxQBlIGtRS7mz4EmO", "QjwQBNIGLdN8Fwyb2J", "yCeQBukznB6Sf3RKHz", "zSrQBDvSWNqORxQqsF", "vqeQBT1ccOzQZzU4WL", "4D0QC0c8MN7MiRa7b1", "hemQCOtAaDuIU8oQve", "YFgQCgAE9RxEDhVPDn", "sandbox", "doubleTrans", "eventDepth", "liveInfo", "liveContrast", "camExposure", "camWatchFull", "camWatchDur", "camShare", "camComment", "camAddLike" };
                        break;
                    case 701:
                        performanceData = new[] { "cost", "click", "impression", "ctr", "avgClickCost", "sliceConversion", "conversionRate", "actPrice", "cpc", "cpm", "ecpm", "cpa", "cpp", "sliceCost", "conversion", "conversionCost", "sliceCpc", "sliceCpm", "sliceCpa", "validConvCost", "validConv", "validCost", "validCpa", "sliceCpp", "hourDist", "multiValue4", "multiValue5", "multiValue6", "multiValue7", "multiValue8", "multiValue9", "multiValue10", "multiValue11", "valueConversion", "sliceValueConversion", "estimateTransCost", "bidH5", "HKHM78@taQ0TT", "U7AdQAWHeFFBe9heyp", "H3MPPiZSFPp2RX1Pb6", "sAxQBlIGtRS7mz4EmO", "QjwQBNIGLdN8Fwyb2J", "yCeQBukznB6Sf3RKHz", "zSrQBDvSWNqORxQqsF", "vqeQBT1ccOzQZzU4WL", "4D0QC0c8MN7MiRa7b1", "hemQCOtAaDuIU8oQve", "YFgQCgAE9RxEDhVPDn", "sandbox", "doubleTrans", "eventDepth", "liveInfo", "liveContrast", "camExposure", "camWatchFull", "camWatchDur", "camShare", "camComment", "camAddLike" };
                        break;
                    case 702:
                        performanceData = new[] { "cost", "click", "impression", "ctr", "avgClickCost", "sliceConversion", "conversionRate", "actPrice", "cpc", "cpm", "ecpm", "cpa", "cpp", "sliceCost", "conversion", "conversionCost", "sliceCpc", "sliceCpm", "sliceCpa", "validConvCost", "validConv", "validCost", "validCpa", "sliceCpp", "hourDist", "multiValue4", "multiValue5", "multiValue6", "multiValue7", "multiValue8", "multiValue9", "multiValue10", "multiValue11", "valueConversion", "sliceValueConversion", "estimateTransCost", "bidH5", "HKHM78@taQ0TT", "U7AdQAWHeFFBe9heyp", "H3MPPiZSFPp2RX1Pb6", "sAxQBlIGtRS7mz4EmO", "QjwQBNIGLdN8Fwyb2J", "yCeQBukznB6Sf3RKHz", "zSrQBDvSWNqORxQqsF", "vqeQBT1ccOzQZzU4WL", "4D0QC0c8MN7MiRa7b1", "hemQCOtAaDuIU8oQve", "YFgQCgAE9RxEDhVPDn", "sandbox", "doubleTrans", "eventDepth", "liveInfo", "liveContrast", "camExposure", "camWatchFull", "camWatchDur", "camShare", "camComment", "camAddLike", "camFollowUser", "camOutClick", "camUpFans", "camWillWatchCount" };
                        break;
                    case 703:
                        performanceData = new[] { "cost", "click", "impression", "ctr", "avgClickCost", "sliceConversion", "conversionRate", "actPrice", "cpc", "cpm", "ecpm", "cpa", "cpp", "sliceCost", "conversion", "conversionCost", "sliceCpc", "sliceCpm", "sliceCpa", "validConvCost", "validConv", "validCost", "validCpa", "sliceCpp", "hourDist", "multiValue4", "multiValue5", "multiValue6", "multiValue7", "multiValue8", "multiValue9", "multiValue10", "multiValue11", "valueConversion", "sliceValueConversion", "estimateTransCost", "bidH5", "HKHM78@taQ0TT", "U7AdQAWHeFFBe9heyp", "H3MPPiZSFPp2RX1Pb6", "sAxQBlIGtRS7mz4EmO", "QjwQBNIGLdN8Fwyb2J", "yCeQBukznB6Sf3RKHz", "zSrQBDvSWNqORxQqsF", "vqeQBT1ccOzQZzU4WL", "4D0QC0c8MN7MiRa7b1", "hemQCOtAaDuIU8oQve", "YFgQCgAE9RxEDhVPDn", "sandbox", "doubleTrans", "eventDepth", "liveInfo", "liveContrast", "camExposure", "camWatchFull", "camWatchDur", "camShare", "camComment", "camAddLike", "camFollowUser", "camOutClick", "camUpFans", "camWillWatchCount", "camCumuUv", "cpf", "cpf7d", "camContribution", "camOcc", "impressionMidGood", "impressionLowGood", "impressionHighGood" };
                        break;
                }
                // Dates are formatted as yyyy-MM-dd. idOnly false and the other fixed codes are
                // sent unchanged for every level; only reportType, levelOfDetails and the metric
                // list vary.
                var reportReq = new getReportFeedIdRequest
                {
                    reportRequestType = new ReportFeedDataType
                    {
                        startDate = down.StartDate.ToString("yyyy-MM-dd"),
                        endDate = down.EndDate.ToString("yyyy-MM-dd"),
                        idOnly = false,
                        levelOfDetails = levelOfDetails,
                        reportType = reportType,
                        unitOfTime = 5,
                        format = 2,
                        statRange = 2,
                        performanceData = performanceData
                    }
                };

                var a = Result(auth, t => reportFeedService.getReportFeedId(t, reportReq), data =>
                {
                    // The report id becomes the Tag that fileStatus reads as its parent's Tag.
                    progress.Tag = data.reportId;
                });
                if (a.Status != 0)
                {
                    getFile.SetText("下载文件失败");
                    return ProgressState.Failed; //Fail
                }
                getFile.SetText("下载文件成功");
                return ProgressState.Success; //成功
            };

            fileStatus.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var fileId = parent.Tag.ToString();
                progress.Tag = fileId;
                var isGenerated = 0;
                var count = 0;
                // The same unbounded once-a-second poll as the account-file wait, here against
                // getReportFeedState. Only a non-zero Status ends it early.
                while (isGenerated != 3)
                {
                    fileStatus.SetValue(0);
                    Thread.Sleep(1000);
                    var status = Result(auth, head => reportFeedService.getReportFeedState(head, fileId), data =>
                    {
                        isGenerated = data.isGenerated;
                    });
                    count++;
                    if (status.Status != 0)
                    {
                        fileStatus.SetText("等待文件生成失败");
                        return ProgressState.Failed;
                    }
                    var j = "";
                    for (var g = 0; g < count % 4; g++)
                    {
                        j += ".";
                    }
                    fileStatus.SetText("下载文件" + j);
                }
                fileStatus.SetText("等待文件生成成功");
                return ProgressState.Success;
            };

            downFileUrl.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var fileId = parent.Tag.ToString();
                var result = Result(auth, (head) => reportFeedService.getReportFeedFileUrl(head, fileId), (data) =>
                {
                    // Tag becomes a two-element array. Index 0 is the id, used as the folder name,
                    // and index 1 is the file URL.
                    progress.Tag = new[] { fileId, data.reportFilePath };
                });
                if (result.Status != 0)
                {
                    downFileUrl.SetText("获取下载路径失败");
                    return ProgressState.Failed;
                }
                downFileUrl.SetText("获取下载路径成功");
                return ProgressState.Success;
            };

            downReport.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var d = ((string[])parent.Tag);
                var folder = d[0];
                var reportFeedFileUrl = d[1];
                // A plan report, for example, is saved as report_701.tar.gz inside the temp
                // folder's subfolder for that id. The mode passed is CreateNew, where the
                // structure archives pass ReadOnly.
                var tempTarGzZipFile = System.IO.Path.Combine(Config.GetDownBFFilePath(Config.ImageTempPath), folder, "report_" + reportType + ".tar.gz");
                progress.Tag = tempTarGzZipFile;
                var result = FileManager.down(downReport, reportFeedFileUrl, tempTarGzZipFile, FileOperType.CreateNew, 3);
                if (result != ProgressState.Success)
                {
                    // The result is recorded on the step with SetComplete and also returned as the
                    // step's state.
                    downReport.SetComplete(result);
                }
                else
                {
                    downReport.SetComplete(result);
                }
                return result;
            };

            depackageAndSearch.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Failed; //Fail

                var filePath = parent.Tag.ToString();
                progress.Tag = filePath;

                // The rows parsed by CsvFileReader go straight into DataManager.SaveData, with
                // funcIn as the writer and this step for progress. A false return fails the step.
                var result = DataManager.SaveData(auth, CsvFileReader.Read<T, Index>(filePath, action, func, Config.MdieaSplit), progress, funcIn);

                // The archive is deleted whether or not saving succeeded.
                FileManager.AsynDeleteFile(filePath);
                if (!result) return ProgressState.Failed;
                return ProgressState.Success; //成功
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(SDK.Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Carries a bulk file's id and the service's path response from getFileUrl, through the
        /// optional deletion step, to the three archive steps.
        /// </summary>
        private class FeedFileInfo
        {
            /// <summary>
            /// Names the temp subfolder that all three archives are saved in.
            /// </summary>
            internal string FileId { get; set; }

            /// <summary>
            /// Holds the campaign, adgroup and creative file URLs that the archive steps download.
            /// </summary>
            internal BulkJobFeedService.getFilePathResponse FilePath { get; set; }
        }
    }
}
