// The QianChuan downloader (QuaveNor.Qianchuan.Download), which no part holds: MyDownload holds one IDownload
// per platform and finds none for QianChuan (EPlatform 11), so the QianChuan client's account download
// (DownloadSelector/DownloadPlanSelector -> DownloadManager.DownloadAccount) and its report download
// (ReportControl/BaseReportControl -> ReportManager.StatisReportWithDownload) ended there. Written in the form of
// the sibling Toutiao downloader (one step per object, chained, in the caller's progress group), with only the
// members MyDownload calls. Each step asks the QianChuan SDK (039 QuaveNor.Feed.Qianchuan, which posts to
// Config.ApiHost); the SDK hands what it gets to its events, which the QianChuan data layer (023 DataManager)
// stores in the V3 QianChuan tables the client's screens read. The report kinds QianChuan has no report of
// download nothing, as the Toutiao downloader's.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

namespace QuaveNor.Qianchuan
{
    using QC = QuaveNor.Feed.Qianchuan;

    public class Download : IDownload
    {
        /// <summary>
        /// 下载账户: the account, its groups (those of downInfo.Ids, all with none given), their plans, the
        /// plans' creatives and keywords, one step after the other; with DelLocalData the account's local
        /// groups, plans, creatives and keywords are deleted first.
        /// </summary>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            long accountId = auth.AccountId;
            long[] planIds = new long[0];

            var getAccount = new Progress("获取账户信息", (p, parent) => Finish(p, QC.Account.Info(accountId)));
            var getGroup = new Progress("获取广告组信息", (p, parent) => Finish(p, QC.Group.List(accountId, new QC.GroupList { Ids = downInfo.Ids })));
            var getPlan = new Progress("获取计划信息", (p, parent) =>
            {
                var ret = QC.Plan.List(accountId, downInfo.Ids);
                planIds = (ret.Datas ?? new QC.PlanInfo[0]).Where(c => c.PlanId != null).Select(c => c.PlanId.Value).ToArray();
                return Finish(p, ret);
            });
            var getIdea = new Progress("获取创意信息", (p, parent) => planIds.Length == 0 ? ProgressState.Success : Finish(p, QC.Idea.List(accountId, new QC.IdeaList { PlanIds = planIds })));
            var getKeyword = new Progress("获取关键词信息", (p, parent) =>
            {
                var state = ProgressState.Success;
                foreach (long planId in planIds)
                {
                    if (Finish(p, QC.Keywords.KeywordList(accountId, new QC.KeywordList { PlanId = planId })) != ProgressState.Success)
                        state = ProgressState.Fail;
                }
                return state;
            });

            getAccount.SetNext(getGroup);
            getGroup.SetNext(getPlan);
            getPlan.SetNext(getIdea);
            getIdea.SetNext(getKeyword);
            progressGroup.AddChild(getAccount, getGroup, getPlan, getIdea, getKeyword);

            Progress first = getAccount;
            if (downInfo.DelLocalData)
            {
                first = new Progress("删除本地数据", (p, parent) =>
                {
                    var data = Prilarix.Data.V3.Qianchuan.DataManager.Methods;
                    data.DeleteGroupEvent(auth, new long[0]);
                    data.DeletePlanEvent(auth, new long[0]);
                    data.DeleteIdeaEvent(auth, new long[0]);
                    data.DeleteKeywordEvent(auth);
                    return ProgressState.Success;
                });
                first.SetNext(getAccount);
                progressGroup.AddChild(first);
            }
            progressGroup.StartRunFunction = parent => first.Run(progressGroup);
        }

        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Report(progressGroup, "账户报表", p => Finish(p, QC.Report.Account(auth.AccountId, down.StartDate, down.EndDate)));
        }

        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Report(progressGroup, "计划报表", p => Finish(p, QC.Report.Plan(auth.AccountId, down.StartDate, down.EndDate)));
        }

        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Report(progressGroup, "广告组报表", p => Finish(p, QC.Report.Group(auth.AccountId, down.StartDate, down.EndDate)));
        }

        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Report(progressGroup, "创意报表", p => Finish(p, QC.Report.Idea(auth.AccountId, down.StartDate, down.EndDate)));
        }

        /// <summary>
        /// One report step in the report's progress group, which starts it.
        /// </summary>
        static void Report(ProgressGroup progressGroup, string name, System.Func<Progress, ProgressState> get)
        {
            var getReport = new Progress(name, (p, parent) => get(p));
            progressGroup.AddChild(getReport);
            progressGroup.StartRunFunction = parent => getReport.Run(progressGroup);
        }

        /// <summary>
        /// A step is done when its call succeeded; otherwise it fails with the call's message.
        /// </summary>
        static ProgressState Finish(Progress p, Return ret)
        {
            if (ret.Status == EStatus.Success)
            {
                return ProgressState.Success;
            }
            p.WriteLog(ret.Message);
            return ProgressState.Fail;
        }

        // Report kinds QianChuan has no report of: MyDownload calls every IDownload member, and, as the Toutiao
        // downloader's, such a kind downloads nothing.
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
