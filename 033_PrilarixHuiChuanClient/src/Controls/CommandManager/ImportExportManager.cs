/*
 * Runs an account-data export behind a progress window and sizes its progress bar before writing
 * anything. ExportSelect hands a worker to the progress object. The worker calls GetMaxCount to
 * total the rows, sets that total as the bar's range, then runs the account export and reports
 * completion or cancellation. GetMaxCount walks the selected accounts in parallel and, when plan
 * data is among the chosen types, calls MaxCountWork to add row counts per group of plan ids.
 * Failures are logged rather than thrown, so a counting failure gives a smaller or zero total
 * instead of stopping the export.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Export;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    /// <summary>
    /// ImportExportManager
    /// </summary>
    public class ImportExportManager
    {
        /// <summary>
        /// 导出，完整的操作流程
        /// </summary>
        /// <param name="aData"></param>
        /// <summary> The form ExportWindow calls, as ExportSelect. </summary>
        internal static void ExcuteExportDataForLocalCSV(ExportSelectModel aData) => ExportSelect(aData);

        internal static void ExportSelect(ExportSelectModel aData)
        {
            try
            {
                //导出
                string Title = "导出账户数据";
                var aProgress = new Prilarix.Common.Progress(Title);
                aProgress.ProgressRun(Title, null, progress =>
                {
                    try
                    {
                        // The total is needed before the bar is reset, because both the progress
                        // object and the run's reporter take it as their maximum.
                        var max = GetMaxCount(aData.SelectPlanIds, aData.DataTypes);
                        //重置进度条
                        aProgress.TotalValue = max;
                        aProgress.SetValue(0);
                        progress.ReportProgress(0, max);
                        var aImport = new Client.ImportExport.Export.AccountExport(aProgress, aData);
                        var bResult = aImport.Export();
                        // A false result ends the run as cancelled, so Complete is reached only on
                        // success; it then receives the precomputed total, zero as the second
                        // count and the output file path.
                        if (!bResult)
                        {
                            progress.Cancel();
                            return;
                        }
                        progress.Complete(max, 0, aData.FilePath, "", true, "", Title, true);
                    }
                    catch (Exception err)
                    {
                        // Errors inside the worker are logged and end the run as cancelled.
                        LogHelper.HC.Error("导出操作出错", err);
                        progress.Cancel();
                    }
                });
                // The usage click is recorded once ProgressRun returns normally.
                TrackingManager.ClickAsync(ETrackCode.Click, 2008001L);
            }
            catch (Exception err)
            {
                LogHelper.HC.Error("导出操作出错", err);
            }
        }

        /// <summary>
        /// 获取总量
        /// </summary>
        /// <param name="SelectPlanIds"></param>
        /// <param name="aTypes"></param>
        /// <returns></returns>
        private static int GetMaxCount(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectPlanIds, List<ELocalMateriayType> aTypes)
        {
            try
            {
                int iNum = 0;
                var aAccIds = SelectPlanIds.Keys;
                // Each account key counts once and each plan-id group under it counts once, and
                // the groups also add their table rows when Plan is selected; one account with two
                // groups and Plan not selected gives 2 + 1 = 3.
                Parallel.ForEach(aAccIds, (acc) =>
                {
                    try
                    {
                        var aIndex = DBKeyHelper.GetDBIndex(acc);
                        var aDic = SelectPlanIds[acc];
                        foreach(var aKy in aDic)
                        {
                            //计划内容
                            if(aTypes.Contains(ELocalMateriayType.Plan))
                            {
                                iNum = MaxCountWork(aKy.Value.ToList(), iNum, aIndex, aTypes);
                            }
                            Interlocked.Increment(ref iNum);
                        }
                        Interlocked.Increment(ref iNum);
                    }                    
                    catch (Exception err)
                    {
                        // An error in one account is logged and keeps whatever that account had
                        // already added, so the other accounts still count.
                        LogHelper.HC.Error("", err);
                    }
                });
                return iNum;
            }
            catch (Exception err)
            {
                LogHelper.HC.Error("获取导出数据量失败。", err);
                // Zero is returned on failure, which leaves the bar with no range.
                return 0;
            }
        }
        /// <summary>
        /// 锁
        /// </summary>
        static object _lock = "获取导出数据量失败。";
        /// <summary>
        /// MaxCountWork
        /// </summary>
        /// <param name="aPlanId"></param>
        /// <param name="maxCount"></param>
        /// <param name="aIndex"></param>
        /// <param name="aTypes"></param>
        /// <returns></returns>
        private static int MaxCountWork(List<long> aPlanId, int maxCount, DBIndex aIndex, List<ELocalMateriayType> aTypes)
        {
            try
            {
                // Each selected type counts the rows whose plan id is in the group, and types
                // other than Plan, Keyword and Idea add nothing; maxCount 10 with 3 plans, 20
                // keywords and no ideas returns 33.
                foreach(var aTyp in aTypes)
                {
                    var iCount = 0;
                    switch(aTyp)
                    {
                        case ELocalMateriayType.Plan:
                            iCount = Prilarix.Data.V3.HuiChuan.PlanEditor.SelectCount(PlanEditor.PlanId == aPlanId.ToArray()).ExecuteCount(aIndex);
                            break;
                        case ELocalMateriayType.Keyword:
                            iCount = Prilarix.Data.V3.HuiChuan.KeywordEditor.SelectCount(KeywordList.PlanId == aPlanId.ToArray()).ExecuteCount(aIndex);
                            break;
                        case ELocalMateriayType.Idea:
                            iCount = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.SelectCount(IdeaList.PlanId == aPlanId.ToArray()).ExecuteCount(aIndex);
                            break;
                    }
                    if (iCount == 0) continue;
                    lock (_lock)
                    {
                        maxCount += iCount;
                    }
                }                
                return maxCount;
            }
            catch (Exception err)
            {
                LogHelper.HC.Error("获取导出数据量失败", err);
                // On failure the total gathered so far is returned, so the types counted before
                // the error still count.
                return maxCount;
            }
        }
    }
}
