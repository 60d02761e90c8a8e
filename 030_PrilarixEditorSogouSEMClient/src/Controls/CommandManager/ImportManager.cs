/*
 * Imports CSV or account data into target accounts behind a progress dialog, then refreshes the
 * view. Import chooses the importer by ImportType, sets the progress total (file count or counted
 * plan data, times the number of target accounts) and starts an error log before the importer
 * runs. Totals and successes for the result dialog are then read back from the shared Progress
 * object. GetCount sizes account imports by counting plans and their groups, keywords and ideas in
 * the source account. GetCurrentType chooses which view is refreshed; when it is unset, the
 * account view is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;

public class ImportManager
{
    internal static void Import(ImportSelectResult a)
    {
        try
        {
            var _Title = "??????";
            var _Progress = new Prilarix.Common.Progress(_Title, null);
            var _Accs = a.TargetAccs;
            CustomProgress.Run(_Progress, _Title, "?????",
                customprogress =>
                {
                    #region ??csv????

                    switch (a.ImportType)
                    {
                        case EImportType.Csv:
                        {
                            // A non-empty check message rejects the file: the dialog closes, the
                            // message is shown through InvokeHelper, and no import or result
                            // dialog follows.
                            var check = CsvImportHelper.Check(a.CsvPath, a.PlatformType);
                            if (string.IsNullOrEmpty(check) == false)
                            {
                                customprogress.Close();
                                InvokeHelper.Invoke(() => { Dialogs.MessageHelper.ShowMessage(check, "????", false); });
                                return;
                            }

                            var count = FileHelper.GetMaxCount(a.CsvPath);
                            // Each target account receives the whole file, so a file count of 500
                            // with 3 target accounts gives a total of 1500.
                            count *= a.TargetAccs.Count;
                            customprogress.ReportProgress(0, count);
                            _Progress.SetValue(0);
                            _Progress.SetTotalValue(count);
                            var Header = CsvImportHelper.Header(a.CsvPath);
                            // Two leading columns are placed before the CSV's own header columns
                            // in the error log.
                            Header.Insert(0, "??????");
                            Header.Insert(1, "???");
                            _Progress.StartLog(Header.ToArray());
                            new ImportExport.Import.CsvImport(_Progress, a).Import();
                        }
                            break;
                        case EImportType.Account:
                        {
                            var count = 0;
                            // Without a plan selection the count stays 0, and so does the progress
                            // total.
                            if (a.PlanSelect != null && a.PlanSelect.DicSelectPlans != null)
                            {
                                count = GetCount(a.PlanSelect.AccID, a.PlanSelect.DicSelectPlans.Keys.ToList());
                            }

                            count *= a.TargetAccs.Count;
                            customprogress.ReportProgress(0, count);
                            _Progress.SetTotalValue(count);
                            _Progress.StartLog(ImportColumnSource.AccountErrorHeader.ToArray());
                            new AccountImport(_Progress, a).Import();
                        }
                            break;
                    }

                    #endregion

                    #region ?????????

                    // The total is read from TotalValue and the success count from Tag, each
                    // becoming 0 when it cannot be converted.
                    var info = MyConvert.ToInt(_Progress.TotalValue, 0);
                    var success = MyConvert.ToInt(_Progress.Tag, 0);
                    var failure = 0;
                    // Failures are the shortfall of successes against the total and are never
                    // negative. A total of 120 with 100 successes gives 20, while 130 successes
                    // gives 0.
                    if (info > success)
                    {
                        failure = info - success;
                    }

                    // Details are offered only when at least one row succeeded.
                    var showDetail = success > 0;
                    customprogress.ShowResult(success, failure, _Progress.GetLogPath(), "",
                        true, "??????", "??????",showDetail);

                    #endregion
                }, null);

            #region ???????

            // This is reached after CustomProgress.Run returns, including after a rejected CSV,
            // because that return leaves only the callback.
            if (_Accs == null || _Accs.Count == 0) return;
            // GetCurrentType is null until assigned, and in that case the Account view is
            // refreshed.
            var _Type = GetCurrentType?.Invoke();
            if (_Type == null)
            {
                _Type = ELocalMateriayType.Account;
            }

            InvokeHelper.Invoke(() =>
            {
                // The refresh is skipped when DeleteManager.Refresh is unset.
                DeleteManager.Refresh?.Invoke(_Type.Value, _Accs);
            });

            #endregion
        }
        catch (Exception ex)
        {
            LogHelper.Error("??????", ex);
        }
    }

    public static Func<ELocalMateriayType> GetCurrentType;

    /// <summary>
    /// Starts at one per plan and adds, for each plan, its groups plus the keywords and ideas in
    /// those groups. For example, one plan with 3 groups, 40 keywords and 10 ideas gives 1 + 3 + 40
    /// + 10 = 54.
    /// </summary>
    private static int GetCount(long accId, List<long> planids)
    {
        var _MaxCount = planids.Count;
        try
        {
            var _lock = new object();
            var _Index = DBKeyHelper.GetTableIndex(accId);
            // At most five plans are counted at once, and every query uses the source account's
            // table index.
            Parallel.ForEach(planids,
                new ParallelOptions { MaxDegreeOfParallelism = 5 }, pid =>
                {
                    var count = 0;

                    #region ???????

                    var groupIds = new List<long>();
                    var data =
                        BGroup.SelectByPlanId(accId, pid, new SqlColumn[]
                            { Sem.GroupEditor.GroupId }, EPlatform.sogou);
                    foreach (var item in data.Read()) groupIds.Add((long)item[Sem.GroupEditor.GroupId]);

                    #endregion

                    #region ?????

                    count = groupIds.Count;

                    #endregion

                    #region ?䵥Ԫ

                    count += Sem.KeywordEditor.SelectCount(Sem.KeywordList.GroupId == groupIds.ToArray())
                        .ExecuteCount(_Index);

                    #endregion

                    #region ???□?

                    count += Sem.IdeaEditor.SelectCount(Sem.IdeaList.GroupId == groupIds.ToArray()).ExecuteCount(_Index);

                    #endregion

                    // The per-plan sum is added under a lock because plans finish on different
                    // threads.
                    lock (_lock) _MaxCount += count;
                });
            return _MaxCount;
        }
        catch (Exception ex)
        {
            LogHelper.Error("????????????????ID", ex);
            // On error the partial total is returned, which is at least the plan count.
            return _MaxCount;
        }
    }
}
