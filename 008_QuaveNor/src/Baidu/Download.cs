/*
 * Builds step-by-step download jobs for one account: its structure (plans, groups, keywords,
 * ideas), its standard, region and hour reports, and two reports assembled from several API calls.
 * Each public method only creates Progress steps, links them with SetNext, registers them on the
 * given ProgressGroup and assigns StartRunFunction lambdas. None of the lambdas is invoked here,
 * and the string each returns becomes that step's message. Structure and standard reports are
 * parsed row by row through CsvConverter.GetCSVAndConvert, with an adapter mapping each string
 * array to a model. The Bribevik and ocpc reports come from iterator methods that call the API
 * services once per batch of dates, and every result is stored through DataManager.Methods.
 */
using log4net;
using log4net.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Baidu.Api;
using Prilarix.Data;
using static QuaveNor.DataManager;
using QuaveNor.Ellanix;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor.Baidu
{
    using ReportService = QuaveNor.Baidu.Api.ReportService;
    using Progress = QuaveNor.Baidu.Download.StepProgress;
    public partial class Download : BasicApiBaidu, IDownload
    {
        /// <summary>
        /// API clients kept in static readonly fields are created once when the type is initialized
        /// and shared by every Download instance and every job it builds.
        /// </summary>
        static readonly BulkJobService bulkJobApi = new BulkJobService();
        static readonly TongJiService tongJiApi = new TongJiService();
        static readonly OcpcService ocpcApi = new OcpcService();
        static readonly Xiaolu.Download xiaolu = new Xiaolu.Download();

        /// <summary>
        /// Shared report client used by the Bribevik and ocpc report iterators; the account
        /// download declares a local of the same name that hides this field inside its lambda.
        /// </summary>
        private static readonly ReportService reportApi = new ReportService();

        #region 下载账户、推广计划、推广组、关键词、和创意

        /// <summary>
        /// 下载账户数据
        /// </summary>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // The progress graph built below runs getFile, then addCache, then delLocalProg. When
            // DelLocalData is set, the extra delProg is inserted after delLocalProg. The six
            // download and prepare steps follow, and each save*Prog step leads to its matching
            // csv* step.
            Progress getFile = new Progress("获取基础数据", StartRunFunction: null);
            Progress addCache = new Progress("添加到队列", StartRunFunction: null);
            Progress delLocalProg = new Progress("删除本地数据", StartRunFunction: null);
            Progress prepareProg = new Progress("准备下载数据", StartRunFunction: null);
            // The four download steps report their value as a percentage, while the csv save steps
            // use the default value type.
            Progress savePlanProg = new Progress("下载推广计划", StartRunFunction: null) { ValueType = ProgressValueType.Percent },
                saveGroupProg = new Progress("下载推广组", StartRunFunction: null) { ValueType = ProgressValueType.Percent },
                saveKeywordProg = new Progress("下载关键词", StartRunFunction: null) { ValueType = ProgressValueType.Percent },
                saveIdeaProg = new Progress("下载创意", StartRunFunction: null) { ValueType = ProgressValueType.Percent };
            Progress csvPlan = new Progress("保存推广计划", StartRunFunction: null),
                csvGroup = new Progress("保存推广组", StartRunFunction: null),
                csvKeyword = new Progress("保存关键词", StartRunFunction: null),
                csvIdea = new Progress("保存创意", StartRunFunction: null);
            Progress industryUrlProgress = new Progress("获取创意行业顶级域名", StartRunFunction: null);
            getFile.SetNext(addCache);
            addCache.SetNext(delLocalProg);
            savePlanProg.SetNext(csvPlan);
            saveGroupProg.SetNext(csvGroup);
            saveKeywordProg.SetNext(csvKeyword);
            saveIdeaProg.SetNext(csvIdea);
            // SetChild registers the first three steps on the group; the remaining steps are added
            // with AddChild further down, so the optional delete step appears between them only
            // when it is built.
            progressGroup.SetChild(getFile, addCache, delLocalProg);
            // The delete step is created only on request, and it clears every local plan, group,
            // keyword and idea row for auth.Id before any of the data is downloaded again.
            if (downInfo.DelLocalData)
            {
                Progress delProg = new Progress("删除本地数据", StartRunFunction: null);
                delProg.StartRunFunction = p =>
                {
                    QuaveNor.DataManager.Methods.BaiduPlanInfo_DeleteData(auth.Id);
                    QuaveNor.DataManager.Methods.BaiduGroupInfo_DeleteData(auth.Id);
                    QuaveNor.DataManager.Methods.BaiduKeywordInfo_DeleteData(auth.Id);
                    QuaveNor.DataManager.Methods.BaiduIdeaInfo_DeleteData(auth.Id);
                    return $"删除完成";
                };
                delLocalProg.SetNext(delProg);
                // Either delProg or delLocalProg becomes the single predecessor of the six
                // parallel branches, depending on DelLocalData.
                delProg.SetNext(prepareProg, savePlanProg, saveGroupProg, saveKeywordProg, saveIdeaProg, industryUrlProgress);
                progressGroup.AddChild(delProg);
            }
            else
            {
                delLocalProg.SetNext(prepareProg, savePlanProg, saveGroupProg, saveKeywordProg, saveIdeaProg, industryUrlProgress);
            }
            progressGroup.AddChild(prepareProg, savePlanProg, saveGroupProg, saveKeywordProg, saveIdeaProg, industryUrlProgress, csvPlan, csvGroup, csvKeyword, csvIdea);
            // The group's own function builds the final summary from its elapsed Time.
            progressGroup.SetStartRunFunction((ProgressGroup p) =>
            {
                return $"下载完成，共用时{p.Time}";
            });
            // Reads the account info and caches it. When no account is returned, nothing is
            // cached, but the step still reports success.
            getFile.StartRunFunction = p =>
            {
                Account accountApi = new Account();
                var account = accountApi.Info(auth);
                if (account != null)
                {
                    AccountReportConfig reportConfig = null;
                    // Report columns are requested only when real-time or estimate data is wanted.
                    // With both flags set, the array holds RealTimeColumns followed by
                    // ExpertColumns; with only one flag set, only that list is used.
                    if (downInfo.GetRealTimeData || downInfo.GetEstimateData)
                    {
                        string[] columns = (downInfo.GetRealTimeData ? AccountInfoConfig.RealTimeColumns : new string[] { })
                                .Concat(downInfo.GetEstimateData ? AccountInfoConfig.ExpertColumns : new string[] { }).ToArray();
                        // This local Report instance hides the static reportApi field within this
                        // lambda.
                        Report reportApi = new Report();
                        // Requests a total-level report covering yesterday through today. Only the
                        // first returned row is kept; on failure or an empty result, reportConfig
                        // stays null and is passed to CopyAccountInfoConfig as null.
                        var ret = reportApi.GetStandArdReportSync(auth, 2, 2, "total", DateTime.Today.AddDays(-1), DateTime.Today, columns);
                        if (ret.Item1 && ret.Item2 != null && ret.Item2.Length > 0)
                        {
                            reportConfig = ret.Item2[0];
                        }
                    }
                    account.CopyAccountInfoConfig(reportConfig);
                    DataManager.CachedAccount5.New(auth).Update(account);
                }
                return $"账户信息读取完成";
            };
            // Loads plans, then groups, then keywords, and merges each set into the local task
            // store with the AddArrayGroup methods. Ideas are not part of this pass; only csvIdea
            // reads them.
            addCache.StartRunFunction = p =>
            {
                // Totals are summed over the three passes. For example, 10 plans giving (6, 4), 20
                // groups giving (15, 5) and 30 keywords giving (30, 0) produce total 60, inserted
                // 51 and updated 9.
                int total = 0, inserted = 0, updated = 0;
                p.Max = 3;
                var plans = getPlans(auth, p, "获取推广计划");
                total += plans.Count();
                var result = QuaveNor.DataManager.Methods.PlanInfo_AddArrayGroup(auth, plans.ToArray());
                inserted += result.Item1;
                updated += result.Item2;
                // The indexer selects entries of this step by position, and each is given a Max of
                // 3 before its pass, as the step itself is for plans.
                p[1].Max = 3;
                var groups = getGroups(auth, p[1], "获取推广组");
                total += groups.Count();
                result = QuaveNor.DataManager.Methods.GroupInfo_AddArrayGroup(auth, groups.ToArray());
                inserted += result.Item1;
                updated += result.Item2;
                p[2].Max = 3;
                var keywords = getKeywords(auth, p[2], "关键词");
                total += keywords.Count();
                result = QuaveNor.DataManager.Methods.KeywordInfo_AddArrayGroup(auth, keywords.ToArray());
                inserted += result.Item1;
                updated += result.Item2;
                return $"共搜索到{total}条数据，创建任务{inserted}个，更新任务{updated}个";
            };
            // Deletes local data up to a cutoff counted back from the current time; with
            // ReportDays = 7, the cutoff is exactly seven days before now.
            delLocalProg.StartRunFunction = p =>
            {
                DateTime time = DateTime.Now.AddDays(-downInfo.ReportDays);
                return delLocalData(auth.UserId, time);
            };
            // Placeholder step that only returns its message; it marks the point where the
            // parallel branches start.
            prepareProg.StartRunFunction = p =>
            {
                return $"准备完成";
            };
            // The industry URL client is created once while the graph is built and captured by the
            // step's lambda.
            IndustryUrl industryUrlApi = new IndustryUrl();
            // On success, the URLs are added to IndustryUrlInfo and also cached per account, each
            // wrapped in an IndustryUrlConfig, and the step's Result is set to true. The third
            // tuple item is returned as the message whether or not the call succeeded.
            industryUrlProgress.StartRunFunction = p =>
            {
                var ret = industryUrlApi.GetUrlList(auth);
                if (ret.Item1)
                {
                    IndustryUrlInfo.AddRange(ret.Item2);
                    QuaveNor.DataManager.IndustryUrl5.New(auth).AddArray(ret.Item2.Select(a => new Model.IndustryUrlConfig { IndustryUrl = a }).ToArray());
                    p.Result = true;
                }
                return ret.Item3;
            };
            // The four save*Prog steps only return a message; the actual reading and storing
            // happens in the csv* step that each one leads to.
            savePlanProg.StartRunFunction = p =>
            {
                return $"下载完成";
            };
            saveGroupProg.StartRunFunction = p =>
            {
                return $"下载完成";
            };
            saveKeywordProg.StartRunFunction = p =>
            {
                return $"下载完成";
            };
            saveIdeaProg.StartRunFunction = p =>
            {
                return $"下载完成";
            };
            // Rereads the plans and stores them with PlanInfo_AddArray, which returns the count of
            // added tasks shown in the message; the csv steps below repeat this for groups, ideas
            // and keywords.
            csvPlan.StartRunFunction = p =>
            {
                var plans = getPlans(auth, p, "获取");
                var ret = QuaveNor.DataManager.Methods.PlanInfo_AddArray(auth, plans.ToArray());
                return $"获取到{plans.Count()}条数据，增加{ret}个任务";
            };
            csvGroup.StartRunFunction = p =>
            {
                var groups = getGroups(auth, p, "获取");
                var ret = QuaveNor.DataManager.Methods.GroupInfo_AddArray(auth, groups.ToArray());
                return $"获取到{groups.Count()}条数据，增加{ret}个任务";
            };
            csvIdea.StartRunFunction = p =>
            {
                var ideas = getIdeas(auth, p, "获取");
                var ret = QuaveNor.DataManager.Methods.IdeaInfo_AddArray(auth, ideas.ToArray());
                return $"获取到{ideas.Count()}条数据，增加{ret}个任务";
            };
            csvKeyword.StartRunFunction = p =>
            {
                var keywords = getKeywords(auth, p, "获取");
                var ret = QuaveNor.DataManager.Methods.KeywordInfo_AddArray(auth, keywords.ToArray());
                return $"获取到{keywords.Count()}条数据，增加{ret}个任务";
            };
        }

        /// <summary>
        /// 获取推广计划数据
        /// </summary>
        private IEnumerable<PlanInfo> getPlans(Auth auth, Progress getFileProg, string strResultPre)
        {
            // Every get* helper passes a log-message prefix, a per-row logging callback, a row
            // converter and the auth to CsvConverter.GetCSVAndConvert. The converter maps the
            // string array through the matching adapter and stamps the row's record index. The
            // getFileProg argument is not used by the helpers.
            Account accountApi = new Account();
            // Account info is read once per call. The account name and id are stamped onto every
            // plan row; if Info returns no data, rData.Data.AccountName throws.
            var rData = accountApi.Info(auth);
            return CsvConverter.GetCSVAndConvert<PlanInfo, PlanIndex>(strResultPre,
                    (resultPre, index, planIndex) => log.Info($"{resultPre}推广计划：当前第{index}条"),
                    (recordIndex, arrValue, planIndex) => {
                        // Unlike the other three helpers, plans also receive the account name and
                        // id. A missing AccountId is stored as 0.
                        PlanInfo info = new AdapterPlanFile(arrValue, planIndex).ToModel();
                        info.UserName = rData.Data.AccountName;
                        info.UserId = rData.Data.AccountId ?? 0;
                        info.RecordIndex = recordIndex;
                        return info;
                    },
                    "baidu", auth
                    );
        }

        /// <summary>
        /// 获取推广组数据
        /// </summary>
        private IEnumerable<GroupInfo> getGroups(Auth auth, Progress getFileProg, string strResultPre)
        {
            // Groups carry only the parsed fields and the record index; no account data is added
            // here.
            return CsvConverter.GetCSVAndConvert<GroupInfo, GroupIndex>(strResultPre,
            (resultPre, index, groupIndex) => log.Info($"{resultPre}推广组：当前第{index}条"),
            (recordIndex, arrValue, groupIndex) => {
                GroupInfo info = new AdapterGroupFile(arrValue, groupIndex).ToModel();
                info.RecordIndex = recordIndex;
                return info;
            },
            "baidu", auth
                        );
        }

        /// <summary>
        /// 获取关键词数据
        /// </summary>
        private IEnumerable<KeywordInfo> getKeywords(Auth auth, Progress getFileProg, string strResultPre)
        {
            // Keywords are converted the same way as groups, through their own adapter and index
            // type.
            return CsvConverter.GetCSVAndConvert<KeywordInfo, KeywordIndex>(strResultPre,
            (resultPre, index, keywordIndex) => log.Info($"{resultPre}关键词：当前第{index}条"),
            (recordIndex, arrValue, keywordIndex) => {
                KeywordInfo info = new AdapterKeywordFile(arrValue, keywordIndex).ToModel();
                info.RecordIndex = recordIndex;
                return info;
            },
            "baidu", auth
            );
        }

        /// <summary>
        /// 获取创意数据
        /// </summary>
        private IEnumerable<IdeaInfo> getIdeas(Auth auth, Progress getFileProg, string strResultPre)
        {
            // Ideas are read only by the csvIdea step, not by addCache.
            return CsvConverter.GetCSVAndConvert<IdeaInfo, IdeaIndex>(strResultPre,
            (resultPre, index, ideaIndex) => log.Info($"{resultPre}创意：当前第{index}条"),
            (recordIndex, arrValue, ideaIndex) => {
                IdeaInfo info = new AdapterIdeaFile(arrValue, ideaIndex).ToModel();
                info.RecordIndex = recordIndex;
                return info;
            },
            "baidu", auth
            );
        }
        #endregion

        #region 报告
        /// <summary>
        /// 下载账户报告
        /// </summary>
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The report wrappers differ only in reportType, levelOfDetails, unitOfTime, the
            // model/index types, the adapter and the store method. The log line uses
            // CacheDataInternal.UserInfoId and CachedUserInfos.Active, not the auth argument, for
            // its account fields. Here it is type 2, level 2 and time unit 5, with the plan and
            // group fields fixed to 0/账户.
            DownloadReport<AccountReport, AccountReportIndex>(auth, 2, levelOfDetails: 2, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId=0/planName=账户/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    AccountReport report = new AdapterAccountReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.AccountReport_AddArray
                );
        }

        /// <summary>
        /// 下载计划报告
        /// </summary>
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Plan report: type 10 at level 3; the log line takes the plan id and name from the
            // parsed row.
            DownloadReport<PlanReport, PlanReportIndex>(auth, 10, levelOfDetails: 3, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    PlanReport report = new AdapterPlanReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.PlanReport_AddArray
                );
        }

        /// <summary>
        /// 下载组报告
        /// </summary>
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Group report: type 11 at level 5; the group fields in the log come from the row's
            // UnitId and UnitName.
            DownloadReport<GroupReport, GroupReportIndex>(auth, 11, levelOfDetails: 5, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId={report.UnitId}/groupName={report.UnitName}/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    GroupReport report = new AdapterGroupReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.GroupReport_AddArray
                );
        }

        /// <summary>
        /// 下载创意报告
        /// </summary>
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Idea report: type 12 at level 7, logged with plan and unit fields.
            DownloadReport<IdeaReport, IdeaReportIndex>(auth, 12, levelOfDetails: 7, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId={report.UnitId}/groupName={report.UnitName}/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    IdeaReport report = new AdapterIdeaReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.IdeaReport_AddArray
                );
        }

        /// <summary>
        /// 下载关键词报告
        /// </summary>
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Keyword report: type 14 at level 11.
            DownloadReport<KeywordReport, KeywordReportIndex>(auth, 14, levelOfDetails: 11, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId={report.UnitId}/groupName={report.UnitName}/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    KeywordReport report = new AdapterKeywordReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.KeywordReport_AddArray
                );
        }

        /// <summary>
        /// 下载搜索词报告
        /// </summary>
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Search-word report: type 6 at level 12.
            DownloadReport<SearchwordReport, SearchwordReportIndex>(auth, 6, levelOfDetails: 12, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId={report.UnitId}/groupName={report.UnitName}/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    SearchwordReport report = new AdapterSearchwordReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.SearchwordReport_AddArray
                );
        }

        /// <summary>
        /// 下载账户地域报告
        /// </summary>
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // All three region reports use type 5 and share RegionReportIndex; they differ in
            // levelOfDetails (2, 3 or 5), in the model and adapter, and in the store method.
            DownloadReport<AccountRegionReport, RegionReportIndex>(auth, 5, levelOfDetails: 2, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId=0/planName=账户/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    AccountRegionReport report = new AdapterAccountRegionReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.AccountRegionReport_AddArray
                );
        }

        /// <summary>
        /// 下载计划地域报告
        /// </summary>
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Plan-level region report at level 3; the group fields are logged as 0/账户.
            DownloadReport<PlanRegionReport, RegionReportIndex>(auth, 5, levelOfDetails: 3, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    PlanRegionReport report = new AdapterPlanRegionReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.PlanRegionReport_AddArray
                );
        }

        /// <summary>
        /// 下载单元地域报告 (the region report at the unit's level of detail, 5, as DownloadGroupReport)
        /// </summary>
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Unlike the other unit-level reports, this model exposes GroupId and GroupName rather
            // than UnitId and UnitName.
            DownloadReport<GroupRegionReport, RegionReportIndex>(auth, 5, levelOfDetails: 5, 5, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId={report.GroupId}/groupName={report.GroupName}/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    GroupRegionReport report = new AdapterGroupRegionReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.GroupRegionReport_AddArray
                );
        }

        /// <summary>
        /// 下载转化源数据
        /// </summary>
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Both conversion reports are delegated entirely to the shared xiaolu instance, which
            // receives the same arguments.
            xiaolu.DownloadConvReport(auth, down, progressGroup);
        }

        /// <summary>
        /// 下载小鹿转化源自定义指标
        /// </summary>
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaolu.DownloadConvCustomReport(auth, down, progressGroup);
        }

        /// <summary>
        /// 下载报告
        /// </summary>
        private void DownloadReport<TReport, TIndex>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup progressGroup,
            Action<string, int, TIndex> action, Func<int, string[], TIndex, TReport> func, Func<Auth, TReport[], int> funcIn)
            where TReport : new() where TIndex : new()
        {
            // The report type picks the display name used in step labels and as the CSV log
            // prefix. A type missing from the switch leaves the name empty, so the labels read
            // 下载报告 and 保存报告.
            string reportName = string.Empty;
            switch (reportType)
            {
                case 2:
                    reportName = "账户";
                    break;
                case 10:
                    reportName = "推广计划";
                    break;
                case 11:
                    reportName = "推广组";
                    break;
                case 12:
                    reportName = "创意";
                    break;
                case 14:
                    reportName = "关键词";
                    break;
                case 6:
                    reportName = "搜索词";
                    break;
                case 5:
                    reportName = "地域";
                    break;
            }
            // Time unit 7 appends 小时 to the name, so reportType 10 with unitOfTime 7 gives 推广计划小时
            // and the step label 下载推广计划小时报告.
            if (unitOfTime == 7)
            {
                reportName += "小时";
            }
            // The five steps form a straight chain. Only saveReport reads and stores data; the
            // first four only return messages, and getFile echoes the three parameters.
            Progress getFile = new Progress("请求报告文件", StartRunFunction: null);
            Progress fileStatus = new Progress("查询文件状态", StartRunFunction: null);
            Progress downFileUrl = new Progress("获取文件地址", StartRunFunction: null);
            Progress downReport = new Progress("下载" + reportName + "报告", StartRunFunction: null) { ValueType = ProgressValueType.Percent };
            Progress saveReport = new Progress("保存" + reportName + "报告", StartRunFunction: null);
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(saveReport);
            progressGroup.SetChild(getFile, fileStatus, downFileUrl, downReport, saveReport);
            progressGroup.SetStartRunFunction((ProgressGroup p) =>
            {
                return $"报告下载完成，共用时{p.Time}";
            });
            getFile.StartRunFunction = p =>
            {
                return $"报告类型{reportType}，数据层级{levelOfDetails}，时间单位{unitOfTime}";
            };
            fileStatus.StartRunFunction = p =>
            {
                return $"文件状态读取完成";
            };
            downFileUrl.StartRunFunction = p =>
            {
                return $"文件地址读取完成";
            };
            downReport.StartRunFunction = p =>
            {
                return $"报告下载完成";
            };
            // Parses every row with the caller's logging action and converter, then passes the
            // whole array to funcIn, whose return value is shown as the saved count next to the
            // parsed count.
            saveReport.StartRunFunction = p =>
            {
                TReport[] reports = CsvConverter.GetCSVAndConvert<TReport, TIndex>(reportName, action, func, "baidu").ToArray();
                int ret = funcIn(auth, reports);
                return $"获取到{reports.Length}条数据，保存{ret}条";
            };
        }
        #endregion

        #region 精明眼报告
        /// <summary>
        /// 下载精明眼报告
        /// </summary>
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // getReport leads to saveReport, and the two share the reports array captured below.
            Progress getReport = new Progress("生成精明眼报告", StartRunFunction: null);
            Progress saveReport = new Progress("保存精明眼报告", StartRunFunction: null);
            getReport.SetNext(saveReport);
            progressGroup.SetChild(getReport, saveReport);
            progressGroup.SetStartRunFunction((ProgressGroup p) =>
            {
                return $"精明眼报告生成完毕，共用时{p.Time}";
            });
            // This array is filled only by getReport, so saveReport must run after it; otherwise
            // null is passed to BribevikReport_AddArray.
            BribevikReport[] reports = null;
            getReport.StartRunFunction = p =>
            {
                // downloadBribevikReport is an iterator, so the sequence is enumerated here to make
                // its API calls run during this step; the save step stores the rows.
                reports = downloadBribevikReport(auth, down, p).ToArray();
                return $"精明眼报告生成完毕！";
            };
            saveReport.StartRunFunction = p =>
            {
                QuaveNor.DataManager.Methods.BribevikReport_AddArray(auth, reports);
                return $"精明眼报告保存完毕！";
            };
        }

        /// <summary>
        /// Collects the distinct checked dates and processes them in batches. For each batch it
        /// derives a cost ratio and a conversion ratio from the hourly cost/conversion rows, then
        /// creates a report and scales each detail record by those ratios. Because the method is an
        /// iterator, the progress texts and API calls happen only while the caller enumerates it.
        /// </summary>
        private IEnumerable<BribevikReport> downloadBribevikReport(Auth auth, DownReport down, Progress getReport)
        {
            getReport.Content = "正在生成精明眼报告";
            bool success = false;
            // Both ratios start at 1 and are declared outside the batch loop, so a batch that
            // supplies no qualifying row keeps the ratios from an earlier batch.
            decimal radioCost = 1;
            decimal radioConvert = 1;
            // Dates come from the checked days of every detail, with duplicates removed, so a date
            // checked under two details is requested once.
            string[] dateList =
            (from a in down.Details
             from b in a.DetailsDay
             where b.Checked
             select b.Date).Distinct().ToArray();
            List<BribevikReport> list = new List<BribevikReport>();
            ArrayList arrayList = new ArrayList();
            // Batches hold at most 10000 dates; 25000 dates, for example, give batches of 10000,
            // 10000 and 5000.
            int splitSize = 10000;
            for (int i = 0; i < dateList.Length; i += splitSize)
            {
                string[] arrTmp = new string[Math.Min(dateList.Length - i, splitSize)];
                Array.Copy(dateList, i, arrTmp, 0, arrTmp.Length);
                arrayList.Add(arrTmp);
            }
            foreach (string[] arrValue in arrayList)
            {
                // A new monitor client is created for each batch and is used both for the hourly
                // data and for the report details.
                UporMonitor monitorApi = new UporMonitor(auth);
                getReport.Content = $"正在生成精明眼报告:账户包含以下数据{string.Join(",", arrValue)}";
                var result = monitorApi.GetHourCostConv(arrValue);
                // The hourly rows are scanned before result.Item1 is checked. Rows with both cost
                // and conversions above zero are skipped. Of the rest, the last row with positive
                // cost sets radioCost and the last with positive conversions sets radioConvert.
                if (result.Item4 != null && result.Item4.Length > 0)
                {
                    getReport.Max = result.Item4.Length;
                    for (int j = 0; j < result.Item4.Length; j++)
                    {
                        getReport.Content = $"正在生成精明眼报告:账户包含以下数据{string.Join(",", arrValue)},当前第{j}条";
                        getReport.Value = j;
                        var a = result.Item4[j];

                        if (a.Cost > 0 && a.Conv > 0) continue;
                        if (a.Cost > 0)
                        {
                            radioCost = a.Cost;
                        }
                        if (a.Conv > 0)
                        {
                            radioConvert = a.Conv;
                        }
                    }
                }

                // When the hourly call fails, the batch yields no rows and the outer loop
                // continues with the next batch.
                if (result.Item1)
                {
                    getReport.Content = $"正在生成精明眼报告:账户包含以下数据{string.Join(",", arrValue)}";
                    success = false;
                    int index = 0;
                    while (!success)
                    {
                        // The post-increment allows five attempts (index 0 to 4); the sixth pass
                        // gives up on this batch and moves on to the next. A failure of
                        // GetBribevikReportDetailSync also consumes an attempt without any message.
                        if (index++ >= 5)
                        {
                            getReport.Content = $"[{auth.UserName}]获取精明眼数据重试5次失败,进入下一批次:" + result.Item2;
                            break;
                        }
                        // Each attempt creates a fresh report for the batch and then reads its
                        // details by the returned id.
                        var result2 = reportApi.CreateBribevikReportSync(auth, arrValue);
                        if (result2.Item1)
                        {
                            var ret = monitorApi.GetBribevikReportDetailSync(result2.Item2);
                            if (ret.Item1)
                            {
                                success = true;
                                // Detail results are grouped by URL: each key becomes the Url of
                                // every record under it.
                                foreach (var arr in ret.Item2)
                                {
                                    foreach (var record in arr.Value)
                                    {
                                        var report = new BribevikReport();
                                        report.Copy(record);
                                        report.Url = arr.Key;
                                        // Cost and conversion are scaled from request and click
                                        // counts. With radioCost 2, radioConvert 0.5, ReqCnt 100
                                        // and Click 40, cost is 200, convert is 20 and Roi is 0.1;
                                        // any cost of zero or below gives Roi 0.
                                        double cost = report.ReqCnt * (double)radioCost;
                                        double convert = report.Click * (double)radioConvert;
                                        report.Cost = cost;
                                        report.Convert = convert;
                                        report.Roi = cost <= 0 ? 0 : convert / cost;
                                        yield return report;
                                    }
                                }

                            }
                        }
                        else
                        {
                            getReport.Content = $"[{auth.UserName}]获取精明眼数据错误,尝试重新获取中:" + result2.Item2;
                        }
                    }
                }
                else
                {
                    log.Error($"[{auth.UserName}]获取精明眼数据错误,尝试重新获取中:" + result.Item2);
                }
            }
        }
        #endregion

        #region ocpc 转化目标出价修改类型报告
        /// <summary>
        /// 下载ocpc 转化目标出价修改类型报告
        /// </summary>
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // A single step both fetches and stores the report. saveReport is registered on the
            // group but is not linked by SetNext and has no function assigned here.
            Progress getReport = new Progress("生成ocpc 转化目标出价修改类型报告", StartRunFunction: null);
            Progress saveReport = new Progress("保存ocpc 转化目标出价修改类型报告", StartRunFunction: null);
            progressGroup.SetChild(getReport, saveReport);
            progressGroup.SetStartRunFunction((ProgressGroup p) =>
            {
                return $"ocpc 转化目标出价修改类型报告生成完毕，共用时{p.Time}";
            });
            getReport.StartRunFunction = p =>
            {
                // downloadOcpcReport is an iterator, so the sequence is enumerated here to make
                // its API calls run during this step, and the rows are stored.
                var reports = downloadOcpcReport(auth, down, p).ToArray();
                QuaveNor.DataManager.Methods.OcpcReport_AddArray(auth, reports);
                return $"ocpc 转化目标出价修改类型报告生成完毕！";
            };
        }

        /// <summary>
        /// Builds the list of dates to request, batches them by 10000 and, for each batch, loads
        /// the unit list, creates a conversion report and reads its details with the ocpc id/job
        /// ids. Each record is tagged with its URL key and with plan names looked up from the unit
        /// list. A failure at any stage writes the error to Content and the log, and processing
        /// moves on to the next batch with no retry.
        /// </summary>
        public IEnumerable<OcpcReport> downloadOcpcReport(Auth auth, DownReport down, Progress getReport)
        {
            List<string> dateList = new List<string>();
            // Unless NoCache is set, checked days for which the local store already holds a row
            // with the same detail id and date are dropped. Detail ids are parsed with long.Parse,
            // so a non-numeric Id throws.
            if (!down.NoCache)
            {
                //筛选已有的数据
                var arrTmp = QuaveNor.DataManager.Methods.OcpcConvReport_Query(auth, down.Details.Select(a => long.Parse(a.Id)).ToArray(), down.StartDate, down.EndDate);
                dateList.AddRange(down.Details.Where(a => a.Checked).SelectMany(a => a.DetailsDay.Select(b => new { id = long.Parse(a.Id), date = b.Date, Checked = b.Checked }))
                    .Where(a => arrTmp.FirstOrDefault(b => b.Item1 == a.id && b.Item2 == a.date) == null)
                    .Where(a => a.Checked).Select(a => a.date));
            }
            else
            {
                dateList.AddRange(down.Details.Where(a => a.Checked).SelectMany(a => a.DetailsDay.Select(b => new { date = b.Date, Checked = b.Checked })).Where(a => a.Checked).Select(a => a.date));
            }

            // Max is the total number of dates across all batches.
            getReport.Max = dateList.Count;
            List<string[]> arrayList = new List<string[]>();
            int splitSize = 10000;
            for (int i = 0; i < dateList.Count; i += splitSize)
            {
                // Skip/Take slicing gives the same batch sizes as the array copy in the Bribevik
                // iterator.
                arrayList.Add(dateList.Skip(i).Take(splitSize).ToArray());
            }
            foreach (string[] dateArray in arrayList)
            {
                // The unit list is fetched again for each batch, and its entries serve both as a
                // success gate and as the name lookup below.
                var result = ocpcApi.GetUnitList(auth);
                if (result.Item1)
                {
                    getReport.Content = "正在生成ocpc 转化目标出价修改类型报告";
                    var result2 = reportApi.CreateOcpcConvReportSync(auth, dateArray);
                    if (result2.Item1)
                    {
                        var result3 = ocpcApi.GetOcpcIdJobIdSync(auth);
                        if (result3.Item1 && result3.Item2 != null && result3.Item2.Length > 0)
                        {
                            var ret = ocpcApi.GetReportDetailSync(auth, result3.Item2, result2.Item2);
                            if (ret.Item1)
                            {
                                foreach (var arr in ret.Item2)
                                {
                                    foreach (var record in arr.Value)
                                    {
                                        var report = new OcpcReport();
                                        report.Copy(record);
                                        report.Url = arr.Key;
                                        // A plan id with no matching unit-list key leaves the name
                                        // at its default from FirstOrDefault.
                                        report.SeedPlanName = result.Item2.Where(a => a.Key.Item3 == report.SeedPlanId).Select(a => a.Value).FirstOrDefault();
                                        report.OcpcPlanName = result.Item2.Where(a => a.Key.Item3 == report.OcpcPlanId).Select(a => a.Value).FirstOrDefault();
                                        yield return report;
                                    }
                                    getReport.Value = dateArray.Length;
                                }
                            }
                            else
                            {
                                getReport.Content = $"获取[{auth.UserName}]的baidu_ocpc_report数据错误:" + ret.Item3;
                                log.Error($"获取[{auth.UserName}]的baidu_ocpc_report数据错误:" + ret.Item3);
                            }
                        }
                        else
                        {
                            getReport.Content = $"获取[{auth.UserName}]的baidu_ocpc_report数据错误:" + result3.Item3;
                            log.Error($"获取[{auth.UserName}]的baidu_ocpc_report数据错误:" + result3.Item3);
                        }
                    }
                    else
                    {
                        getReport.Content = "获取[" + auth.UserName + "]的baidu_ocpc_report数据错误:" + result2.Item2;
                        log.Error("获取[" + auth.UserName + "]的baidu_ocpc_report数据错误:" + result2.Item2);
                    }
                }
                else
                {
                    getReport.Content = $"读取[{auth.UserName}]ocpc数据错误：" + result.Item3;
                    log.Warn($"读取[{auth.UserName}]ocpc数据错误：" + result.Item3);
                }
            }
        }
        #endregion

        #region 小时报告相关
        /// <summary>
        /// 下载账户小时报告
        /// </summary>
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Hour reports reuse DownloadReport with time unit 7, which adds 小时 to the step
            // labels; the account variant uses type 2 at level 2.
            DownloadReport<AccountHourReport, HourReportIndex>(auth, 2, levelOfDetails: 2, 7, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId=0/planName=账户/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    AccountHourReport report = new AdapterAccountHourReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.AccountHourReport_AddArray
                );
        }

        /// <summary>
        /// 下载计划小时报告
        /// </summary>
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The plan hour report uses type 10 at level 3 and shares HourReportIndex with the
            // account hour report.
            DownloadReport<PlanHourReport, HourReportIndex>(auth, 10, levelOfDetails: 3, 7, down, progressGroup,
                (strResultPre, index, report) => log.Info($"{strResultPre}任务配置对象_生成任务:accountId={CacheDataInternal.UserInfoId}/accountUserId={CachedUserInfos.Active.UserId}/accountName={CachedUserInfos.Active.UserName}/planId={report.PlanId}/planName={report.PlanName}/groupId=0/groupName=账户/当前第{index}条"),
                (num, arrValue, index) =>
                {
                    PlanHourReport report = new AdapterPlanHourReportFile(arrValue, index).ToModel();
                    return report;
                },
                QuaveNor.DataManager.Methods.PlanHourReport_AddArray
                );
        }
        #endregion
    }
}
