/*
 * Sets up the plan list screen and feeds its grid from a search cache. The constructor hooks
 * button, menu, grid and edit-panel events, builds the cache from a joined plan query, and binds
 * optional hotkeys. When the grid asks for data, the current condition and the tree selection
 * become one search index per selected account, and the cache is queried with them. Export writes
 * one CSV record per data-reader row, and each hotkey handler forwards to the matching click
 * handler, logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using Microsoft.Win32;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 构造函数
        /// <summary>
        /// The order matters: controls must exist before events are hooked, and _planSearchCache
        /// must be set before the grid raises LoadData, because JwDataGrid_Plan_LoadData reads it.
        /// </summary>
        public PlanControl()
        {
            InitializeComponent();

            InitControlEvent();

            // The cache is built from the joined plan query in GetPlanCommand and is given the
            // account id and plan id columns.
            _planSearchCache = new SearchCache(GetPlanCommand(), new Column[] { Sem.Account.AccountId, Sem.PlanList.PlanId });

            InitHotKey();
        }
        #endregion

        #region 控件初始化事件
        private void InitControlEvent()
        {
            // Toolbar buttons and the context-menu items hooked below share the same handlers, so
            // a change to a handler affects both entry points.
            UB2QPXC9XZ.Click += new RoutedEventHandler(JwButtonBoxItem_Edit_Click);
            JwButtonBoxItem_Upload.Click += new RoutedEventHandler(Upload_Click);
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            JwButtonBoxItem_Delete.Click += new RoutedEventHandler(Delete_Click);
            Sm9QFcEpgK.Click += new RoutedEventHandler(DeleteReAdd_Click);
            Button_Restore.Click += new RoutedEventHandler(Restore_Click);
            Button_Copy.Click += new RoutedEventHandler(Menu_Copy_Click);
            Button_Paste.Click += new RoutedEventHandler(PasteParameter_Click);
            Button_Cut.Click += new RoutedEventHandler(Menu_Cut_Click);
            D0RQeMYhT8.Click += new RoutedEventHandler(Error_Click);
            JwDataGrid_Plan.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_Plan_SelectedKeysChanged);
            Button_BatchAdd.Click += new RoutedEventHandler(BatchAdd_Click);
            JwDataGrid_Plan.LoadData += new ExGridData.LoadDataDelegate(JwDataGrid_Plan_LoadData);
            // This one is assigned with = rather than +=, so it replaces any delegate already set,
            // and only one search-index provider is active.
            JwDataGrid_Plan.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(JwDataGrid_Plan_GetSearchIndex);
            JwDataGrid_Plan.SearchWatermark = "搜索计划名称、状态、预算、时段、地域、ID、广告位类型、排期、推广目的、推广链接、流速、合作区域、投放产品";
            // The int is appended as text, so a tag whose string is "Plan" gives the key
            // "Plan154".
            JwDataGrid_Plan.SearchUnique = this.FrameMenuTag.ToString() + 154;
            JwDataGrid_Plan.ColumnHeaderChanged += new Action(JwDataGrid_Plan_ColumnHeaderChanged);
            JwDataGrid_Plan.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Plan_TrackingFilterEvent);
            JwDataGrid_Plan.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Plan_TrackingSortChangedEvent);
            JwDataGrid_Plan.TrackingTextSearchEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Plan_TrackingTextSearchEvent);
            // The edit panel starts disabled and pulls the selection and count through the
            // callbacks below instead of receiving them directly.
            PlanEdit.IsEnabled = false;
            PlanEdit.GetSelectedKey += new Func<List<SelectedIndex<long>>>(PlanEdit_GetSelectedKey);
            PlanEdit.GetExSelectedKey += new Func<GetExSelectedModel>(PlanEdit_GetExSelectedKey);
            PlanEdit.GetSelectedCount += new Func<int>(PlanEdit_GetSelectedCount);
            // The edit panel can ask the screen to reload the grid through this callback after it
            // changes data.
            PlanEdit.RefreshGrid += new Action(PlanEdit_RefreshGrid);

            // 添加 JwDataGrid_Plan 双击事件
            this.JwDataGrid_Plan.MouseDoubleClick += JwDataGrid_Plan_MouseDoubleClick;

            JwComboBoxSearch_AdvSearch.SelectedValuePath = "Key";	//设置 SelectedValue 对应的字段
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Name";	//设置SelectedText 对应的字段
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Runs after the advanced-search handlers are attached, so items loaded here already
            // respond to clicks.
            _AdvSearch_Load();

            Menu_Copy.Click += new RoutedEventHandler(Menu_Copy_Click);
            Menu_Cut.Click += new RoutedEventHandler(Menu_Cut_Click);
            Menu_Paste.Click += new RoutedEventHandler(PasteParameter_Click);
            Menu_Delete.Click += new RoutedEventHandler(Delete_Click);
            Menu_DeleteReAdd.Click += new RoutedEventHandler(DeleteReAdd_Click);
            Menu_Restore.Click += new RoutedEventHandler(Restore_Click);
            Menu_Upload.Click += new RoutedEventHandler(Upload_Click);
            Menu_Export.Click += new RoutedEventHandler(Button_Export_Click);
            Menu_SelectAll.Click += new RoutedEventHandler(SelectAll_Click);
            Menu_CopyName.Click += new RoutedEventHandler(CopyName_Click);

            // One variable is reused by every block below, and each lookup overwrites it.
            HotkeyModel Hotkey = null;

            #region 全选
            // Each block follows the same pattern. If the lookup returns null, the block is
            // skipped and that action has no shortcut. Otherwise the command binding gets the
            // command and its Executed handler, and the key binding gets the key, modifiers and
            // the same command, so pressing the gesture routes to the handler.
            Hotkey = HotkeyManager.GetHotkey("{Ctrl+C}");
            if (Hotkey != null)
            {
                nvSQlRumvn.Command = _selectAllCommand;
                nvSQlRumvn.Executed += new ExecutedRoutedEventHandler(SelectedAllCmdExe);
                dZHQUgHLte.Key = Hotkey.Key;
                dZHQUgHLte.Modifiers = Hotkey.Modifier;
                dZHQUgHLte.Command = nvSQlRumvn.Command;
            }
            #endregion

            #region 新增
            Hotkey = HotkeyManager.GetHotkey("{Ctrl+A}");
            if (Hotkey != null)
            {
                tGnQX7vxeD.Command = _addCommand;
                tGnQX7vxeD.Executed += new ExecutedRoutedEventHandler(AddCmdExe);
                g1mQuqvZKd.Key = Hotkey.Key;
                g1mQuqvZKd.Modifiers = Hotkey.Modifier;
                g1mQuqvZKd.Command = tGnQX7vxeD.Command;
            }
            #endregion

            #region 批量新增
            Hotkey = HotkeyManager.GetHotkey("{F2}");
            if (Hotkey != null)
            {
                bMTQvBdZor.Command = _batchAddCommand;
                bMTQvBdZor.Executed += new ExecutedRoutedEventHandler(BatchAddCmdExe);
                PUGQqsV4Vi.Key = Hotkey.Key;
                PUGQqsV4Vi.Modifiers = Hotkey.Modifier;
                PUGQqsV4Vi.Command = bMTQvBdZor.Command;
            }
            #endregion

            #region 删除重建
            Hotkey = HotkeyManager.GetHotkey("{F3}");
            if (Hotkey != null)
            {
                RYjQcmGeO4.Command = _deleteReAddCommand;
                RYjQcmGeO4.Executed += new ExecutedRoutedEventHandler(DelCmdExe);
                euiQI9euVL.Key = Hotkey.Key;
                euiQI9euVL.Modifiers = Hotkey.Modifier;
                euiQI9euVL.Command = RYjQcmGeO4.Command;
            }
            #endregion

            #region 删除
            Hotkey = HotkeyManager.GetHotkey("{Ctrl+V}");
            if (Hotkey != null)
            {
                R29Q2ituIm.Command = _deleteCommand;
                R29Q2ituIm.Executed += new ExecutedRoutedEventHandler(DeleteCmdExe);
                CwZQdsgKx5.Key = Hotkey.Key;
                CwZQdsgKx5.Modifiers = Hotkey.Modifier;
                CwZQdsgKx5.Command = R29Q2ituIm.Command;
            }
            #endregion

            #region 还原
            Hotkey = HotkeyManager.GetHotkey("{F6}");
            if (Hotkey != null)
            {
                xllQoWY7mL.Command = _restoreCommand;
                xllQoWY7mL.Executed += new ExecutedRoutedEventHandler(RestoreCmdExe);
                eX8Q8tqRpj.Key = Hotkey.Key;
                eX8Q8tqRpj.Modifiers = Hotkey.Modifier;
                eX8Q8tqRpj.Command = xllQoWY7mL.Command;
            }
            #endregion

            #region 复制
            Hotkey = HotkeyManager.GetHotkey("{F7}");
            if (Hotkey != null)
            {
                fUxQK3cqId.Command = _copyCommand;
                fUxQK3cqId.Executed += new ExecutedRoutedEventHandler(CopyCmdExe);
                iaxQmwvDFN.Key = Hotkey.Key;
                iaxQmwvDFN.Modifiers = Hotkey.Modifier;
                iaxQmwvDFN.Command = fUxQK3cqId.Command;
            }
            #endregion

            #region 粘贴
            Hotkey = HotkeyManager.GetHotkey("{Ctrl+X}");
            if (Hotkey != null)
            {
                iAmQ0AfMio.Command = _pasteCommand;
                iAmQ0AfMio.Executed += new ExecutedRoutedEventHandler(PasteCmdExe);
                Wu5QCSM21G.Key = Hotkey.Key;
                Wu5QCSM21G.Modifiers = Hotkey.Modifier;
                Wu5QCSM21G.Command = iAmQ0AfMio.Command;
            }
            #endregion

            #region 剪切
            Hotkey = HotkeyManager.GetHotkey("{F12}");
            if (Hotkey != null)
            {
                ko7QY3sby1.Command = _cutCommand;
                ko7QY3sby1.Executed += new ExecutedRoutedEventHandler(CutCmdExe);
                o7OQ3mVkT4.Key = Hotkey.Key;
                o7OQ3mVkT4.Modifiers = Hotkey.Modifier;
                o7OQ3mVkT4.Command = ko7QY3sby1.Command;
            }
            #endregion
        }
        #endregion

        #region 刷新数据
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // The grid does the refresh itself, and data reaches it through the LoadData delegate
            // hooked above.
            this.JwDataGrid_Plan.ToRefreshData();
        }

        /// <summary>
        /// The grid is refreshed first and the selected keys are read afterwards, so the edit panel
        /// loads the selection as it stands after the refresh.
        /// </summary>
        private void PlanEdit_RefreshGrid()
        {
            PlanEdit_RefreshGridData();
            PlanEdit.LoadData(this.JwDataGrid_Plan.GetSelectedKeysList());
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 加载数据的委托
        /// </summary>
        /// <param name="gridDataCondition"></param>
        /// <returns></returns>
        PlanItem[] JwDataGrid_Plan_LoadData(ExGridDataCondition gridDataCondition)
        {
            // The condition is turned into per-account indexes, and the cache returns the matching
            // plan rows.
            return _planSearchCache.GetIndexs<PlanItem>(GetSearchIndexs(gridDataCondition));
        }

        /// <summary>
        /// Search缓存表生成
        /// </summary>
        /// <returns></returns>
        Command GetPlanCommand()
        {
            try
            {
                // Selects the display columns from BPlan.DisplayColumn. The inner join keeps only
                // plans that have a PlanEditor row, while the left joins keep plans even without a
                // matching account or report-statistics row.
                Command _Command = Sem.PlanList.Select(Prilarix.Editor.BaiduSEM.Bll.BPlan.DisplayColumn.Values.ToArray());
                _Command.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                _Command.LeftJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
                _Command.LeftJoin(Sem.PlanList, Sem.PlanReportConvertStatis, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReportConvertStatis.PlanId));

                return _Command;
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the method falls through to return null.
                LogMethods.WriteError("创建查询缓存命令", ex);
            }
            return null;
        }

        /// <summary>
        /// 转SearchIndex
        /// </summary>
        /// <returns></returns>
        SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                // The condition is kept in _lastCondition as well as being used here.
                this._lastCondition = condition;
                List<SearchIndex> _SearchIndex = new List<SearchIndex>();
                // One SearchIndex is built for each selected tree item. Its Index comes from the
                // item's platform and account id.
                foreach (var _LeftTree in SelectTreeItems)
                {
                    SearchIndex _SearchIndex_One = new SearchIndex();
                    _SearchIndex_One.Index = DBKeyHelper.GetTableIndex(_LeftTree.plat, _LeftTree.accId);

                    // Fully and half-selected plan ids are merged. For example, PlanIds {1,2} and
                    // HalfPlanIds {3} give {1,2,3}, and the PlanId condition is built from that
                    // array.
                    List<long> _SelectPlanIds = new List<long>();
                    if (_LeftTree.PlanIds != null && _LeftTree.PlanIds.Count > 0)
                    {
                        _SelectPlanIds.AddRange(_LeftTree.PlanIds);
                    }
                    if (_LeftTree.HalfPlanIds != null && _LeftTree.HalfPlanIds.Count > 0)
                    {
                        _SelectPlanIds.AddRange(_LeftTree.HalfPlanIds);
                    }
                    if (_SelectPlanIds != null && _SelectPlanIds.Count > 0)
                    {
                        _SearchIndex_One.Where = Sem.PlanList.PlanId == _SelectPlanIds.ToArray();
                    }
                    // With no plan ids, the grid's condition is copied so each index owns its own
                    // expression. If both are absent, Where stays null and that account's table is
                    // searched without a filter.
                    if (_SearchIndex_One.Where == null && condition.Where != null)
                    {
                        _SearchIndex_One.Where = condition.Where.Copy();
                    }
                    else if (condition.Where != null) { _SearchIndex_One.Where.And(condition.Where); }
                    _SearchIndex.Add(_SearchIndex_One);
                    // Called once per index with the report-statistics table that the query
                    // left-joins.
                    DBKeyHelper.ReportStatis(Sem.PlanReportConvertStatis, _SearchIndex_One.Index);
                }
                // Sort is set on the shared cache object rather than per index, so it applies to
                // the following GetIndexs call in JwDataGrid_Plan_LoadData.
                _planSearchCache.Sort = condition.Sort;
                return _SearchIndex.ToArray();
            }
            catch (Exception ex)
            {
                // Errors are logged, and null is returned in place of the index array.
                LogMethods.WriteError("转缓存查询索引", ex);
            }
            return null;
        }
        #endregion

        #region 计划导出

        /// <summary>
        /// Writes one reader row as one CSV record. Both counters are passed by ref and incremented
        /// before any field is written, so they count a row even if writing it throws.
        /// </summary>
        private void RecordPlanMap_WriteField(List<ExGridDataColumn> _ColumnsList, DataReaderItem _DataReader, CsvWriter _Writer, ref int _DataCount, ref int _Count)
        {
            try
            {
                _DataCount++;
                _Count++;
                // targetId is reset for each row and set only when a column named targetId
                // (case-insensitive) is reached. Columns listed before it are looked up with 0,
                // and columns after it with the row's value.
                int targetId = 0;
                foreach (var _ExGridDataColumn in _ColumnsList)
                {
                    var value = _DataReader[_ExGridDataColumn.Column.Column];
                    if (_ExGridDataColumn.Column.Name.ToLower().Equals("targetId".ToLower()))
                    {
                        // The column's raw value is converted with 0 passed as the default.
                        targetId = MyConvert.ToInt(value, 0);
                    }
                    // A null value still writes an empty field, so later fields stay under their
                    // headers.
                    if (value == null)
                    {
                        _Writer.WriteField(String.Empty);
                        continue;
                    }
                    // LookupName maps the raw value for display using the column and the row's
                    // targetId.
                    var _NewValue = LookupName(_ExGridDataColumn.Column.Column, value, targetId);
                    _Writer.WriteField<object>(_NewValue);
                }
                // Ends the record only after every column is written. An exception before this
                // point is logged and not rethrown, so the caller sees no error.
                _Writer.NextRecord();
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("导出Csv表格线程", ex);
            }
        }
        #endregion

        #region 热键绑定
        /// <summary>
        /// Each hotkey handler below wraps one action in its own try/catch, so a failure is logged
        /// under that action's label and does not propagate out of the command.
        /// </summary>
        void SelectedAllCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                JwDataGrid_Plan.SelectAll();
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键全选", ex);
            }
        }

        /// <summary>
        /// The click handler is called with null sender and args, so it must not rely on either.
        /// </summary>
        void AddCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键新增", ex);
            }
        }

        /// <summary>
        /// Forwards to the batch-add click handler with null arguments, like the other hotkey
        /// handlers.
        /// </summary>
        void BatchAddCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                BatchAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键批量新增", ex);
            }
        }

        /// <summary>
        /// Forwards to the delete-and-re-add handler, not to plain delete.
        /// </summary>
        void DelCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键删除重建", ex);
            }
        }

        /// <summary>
        /// Forwards to the plain delete handler, with errors logged under the delete label.
        /// </summary>
        void DeleteCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键删除", ex);
            }
        }

        void CopyCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                Menu_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键复制", ex);
            }
        }

        void PasteCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                PasteParameter_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键粘贴", ex);
            }
        }

        /// <summary>
        /// Forwards to the restore handler with null arguments.
        /// </summary>
        void RestoreCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键还原", ex);
            }
        }

        /// <summary>
        /// Forwards to the cut handler that Button_Cut and Menu_Cut also use, so all three behave
        /// the same.
        /// </summary>
        void CutCmdExe(object obj, ExecutedRoutedEventArgs args)
        {
            try
            {
                Menu_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogMethods.WriteError("计划热键剪切", ex);
            }
        }
        #endregion
    }
}
