/*
 * Exports the selected account data to a file while a progress window shows the work. The entry
 * point first sums an expected item count and uses it as the progress total. It then hands the
 * shared Progress object and the selection to AccountExport for XLSX or to JWBackExport for JW
 * backups. The exporter's boolean result decides whether the window ends in a completed or a
 * failed state. The count comes from a parallel walk over accounts that queries per-campaign
 * group, keyword and idea counts against each account's database index.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Export;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// 导入导出管理
    /// </summary>
    public class ImportExportManager
    {
        #region 导出 账户数据 表格 - JW备份文件

        /// <summary>
        /// Runs the export inside a modal progress window; the file type picks XLSX or JW backup.
        /// Failures are logged and never rethrown to the caller.
        /// </summary>
        // ExportWindow's name for the export below.
        internal static void Export(ExportSelectModel aData) => ExportAccountExcel(aData);

        /// <summary>
        /// The whole job runs in the callback given to the progress window; the outer try covers
        /// creating the Progress object and showing the window.
        /// </summary>
        internal static void ExportAccountExcel(ExportSelectModel aData)
        {
            try
            {
                String _Title = "导出数据";

                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_Title, null);

                ExWindowProgress window = ExWindowProgress.ShowDialog(_Progress, _Title, "请稍候...", (customprogress) =>
                {
                    try
                    {
                        // The total is computed before any export so the bar has a maximum; a
                        // failed count yields 0.
                        int _MaxCount = GetCopyMaxCount(aData.SelectGroupIds, aData.DataTypes);

                        // _Progress gets the same total as the window and is reset to zero before
                        // it is handed to an exporter.
                        _Progress.TotalValue = _MaxCount;
                        _Progress.SetValue(0);

                        customprogress.ReportProgress(0, _MaxCount);

                        bool _Result = false;
                        // A file type other than XLSX or JW leaves _Result false and ends in
                        // FailedUI.
                        EExportFileType fileType = aData.FileType;
                        if (fileType == EExportFileType.XLSX)
                        {
                            AccountExport _Export = new AccountExport(_Progress, aData);
                            _Result = _Export.Export();
                        }
                        else if (fileType == EExportFileType.JW)
                        {
                            JWBackExport _Export = new JWBackExport(_Progress, aData);
                            _Result = _Export.Export();

                            // A successful JW export completes here with an empty title and
                            // returns, so the completion call below only runs for XLSX; a failed
                            // JW export falls through to FailedUI.
                            if (_Result)
                            {
                                customprogress.CompletedUI(_MaxCount, 0, aData.FilePath, "", true, "", "", isOpenLogPath: true);
                                return;
                            }
                        }

                        if (!_Result)
                        {
                            customprogress.FailedUI();
                        }
                        else
                        {
                            customprogress.CompletedUI(_MaxCount, 0, aData.FilePath, "", true, "", _Title, isOpenLogPath: true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the worker is logged and ends the job as failed.
                        Prilarix.Common.NLogHelper.Log.Error("导出数据异常" , ex);
                        customprogress.FailedUI();
                    }
                });
            }
            catch (Exception ex)
            {
                Prilarix.Common.NLogHelper.Log.Error("导出数据异常" , ex);
            }
        }

        /// <summary>
        /// Estimates the number of work items. Each account adds one for itself and one per
        /// campaign. Only when Group is a selected type, each campaign also adds the database
        /// counts of every selected type within its group ids. Example: one account whose campaigns
        /// hold 3 groups with 10 keywords and 2 groups with 5 keywords, with types Group and
        /// Keyword, gives (3+10+1)+(2+5+1)+1 = 23.
        /// </summary>
        private static int GetCopyMaxCount(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aDic, List<ELocalMateriayType> aTypes)
        {
            int _MaxCount = 0;
            try
            {
                _MaxCount = 0;

                // Accounts run in parallel, so every addition to the shared total goes through
                // Interlocked.
                Parallel.ForEach(aDic.Keys, (acc) =>
                {
                    try
                    {
                        // Each account's table index is resolved once and reused for all of its
                        // campaign queries.
                        DBIndex _DBIndex = DBKeyHelper.GetTableIndex(0, acc);
                        foreach (KeyValuePair<long, List<long>> _CampaignKV in aDic[acc])
                        {
                            // Without Group in the types, keyword and idea counts are not queried
                            // and each campaign adds only 1.
                            if (aTypes.Contains(ELocalMateriayType.Group))
                            {
                                Interlocked.Add(ref _MaxCount, GetCopyMaxCount(_CampaignKV.Value.ToList(), 0, _DBIndex, aTypes));
                            }

                            Interlocked.Increment(ref _MaxCount);
                        }

                        // The account itself counts as one item.
                        Interlocked.Increment(ref _MaxCount);
                    }
                    catch (Exception ex)
                    {
                        // An exception for one account is logged here, whatever that account
                        // already added stays in the total, and the other accounts continue.
                        Prilarix.Common.NLogHelper.Log.Error("", ex);
                    }
                });

                return _MaxCount;
            }
            catch (Exception ex)
            {
                Prilarix.Common.NLogHelper.Log.Error("获取需要复制数据的数量异常" , ex);
                // A failure outside the per-account handler, such as a null dictionary, gives a
                // total of 0.
                return 0;
            }
        }

        private static object lockcopy = "获取需要复制数据的数量异常";
        /// <summary>
        /// Adds the row counts of each selected type, filtered to the given group ids on aDBIndex,
        /// to aMaxCount and returns the sum; types other than Group, Keyword and Idea add nothing.
        /// </summary>
        private static int GetCopyMaxCount(List<long> aGroupIds, int aMaxCount, DBIndex aDBIndex, List<ELocalMateriayType> aTypes)
        {
            try
            {
                foreach (ELocalMateriayType _Type in aTypes)
                {
                    int _TempMaxCount = 0;

                    if (_Type == ELocalMateriayType.Group)
                    {
                        _TempMaxCount = Prilarix.Data.V3.Sem.GroupEditor.SelectCount(Prilarix.Data.V3.Sem.GroupEditor.GroupId == aGroupIds.ToArray()).ExecuteCount(aDBIndex);//注意： 这两个必须使用GroupId 不能使用AdgroupId , 否则会导致慢SQL
                    }
                    else if (_Type == ELocalMateriayType.Keyword)
                    {
                        // The keyword and idea counts run through their editor tables but filter
                        // on the list tables' GroupId column.
                        _TempMaxCount = Prilarix.Data.V3.Sem.KeywordEditor.SelectCount(Prilarix.Data.V3.Sem.KeywordList.GroupId == aGroupIds.ToArray()).ExecuteCount(aDBIndex);//注意： 这两个必须使用GroupId 不能使用AdgroupId , 否则会导致慢SQL
                    }
                    else if (_Type == ELocalMateriayType.Idea)
                    {
                        _TempMaxCount = Prilarix.Data.V3.Sem.IdeaEditor.SelectCount(Prilarix.Data.V3.Sem.IdeaList.GroupId == aGroupIds.ToArray()).ExecuteCount(aDBIndex);//注意： 这两个必须使用GroupId 不能使用AdgroupId , 否则会导致慢SQL
                    }

                    // Types with no rows skip the lock.
                    if (_TempMaxCount != 0)
                    {
                        lock (lockcopy)
                        {
                            aMaxCount += _TempMaxCount;
                        }
                    }
                }

                return aMaxCount;
            }
            catch (Exception ex)
            {
                Prilarix.Common.NLogHelper.Log.Error("获取需要复制数据的数量异常" , ex);

                // On a query failure, the sum of the types counted so far is returned rather than
                // 0, so the caller's estimate keeps the partial counts.
                return aMaxCount;
            }
        }
        #endregion
    }
}
