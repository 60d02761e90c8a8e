/*
 * Imports data into the target accounts inside a modal progress dialog. The source is a CSV file,
 * a copy of selected campaigns, or a full import. Each path first sets the progress total and the
 * log headers, then hands the shared Progress to the CsvImport or AccountImport worker. That
 * worker reports its success count back through Progress.Tag. The callback derives the failed
 * count from that success count and shows the completed view. Once the dialog call returns, the
 * target accounts are refreshed through DeleteManager.Refresh for the material type reported by
 * GetCurrentType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// 导入管理
    /// </summary>
    public class ImportManager
    {
        /// <summary>
        /// Optional hook for the material type to refresh after import; when it is unset or yields
        /// null, Account is used.
        /// </summary>
        public static Func<ELocalMateriayType> GetCurrentType;

        internal static void Import(ImportSelectResult aData)
        {
            try
            {
                String _Title = "导入数据";

                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_Title, null);
                // Kept outside the callback because the refresh after the dialog needs the target
                // accounts.
                List<long> _Accs = aData.TargetAccs;

                ExWindowProgress window = ExWindowProgress.ShowDialog(_Progress, _Title, "正在导入中...", (customprogress) =>
                {
                    // A cancel at this point returns before any completed or failed view is shown.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    _Progress.SetValue(0);

                    switch (aData.ImportType)
                    {
                        case EImportType.Csv:
                            // A non-empty result is a message for the user; it is shown on the UI
                            // thread and the import stops with the failed view.
                            string check = CsvImportHelper.Check(aData.CsvPath);
                            if (!string.IsNullOrEmpty(check))
                            {
                                InvokeHelper.Invoke(() =>
                                {
                                    ExMessageBoxsExpand.Show(check, "提示", false);
                                }, null, true, DispatcherPriority.Normal);

                                customprogress.FailedUI();
                                return;
                            }

                            int _MaxCount = Prilarix.Common.FileHelper.GetMaxCount(aData.CsvPath);
                            // The file's count is multiplied by the number of target accounts
                            // because each account receives the full import, e.g. 100 × 3 accounts
                            // = 300.
                            _MaxCount = _MaxCount * aData.TargetAccs.Count;

                            customprogress.ReportProgress(0, _MaxCount);
                            _Progress.SetTotalValue(_MaxCount);

                            List<string> Headers = CsvImportHelper.Header(aData.CsvPath);
                            // Two columns go in front of the CSV's own headers, so the log has
                            // positions 0 and 1 for them before the file's columns.
                            Headers.Insert(0, "触发检查");
                            Headers.Insert(1, "匹配模式");
                            _Progress.StartLog(Headers.ToArray());

                            Prilarix.Editor.BaiduSEM.ImportExport.Import.CsvImport _CsvImport = new Prilarix.Editor.BaiduSEM.ImportExport.Import.CsvImport(_Progress, aData);
                            _CsvImport.Import();
                            break;
                        case EImportType.Copy:
                            {
                                int _Count = 0;
                                //计数最大量
                                if (aData.PlanSelect != null && aData.PlanSelect.DicSelectPlans != null)
                                {
                                    // Without a plan selection the count stays 0, so the total
                                    // becomes 0 whatever the number of targets.
                                    _Count = GetCopyMaxCount((int)aData.PlatformType, aData.PlanSelect.AccID, aData.PlanSelect.DicSelectPlans.Keys.ToList());
                                }

                                _Count = _Count * aData.TargetAccs.Count;

                                customprogress.ReportProgress(0, _Count);
                                _Progress.SetTotalValue(_Count);

                                _Progress.StartLog(ImportColumnSource.AccountErrorHeader.ToArray());

                                AccountImport _ImportHelper = new AccountImport(_Progress, aData);
                                _ImportHelper.Import(aData.ImportType);
                            }
                            break;
                        // Prepared exactly like Copy; the two paths differ only in the ImportType
                        // passed to AccountImport.Import.
                        case EImportType.All:
                            {
                                int _Count = 0;
                                //计数最大量
                                if (aData.PlanSelect != null && aData.PlanSelect.DicSelectPlans != null)
                                {
                                    _Count = GetCopyMaxCount((int)aData.PlatformType, aData.PlanSelect.AccID, aData.PlanSelect.DicSelectPlans.Keys.ToList());
                                }

                                _Count = _Count * aData.TargetAccs.Count;

                                customprogress.ReportProgress(0, _Count);
                                _Progress.SetTotalValue(_Count);

                                _Progress.StartLog(ImportColumnSource.AccountErrorHeader.ToArray());

                                AccountImport _ImportHelper = new AccountImport(_Progress, aData);
                                _ImportHelper.Import(aData.ImportType);
                            }
                            break;
                    }

                    int _MaxCountSum = MyConvert.ToInt(_Progress.TotalValue, 0);
                    // The worker leaves its success count in Progress.Tag; a missing or
                    // unconvertible value counts as 0.
                    int _SuccessCount = MyConvert.ToInt(_Progress.Tag, 0);
                    var _FailedCount = 0;
                    // The failed count is clamped at zero, e.g. total 300 with 280 successes gives
                    // 20, while 310 successes gives 0.
                    if (_MaxCountSum > _SuccessCount)
                    {
                        _FailedCount = _MaxCountSum - _SuccessCount;
                    }

                    // Only when something succeeded does the view add the refresh hint and open
                    // the log path.
                    if (_SuccessCount > 0)
                    {
                        customprogress.CompletedUI(_FailedCount, _SuccessCount, _Progress.GetLogPath(), "", true, "请刷新本地账户查看", "导入已完成", isOpenLogPath: true);
                    }
                    else
                    {
                        customprogress.CompletedUI(_FailedCount, _SuccessCount, _Progress.GetLogPath(), "", true, "", "导入已完成", isOpenLogPath: false);
                    }
                });

                // With no target accounts there is nothing to refresh.
                if (_Accs == null || _Accs.Count == 0)
                {
                    return;
                }

                ELocalMateriayType? _Type = GetCurrentType?.Invoke();
                if (!_Type.HasValue)
                {
                    _Type = ELocalMateriayType.Account;
                }

                // Refresh is marshalled through InvokeHelper onto the dispatcher, and it is
                // skipped if no handler is set.
                InvokeHelper.Invoke(() =>
                {
                    DeleteManager.Refresh?.Invoke(_Type.Value, _Accs);
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Prilarix.Common.NLogHelper.Log.Error("触发检查数据异常" , ex);
            }
        }
       
        /// <summary>
        /// Counts copy units for the source campaigns in account aAccID. It starts from the number
        /// of ids, then adds the campaign rows found, the distinct groups and the distinct keywords
        /// with SystemStatus &lt;= 0. Example: 2 ids that both exist, with 5 groups and 40 such
        /// keywords, give 2 + 2 + 5 + 40 = 49.
        /// </summary>
        private static int GetCopyMaxCount(int aAPI, long aAccID, List<long> aCampaignIds)
        {
            int _MaxCount = aCampaignIds.Count;
            try
            {
                DBIndex _DBIndex = DBKeyHelper.GetTableIndex(aAPI, aAccID);
                string str = string.Join(",", aCampaignIds);
                var obj = Data.V3.Operation.ExecuteScalar(_DBIndex, "SELECT COUNT(*) as Column1 FROM campaign where CampaignId in (" + str + ")");
                _MaxCount += MyConvert.ToInt(obj, 0);
                obj = Data.V3.Operation.ExecuteScalar(_DBIndex, "select count(distinct(adgroup.GroupId)) as c from adgroup inner join campaign on(campaign.CampaignId = adgroup.CampaignId) where campaign.CampaignId in (" + str + ")");
                _MaxCount += MyConvert.ToInt(obj, 0);
                obj = Data.V3.Operation.ExecuteScalar(_DBIndex, "select count(distinct(keyword.KeywordId)) as c from keyword inner join campaign on(campaign.CampaignId = keyword.CampaignId) where campaign.CampaignId in (" + str + ") and keyword.SystemStatus <= 0");
                _MaxCount += MyConvert.ToInt(obj, 0);

                return _MaxCount;
            }
            catch (Exception ex)
            {
                Prilarix.Common.NLogHelper.Log.Error("获取需要复制数据的数量异常" , ex);

                // On a query failure it returns what was counted so far, at least the number of
                // campaign ids.
                return _MaxCount;
            }
        }
    }
}
