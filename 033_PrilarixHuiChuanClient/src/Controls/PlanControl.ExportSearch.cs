/*
 * Handles the plan page's toolbar and grid actions. It exports the selected plan rows to a CSV
 * file, builds numeric filter conditions, batch-edits the maximum premium ratio, routes search
 * text to an ID or name search, toggles the filter panel, pastes clipboard data into target units
 * and adds plans across accounts. Most batch actions follow one pattern: check privileges, then
 * open a JwCommon.Progress whose callback counts the work, runs BPlan calls (in parallel, at most
 * 4 at a time, for the edit and paste actions) and ends with FinishAndOpenFolder. The _Column
 * field is shared state that both the filter builder and the template swapper read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.ExControl;
using System.IO;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using static QuaveNor.Ellanix.Account;
using Prilarix.Login.V3;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using CsvHelper;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 计划页
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 导出

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="_Count"></param>
        /// <param name="_FileName"></param>
        /// <param name="_ColumnsList"></param>
        /// <param name="_specialColumns"></param>
        /// <param name="_title"></param>
        public void StartExport(int _Count, string _FileName, List<ExGridDataColumn> _ColumnsList, List<string> _specialColumns, string _title)
        {
            // All of the work runs inside the progress callback: counting, writing the file, the
            // final report and the tracking click.
            new JwCommon.Progress("导出", (progress =>
            {
                // _Count is only the total shown by the progress bar, and the failure count
                // reported at the end is _Count minus the rows written. For example, with _Count
                // 10 and 8 selected rows written, it reports 8 succeeded and 2 failed.
                var count = _Count;

                //成功条数
                var successCount = 0;

                progress.ReportProgress(0, count);
                int current = 0;

                // FileMode.Create overwrites an existing file. The nested using blocks flush and
                // close the writer before FinishAndOpenFolder is reached.
                using (var fs = new FileStream(_FileName, FileMode.Create))
                {
                    // Encoding.Default writes with the system's default code page.
                    using (var sw = new StreamWriter(fs, Encoding.Default))
                    {
                        using (var csvWriter = new CsvWriter(sw, CSVConfig.GetConfig()))
                        {
                            // This check runs after the file has been created, so an empty column
                            // list leaves an empty file and returns before the finish report and
                            // the tracking call.
                            if (_ColumnsList == null || _ColumnsList.Count == 0)
                            {
                                return;
                            }

                            //写标题
                            foreach (var column in _ColumnsList)
                            {
                                // Special columns are matched by lower-cased column name, so
                                // _specialColumns must hold lower-case names. A matched column
                                // gets a "*" prefix, and it must be a JwDataGridTemplateColumn or
                                // the cast throws.
                                if (_specialColumns.Contains(column.Column.Name.ToLower()))
                                {
                                    csvWriter.WriteField("*" + ((Prilarix.Control.JwDataGridTemplateColumn)column).ColumnTitle);
                                }
                                else
                                {
                                    csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.plan, column));
                                }
                            }
                            csvWriter.NextRecord();

                            // Only the grid's selected rows are exported, fetched by their
                            // selected keys.
                            foreach (var row in JwDataGrid_Plan.GetDataRow(JwDataGrid_Plan.GetSelectedKeys().ToArray()))
                            {

                                current++;
                                // Every written row counts as a success, so successCount always
                                // equals current here.
                                successCount++;

                                //写内容
                                foreach (var column in _ColumnsList)
                                {
                                    // A null cell is written as an empty field, so each record
                                    // keeps the same number of fields as the header.
                                    var itemValue = row[column.Column];

                                    if (itemValue == null)
                                    {
                                        csvWriter.WriteField(string.Empty);
                                        continue;
                                    }
                                    // Non-null values are formatted by GetPlanContent, using the
                                    // grid column's SqlColumn to decide the text.
                                    var content = AccountExportHelper.GetPlanContent((SqlColumn)column.Column.Column, itemValue, 0);

                                    csvWriter.WriteField(content);

                                }

                                // Progress is reported before NextRecord ends the row.
                                progress.ReportProgress(current, count, successCount);
                                csvWriter.NextRecord();
                            }
                        }
                    }
                }
                // "选中部分" tells the finish dialog that only the selection was exported.
                progress.FinishAndOpenFolder(successCount, count - successCount, _FileName, _title, "选中部分");
                TrackingManager.ClickAsync(ETrackCode.计划管理查看计划页导出, 1002003, "计划管理查看计划页导出", "*");
            }));
        }
        #endregion

        #region 筛选

        /// <summary>
        /// Current filter or template column, read by CreateFilter_Count and TryReplaceTemplate. It
        /// must be set before either of them is called.
        /// </summary>
        SqlColumn _Column = null;

        #region 新筛选控件

        /// <summary>
        /// Builds a WhereBuilder from the filter's sign and values, adding And conditions on
        /// _Column. It returns null when there are no values and an empty builder when the sign
        /// matches no case.
        /// </summary>
        private WhereBuilder CreateFilter_Count(SqlColumn column, MSearchFilter condition)
        {

            WhereBuilder where = new WhereBuilder();
            // Exceptions thrown while building are discarded, and the builder is returned with
            // whatever conditions were added before the failure.
            try
            {
                var curItem = condition.FilterItem;
                if (curItem == null || curItem.ValueList == null || curItem.ValueList.Count == 0)
                {
                    return null;
                }

                switch (curItem.FilterSign)
                {
                    case EFilterSign.等于:
                        // Every entered value is wrapped and compared as one array against the
                        // column.
                        List<Value> listEqual = new List<Value>();
                        foreach (var item in curItem.ValueList)
                        {
                            listEqual.Add(new Value(item));
                        }
                        where.And(_Column.Column == listEqual.ToArray());
                        break;
                    case EFilterSign.不等于:
                        List<Value> listNotEqual = new List<Value>();
                        foreach (var item in curItem.ValueList)
                        {
                            listNotEqual.Add(new Value(item));
                        }
                        where.And(_Column.Column != listNotEqual.ToArray());
                        break;
                    case EFilterSign.大于:
                        where.And(_Column.Column > new Value(curItem.ValueList[0]));
                        break;
                    case EFilterSign.等于N:
                        where.And(_Column.Column == new Value(curItem.ValueList[0]));
                        break;
                    case EFilterSign.小于N:
                        where.And(_Column.Column < new Value(curItem.ValueList[0]));
                        where.And(_Column.Column > (Value)(-1));
                        break;
                    case EFilterSign.大于等于N:
                        where.And(_Column.Column >= new Value(curItem.ValueList[0]));
                        break;
                    case EFilterSign.小于等于N:
                        where.And(_Column.Column <= new Value(curItem.ValueList[0]));
                        where.And(_Column.Column > (Value)(-1));
                        break;
                    // With two values the range is inclusive on both ends: [10, 20] adds >= 10 and
                    // <= 20. With one value only the lower bound is applied, and the default right
                    // of 0 goes unused.
                    case EFilterSign.区间:
                        var left = new Value(curItem.ValueList[0]);
                        var right = new Value(0);
                        if (curItem.ValueList.Count > 1)
                        {
                            right = new Value(curItem.ValueList[1]);
                            where.And(_Column.Column >= left);
                            where.And(_Column.Column <= right);
                        }
                        else
                        {
                            where.And(_Column.Column >= left);
                        }
                        break;
                    case EFilterSign.不等于N:
                        where.And(_Column.Column != new Value(curItem.ValueList[0]));
                        break;
                }

            }
            catch (Exception)
            {

            }
            // For the greater-than signs, an Or condition on the column equal to -1 is added after
            // the switch.
            if (condition.FilterItem.FilterSign == EFilterSign.大于 || condition.FilterItem.FilterSign == EFilterSign.大于等于N)
            {
                where.Or(column.Column == (Value)(-1));
            }
            return where;

        }

        #endregion

        #region 公用方法

        /// <summary>
        /// 尝试替换列模板
        /// </summary>
        /// <param name="column"></param>
        private void TryReplaceTemplate(DataGridTemplateColumn column)
        {
            // TemplateType 1 or 2 selects a cell template from this control's resources, and any
            // other value leaves the column unchanged. The resource keys must exist and hold
            // DataGridTemplateColumn entries, or reading CellTemplate fails.
            if (_Column.TemplateType == 1)
            {
                var _tempalte = (this.Resources["TempLateText"] as DataGridTemplateColumn).CellTemplate;

                column.CellTemplate = _tempalte;
                return;
            }
            if (_Column.TemplateType == 2)
            {
                var _tempalte = (this.Resources["TempLateTextPriceRate"] as DataGridTemplateColumn).CellTemplate;
                column.CellTemplate = _tempalte;
                return;
            }
        }

        /// <summary>
        /// 获取选中行
        /// </summary>
        /// <returns></returns>
        private List<SearchKey> GetSelectedKeys()
        {
            var _Keys = JwDataGrid_Plan.GetSelectedKeys();
            return _Keys;
        }

        #endregion

        #endregion

        #region 批量修改最大溢价比例

        /// <summary>
        /// Batch-edits the maximum premium ratio. The user needs Edit privilege on the selected
        /// plan keys, then a value is taken from the edit dialog, and each unlocked parent group is
        /// updated.
        /// </summary>
        private void btn_SetPriceRate_Click(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.HuiChuan.Client.Common.CheckPrivilegeHelper.CheckPrivilege(
           new Func<List<long>>(JwDataGrid_Plan.GetSelectedKeys), EPrivilegeTableWord.Plan, EPrivilegeType.Edit))
            {
                return;
            }
            // A null result from the dialog ends the handler without starting a progress window.
            var itemPrice = EditPriceItemLoader.Load(sender as System.Windows.Controls.Control, EEditPriceItem.计划最高溢价比例);
            if (itemPrice == null) return;

            // The progress variable is declared first so the callback can capture it and check
            // IsCancel on it.
            JwCommon.Progress progress = null;
            progress = new JwCommon.Progress("修改最高溢价比例", new Action<CustomProgress>(customProgress =>
            {
                // Each dictionary key is passed to BPlan.EditPrice together with its selected
                // entries, at most 4 groups at a time.
                var _Dic = this.GetUnLockedAck2SelectKeys();
                Parallel.ForEach(_Dic.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (item) =>
                {
                    // Cancel is checked only before a group starts, so edits already running still
                    // finish.
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    BPlan.EditPrice(progress, item, _Dic[item], itemPrice);
                });
                customProgress.FinishAndOpenFolder();
                this.ResetButtons();
                // The detail refresh happens only for a single-row selection and goes through
                // InvokeHelper.
                if (this.GetSelectedRowCount() == 1)
                {
                    InvokeHelper.Invoke(this.RefreshSelectItem);
                }

            }));
        }

        #endregion

        #region 筛选

        private void InitFilterBox()
        {
            // The header dropdown takes its filter settings from the plan grid itself and from the
            // left-tree exception filter list.
            this.JwDataGrid_Plan.ColumnHeaderDropDownContent = new FunctionColumnHeaderDropdownContent()
            {
                FilterBoxIsInRow = this.JwDataGrid_Plan.FilterBoxIsInRow,
                FilterBoxIsInHeader = false,
                StrangeList = MLeftTreeFilter.Instance.ExcetFilter,
                FilterColumn = this.JwDataGrid_Plan.FilterColumn,
                ResetFilter = this.JwDataGrid_Plan.FilterCondition,
            };
        }

        #endregion
        /// <summary>
        /// 默认搜索通过ID
        /// </summary>
        /// <param name="searchText"></param>
        public void DoSearch(string searchText)
        {
            // Any text that parses as a long goes to the ID search. For example, "12345" and "-5"
            // search by ID, while "12a" searches by name.
            if (long.TryParse(searchText, out _))
            {
                DoSearchPlanId(searchText);
            }
            else
            {
                DoSearchPlanName(searchText);
            }
        }
        public void DoSearchPlanId(string searchText)
        {
            // The search box is filled first, because Search is called with null sender and
            // arguments.
            PlanIdSearch.Text = searchText;
            Search(null, null);
        }
        public void DoSearchPlanName(string searchText)
        {
            PlanNambrilaVia.Text = searchText;
            Search(null, null);
        }

        /// <summary>
        /// timbrilaVia is a toggle state. The first click opens the panel (0→1), the second closes
        /// it (1→2), and after that the state alternates between 2 (closed) and 3 (open).
        /// </summary>
        private int timbrilaVia = 0;
        /// <summary>
        /// 筛选日期操作
        /// </summary>
        public void FilterPerfoManClick()
        {
            //关闭所有菜单
            HomeCampaignControl.HidePop();

            //搜索替换为筛选
            ReadyMoveFilter();
            //滑动条动画
            if (timbrilaVia == 0)
            {
                TbtnShowPanel_Checked();
                timbrilaVia = 1;
            }
            else if (timbrilaVia == 1)
            {
                TbtnShowPanel_Unchecked();
                timbrilaVia = 2;
            }
            else if (timbrilaVia == 2)
            {
                TbtnShowPanel_Checked();
                timbrilaVia = 3;
            }
            else if (timbrilaVia == 3)
            {
                TbtnShowPanel_Unchecked();
                timbrilaVia = 2;
            }
        }

        #region 复制粘贴
        
        /// <summary>
        /// 清空CopyCutPaste
        /// </summary>
        public void ClearCopyCutPaste()
        {
            // Once the data is cleared, PasteCopyCut returns at its first check until new data is
            // copied.
            CopyCutPasteHelper.Data = null;
        }

        /// <summary>
        /// Sequence snapshot chosen by the paste area. A PasteAreaType other than the two handled
        /// cases keeps the previous value.
        /// </summary>
        Sequences _Seq;
        public void PasteCopyCut(List<long> unitId)
        {
            // Pasting needs clipboard data of plan type that has a payload; otherwise nothing
            // happens.
            var data = CopyCutPasteHelper.Data;
            if (data == null)
            {
                return;
            }
            if (data.MaterialType != ELocalMateriayType.plan)
            {
                return;
            }
            if (data.ClipboardData == null)
            {
                return;
            }
            var _SourceDic = this.GetSelectKeysDig();
            var _TargetParent = this.GetUnLockedAck2SelectKeys(unitId);
            var count = 0;
            foreach (var item in _SourceDic.Values)
            {
                count += item.Count;
            }
            var itemCount = 0;
            foreach (var item in _TargetParent)
            {
                itemCount += item.Value.Count;
            }
            // The work count is sources times targets. For example, 3 selected plans and 2 target
            // units give 6 operations, and an empty side gives 0, which stops the paste.
            count = count * itemCount;
            if (count == 0)
            {
                return;
            }
            var _plansId = _SourceDic.Keys.ToList();
            switch(data.PasteAreaType)
            {
                case EPasteAreaType.计划序列:
                    // The sequences are cloned, so the dialog works on a copy.
                    _Seq = PlanSequences.Instance.Clone() as Sequences;
                    break;
                case EPasteAreaType.已选计划:
                    _Seq = StrangeData.SelectdPlans.Clone() as Sequences;
                    break;
            }
            // Only Paste asks for confirmation; any other edit type starts executing at once.
            if (data.EditType == EEditType.Paste)
            {
                var allCopyPaste = new CopyPasteWindow(count, _plansId, EDataType.计划, _Seq);
                // The paste stops if the dialog closes with false or its result is false.
                if (allCopyPaste.ShowDialog() == false) return;
                if (allCopyPaste.GetResult() == false)
                {
                    return;
                }
            }

            //执行
            JwCommon.Progress progress = null;
            progress = new JwCommon.Progress("执行", new Action<CustomProgress>(customProgress =>
            {
                var sourceCount = 0;
                foreach (var source in _SourceDic.Values)
                {
                    sourceCount += source.Count;
                }
                var targetCount = 0;
                foreach (var target in _TargetParent)
                {
                    targetCount += target.Value.Count;
                }
                // The total is recomputed inside the callback the same way as above and is used
                // for the progress bar.
                var total = sourceCount * targetCount;

                customProgress.ReportProgress(0, total);
                progress.SetValue(0);
                // Each target parent is pasted with its own unit ids and the whole source
                // dictionary, at most 4 parents at a time.
                Parallel.ForEach(_TargetParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                item =>
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    var _unitId = _TargetParent[item].Keys.ToList();
                    BPlan.Paste(item, _unitId, data.EditType, _SourceDic, progress);
                }
                );
                // A cancelled run skips the finish report.
                if (progress.IsCancel)
                {
                    return;

                }
                customProgress.FinishAndOpenFolder();
            }), 1);

        }


        #endregion

        #region 添加计划


        /// <summary>
        /// Adds plans for accounts chosen in the left tree, after checking Add privilege.
        /// </summary>
        private void BAddFilter_Click(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.HuiChuan.Client.Common.CheckPrivilegeHelper.CheckPrivilege(
            null, EPrivilegeTableWord.Plan, EPrivilegeType.Add))
            {
                return;
            }

            var accIds = LeftTreeControl.LeftTreeDataSourceProvider.GetSelectedKeys();
            // The handler returns when zero or one account is selected, so it goes on only with
            // two or more.
            if (accIds == null || accIds.Count == 0 || accIds.Count == 1)
            {
                return;
            }
            var AddPlansModel = new List<SelectedIndex<PlanEdit>>();
            foreach (var accId in accIds)
            {
                var acc = AccountDataSource.Instance.GetItem(accId);
                // Account ids that the data source cannot find are skipped.
                if (acc == null) continue;
                // Each account gets a fresh default PlanEdit model.
                AddPlansModel.Add(new SelectedIndex<PlanEdit>(accId, acc.Name, PlanEdit.GetModel()));
            }

            var AccountList = new List<long>();
            JwCommon.Progress progress = null;
            progress = new JwCommon.Progress("添加计划", new Action<CustomProgress>(customProgress =>
            {
                //添加个数
                var count = 0;
                foreach (var item in AddPlansModel)
                {
                    // The total is the sum of every model's keys.
                    count += item.keys.Count;

                    AccountList.Add(item.accId);
                }
                customProgress.ReportProgress(0, count);
                progress.TotalValue = count;
                progress.SetValue(0);

                // Cancel is checked once, before BPlan.Add runs.
                if (progress.IsCancel)
                {
                    return;
                }
                BPlan.Add(AddPlansModel, progress);
                customProgress.FinishAndOpenFolder();
            }));
        }

        #endregion

        public void RefreshSelectItem()
        {
            #region 修改选中行的读取方式
            // The refresh goes through the page's grid under FrameModel.Instance, and then the
            // buttons are reset to match the selection.
            FrameModel.Instance.Page.JwDataGrid_Plan.RefreshSelectedItem();
            #endregion
            ResetButtons();
        }
    }
}
