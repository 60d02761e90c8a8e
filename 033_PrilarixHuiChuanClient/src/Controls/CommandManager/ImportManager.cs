/*
 * Imports account data from a CSV file or from another account behind a progress window, then
 * refreshes the view of the affected accounts. ImportSelect's worker sizes the progress bar, opens
 * an error log with matching columns, and hands the shared progress object to CsvImport or
 * AccountImport. Afterwards it reads the total and the progress object's Tag back to report the
 * final counts. For account-to-account imports the size comes from GetMaxCount, which counts the
 * selected ids, their plans and those plans' keywords in parallel. The refresh uses the level
 * supplied by the GetCurrentType delegate.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    public class ImportManager
    {
        /// <summary>
        /// 获取当前账户层级
        /// </summary>
        public static Func<ELocalMateriayType> GetCurrentType;

        /// <summary>
        /// 导入选中的数据，完整的操作流程
        /// </summary>
        // RunImportSelect: the name ImportSelect's start button calls this entry by.
        internal static void RunImportSelect(ImportSelectResult aData) => ImportSelect(aData);

        internal static void ImportSelect(ImportSelectResult aData)
        {
            try
            {
                //导入
                string Title = "导入账户数据";
                var Progress = new Prilarix.Common.Progress(Title);
                List<long> Accs = aData.TargetAccs;
                Progress.ProgressRun(Title, null, (customprogress) =>
                {
                    //进行导入动作
                    if (aData.ImportType == EImportType.Csv)
                    {
                        // A non-empty message from the file check is shown as a warning through
                        // InvokeHelper, and the run is cancelled before anything is counted or
                        // imported.
                        var aCheck = Prilarix.HuiChuan.ImportExport.Import.CsvImportHelper.Check(aData.CsvPath);
                        if (string.IsNullOrEmpty(aCheck) == false)
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                AlertEx.ShowAsync(aCheck, AlertArgsType.Warning);//检查错误
                            });
                            customprogress.Cancel();
                            return;
                        }
                        //计算总量
                        var total = FileHelper.GetMaxCount(aData.CsvPath);
                        // Each file row is imported once per target account, so 100 rows into 3
                        // accounts gives a total of 300.
                        total *= aData.TargetAccs.Count;
                        customprogress.ReportProgress(0, total);
                        //重置进度条
                        Progress.SetValue(0);
                        Progress.SetTotalValue(total);
                        //获取Csv表头
                        List<string> aCsvheader = Prilarix.HuiChuan.ImportExport.Import.CsvImportHelper.Header(aData.CsvPath);
                        // Two columns, for the error message and the execution status, are put
                        // ahead of the file's own headers, so the log has those two columns first
                        // and then the file's columns.
                        aCsvheader.Insert(0, "错误信息");
                        aCsvheader.Insert(1, "执行状态");
                        Progress.StartLog(aCsvheader.ToArray());
                        //导入到本地
                        var aImport = new Prilarix.HuiChuan.ImportExport.Import.CsvImport(Progress, aData);
                        aImport.Import();
                    }
                    else if (aData.ImportType == EImportType.SameAccount)
                    {
                        int total = 0;
                        if (aData.PlanSelect != null && aData.PlanSelect.DicSelectPlans != null)
                        {
                            var ids = aData.PlanSelect.DicSelectPlans.Keys.ToList();
                            // Without a plan selection the total stays 0; otherwise it is the
                            // source account's count multiplied by the number of targets.
                            total = GetMaxCount(aData.PlanSelect.AccID, ids);
                        }
                        total *= aData.TargetAccs.Count;
                        customprogress.ReportProgress(0, total);
                        Progress.SetTotalValue(total);
                        Progress.StartLog(ImportColumnSource.AccountErrorHeader.ToArray());
                        //导入到本地
                        var aImport = new Prilarix.HuiChuan.ImportExport.Import.AccountImport(Progress, aData);
                        aImport.Import();
                    }
                    // A cancel made through the progress object during the import ends the run as
                    // cancelled rather than completed.
                    if (Progress.IsCancel)
                    {
                        customprogress.Cancel();
                        return;
                    }
                    // The Tag value is subtracted from the total to give the first figure, clamped
                    // at zero, and the error log is offered only when Tag is non-zero; a total of
                    // 300 with Tag 12 reports 288 and 12.
                    int total2 = MyConvert.ToInt(Progress.TotalValue, 0);
                    int i2 = MyConvert.ToInt(Progress.Tag, 0);
                    int i3 = 0;
                    if(total2 > i2)
                    {
                        i3 = total2 - i2;
                    }
                    bool bShowErrorLog = true;
                    if (i2 == 0) bShowErrorLog = false;
                    customprogress.Complete(i3, i2, Progress.GetLogPath(), "", true, "导入成功", "导入", bShowErrorLog);
                });
                // With no target accounts there is nothing to refresh, so both the refresh and the
                // usage click are skipped.
                if (Accs == null || Accs.Count == 0)
                {
                    return;
                }

                //获取当前账户层级
                var Type = GetCurrentType?.Invoke();
                // The level is null only while GetCurrentType is unassigned, and then the refresh
                // falls back to account level.
                if (Type == null)
                {
                    Type = ELocalMateriayType.Account;
                }

                // The refresh delegate runs through InvokeHelper and is skipped if it has not been
                // assigned.
                InvokeHelper.Invoke(() =>
                {
                    DeleteManager.Refresh?.Invoke(Type.Value, Accs);
                });
                TrackingManager.ClickAsync(ETrackCode.Click, 2009001L);
            }
            catch (Exception err)
            {
                LogHelper.HC.Error("导入出错.", err);
            }
        }
        /// <summary>
        /// 导入总量
        /// </summary>
        /// <param name="accID"></param>
        /// <param name="pids"></param>
        /// <returns></returns>
        private static int GetMaxCount(long accID, List<long> pids)
        {
            // The count starts at one per selected id, and each id then adds its plans and their
            // keywords; two ids, one with 3 plans and 40 keywords and one with 1 plan and 5
            // keywords, give 2 + 43 + 6 = 51.
            var dicMax = pids.Count;
            try
            {
                object _lock = new object();
                var poptions = new ParallelOptions();
                // At most five ids are queried at once, all against the database index of the
                // source account.
                poptions.MaxDegreeOfParallelism = 5;
                var aIndex = DBKeyHelper.GetDBIndex(accID);
                Parallel.ForEach(pids, poptions, (pid) =>
                {
                    int count = 0;
                    var aDataPlans = Bll.BPlan.SelectByParentId(accID, pid, new Prilarix.Data.V3.SqlColumn[] { PlanEditor.PlanId });

                    List<long> planids = new List<long>();
                    foreach (var aPlanItem in aDataPlans.Read())
                    {
                        planids.Add((long)aPlanItem[PlanEditor.PlanId]);
                    }

                    count = planids.Count();
                    count += Prilarix.Data.V3.HuiChuan.KeywordEditor.SelectCount(KeywordList.PlanId == planids.ToArray()).ExecuteCount(aIndex);
                    lock (_lock)
                    {
                        dicMax += count;
                    }
                });
                return dicMax;
            }
            catch (Exception err)
            {
                // On failure the sum gathered so far is returned, which is at least the number of
                // selected ids.
                LogHelper.HC.Error("获取导出数据量失败。", err);
                return dicMax;
            }
        }
    }
}
