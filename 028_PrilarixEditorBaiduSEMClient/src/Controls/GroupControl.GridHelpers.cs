/*
 * Holds the helpers behind the group grid: refreshing it, scrolling to and loading the selected
 * rows, filling the advanced-search combo box, exporting rows to CSV, bulk-editing price ratios
 * and fetching a cell template. The CSV export and the price-ratio edit both start from the
 * selection model returned by GetExSelected and walk its search indexes. The export writes a
 * header row first, then either the grid's selected rows or every row each search index's query
 * returns, reporting progress after each record. The price-ratio edit runs on a progress dialog
 * and reloads the groups once every index has been handled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        public GroupControl()
        {
            InitializeComponent();
        }

        //右侧模板搜索列
        public static List<ColumnConfigEnum> SmartCol = new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.SmartFile,
                ColumnConfigEnum.SmartCharge,
                ColumnConfigEnum.SmartCaseCarousel,
                ColumnConfigEnum.SmartManualExtendTitle,
                ColumnConfigEnum.SmartSnapshot
            };

        //高级搜索列可用列
        public static List<string> MainColumns { get; set; } = new List<string>() {
            GroupReportConvertStatis.CTR.Name.ToLower(),
            GroupReportConvertStatis.ITR.Name.ToLower(),
            GroupReportConvertStatis.CAR.Name.ToLower(),
            GroupReportConvertStatis.WSR.Name.ToLower(),
        };

        /// <summary>
        /// Static, so one list is shared by every GroupControl instance; it starts empty.
        /// </summary>
        static List<MSearchColumnType> AdvColumn { get; set; } = new List<MSearchColumnType>();


        /// <summary>
        /// Passes the grid condition straight to GetSearchIndexes and returns its result unchanged.
        /// </summary>
        private SearchIndex[] ConvertCRPDataSource(ExGridDataCondition condition)
        {
            return GetSearchIndexes(condition);
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void FreshGrid()
        {
            // Refresh errors are logged and swallowed, so a failed refresh leaves the grid showing
            // its previous data instead of throwing to the caller.
            try
            {
                JwDataGrid_Group.FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("刷新失败", ex);
            }
        }

        /// <summary>
        /// 滑动到选中单元
        /// </summary>
        private void ScrollSelectedGroupRow()
        {
            // Uses the Group column configuration to find the grid's selected row and scroll it
            // into view.
            ColumnHelper.ScrollToSelectedRow(ColumnConfigEnum.Group, JwDataGrid_Group.Columns);
        }

            /// <summary>
            /// Load时加载数据
            /// </summary>
            private void LoadData()
        {
            // The edit panel is loaded with the keys currently selected in the grid, so an empty
            // selection passes an empty key list.
            GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList());
        }

        #region 高级搜索相关

        /// <summary>
        /// 初始化高级搜索模板
        /// </summary>
        private void InitSearchTemplates()
        {
            // Each call builds new UUIDs from this prefix plus a fresh GUID, so the built-in
            // templates get different UUIDs every time this runs.
            const string uuidPrefix = "AdvSearch_";
            MSearchTemplates templates = new MSearchTemplates();

            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "暂停状态",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = GroupEditor.Pause,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "标签",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = GroupEditor.Tag,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 1, 2, 3 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "重复标记",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = GroupEditor.RepeatTag,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "本地状态",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = GroupEditor.LocalStatus,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "关键词数量",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = KeywordList.GroupId,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "创意数量",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = IdeaList.IdeaId,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "关键词",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = KeywordEditor.Keyword,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem()
            {
                TemplateName = "创意模板",
                UUID = uuidPrefix + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>()
                {
                    new MAdvSearchColumnCondition()
                    {
                        Column = IdeaEditor.IdeaTemplateId,
                        Filter = new MSearchFilterItem(SearchColumnValueType.Enum) { FilterSign = EFilterSign.In, ValueList = new List<object>() { 0, 1 } }
                    }
                }
            });

            // Stored templates for the current user and database are appended after the eight
            // built-in ones, so the built-ins always head the list.
            foreach (MAdvSearchTemplateItem item in AdvSearchManager.GetSearchTemplates(SearchTemplateKey, User.UserId, Sem.DataBase))
            {
                templates.Add(item);
            }

            // The finished list is handed to the combo box through the dispatcher at Normal
            // priority rather than being assigned directly.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this, true, DispatcherPriority.Normal);
        }

        #endregion

        /// <summary>
        /// 导出单元到文件
        /// </summary>
        private void ExportCsv(CustomProgress progress, int count, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            // allCount comes from the caller and is the total the progress bar and the failure
            // count are measured against.
            int allCount = count;
            int sucessCount = 0;
            progress.ReportProgress(0, allCount);
            int progressCount = 0;

            CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture);
            config.ReadingExceptionOccurred += OnCsvReadingException;

            // FileMode.Create truncates an existing file, so the file is emptied as soon as the
            // export starts.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
            using (CsvWriter csvWriter = new CsvWriter(writer, config))
            {
                // Checked after the file is opened, so a null or empty column list leaves an empty
                // file and returns without showing the result dialog or sending the tracking call.
                if (columnsList == null || columnsList.Count == 0)
                {
                    return;
                }

                foreach (ExGridDataColumn column in columnsList)
                {
                    string header = column.ColumnTitle;
                    ELocalMateriayType materiayType;
                    // When the column's table maps to a material type, the header comes from
                    // ExportHelper.GetTitle instead of the grid's column title.
                    if (ExportHelper.TableNameTypes.TryGetValue(column.Column.Column.Table.GetTableName(), out materiayType))
                    {
                        header = ExportHelper.GetTitle(materiayType, column.Column);
                    }
                    csvWriter.WriteField(header);
                }
                // Ends the header row so the data records start on the next line.
                csvWriter.NextRecord();

                GetExSelectedModel selected = GetExSelected();
                // Only an explicit selection (entries present and not in except mode) is exported
                // from the grid's selected rows; an empty selection or an except-mode selection
                // falls through to querying every search index.
                if (selected.GetDic.Count > 0 && !selected.IsExceptSelected)
                {
                    foreach (DataReaderItem row in JwDataGrid_Group.GetDataRow(JwDataGrid_Group.GetSelectedKeys().ToArray()))
                    {
                        WriteCsvRecord(columnsList, row, csvWriter, ref progressCount, ref sucessCount);
                        progress.ReportProgress(progressCount, allCount, sucessCount);
                    }
                }
                else
                {
                    foreach (SearchIndex searchIndex in selected.mIndexs)
                    {
                        Command command = CreateCommand();
                        DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, searchIndex.Index.ID);
                        // The index's own Where builder becomes the command's filter, so the query
                        // returns the same rows the search shows.
                        SearchIndex index = selected.mIndexs.Find(s => s.Index.ID == searchIndex.Index.ID);
                        command.WhereBuilder = index.Where;
                        // In except mode the deselected groups of this index are excluded; for
                        // example, if index 3 maps to groups 10 and 11, its query adds GroupId !=
                        // {10, 11}, while indexes with no entry are exported unfiltered.
                        if (selected.GetDic.Count > 0 && selected.IsExceptSelected && selected.GetDic.Keys.Contains(searchIndex.Index.ID))
                        {
                            command.WhereBuilder.And(GroupEditor.GroupId != selected.GetDic[searchIndex.Index.ID].ToArray());
                        }
                        command.ExecuteDataReader(dbIndex, item =>
                        {
                            WriteCsvRecord(columnsList, item, csvWriter, ref progressCount, ref sucessCount);
                            progress.ReportProgress(progressCount, allCount, sucessCount);
                            return true;
                        }, 10000, true);
                    }
                }
            }

            // Failures are derived as the total minus successes; with count 100 and 97 rows
            // written, the dialog reports 97 succeeded and 3 failed.
            progress.ShowExportResult(sucessCount, allCount - sucessCount, fileName, title, "导出完成");
            TrackingManager.ClickAsync(ETrackCode.Export, 1012001L, "单元导出", "导出");
        }

        /// <summary>
        /// 高级修改出价比例
        /// </summary>
        private void EditPriceRatioSenior(MEditPriceItem itemPrice)
        {
            string title = "修改出价比例";
            // The progress object is shared by all parallel workers below so a cancel request is
            // seen by each of them.
            Prilarix.Common.Progress progress = new Prilarix.Common.Progress(title, (ProgressRunEventHandler)null);
            ColumnHelper.RunProgress(progress, title, "正在修改出价比例", customProgress =>
            {
                GetExSelectedModel selected = GetExSelected();
                // At most four search indexes are edited at once; Parallel.ForEach blocks until
                // all of them finish, so Finish and ReloadGroups run only after every index is
                // done.
                Parallel.ForEach(selected.mIndexs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Cancellation is checked only before an index starts, so an index already
                    // being edited runs to completion.
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    BGroup.PriceRatioSeniorEditor(progress, item.Index.ID, selected, itemPrice);
                });
                customProgress.Finish();
                ReloadGroups();
            }, null, 100);
        }

        /// <summary>
        /// 获取模板列的单元格模板
        /// </summary>
        private DataTemplate GetCellTemplate()
        {
            // Reads the cell template from the DataGridTemplateColumn stored in the control's
            // resources under the key GroupTemplateColumn.
            return (Resources["GroupTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
        }
    }

}
