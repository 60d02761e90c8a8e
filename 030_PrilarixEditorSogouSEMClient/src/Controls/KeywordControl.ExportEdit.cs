/*
 * Exports, batch-edits and copies the keywords selected in the keyword grid, and sets up the
 * advanced-search template box and the tooltip templates. Export writes the checked grid columns
 * of the selected rows to a CSV file inside a progress callback, then reports done and failed
 * counts. EditKeyword and Copy both size a progress total first, then run BKeyword work over up to
 * four groups at once, checking a shared cancel flag before each group. Both finish by asking
 * DeleteManager to refresh the affected materials. The four template methods overwrite one shared
 * ToolTipTemplate field, so whichever runs last decides its value.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Windows.Documents;
using System.ComponentModel;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using CsvHelper;
using Prilarix.ExControl;
using System.Data;
using System.Windows.Threading;
using CsvHelper.Configuration;
using System.Globalization;
using static Prilarix.ExControl.ExGridDataHelper;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using static Prilarix.Editor.SogouSEM.Client.Controls.CommandManager.DeleteManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {

        /// <summary>
        /// 导出
        /// </summary>
        public void Export(string title)
        {
            // With no selected keys the export stops before a file name is requested.
            List<SearchKey> _Keys = JwDataGrid_Keyword.GetSelectedKeys();
            if (_Keys == null || _Keys.Count == 0)
                return;
            // A blank name ends the export before any file is created.
            string _FileName = ExportHelper.GetNewFileName("csv", title);
            if (string.IsNullOrWhiteSpace(_FileName))
                return;
            #region --导出
            // Only checked columns are written, and this one list sets the field order for the
            // header and for every data row.
            var _ColumnsList = this._ExGridColumns.Where(e => e.Checked)?.ToList();
            Progress.Progress progress = new Progress.Progress("导出", "导出", p =>
            {
                int _Total = _Keys.Count;
                int _done = 0;
                p.ReportProgress(0, _Total);
                int _index = 0;
                // FileMode.Create truncates an existing file; the nested usings flush and close
                // the CSV before the result is reported below.
                using (FileStream mFileStream = new FileStream(_FileName, FileMode.Create))
                {
                    using (StreamWriter mStreamWriter = new StreamWriter(mFileStream, Encoding.Default))
                    {
                        using (var mCsvWriter = new CsvHelper.CsvWriter(mStreamWriter, new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)))
                        {
                            // With no checked columns the lambda returns here, so the created file
                            // stays empty and no export result or tracking call happens.
                            if (_ColumnsList == null || _ColumnsList.Count == 0)
                            { return; }
                            foreach (var itemColumns in _ColumnsList)
                            {
                                var _columName = itemColumns.ColumnTitle;
                                // Columns whose table maps to a material type get their header
                                // from ExportHelper.GetTitle instead of the grid title.
                                if (ExportHelper.TableNameTypes.TryGetValue(itemColumns.Column.Column.Table.GetTableName(), out ELocalMateriayType tempType))
                                    _columName = ExportHelper.GetTitle(tempType, itemColumns.Column);
                                mCsvWriter.WriteField(_columName);
                            }
                            mCsvWriter.NextRecord();
                            foreach (var x in this.JwDataGrid_Keyword.GetDataRow(_Keys.ToArray()))
                            {
                                _index++;
                                // _index and _done always advance together, once per row written.
                                _done++;
                                #region --导出当前行数据
                                foreach (var t in _ColumnsList)
                                {
                                    var _value = x[t.Column];
                                    // A null cell still writes an empty field, so later columns
                                    // stay aligned with the header.
                                    if (_value == null)
                                        mCsvWriter.WriteField(string.Empty);
                                    else
                                    {
                                        var _t = FormatCellValue(t.Column.Column, _value);
                                        // When PriceType is 1, the price cell is replaced by a
                                        // range built from the group's maximum price, e.g.
                                        // MaxPrice 5.5 becomes "1~5.5".
                                        if (t.Column.Column.Name.Equals(KeywordEditor.Price.Name) && (short)x[KeywordEditor.PriceType] == 1)
                                        {
                                            _t = x[GroupEditor.MaxPrice];
                                            _t = string.Format("1~{0}", _t).ToString();
                                        }
                                        mCsvWriter.WriteField(_t);
                                    }
                                }
                                #endregion
                                p.ReportProgress(_index, _Total, _done);
                                mCsvWriter.NextRecord();
                            }
                        };
                    }
                }
                #region --导出结果

                // Failed is the gap between selected keys and rows written, e.g. 50 keys and 48
                // rows report 48 done and 2 failed.
                p.ExportResultEvent(_done, _Total - _done, _FileName, title, "查看");
                TrackingManager.ClickAsync(ETrackCode.XiaoluButton, 1012001L, "导出关键词31", "嵌入");

                #endregion
            });

            #endregion

        }
        #region --编辑关键词通用接口

        /// <summary>
        /// 批量编辑关键词
        /// </summary>
        public void EditKeyword()
        {

            MEditPriceItem itemPrice = null;
            Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();

            #region--外部传进来
            // The price settings are fetched once and shared by every parallel EditPrice call.
            GetEditPriceItem(out itemPrice);
            #endregion
            #region --设置进度条
            string _title = "批量修改";
            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_title, null);
            CustomProgress.Show(_Progress, _title, "批量修改", p =>
            {
                var _Dic = GetSelectedModel();
                // The total is selected rows times index groups, e.g. 10 keywords across 2 groups
                // gives 20 steps.
                int _Total = GetSelectedCount() * _Dic.mIndexs.Count;
                p.ReportProgress(0, _Total);
                _Progress.SetValue(0);

                #region ----批量更新
                // At most four index groups are edited at the same time.
                System.Threading.Tasks.Parallel.ForEach(_Dic.mIndexs, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Cancelling skips groups that have not started; groups already running are
                    // not stopped here.
                    if (_Progress.IsCancel)
                        return;
                    List<long> Ids = null;
                    BKeyword.EditPrice(_Progress, item.Index.ID, _Dic, itemPrice, out Ids);
                    //记录被修改的物料信息
                    lock (_Mater)
                    {
                        // The lock is needed because Dictionary is not thread-safe and several
                        // groups may finish together.
                        if (!_Mater.ContainsKey(item.Index.ID))
                        {
                            _Mater[item.Index.ID] = new List<long>();
                        }
                        // The entry is replaced by the distinct IDs, e.g. [3, 3, 7] becomes [3,
                        // 7].
                        _Mater[item.Index.ID] = Ids.Distinct().ToList();
                    }
                });

                p.Completed();
                RefreshCvr();
                #endregion
                #region --刷新物料列表
                // Only the IDs collected above are refreshed; skipped groups have no entry.
                DeleteManager.RefreshMater(ELocalMateriayType.Keyword, _Mater);
                #endregion
            }, null, 100);
            #endregion
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="data"></param>
        public void Copy(CopyCutPasteModel data)
        {
            // Target parent key, then target unit, then the records counted below.
            var _TargetParent = GetTargetParent();
            //按计划将记录分组 原计划->原单元->ID
            var _SourceDic = GetDataByparent(data.Indexs);
            string _title = "复制";
            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(_title, null);
            CustomProgress.Show(_Progress, _title, "复制", p =>
            {
                // Source count is the sum of record counts across all source groups.
                int _source = 0;//统计总的来源数

                foreach (var item in _SourceDic.Values)
                {
                    _source += item.Count;
                }
                int _Target = 0;//统计总的修改记录数

                foreach (var item in _TargetParent)
                {
                    foreach (var tem in item.Value)
                    {
                        _Target += tem.Value.Count;
                    }
                }

                // Each source record is pasted into each target, e.g. 4 sources and 6 targets give
                // 24 steps.
                int _Total = _source * _Target;

                p.ReportProgress(0, _Total);
                _Progress.TotalValue = _Total;
                _Progress.SetValue(0);

                // Each parallel task pastes the whole source set into the units of one target key.
                System.Threading.Tasks.Parallel.ForEach(_TargetParent.Keys, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    if (_Progress.IsCancel)
                        return;
                    var _P2Us = _TargetParent[item];//目标单元
                    BKeyword.Paste(_Progress, item, _P2Us, data.EditType, _SourceDic);
                });

                // On cancel the progress is left without Completed.
                if (_Progress.IsCancel)
                    return;
                p.Completed();
            }, null);
            // The refresh runs after CustomProgress.Show returns and covers every target key, even
            // when the copy was cancelled.
            InvokeHelper.Invoke(() =>
            {
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Keyword, _TargetParent.Keys.ToList());
            });
        }
        public void OnAdvBtnClick()
        {
            // Passes true only when the drop-down is closed, so the templates are reloaded just
            // before it opens.
            OnSearchBar(!JwComboBoxSearch_AdvSearch.IsDropDownOpen);
        }
        internal void OnSearchBar(bool v)
        {
            if (v == true)
            {
                MSearchTemplates templates = MSearchTemplates.LoadBySearchType(BrilaViaType.Key);
                // ID 0 marks a placeholder entry for creating a new filter, inserted ahead of the
                // saved templates.
                var Item = (new MSearchTemplate() { ID = 0, Name = "新建筛选" });
                templates.Insert(0, Item);
                templates.SearchType = BrilaViaType.Key;

                //加载数据到筛选模板框
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                // Selecting index 0 always selects the placeholder, not a saved template.
                this.JwComboBoxSearch_AdvSearch.SelectedIndex = 0;
            }
        }

        #endregion

        /// <summary>
        /// Shared by the four methods below; each call replaces the previous template.
        /// </summary>
        DataTemplate ToolTipTemplate;
        private void KeywordBidTemplate()
        {
            // The as cast yields null if the resource is not a DataGridTemplateColumn, and reading
            // CellTemplate then throws NullReferenceException.
            ToolTipTemplate = (Resources["KeywordBidTemplate"] as DataGridTemplateColumn).CellTemplate;
        }
        private void PausedPopupTemplate()
        {
            ToolTipTemplate = (Resources["PausedPopupTemplate"] as DataGridTemplateColumn).CellTemplate;
        }
        private void DataKindGradeTemplate()
        {
            ToolTipTemplate = (Resources["DataKindGradeTemplate"] as DataGridTemplateColumn).CellTemplate;
        }
        private void CheckListNameTemplate()
        {
            ToolTipTemplate = (Resources["CheckListNameTemplate"] as DataGridTemplateColumn).CellTemplate;
        }
    }
}
