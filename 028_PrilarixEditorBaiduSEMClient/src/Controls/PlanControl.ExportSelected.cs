/*
 * Exports the selected plans to a CSV file, applies batch price edits, builds the plan
 * advanced-search templates and runs copy/cut/paste between plans. It also handles column setup,
 * the detail view and grid refresh. Export collects the user's choices on the UI thread, then
 * writes on a progress worker. Rows come either from the grid itself or from paged database reads
 * per table index. Batch edit and paste work through the per-index selection from
 * GetLocalGetSelected, up to four indexes at a time, under a cancellable progress. Paste first
 * scans the hierarchy and sorts plans into source and target dictionaries, and only then pastes
 * into each target.
 */
using CsvHelper;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    ///     Interaction logic for PlanControl.xaml
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 搜索

        private readonly static List<ColumnConfigEnum> mList_Column = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.Fresh,
            ColumnConfigEnum.Custom,
            ColumnConfigEnum.Column,
            ColumnConfigEnum.Separator,
            ColumnConfigEnum.Close
        };


        private static List<MSearchColumnType> mSearchColumnList = new List<MSearchColumnType>();


        /// <summary>
        /// Lower-cased names of the four conversion-statistic columns, computed once when the type
        /// is initialised, so any lookup against this list must lower-case the other side too.
        /// </summary>
        private static List<string> _CvrStatisNames_Lower = new List<string>
        {
            PlanReportConvertStatis.CTR.Name.ToLower(),
            PlanReportConvertStatis.ITR.Name.ToLower(),
            PlanReportConvertStatis.CAR.Name.ToLower(),
            PlanReportConvertStatis.WSR.Name.ToLower(),
        };


        /// <summary>
        /// Passes the advanced-search condition straight to Search and returns its index array
        /// unchanged.
        /// </summary>
        private SearchIndex[] JwComboBoxSearch_AdvSearch_OnSearch(ExGridDataCondition advSearch)
        {
             
            return Search(advSearch);
        }

        #endregion

        #region 自定义列

        private void CustomColumn()
        {
            // Applies the saved Plan column configuration to the plan grid's column collection.
            ColumnConfigHelper.GetColumns(ColumnConfigEnum.Plan, JwDataGrid_Plan.Columns);
        }

        #endregion

        #region 查看方案

        private void DetailsEdit()
        {
            // Opens the detail editor on the keys of the rows currently selected in the grid.
            PlanEdit.LoadData(JwDataGrid_Plan.GetSelectedKeysList());
        }

        #endregion

        #region DataGrid刷新

        private void JwDataGrid_Plan_Fresh()
        {
            // A failed refresh is logged and swallowed, so callers carry on with the grid left as
            // it was.
            try
            {
                JwDataGrid_Plan.FreshChontrol();
            }
            catch (Exception ex)
            {
                _mLogger.Error("JwDataGrid_Plan_Fresh", ex);
            }
        }

        #endregion

        #region 导出选中的

        private void ExportSelected()
        {
            // These locals carry the dialog results out of the UI-thread lambda. They keep their
            // empty, zero or null values when nothing is selected or the dialog is cancelled, and
            // the guard below then stops the export.
            var _FileName = string.Empty;
            var _Count = 0;
            List<ExGridDataColumn> _ColumnsList = null;
            string _title = "";
            InvokeHelper.Invoke(() =>
            {
                var _intCount = (int)JwDataGrid_Plan.GetSelectedKeys().Count;
                // This return leaves only the lambda; the outer method stops through the guard
                // that follows the Invoke.
                if (_intCount <= 0)
                {
                    SystemSound.Asterisk.Play();
                    ControlTools.ShowMessageBoxInformation(TitleMessage.SelectedCount_Short);
                    return;
                }
                var fileDlg = new Prilarix.Control.JwSaveFileDialog
                {
                    AddExtension = true,
                    FileName = $"百度方案数据{DateTime.Now:yyyyMMddHHmmss}",
                    DefaultExt = "csv",
                    Filter = "csv文件 (.csv)|*.csv"
                };
                var result = fileDlg.ShowDialog();
                // ShowDialog returns a nullable bool, and both null and false mean the user
                // cancelled.
                if (result == null || result.Value == false) return;
                _Count = _intCount;
                _FileName = fileDlg.FileName;
                // Only columns that can be shown and are visible are exported, ordered by
                // ColumnIndex, so the CSV columns follow the grid's display order.
                _ColumnsList = JwDataGrid_Plan.ColumnManager.Columns.Where(x => (x.HasVisibility && x.ColumnVisibility == Visibility.Visible)).OrderBy(x => x.ColumnIndex).ToList();
                _title = _intCount + "个方案";
                TrackingManager.Click(ETrackCode.Button, 1012001, "导出", _intCount + "行");
            });
            // Stops before any progress window opens when there is no file name, no selection or
            // no visible column.
            if (string.IsNullOrEmpty(_FileName) || _Count <= 0 || _ColumnsList == null || _ColumnsList.Count == 0) return;
            var progress = new CustomProgress(_Count);
            progress.MinHeight = 100;
            progress.Run((customProgress) =>
            {
                var allCount = _Count;
                var sucessCount = 0;
                customProgress.ReportProgress(0, allCount);
                var progressCount = 0;
                // Overwrites any existing file (append is false) and writes in the system's
                // default encoding.
                using (var writer = new StreamWriter(_FileName, false, System.Text.Encoding.Default))
                {
                    using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
                    {
                        // Returning here leaves the worker before the header is written, so
                        // SetMessage and the success tracking are skipped.
                        if (_ColumnsList == null || _ColumnsList.Count == 0) return;
                        foreach (var item in _ColumnsList)
                        {
                            var columnTitle = item.ColumnTitle;
                            // When the column's table name maps to a material type, the export
                            // title comes from ExportHelper; otherwise the grid's own column title
                            // is used.
                            if (ExportHelper.TableNameTypes.TryGetValue(item.Column.Column.Table.GetTableName(), out var materialType))
                            {
                                columnTitle = ExportHelper.GetTitle(materialType, item.Column);
                            }
                            csv.WriteField(columnTitle);
                        }
                        // Ends the header row so that data records start on the next line.
                        csv.NextRecord();
                        var dic = GetLocalGetSelected();
                        var indices = new SearchIndex();
                        // When there are per-index selections and the mode is not "all except
                        // these", rows are read from the grid's own data for the selected keys.
                        // The inner check repeats the same condition.
                        if (dic.GetDic.Count > 0 && !dic.IsExceptSelected)
                        {

                            foreach (var m in JwDataGrid_Plan.GetDataRow(JwDataGrid_Plan.GetSelectedKeys().ToArray()))
                            {
                                if (dic.GetDic.Count > 0 && !dic.IsExceptSelected)
                                {
                                    WriteCsvData(_ColumnsList, m, csv, ref progressCount, ref sucessCount);
                                    customProgress.ReportProgress(progressCount, allCount, sucessCount);
                                }
                            }
                        }
                        else
                        {
                            // Otherwise each stored index is queried with its own saved Where
                            // condition. In except-selected mode, the plan ids the user deselected
                            // for that index are excluded with an extra condition.
                            foreach (var item in dic.mIndexs)
                            {
                                var exec = GetCommand();
                                var tableIndex = DBKeyHelper.GetTableIndex(0, item.Index.ID);
                                // Looks up the same entry again by ID; if two entries share an ID,
                                // Find returns the first one.
                                indices = dic.mIndexs.Find(x => x.Index.ID == item.Index.ID);
                                exec.WhereBuilder = indices.Where;
                                if (dic.GetDic.Count > 0 && dic.IsExceptSelected && dic.GetDic.Keys.Contains(item.Index.ID))
                                {
                                    exec.WhereBuilder.And(PlanEditor.PlanId != dic.GetDic[item.Index.ID].ToArray());
                                }
                                // Reads are paged at 10000 rows, and the callback returns true
                                // after writing each row so the reader continues.
                                exec.ExecuteDataReader(tableIndex, (_) =>
                                {
                                    WriteCsvData(_ColumnsList, _, csv, ref progressCount, ref sucessCount);
                                    customProgress.ReportProgress(progressCount, allCount, sucessCount);
                                    return true;
                                }, pageSize: 10000);
                            }
                        }
                    }
                }
                // Reports failures as allCount minus sucessCount; for example, 50 selected and 48
                // written shows 2 failed.
                customProgress.SetMessage(sucessCount, allCount - sucessCount, _FileName, _title, "导出");
                TrackingManager.ClickAsync(ETrackCode.Button, 1012001, "导出成功", "导出成功");
            });
        }

        #endregion

        #region 批量改价

        private void EditPriceRation(MEditPriceItem itemPrice)
        {
            var _Keys = new List<long>();
            var title = "正在执行...";
            var _Progress = new Prilarix.Common.Progress(title, null);
            ColumnConfigHelper.RunProgress(_Progress, title, "批量改价", (customProgress) =>
            {

                var _Dic = GetLocalGetSelected();
                int count = _Dic.mIndexs.Count;
                // The progress total is the selected count times the number of indexes; for
                // example, 10 selected across 3 indexes gives 30.
                int alCount = GetSelectedCount() * count;
                customProgress.ReportProgress(0, alCount);
                _Progress.SetValue(0);
                // Up to four indexes are processed at once. Each one checks cancellation before it
                // starts, but work already running is not interrupted.
                Parallel.ForEach(_Dic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    if (_Progress.IsCancel) return;
                    // List is not thread-safe, so the parallel bodies add their IDs under a lock.
                    lock (_Keys)
                    {
                        _Keys.Add(item.Index.ID);
                    }
                    BPlan.EditPriceRatio(_Progress, item.Index.ID, _Dic, itemPrice);
                });
                // Runs only after Parallel.ForEach has returned, so the reload and the
                // delete-manager refresh see every index that was touched.
                customProgress.RunCancel();
                ReloadData();
                CommandManager.DeleteManager.Refresh(ELocalMateriayType.Plan, _Keys);
                // With exactly one plan selected, the detail editor is reopened on the UI thread
                // to show the new prices.
                if (GetSelectedCount() == 1)
                {
                    InvokeHelper.Invoke(DetailsEdit);
                }
            }, null, 100);
        }

        #endregion

        #region 高级搜索

        private void InitAdvancedSearch()
        {
            var templates = new MSearchTemplates();
            // Each built-in template holds a single Int-typed condition on one plan column. Its
            // UUID is "plan." plus a new GUID, so the IDs change every time this runs.
            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "只查看添加中.",
                UUID = "plan." + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                    {
                        new MAdvSearchColumnCondition
                        {
                            Column = PlanEditor.Pause,
                            Filter = new MSearchFilterItem(SearchColumnValueType.Int)
                            {
                                FilterSign = EFilterSign.Contains,
                                ValueList = new List<object>{ 0,1 }
                            }
                        }
                    }
            });

            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "只查看话术方案",
                UUID = "plan." + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                    {
                        new MAdvSearchColumnCondition
                        {
                            Column = PlanEditor.Tag,
                            Filter = new MSearchFilterItem(SearchColumnValueType.Int)
                            {
                                FilterSign = EFilterSign.Contains,
                                ValueList = new List<object>{  1,2,3 }
                            }
                        }
                    }
            });

            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "通用创意样式",
                UUID = "plan." + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                    {
                        new MAdvSearchColumnCondition
                        {
                            Column = PlanEditor.AdType,
                            Filter = new MSearchFilterItem(SearchColumnValueType.Int)
                            {
                                FilterSign = EFilterSign.Contains,
                                ValueList = new List<object>{  0,1 }
                            }
                        }
                    }
            });

            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "没有同步成功的",
                UUID = "plan." + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                    {
                        new MAdvSearchColumnCondition
                        {
                            // NotEquals 0 keeps every plan whose local status is anything other
                            // than zero.
                            Column = PlanEditor.LocalStatus,
                            Filter = new MSearchFilterItem(SearchColumnValueType.Int)
                            {
                                FilterSign = EFilterSign.NotEquals,
                                ValueList = new List<object>{0 }
                            }
                        }
                    }
            });

            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "方案ID为NULL的",
                UUID = "plan." + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                    {
                        new MAdvSearchColumnCondition
                        {
                            Column = PlanEditor.PlanId,
                            Filter = new MSearchFilterItem(SearchColumnValueType.Int)
                            {
                                FilterSign = EFilterSign.Contains,
                                ValueList = new List<object> { 0, 1 }
                            }
                        }
                    }
            });


            // The user's saved plan templates for this database are appended after the built-in
            // ones.
            foreach (var item in AdvSearchManager.GetSearchTemplates(BrilaViaTemplateType.Plan, User.UserId, DataBase))
            {
                templates.Add(item);
            }

            InvokeHelper.BeginInvoke(() =>
            {
            }, this, true, DispatcherPriority.Normal);

        }

        #endregion

        #region  复制，剪切，粘贴

        private void CopyCutPasteEvent(Common.CopyCutPasteModel data)
        {
            var _Progress = new Prilarix.Common.Progress("正在执行...", null);
            // The selection is captured before the grid is cleared on the next step, so clearing
            // it does not lose what was picked.
            var dic = GetLocalGetSelected();
            var localBll = GetLocalBllResult(new WhereBuilder(), dic, true);
            var _SourceDic = new Dictionary<long, List<long>>();
            var _TargetDic = new Dictionary<long, Dictionary<long, List<long>>>();
            InvokeHelper.Invoke(() =>
            {
                JwDataGrid_Plan.SelectionAll(false);
            });
            // For each scanned plan, non-deleted items with a Baidu plan id are sorted into two
            // groups. Plans in the copied data go to _SourceDic, keyed by Baidu id. All other
            // plans go to _TargetDic, grouped under the local plan id.
            localBll.CopyCutPasteScloll(_Progress, SEMLocalBllEnum.Plan, ESemHierarchyDataType.Hierarchy, scoll =>
            {
                scoll.WriteScollMessage($"正在获取{data.Type}的地域({scoll.ItemsCount}/{data.Indexs.Count})...");
                scoll.ReportProgress(scoll.ItemsCount, data.Indexs.Count);
                if (data.IsEqual(x => x.Index.ID == scoll.Item.PlanId))
                {
                    foreach (var item in scoll.List)
                    {
                        if (item.Delete == (int)ELocalDelete.No)
                        {
                            if (item.BaiduInfo.TryGetValue(PlanEditor.PlanId.Name, out var v))
                            {
                                // long.Parse throws on a non-numeric id, and Dictionary.Add throws
                                // if the same Baidu id turns up twice.
                                _SourceDic.Add(long.Parse(v.Value), item.Get(x => x.PlanSetting.RegionType));
                            }
                        }
                    }
                }
                else
                {
                    foreach (var item in scoll.List)
                    {
                        if (item.Delete == (int)ELocalDelete.No)
                        {
                            if (item.BaiduInfo.TryGetValue(PlanEditor.PlanId.Name, out var v))
                            {
                                if (!_TargetDic.TryGetValue(scoll.Item.PlanId, out var temp))
                                {
                                    // Creates the inner dictionary the first time a target plan
                                    // appears and assigns it to temp in the same expression.
                                    _TargetDic.Add(scoll.Item.PlanId, temp = new Dictionary<long, List<long>>());
                                }
                                temp.Add(long.Parse(v.Value), item.Get(x => x.PlanSetting.RegionType));
                            }
                        }
                    }
                }
                // Returning true lets the scan go on to the next plan.
                return true;
            });
            var title = "正在执行...";
            var _PasteProgress = new Prilarix.Common.Progress(title, null);
            ColumnConfigHelper.RunProgress(_PasteProgress, title, "粘贴", (customProgress) =>
            {
                int alCount = data.Indexs.Count;
                int count = _TargetDic.Count;
                // The progress total is the copied index count times the number of target plans;
                // for example, 2 copied with 5 targets gives 10.
                int indexCount = alCount * count;
                customProgress.ReportProgress(0, indexCount);
                // Pastes into up to four target plans at once, all sharing the read-only source
                // dictionary. Each body checks cancellation first.
                Parallel.ForEach(_TargetDic.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                {
                    if (_PasteProgress.IsCancel) return;
                    BPlan.Paste(_PasteProgress, item, data.EditType, _SourceDic);
                });
                // On cancel, RunCancel is skipped and control goes straight on to the cleanup
                // below.
                if (_PasteProgress.IsCancel) return;
                customProgress.RunCancel();
            }, null, 100);
            // Removes any key that appears both as a target plan and as a source id; this runs
            // only after pasting has finished.
            var _ExIntersect = _TargetDic.Keys.Intersect(_SourceDic.Keys).ToList();
            if (_ExIntersect.Count > 0)
            {
                foreach (var key in _ExIntersect)
                {
                    _TargetDic.Remove(key);
                }
            }
            InvokeHelper.Invoke(() =>
            {
                // The grid refresh is marshalled to the UI thread because this method does its
                // work off the dispatcher.
                JwDataGrid_Plan.FreshChontrol();
            });
        }

        #endregion
    }
}
