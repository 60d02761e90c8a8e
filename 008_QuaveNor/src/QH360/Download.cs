/*
 * Downloads one account's structure and its performance reports for the QH360 platform and writes
 * them to local tables through DBHelper. DownloadAccountFull and the report methods only wire
 * Progress nodes with SetChild, AddChild and SetNext, and attach work to them with
 * SetStartRunFunction; the fetching and inserting happen later, when the caller runs
 * progressGroup. DownloadAccountFull chains an account check, account info lookup, an optional
 * clearing of 下载文件目录, an account file write and per-entity CSV steps, with some steps handing
 * their lists to later ones through SetCustomObject. Each report method pairs an empty fetch node
 * with a save node that calls the matching download*Report helper of this partial class and
 * inserts the rows under 下载数据目录. The two conversion reports are passed to the Ellanix download,
 * several kinds do nothing, and the to*Report helpers map API report rows onto the model's report
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;
using Prilarix.Common;
using QuaveNor.QH360.Api;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using QuaveNor.Model;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor.QH360
{
    using ReportService = QuaveNor.QH360.Api.ReportService;
    public partial class Download : BasicApiQH360, IPlatformDownload
    {
        /// <summary>
        /// All three service objects are static, so every Download instance shares them;
        /// accountService is read by the getFile step, and xiaoluDownload receives the two
        /// conversion-report calls.
        /// </summary>
        static readonly AccountService accountService = new AccountService();
        static readonly ReportService reportService = new ReportService();
        static readonly Xiaolu.Download xiaoluDownload = new Xiaolu.Download();

        /// <summary>
        /// SetNext links a node to the nodes that follow it: the entry function runs getFile, then
        /// logFile, the optional delFile, then downloadAccount and downloadCsv; csvPlan leads to
        /// csvPlanNeg, csvGroup to csvGroupNeg, and the six CSV nodes as one group lead to
        /// complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            var getFile = new Progress("获取账户信息");
            var logFile = new Progress("写入文件");

            var downloadAccount = new Progress("账户");
            // Its value type is ChildCount, while every other node here keeps the default value
            // type.
            var downloadCsv = new Progress("其他") { ValueType = ProgressValueType.ChildCount };

            // The six CSV nodes get no title; each one sets its own text through SetAttr and
            // SetProgress once it starts.
            var csvPlan = new Progress();
            var csvGroup = new Progress();
            var csvKeyword = new Progress();
            var csvIdea = new Progress();
            var csvPlanNeg = new Progress();
            var csvGroupNeg = new Progress();
            var complete = new Progress("完成");

            getFile.SetNext(logFile);
            // downloadCsv is followed by downloadAccount and four CSV nodes; the two negative-word
            // nodes are reached only through csvPlan and csvGroup below.
            downloadCsv.SetNext(downloadAccount, csvPlan, csvGroup, csvIdea, csvKeyword);

            csvPlan.SetNext(csvPlanNeg);
            csvGroup.SetNext(csvGroupNeg);
            // Grouping the six CSV nodes lets complete follow them as a whole, and lets
            // downloadCsv walk them with QueryChildCurrent.
            var tpGroup = ProgressGroup.Group(csvPlan, csvGroup, csvPlanNeg, csvGroupNeg, csvIdea, csvKeyword);
            tpGroup.SetNext(complete);

            // getFile and logFile become the first children; AddChild appends delFile when it
            // exists and then the other nodes, so the child list follows the run order.
            progressGroup.SetChild(getFile, logFile);
            if (downInfo.DelLocalData)
            {
                var delFile = new Progress("清空旧数据");
                // delFile sits between logFile and the write steps, so the directory is deleted
                // before downloadAccount or downloadCsv insert anything into it.
                delFile.SetStartRunFunction((e, send) => Prilarix.Common.FileHelper.DeleteDirectory(ConstCommon.下载文件目录));

                logFile.SetNext(delFile);
                delFile.SetNext(downloadAccount, downloadCsv);

                progressGroup.AddChild(delFile);
            }
            else//不删除
            {
                // Without deletion, logFile leads straight to the two write steps and their rows
                // go into the existing 下载文件目录.
                logFile.SetNext(downloadAccount, downloadCsv);
            }

            progressGroup.AddChild(downloadAccount, downloadCsv, csvPlan, csvGroup, csvKeyword, csvIdea, csvPlanNeg, csvGroupNeg);
            // Entry function of the whole download; it decides whether the chain starts at all.
            progressGroup.SetStartRunFunction((e, send) =>
            {
                e.SetRange(0, ConstCommon.进度_慢进度).SetProgress(0, 1).SetAttr("info", $"开始下载账户{ auth.AccountId} 账户数据");
                var accountId = auth.AccountId;
                var list = DownloadAccount(auth);
                // DownloadAccount may return null; the rows are narrowed to those whose 账户ID
                // equals auth.AccountId. Example: rows for accounts 11 and 12 with auth.AccountId
                // 12 leave only the row for 12 to be inserted into sem_account.
                list = list == null ? null : list.Where(x => x.账户ID == accountId);
                if (list != null && list.Count() != 0)
                    DBHelper.ExecuteInsert<sem_account>(list, ConstCommon.下载文件目录, "sem_account");
                else
                {
                    // With no matching row the group is cancelled and the return skips
                    // getFile.Run, so nothing downstream is started from here.
                    e.SetCancel();
                    return;
                }
                // The chain starts explicitly, and only after sem_account holds the matching row.
                getFile.Run();
            });
            getFile.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "获取账户信息");
                var restult = accountService.getInfo(Convert(auth));
                var account = restult.body;
                // From here on the account's uid, companyName and balance from the response body
                // are the only account values used.
                e.SetRange(0, ConstCommon.进度_快进度).SetProgress(0, 1).SetAttr("info", $"获取账户{account.uid}信息 成功");
                // csvList is a field of this partial class; downloadAccount reads it later, so
                // getFile has to run before downloadAccount. 账户状态 and 账户是否启用 are left unset.
                csvList = new List<sem_account>()
                {
                    new sem_account()
                    {
                        账户ID=account.uid,
                        账户名=account.companyName,
                        账户余额=account.balance,
                    }
                };
                // Once the row is built, SetEnd is called on all six CSV nodes of tpGroup.
                csvGroupNeg.SetEnd();
                csvGroup.SetEnd();
                csvPlan.SetEnd();
                csvPlanNeg.SetEnd();
                csvIdea.SetEnd();
                csvKeyword.SetEnd();
            });

            downloadAccount.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "写入账户文件");
                var data = csvList?.FirstOrDefault();

                // Debug.WriteLine is conditional on DEBUG, so this trace exists only in debug
                // builds.
                Debug.WriteLine(String.Join("\t", data.账户ID, data.账户名, data.账户余额, data.账户状态, data.账户是否启用));

                // Writes the one-row csvList into table 账户, separate from the sem_account table
                // filled by the entry function.
                DBHelper.ExecuteInsert(csvList, ConstCommon.下载文件目录, "账户");

                e.SetProgress(1, 1).SetAttr("info", $"入账户文件 成功");
            });

            downloadCsv.SetStartRunFunction((e, send) =>
            {
                e.SetRange(0, ConstCommon.进度_慢进度);

                //关键词 传递的是分组对象
                foreach (var i in tpGroup.QueryChildCurrent<Progress>())
                {
                    // Each child is expected to carry a "group" custom object that can be cast to
                    // a sequence of sem_group.
                    var list = (IEnumerable<sem_group>)i.GetCustomObject("group");

                    // The runtime type of the first element picks the download type: a
                    // sem_group_negative selects 分组否定词, any other element selects 推广组.
                    var dType = list.First().GetType() == typeof(sem_group_negative) ? DownloadType.分组否定词 : DownloadType.推广组;

                    var csvKeywordList = getCsv<sem_group_keyword>(i, dType);

                    // These keyword rows go into the same table that csvKeyword writes to.
                    if (csvKeywordList.IsNullOrEmpty() == false)
                        DBHelper.ExecuteInsert<sem_group_keyword>(csvKeywordList, ConstCommon.下载文件目录, "sem_group_keyword_DownloadCsv");
                    else
                    {
                        // An empty result cancels downloadCsv itself, but the loop goes on, and
                        // the child gets the group count as its progress text.
                        e.SetCancel();
                        i.SetProgress(1, 1, $"组关键词{list.Count()}条");
                    }
                }
            });
            csvPlan.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "写入计划CSV文件");
                var list = getCsv<sem_plan>(e, DownloadType.计划);
                // The plan list is handed to csvGroup before the empty check, so csvGroup receives
                // it even when it is null or empty.
                csvGroup.SetCustomObject(list);

                if (list.IsNullOrEmpty() == false)
                {
                    DBHelper.ExecuteInsert<sem_plan>(list, ConstCommon.下载文件目录, "sem_plan_DownloadCsv");

                    e.SetProgress(1, 1, $"计划{list.Count()}条");
                    e.SetProgress(1, 1, $"写完计划{list.Count()}条");

                }
                else
                {
                    // With no plans, both plan nodes and both group nodes are ended and this node
                    // is cancelled; csvIdea and csvKeyword are not touched.
                    csvGroupNeg.SetEnd();
                    csvGroup.SetEnd();
                    csvPlan.SetEnd();
                    csvPlanNeg.SetEnd();
                    e.SetCancel();
                }
            });
            // Runs after csvPlan and fetches its own rows; it does not read the plan list that
            // csvPlan stored.
            csvPlanNeg.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "写入计划否定词CSV文件");
                var list = getCsv<sem_plan_negative>(e, DownloadType.计划否定词);

                if (list.IsNullOrEmpty() == false)
                {
                    DBHelper.ExecuteInsert<sem_plan_negative>(list, ConstCommon.下载文件目录, "sem_plan_negative_DownloadCsv");

                    e.SetProgress(1, 1, $"计划否定词共{list.Count()}条");
                    e.SetProgress(1, 1, $"写完计划否定词{list.Count()}条");
                }
                else
                {
                    e.SetCancel();
                }
            });
            csvGroup.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "分组CSV文件");
                // The action passed to getCsv sets 群组类型 to "1"; getCsv decides which rows it is
                // applied to.
                var list = getCsv<sem_group>(e, DownloadType.推广组, x => { x.群组类型 = "1"; });



                // The same group list goes to csvKeyword and csvGroupNeg, set before the empty
                // check as with the plan list.
                csvKeyword.SetCustomObject(list);
                csvGroupNeg.SetCustomObject(list);




                if (list.IsNullOrEmpty() == false)
                {
                    e.SetProgress(1, 1).SetAttr("info", "分组XLS文件");
                    DBHelper.ExecuteInsert(list, ConstCommon.下载文件目录, "sem_group_DownloadCsv");
                    e.SetProgress(1, 1, $"写完检索计划{list.Count()}条");
                }
                else
                {
                    // On an empty list only csvGroupNeg is ended; csvKeyword is left as it is.
                    e.SetCancel();
                    csvGroupNeg.SetEnd();
                }
            });
            // Reached after csvGroup; like csvPlanNeg it fetches its own rows instead of reading
            // the stored group list.
            csvGroupNeg.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "读取分组否定词CSV文件");
                var list = getCsv<sem_group_negative>(e, DownloadType.分组否定词);


                if (list.IsNullOrEmpty() == false)
                {
                    DBHelper.ExecuteInsert<sem_group_negative>(list, ConstCommon.下载文件目录, "sem_group_negative_DownloadCsv");

                    e.SetProgress(1, 1, $"分组否定词共{list.Count()}条");
                    e.SetProgress(1, 1, $"写完分组否定词{list.Count()}条");
                }
                else
                {
                    e.SetCancel();
                }
            });
            csvIdea.SetStartRunFunction((e, send) =>
            {
                e.SetProgress(1, 1).SetAttr("info", "写入创意CSV文件");
                // Idea rows are fetched with DownloadType.创意 and written to sem_idea_DownloadCsv
                // when present.
                var ideas = getCsv<sem_idea>(e, DownloadType.创意);

                if (ideas.IsNullOrEmpty() == false)
                {
                    DBHelper.ExecuteInsert(ideas, ConstCommon.下载文件目录, "sem_idea_DownloadCsv");

                    e.SetProgress(1, 1, $"搜索关键词计划{ideas.Count()}条");

                    e.SetProgress(1, 1, $"写完创意{ideas.Count()}条");
                }
                else
                {
                    e.SetCancel();
                }
            });
            csvKeyword.SetStartRunFunction((e, send) =>
            {

                e.SetProgress(1, 1).SetAttr("info", "写入关键词CSV文件");
                var list = getCsv<sem_group_keyword>(e, DownloadType.推广组);

                // cdata is a delegate field of this partial class, called with each keyword's
                // 状态_启用状态 before the rows are written; when cdata is null the ?. skips the call.
                foreach (var item in list)
                {
                    cdata?.Invoke(item.状态_启用状态);
                }


                if (list.IsNullOrEmpty() == false)
                {
                    // Same table as downloadCsv uses, so both steps add rows to
                    // sem_group_keyword_DownloadCsv.
                    DBHelper.ExecuteInsert(list, ConstCommon.下载文件目录, "sem_group_keyword_DownloadCsv");

                    e.SetProgress(1, 1, $"写完关键词{list.Count()}条");
                }
                else
                {
                    e.SetCancel();
                }
            });
            // complete follows tpGroup and only resets the range and the info text.
            complete.SetStartRunFunction((e, send) =>
            {
                e.SetRange(0, ConstCommon.进度_快进度).SetProgress(0, 1).SetAttr("info", "完成账户数据下载");
            });

        }




        /// <summary>
        /// The only report method here that changes the end date before fetching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // An end date of today moves back one day on the caller's own DownReport object;
            // AddDays keeps the time of day, so today at 15:00 becomes yesterday at 15:00.
            if (down.EndDate.Date == DateTime.Now.Date)
                down.EndDate = down.EndDate.AddDays(-1);

            // getReport's start function is empty; saveReport, which follows it, does both fetch
            // and store, and getReport is passed into the fetch helper.
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                // ToList materialises all returned rows here, so the whole date range is in memory
                // before the empty check and the insert.
                var reportResult = downloadAccountReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.AccountReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            // Runs when the caller runs progressGroup: the range becomes 0 to down.Days and
            // getReport is run, which leads to saveReport.
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Same two-node layout as DownloadAccountReport, but the end date is passed on unchanged
        /// even when it is today.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {

            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadPlanReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.PlanReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Same layout; rows come from downloadGroupReport and go into the GroupReport table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadGroupReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.GroupReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }
        /// <summary>
        /// Same layout; rows come from downloadIdeaReport and go into the IdeaReport table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadIdeaReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.IdeaReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Same layout; rows come from downloadKeywordReport and go into the KeywordReport table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadKeywordReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.KeywordReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Same layout; rows come from downloadSearchwordReport and go into the SearchwordReport
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadSearchwordReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.SearchwordReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }
        /// <summary>
        /// Uses downloadRegionReport as its fetch helper and writes the rows into
        /// GroupRegionReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadRegionReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.GroupRegionReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Adds no nodes of its own; the shared Ellanix download configures progressGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaoluDownload.DownloadConvReport(auth, down, progressGroup);
        }

        /// <summary>
        /// Like DownloadConvReport, handed whole to the shared Ellanix download.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaoluDownload.DownloadConvCustomReport(auth, down, progressGroup);
        }

        /// <summary>
        /// Empty body: no node or start function is added to progressGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        /// <summary>
        /// Empty body, like DownloadBribevikReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Empty body, like DownloadBribevikReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup) { }

        /// <summary>
        /// Empty body, like DownloadBribevikReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        { }



        /// <summary>
        /// Same layout as the daily reports; rows come from downloadAccountHourReport and go into
        /// AccountHourReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {
            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadAccountHourReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.AccountHourReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// Same layout; rows come from downloadPlanHourReport and go into PlanHourReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("获取数据");
            var saveReport = new Progress("保存数据");
            progressGroup.SetChild(getReport, saveReport);

            getReport.SetNext(saveReport);

            getReport.SetStartRunFunction((e, send) =>
            {

            });
            saveReport.SetStartRunFunction((e, send) =>
            {
                var reportResult = downloadPlanHourReport(auth, down, getReport).ToList();

                if (reportResult.IsNullOrEmpty() == false)
                    DBHelper.ExecuteInsert(reportResult, ConstCommon.下载数据目录, TableName.PlanHourReport, ignoreExisting: true);
                else
                {
                    e.SetCancel();
                }
            });
            progressGroup.SetStartRunFunction((send, e) => { e.SetRange(0, down.Days).SetProgress(0, down.Days); getReport.Run(); });
        }


        /// <summary>
        /// The only static mapper and the only one that sets Plat, fixed at 1; the date is taken
        /// from the API row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AccountReport toAccountReport(ReportService.reportAccountDailyInfo info, long accountId, int device)
        {
            return new AccountReport()
            {
                AccountId = accountId,
                Device = device,
                Plat = 1,
                Date = info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        /// <summary>
        /// A given date overrides the row's own date; with null, info.date is used. Example: date =
        /// 3 May gives every mapped row 3 May whatever info.date holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        PlanReport toPlanReport(ReportService.reportCampaignInfo info, long accountId, int device, DateTime? date = null)
        {
            return new PlanReport()
            {
                AccountId = accountId,
                PlanId = info.campaignId,
                PlanName = info.campaignName,
                Device = device,
                Date = date.HasValue ? date.Value : info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        /// <summary>
        /// Sets no AccountId, so GroupReport keeps that property's default; the date works as in
        /// toPlanReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        GroupReport toGroupReport(ReportService.reportGroupInfo info, int device, DateTime? date = null)
        {
            return new GroupReport()
            {
                PlanId = info.campaignId,
                GroupId = info.groupId,
                GroupName = info.groupName,
                Device = device,
                Date = date.HasValue ? date.Value : info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        KeywordReport toKeywordReport(ReportService.reportKeywordInfo info, int device)
        {
            return new KeywordReport()
            {
                PlanId = info.campaignId,
                KeywordId = info.keywordId,
                Keyword = info.keyword,
                GroupId = info.groupId,
                AvgRank = MyConvert.ToDouble(info.avgPosition, 0d),
                Device = device,
                Date = info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        /// <summary>
        /// Same fields as toKeywordReport except AvgRank, which is not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        KeywordReport toKeywordNowReport(ReportService.reportKeywordNowInfo info, int device)
        {
            return new KeywordReport()
            {
                PlanId = info.campaignId,
                KeywordId = info.keywordId,
                Keyword = info.keyword,
                GroupId = info.groupId,
                Device = device,
                Date = info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        /// <summary>
        /// Maps ids and totals only; no AccountId and no idea title are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IdeaReport toIdeaReport(ReportService.reportCreativeInfo info, int device)
        {
            return new IdeaReport()
            {
                PlanId = info.campaignId,
                GroupId = info.groupId,
                IdeaId = info.creativeId,
                Device = device,
                Date = info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        /// <summary>
        /// The date is a required argument and the row's own date is never read; names, the keyword
        /// and triggerType as MatchType are copied as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        SearchwordReport toSearchwordReport(ReportService.reportQuerywordInfo info, int device, DateTime date)
        {
            return new SearchwordReport()
            {
                PlanId = info.campaignId,
                Searchword = info.queryword,
                GroupId = info.groupId,
                IdeaId = info.creativeId,
                Keyword = info.keyword,
                Device = device,
                Date = date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views,
                PlanName = info.campaignName,
                GroupName = info.groupName,
                IdeaTitle = info.creativeName,
                MatchType = info.triggerType
            };
        }

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
