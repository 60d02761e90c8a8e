/*
 * Builds trees of progress steps that download Kuaishou account data (images, videos, full account
 * data and reports) and attach work delegates to them, without running any work itself. Public
 * static entry points take one or more account ids, resolve an Auth for each and hand off to
 * instance methods on the shared static instance. Each instance method adds child Progress steps
 * to the caller's ProgressGroup and assigns StartRunFunction delegates. Those delegates capture
 * auth and download settings and run later, when the progress framework starts the group and its
 * children. Image and video downloads keep a per-instance Image or Video tracker in a field. The
 * group's start delegate creates that tracker, and its child step reads it. Report downloads pick
 * the JSON page API or the file-report path by how far back the start date lies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Interface;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 下载实现
    /// </summary>
    public partial class Download : BasicApi, IDownload
    {
        /// <summary>
        /// Single shared object that every static entry point forwards to, so the image and video
        /// fields below are shared across all accounts handled through it.
        /// </summary>
        static Download instance;
        /// <summary>
        /// Image tracker for the current image download. It is replaced by each image group's start
        /// delegate and read by that group's child step.
        /// </summary>
        private Image image;
        private Video video;

        #region 图片

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            // Collects one child group per account, so the outer group's start delegate can tell
            // whether any account was given.
            var tProgress = new List<IProgress>();
            foreach (var vcid in accountIds)
            {
                // Each account gets its own group, created with no children. DownloadAccountImage
                // supplies its child and start delegate.
                var down = new ProgressGroup($"账户 {vcid} 的图片", new IProgress[0]);

                instance.DownloadAccountImage(Auth.GetAuth(EPlatform.Kuaishou, vcid), down);

                tProgress.Add(down);
            }
            // Children are added in one call, after all per-account groups are fully configured.
            progressGroup.AddChild(tProgress.ToArray());
            // The outer group does no downloading itself: it reports Empty for an empty id array
            // and Successful otherwise. For example, two ids give two children and Successful.
            progressGroup.SetStartRunFunction(delegate
            {
                return tProgress.Count == 0 ? EResultCode.Empty : EResultCode.Successful;
            });
        }
        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            // Single-account variant: the caller's group is configured directly, without a
            // per-account wrapper group.
            instance.DownloadAccountImage(Auth.GetAuth(EPlatform.Kuaishou, accountId), progressGroup);
        }
        #endregion
        #region 视频
        /// <summary>
        /// 下载视频
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            // Same structure as the image overload: one child group per account, and an outer
            // start delegate that only reports Empty or Successful.
            var tProgress = new List<IProgress>();
            foreach (var vcid in accountIds)
            {
                var down = new ProgressGroup($"账户 {vcid} 的视频", new IProgress[0]);

                // Sets the per-account group's start delegate and its single video child step.
                instance.DownloadAccountVideo(Auth.GetAuth(EPlatform.Kuaishou, vcid), down);

                tProgress.Add(down);
            }
            progressGroup.AddChild(tProgress.ToArray());
            progressGroup.SetStartRunFunction(delegate
            {
                return tProgress.Count == 0 ? EResultCode.Empty : EResultCode.Successful;
            });
        }
        /// <summary>
        /// 下载视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            // Configures the caller's group directly for one account, with no wrapper group.
            instance.DownloadAccountVideo(Auth.GetAuth(EPlatform.Kuaishou, accountId), progressGroup);
        }
        #endregion

        #region 账户
        /// <summary>
        /// Builds the full account download: an account-info step chained to deletion, report and
        /// material steps, optionally preceded by a local-data clearing step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // This step and the plan-materials step use integer progress values. The others keep
            // the default value type.
            Progress getAccount = new Progress("账户基本信息") { ValueType = ProgressValueType.Int };
            Progress delFiles,
              report,
              planReport,
              unitReport,
              ideaReport,
              keywordReport,
              userReport,
              placementReport,
              areaReport,
              newUserReport,
              searchTerm,
              planTemplates,
              unitTemplates,
              ideaTemplates,
              keywordTemplates,
              placementTemplates,
              negativeKeywords,
              negativeWords
              ;
            // The remaining eighteen steps become the account step's next steps. They are later
            // passed, as getAccount.SubNexts, to OperManager.DownloadAccount.
            getAccount.SetNext(
                delFiles = new Progress("删除本地文件"),
                report = new Progress("账户报告"),
                planReport = new Progress("计划报告"),
                unitReport = new Progress("单元报告"),
                ideaReport = new Progress("创意报告"),
                keywordReport = new Progress("关键词报告"),
                userReport = new Progress("人群报告"),
                placementReport = new Progress("广告位报告"),
                areaReport = new Progress("地域报告"),
                newUserReport = new Progress("新客报告"),
                searchTerm = new Progress("搜索词报告"),
                planTemplates = new Progress("计划推广物料") { ValueType = ProgressValueType.Int },
                unitTemplates = new Progress("单元推广物料"),
                ideaTemplates = new Progress("创意推广物料"),
                keywordTemplates = new Progress("关键词推广物料"),
                placementTemplates = new Progress("广告位推广物料"),
                negativeKeywords = new Progress("否定关键词"),
                negativeWords = new Progress("否定提词"));

            // When local data should be cleared, the clearing step is added first and chained to
            // the account step. The group's start delegate then also records the account download
            // result on the account step.
            if (downInfo.DelLocalData)
            {
                Progress delLocal = new Progress("清除本地数据") { ValueType = ProgressValueType.Int };
                delLocal.StartRunFunction = OperManager.DelLocalData;
                delLocal.SetNext(getAccount);
                progressGroup.AddChild(delLocal);
                // SetResult wraps the value returned by OperManager.DownloadAccount before the
                // group returns it.
                progressGroup.StartRunFunction = delegate
                {
                    return getAccount.SetResult(OperManager.DownloadAccount(auth, downInfo.Name, getAccount.SubNexts));
                };
            }
            else
                progressGroup.StartRunFunction = delegate
                {
                    // Without clearing, the group's result is taken straight from
                    // OperManager.DownloadAccount, and nothing is set on getAccount.
                    return OperManager.DownloadAccount(auth, downInfo.Name, getAccount.SubNexts);
                };

            // All nineteen steps are added as children after the optional clearing step, keeping
            // the account step ahead of its next steps.
            progressGroup.AddChild(getAccount,
                delFiles,
              report,
              planReport,
              unitReport,
              ideaReport,
              keywordReport,
              userReport,
              placementReport,
              areaReport,
              newUserReport,
              searchTerm,
              planTemplates,
              unitTemplates,
              ideaTemplates,
              keywordTemplates,
              placementTemplates,
              negativeKeywords,
              negativeWords);

#pragma warning disable IDE0039 // 使用本地函数
            // Delegates are assigned after the steps are added. They only capture auth and
            // downInfo and run when the framework starts each step. Both this step and the
            // account-report step call Report.Account.
            getAccount.StartRunFunction = delegate
            {
                return Report.Account(auth, downInfo);
            };
            // Utils.DeleteAccount receives only the download settings, not the auth.
            delFiles.StartRunFunction = delegate
            {
                return Utils.DeleteAccount(downInfo);
            };
            report.StartRunFunction = delegate
            {
                return Report.Account(auth, downInfo);
            };
            planReport.StartRunFunction = delegate
            {
                return Report.Plan(auth, downInfo);
            };
            unitReport.StartRunFunction = delegate
            {
                return Report.Unit(auth, downInfo);
            };
            ideaReport.StartRunFunction = delegate
            {
                return Report.Idea(auth, downInfo);
            };
            keywordReport.StartRunFunction = delegate
            {
                return Report.Keyword(auth, downInfo);
            };
            areaReport.StartRunFunction = delegate
            {
                return Report.Area(auth, downInfo);
            };
            userReport.StartRunFunction = delegate
            {
                return Report.User(auth, downInfo);
            };
            placementReport.StartRunFunction = delegate
            {
                return Report.Placement(auth, downInfo);
            };
            newUserReport.StartRunFunction = delegate
            {
                return Report.NewUser(auth, downInfo);
            };
            searchTerm.StartRunFunction = delegate
            {
                return Report.SearchTerm(auth, downInfo);
            };
            // The material steps use Template methods, while the report steps above use Report
            // methods, each with the same auth and settings.
            planTemplates.StartRunFunction = delegate
            {
                return Template.Plan(auth, downInfo);
            };
            unitTemplates.StartRunFunction = delegate
            {
                return Template.Unit(auth, downInfo);
            };
            ideaTemplates.StartRunFunction = delegate
            {
                return Template.Idea(auth, downInfo);
            };
            keywordTemplates.StartRunFunction = delegate
            {
                return Template.Keyword(auth, downInfo);
            };
            placementTemplates.StartRunFunction = delegate
             {
                 return Template.Placement(auth, downInfo);
             };
            negativeKeywords.StartRunFunction = delegate
            {
                return Template.NegativeKeyword(auth, downInfo);
            };
            negativeWords.StartRunFunction = delegate
            {
                return Template.NegativeWord(auth, downInfo);
            };
#pragma warning restore IDE0039 // 使用本地函数
        }
        #endregion


        #region 下载图片
        /// <summary>
        /// Sets the group's start delegate to create the image tracker, and adds one child step
        /// that fetches the image list and downloads every image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadAccountImage(Auth auth, ProgressGroup progressGroup)
        {
            var downImage = new Progress("账户图片")
            {
                StartRunFunction = delegate
                {
                    // Newest images come first, keyed by ImgId with the URL as the value.
                    // ToDictionary throws ArgumentException if two images share an ImgId.
                    var report = JsonApi.GetImageList(auth).OrderByDescending(r => r.CreateTime).ToDictionary(r => r.ImgId, r => r.ImgUrl);
                    // Gives the tracker the total count before any download starts. Each completed
                    // file then calls Update() with no count.
                    image.Update(report.Count);
                    // Stays Empty when the list has no entries, and becomes Successful once any
                    // entry is processed.
                    int result = EResultCode.Empty;
                    // Up to ten downloads run at once, so completion order need not follow the
                    // newest-first ordering.
                    Parallel.ForEach(report, new ParallelOptions { MaxDegreeOfParallelism = 10 }, delegate (KeyValuePair<string, string> r)
                    {
                        result = EResultCode.Successful;
                        // Each file goes under upload\kuaishou\<AccountId>\image and is named by
                        // its image id. For example, account 42 writes to
                        // upload\kuaishou\42\image.
                        Utils.HttpDownload(r.Value, $@"upload\kuaishou\{auth.AccountId}\image", r.Key);
                        image.Update();
                    });
                    return result;
                }
            };

            // The child step reads the image field that this delegate assigns.
            progressGroup.StartRunFunction = delegate
            {
                image = new Image(auth);
                return EResultCode.Successful;
            };
            // SetChild gives the group exactly this one image step.
            progressGroup.SetChild(downImage);
        }
        #endregion
        #region 下载视频
        /// <summary>
        /// Mirrors DownloadAccountImage for videos, using the video field and GetVideoList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadAccountVideo(Auth auth, ProgressGroup progressGroup)
        {
            var downVideo = new Progress("账户视频")
            {
                StartRunFunction = delegate
                {
                    // Keyed by VideoId, so a repeated VideoId makes ToDictionary throw.
                    var report = JsonApi.GetVideoList(auth).OrderByDescending(r => r.CreateTime).ToDictionary(r => r.VideoId, r => r.VideoUrl);
                    video.Update(report.Count);
                    int result = EResultCode.Empty;
                    Parallel.ForEach(report, new ParallelOptions { MaxDegreeOfParallelism = 10 }, delegate (KeyValuePair<string, string> r)
                    {
                        // Files go to upload\kuaishou\<AccountId>\video, named by video id, with
                        // at most ten running in parallel.
                        result = EResultCode.Successful;
                        Utils.HttpDownload(r.Value, $@"upload\kuaishou\{auth.AccountId}\video", r.Key);
                        video.Update();
                    });
                    return result;
                }
            };

            // Creates the tracker that the video child step updates.
            progressGroup.StartRunFunction = delegate
            {
                this.video = new Video(auth);
                return EResultCode.Successful;
            };
            progressGroup.SetChild(downVideo);
        }
        #endregion

        #region 下载报告
        /// <summary>
        /// Chooses the report path by the age of the start date. A start date up to six days before
        /// today, or any date after today, uses the paged JSON API. Seven or more days back uses
        /// the file report. For example, a start six days ago gives Days = 6 and uses the JSON API.
        /// Seven days ago gives Days = 7 and uses the file report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup download)
        {
            // Only calendar dates are compared, so the time of day is ignored.
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
                DownloadKsAccountReport(auth, down, download);
            else
                DownloadAccountReportFile(auth, down, download);
        }


        /// <summary>
        /// Same six-day rule as the account report, routing to the unit ("group") report paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup download)
        {
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
                DownloadKsGroupReport(auth, down, download);
            else
                DownloadGroupReportFile(auth, down, download);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth,  DownReport down, ProgressGroup download)
        {
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
                DownloadKsPlanReport(auth, down, download);
            else
                DownloadPlanReportFile(auth, down, download);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth,  DownReport down, ProgressGroup download)
        {
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
                DownloadKsIdeaReport(auth, down, download);
            else
                DownloadIdeaReportFile(auth, down, download);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReport(Auth auth, DownReport down, ProgressGroup download)
        {
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
                DownloadKsAdvIdeaReport(auth, down, download);
            else
                DownloadAdvIdeaReportFile(auth, down, download);
        }


        /// <summary>
        /// Adds two placeholder steps whose delegates only return Successful. The real work runs in
        /// the group's start delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取快手账户报告");
            var download = new Progress("下载账户报告");
            getReport.SetNext(download);
            progressGroup.SetChild(getReport, download);
            // The fetched pages and both steps are passed to OperManager.UpdateAccountReport. The
            // download step is also passed to the page fetcher.
            progressGroup.StartRunFunction = delegate
            {
                return OperManager.UpdateAccountReport(GetKsAccountReport(auth, down, download), getReport, download);
            };
            getReport.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
            download.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
        }

        /// <summary>
        /// Fetches account report rows page by page for the requested date range.
        /// OperManager.GetByPage supplies the page number and page size to the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<AccountReport> GetKsAccountReport(Auth auth, DownReport down, Progress progress)
        {
            // The progress step and the value 2000 are passed straight through to GetByPage.
            return OperManager.GetByPage((pageNumber, pageSize) =>
            {
                return JsonApi.GetAccountReport(auth, pageSize, pageNumber, down.StartDate, down.EndDate);
            }, progress, 2000);
        }


        /// <summary>
        /// Same two-step layout as the account report, feeding OperManager.UpdatePlanReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取快手计划报告");
            var download = new Progress("下载计划报告");
            getReport.SetNext(download);
            progressGroup.SetChild(getReport, download);
            progressGroup.StartRunFunction = delegate
            {
                return OperManager.UpdatePlanReport(GetKsPlanReport(auth, down, download), getReport, download);
            };
            getReport.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
            download.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<PlanReport> GetKsPlanReport(Auth auth, DownReport down, Progress progress)
        {
            return OperManager.GetByPage((pageNumber, pageSize) =>
            {
                return JsonApi.GetPlanReport(auth, pageSize, pageNumber, down.StartDate, down.EndDate);
            }, progress, 2000);
        }

        /// <summary>
        /// Unit-level report, built the same way. Rows come from JsonApi.GetGroupReport and are
        /// saved through UpdateUnitReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取快手单元报告");
            var download = new Progress("下载单元报告");
            getReport.SetNext(download);
            progressGroup.SetChild(getReport, download);
            progressGroup.StartRunFunction = delegate
            {
                return OperManager.UpdateUnitReport(GetKsGroupReport(auth, down, download), getReport, download);
            };
            getReport.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
            download.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<GroupReport> GetKsGroupReport(Auth auth, DownReport down, Progress progress)
        {
            return OperManager.GetByPage((pageNumber, pageSize) =>
            {
                return JsonApi.GetGroupReport(auth, pageSize, pageNumber, down.StartDate, down.EndDate);
            }, progress, 2000);
        }


        /// <summary>
        /// Idea-level report with the same two placeholder steps and paged fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取快手创意报告");
            var download = new Progress("下载创意报告");
            getReport.SetNext(download);
            progressGroup.SetChild(getReport, download);
            progressGroup.StartRunFunction = delegate
            {
                return OperManager.UpdateIdeaReport(GetKsIdeaReport(auth, down, download), getReport, download);
            };
            getReport.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
            download.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<IdeaReport> GetKsIdeaReport(Auth auth, DownReport down, Progress progress)
        {
            return OperManager.GetByPage((pageNumber, pageSize) =>
            {
                return JsonApi.GetIdeaReport(auth, pageSize, pageNumber, down.StartDate, down.EndDate);
            }, progress, 2000);
        }

        /// <summary>
        /// Aggregated idea report, saved through OperManager.UpdateAdvAdeaReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsAdvIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取创意聚合报告");
            var download = new Progress("下载创意聚合报告");
            getReport.SetNext(download);
            progressGroup.SetChild(getReport, download);
            progressGroup.StartRunFunction = delegate
            {
                return OperManager.UpdateAdvAdeaReport(GetKsAdvIdeaReport(auth, down, download), getReport, download);
            };
            getReport.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
            download.StartRunFunction = delegate
            {
                return EResultCode.Successful;
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<AdvIdeaReport> GetKsAdvIdeaReport(Auth auth, DownReport down, Progress progress)
        {
            return OperManager.GetByPage((pageNumber, pageSize) =>
            {
                return JsonApi.GetAdvIdeaReport(auth, pageSize, pageNumber, down.StartDate, down.EndDate);
            }, progress, 2000);
        }
        #endregion
        #region 下载文件报告
        /// <summary>
        /// File-based report paths hand the work to DownloadReportFile. Each passes two integer
        /// codes, a Csv parser and the matching Report method for its level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The two integers differ for each report level and are passed through unchanged.
            DownloadReportFile<AccountReport>(auth, 2, 1, down, progressGroup, Csv.Account, Report.Account);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReportFile<GroupReport>(auth, 10, 3, down, progressGroup, Csv.Group, Report.Group);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReportFile<PlanReport>(auth, 11, 2, down, progressGroup, Csv.Plan, Report.Plan);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReportFile<IdeaReport>(auth, 12, 4, down, progressGroup, Csv.Idea, Report.Idea);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The aggregated idea report uses its own code pair with Csv.AdvIdea and
            // Report.AdvIdea.
            DownloadReportFile<AdvIdeaReport>(auth, 13, 10, down, progressGroup, Csv.AdvIdea, Report.AdvIdea);
        }
        #endregion
    }
}
