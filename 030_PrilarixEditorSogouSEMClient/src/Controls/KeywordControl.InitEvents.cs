/*
 * Connects the keyword detail view's toolbar buttons, context menu, grid, edit panel and
 * configurable hotkeys to shared handlers, so each action runs the same code whichever way it is
 * triggered. The grid asks for rows through LoadKeyword, which turns each selected left-tree item
 * into a search index for its account, filtered by group or plan ids and combined with the grid's
 * own filter. Selection-count changes enable the edit panel or clear it, and the edit panel can
 * ask for the grid to reload. Export collects the visible columns, asks for a CSV path, then
 * writes the file inside a progress task. Every subscription uses +=, so calling InitControlEvents
 * a second time would attach each handler again and every click would run twice.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor.v3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
// The grid's tracking events take Prilarix.Control's handler (ExControl holds one of the same name).
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// 关键词明细界面 
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {

        #region 初始化

        /// <summary>
        /// 绑定按钮、菜单、表格及快捷键事件
        /// </summary>
        private void InitControlEvents()
        {
            // Toolbar buttons and the context menu items further down point at the same Command_*
            // handlers, so a change to one handler affects both entry points.
            JwButtonBoxItem_Upload.Click += Command_Upload;
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Command_Export;
            ButtonItem_Delete.Click += Command_Delete;
            ButtonItem_DeleteReAdd.Click += Command_DeleteReAdd;
            Button_Restore.Click += Command_Restore;
            Button_Copy.Click += Command_Copy;
            Button_Paste.Click += Command_Paste;
            Button_Cut.Click += Command_Cut;
            ButtonItem_Tool1.Click += Command_Tool1;
            Button_AddBatch.Click += Command_AddBatch;
            ButtonItem_Tool2.Click += Command_Tool2;
            ButtonItem_Tool3.Click += Command_Tool3;
            ButtonItem_Tool4.Click += Command_Tool4;
            ButtonItem_Tool5.Click += Command_Tool5;
            ButtonItem_Tool6.Click += Command_Tool6;
            ButtonItem_Tool7.Click += Command_Tool7;
            Button_SetTrackUrl.Click += Command_SetTrackUrl;
            ButtonItem_Tool8.Click += Command_Tool8;
            ButtonItem_Tool9.Click += Command_Tool9;

            // LoadData is the grid's row source and is subscribed with +=, while GetSearchIndex is
            // a single delegate that is assigned, so assigning it again elsewhere would replace
            // this provider.
            JwDataGrid_Keyword.SelectedKeysChanged += JwDataGrid_Keyword_SelectedKeysChanged;
            JwDataGrid_Keyword.SelectedCountChanged += JwDataGrid_Keyword_SelectedCountChanged;
            JwDataGrid_Keyword.LoadData += new Prilarix.ExControl.ExGridData.LoadDataDelegate(LoadKeyword);
            JwDataGrid_Keyword.GetSearchIndex = new Prilarix.ExControl.ExGridData.GetSearchIndexDelegate(JwDataGrid_Keyword_GetSearchIndex);
            JwDataGrid_Keyword.SearchWatermark = "搜索关键词";
            // The concatenation yields the fixed key "KeywordControl156"; changing it gives the
            // grid a different search key.
            JwDataGrid_Keyword.SearchUnique = "KeywordControl" + 156.ToString();
            // These subscriptions use Prilarix.Control's TrackingHandler through the alias above,
            // because the grid's tracking events are declared with that delegate type.
            JwDataGrid_Keyword.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Keyword_TrackingFilterEvent);
            JwDataGrid_Keyword.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Keyword_TrackingSortChangedEvent);
            JwDataGrid_Keyword.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Keyword_TrackingTextSearchEvent);

            // The edit panel pulls the current selection from this control rather than being
            // pushed it, and calls back through RefreshGrid after it saves.
            KeywordEdit.GetExSelectedKey += KeywordEdit_GetExSelectedKey;
            KeywordEdit.GetSelectedCount += Keyword_GetSelectedCount;
            KeywordEdit.RefreshGrid += KeywordEdit_RefreshGrid;

            // Items in the saved-search combo are bound by their Id property as the value and
            // their Name property as the text.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "Id";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Name";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            InitMenu();

            // One handler serves all eleven option items; the clicked item reaches it as the
            // sender.
            MenuItem_Option1.Click += MenuItem_Option_Click;
            MenuItem_Option2.Click += MenuItem_Option_Click;
            MenuItem_Option3.Click += MenuItem_Option_Click;
            MenuItem_Option4.Click += MenuItem_Option_Click;
            MenuItem_Option5.Click += MenuItem_Option_Click;
            MenuItem_Option6.Click += MenuItem_Option_Click;
            MenuItem_Option7.Click += MenuItem_Option_Click;
            MenuItem_Option8.Click += MenuItem_Option_Click;
            MenuItem_Option9.Click += MenuItem_Option_Click;
            MenuItem_Option10.Click += MenuItem_Option_Click;
            MenuItem_Option11.Click += MenuItem_Option_Click;

            Menu_Copy.Click += Command_Copy;
            Menu_Cut.Click += Command_Cut;
            Menu_Paste.Click += Command_Paste;
            Menu_Delete.Click += Command_Delete;
            Menu_DeleteReAdd.Click += Command_DeleteReAdd;
            Menu_Restore.Click += Command_Restore;
            Menu_Upload.Click += Command_Upload;
            Menu_Export.Click += Command_Export;
            Menu_SelectAll.Click += Menu_SelectAll_Click;
            Menu_CopyName.Click += Menu_CopyName_Click;

            // Each shortcut is wired only when HotkeyManager returns a definition for its name;
            // when it returns null, that CommandBinding and KeyBinding are left untouched and the
            // shortcut does nothing from here.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey("SelectAll");
            if (hotkey != null)
            {
                // The command is stored on the CommandBinding first because the KeyBinding below
                // reads it back, so the key gesture and the Executed handler share one command
                // object; the same order is repeated for every hotkey.
                CommandBinding_SelectAll.Command = SelectAllCommand;
                CommandBinding_SelectAll.Executed += Hotkey_SelectAll;
                KeyBinding_SelectAll.Key = hotkey.Key;
                KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Add");
            if (hotkey != null)
            {
                CommandBinding_Add.Command = AddCommand;
                CommandBinding_Add.Executed += Hotkey_Add;
                KeyBinding_Add.Key = hotkey.Key;
                KeyBinding_Add.Modifiers = hotkey.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Delete");
            if (hotkey != null)
            {
                CommandBinding_Delete.Command = DeleteCommand;
                CommandBinding_Delete.Executed += Hotkey_Delete;
                KeyBinding_Delete.Key = hotkey.Key;
                KeyBinding_Delete.Modifiers = hotkey.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Restore");
            if (hotkey != null)
            {
                CommandBinding_Restore.Command = RestoreCommand;
                CommandBinding_Restore.Executed += Hotkey_Restore;
                KeyBinding_Restore.Key = hotkey.Key;
                KeyBinding_Restore.Modifiers = hotkey.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Copy");
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = CopyCommand;
                CommandBinding_Copy.Executed += Hotkey_Copy;
                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Paste");
            if (hotkey != null)
            {
                CommandBinding_Paste.Command = PasteCommand;
                CommandBinding_Paste.Executed += Hotkey_Paste;
                KeyBinding_Paste.Key = hotkey.Key;
                KeyBinding_Paste.Modifiers = hotkey.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Cut");
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = CutCommand;
                CommandBinding_Cut.Executed += Hotkey_Cut;
                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }
            hotkey = HotkeyManager.GetHotkey("AddBatch");
            if (hotkey != null)
            {
                CommandBinding_AddBatch.Command = AddBatchCommand;
                CommandBinding_AddBatch.Executed += Hotkey_AddBatch;
                KeyBinding_AddBatch.Key = hotkey.Key;
                KeyBinding_AddBatch.Modifiers = hotkey.Modifier;
                KeyBinding_AddBatch.Command = CommandBinding_AddBatch.Command;
            }
            hotkey = HotkeyManager.GetHotkey("DeleteReAdd");
            if (hotkey != null)
            {
                CommandBinding_DeleteReAdd.Command = DeleteReAddCommand;
                CommandBinding_DeleteReAdd.Executed += Hotkey_DeleteReAdd;
                KeyBinding_DeleteReAdd.Key = hotkey.Key;
                KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
                KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
            }
        }

        #endregion

        #region 快捷键

        /// <summary>
        /// Each hotkey wrapper calls the matching click handler with null sender and args, so those
        /// handlers must not read either argument; exceptions are logged here instead of escaping
        /// the routed command.
        /// </summary>
        private void Hotkey_Add(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_Copy(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_Copy(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_Cut(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_Cut(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_Delete(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_Paste(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_Paste(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_Restore(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_Restore(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        /// <summary>
        /// Select-all from the keyboard calls the grid directly, whereas the context menu goes
        /// through Menu_SelectAll_Click.
        /// </summary>
        private void Hotkey_SelectAll(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Keyword.SetSelectedAll();
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_AddBatch(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_AddBatch(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        private void Hotkey_DeleteReAdd(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Command_DeleteReAdd(null, null);
            }
            catch (System.Exception ex)
            {
                MainLog.Value.Error(ex);
            }
        }

        #endregion

        #region 权限设置
        /// <summary>
        /// Forwards the base class's refresh request straight to the grid.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Keyword.ToRefreshData();
        }
        #endregion

        #region 选中。取消选中事件。

        /// <summary>
        /// 编辑区要求刷新表格
        /// </summary>
        private void KeywordEdit_RefreshGrid()
        {
            // After the reload, the panel is refilled only when exactly one row is selected; with
            // zero or several rows it keeps whatever it was showing.
            ReloadGrid();
            if (Keyword_GetSelectedCount() == 1)
            {
                KeywordEdit.LoadData(JwDataGrid_Keyword.GetSelectedKeysList(), false);
            }
        }

        /// <summary>
        /// 选中个数改变。
        /// </summary>
        /// <param name="selectCount">选中个数</param>
        /// <param name="totalCount">总个数</param>
        private void JwDataGrid_Keyword_SelectedCountChanged(int selectCount, int totalCount)
        {
            // A zero or negative count disables the panel and loads it with an empty key list and
            // null; a positive count only re-enables it and loads nothing here.
            if (selectCount <= 0)
            {
                KeywordEdit.IsEnabled = false;
                KeywordEdit.LoadData(new List<string>(), null);
                return;
            }
            else
            {
                KeywordEdit.IsEnabled = true;
            }
        }
        #endregion

        #region 检索条件

        /// <summary>
        /// 加载关键词数据
        /// </summary>
        private KeywordItem[] LoadKeyword(ExGridDataCondition cond)
        {
            // Builds the per-account indexes and runs them through dataSearch; if building the
            // indexes fails, the null returned below is passed into GetIndexs.
            return dataSearch.GetIndexs<KeywordItem>(GetKeywordSearchIndex(cond));
        }

        /// <summary>
        /// 关键词查询语句
        /// </summary>
        private Prilarix.Data.V3.Command GetKeywordCommand()
        {
            // Selects BKeyword's display columns. The inner joins drop any keyword lacking a
            // matching editor, group, plan, group editor, plan editor or account row, while the
            // left join to the conversion statistics keeps keywords that have no statistics row.
            Prilarix.Data.V3.Command command = Sem.KeywordList.Select(BKeyword.DisplayColumn.Values.ToArray());
            command.InnerJoin(Sem.KeywordList, Sem.KeywordEditor, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
            command.InnerJoin(Sem.KeywordList, Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
            command.InnerJoin(Sem.GroupList, Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.GroupList, Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            command.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
            command.InnerJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.KeywordList, Sem.KeywordReportConvertStatis, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordReportConvertStatis.KeywordId));
            return command;
        }

        /// <summary>
        /// 根据左侧树选择生成检索条件
        /// </summary>
        private SearchIndex[] GetKeywordSearchIndex(ExGridDataCondition cond)
        {
            try
            {
                // The grid's condition is kept in the shared Cond field and read from there in the
                // loop below.
                Cond = cond;
                List<Prilarix.Data.V3.SearchIndex> listSearchindex = new List<Prilarix.Data.V3.SearchIndex>();
                // One SearchIndex is produced per selected tree item, so an empty selection
                // returns an empty array rather than null.
                foreach (var model in SelectTreeItems)
                {
                    Prilarix.Data.V3.SearchIndex searchIndex = new SearchIndex();
                    // The index is derived from the tree item's account id, so each account is
                    // searched separately.
                    searchIndex.Index = DBKeyHelper.GetTableIndex(model.accId);

                    if (Cond != null && Cond.Where != null)
                    {
                        // Each index starts from a copy of the grid filter, because the tree
                        // filter is appended to it below and every account needs its own Where.
                        searchIndex.Where = Cond.Where.Copy();
                    }

                    WhereBuilder whBuilder = null;
                    // Group ids and plan ids are joined with Or. For example, Ids {g1, g2} and
                    // FirstLevelIds {p1} give GroupId == [g1, g2] Or PlanId == [p1]. If both lists
                    // are empty, whBuilder stays null.
                    if (model.Ids != null && model.Ids.Count > 0)
                    {
                        whBuilder = Sem.KeywordList.GroupId == model.Ids.ToArray();
                    }
                    if (model.FirstLevelIds != null && model.FirstLevelIds.Count > 0)
                    {
                        if (whBuilder == null)
                        {
                            whBuilder = Sem.KeywordList.PlanId == model.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            whBuilder.Or(Sem.KeywordList.PlanId == model.FirstLevelIds.ToArray());
                        }
                    }
                    // With no grid filter the tree filter becomes the whole Where; otherwise the
                    // grid filter F becomes F And (tree filter), with whBuilder passed as one
                    // builder. A null whBuilder is assigned or passed to And as it is.
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = whBuilder;
                    }
                    else
                    {
                        searchIndex.Where.And(whBuilder);
                    }
                    listSearchindex.Add(searchIndex);
                    // ReportStatis is called with the statistics table and the account's index
                    // once per tree item, after that item's index has been added.
                    DBKeyHelper.ReportStatis(Sem.KeywordReportConvertStatis, searchIndex.Index);
                }
                // The sort is set on the shared dataSearch rather than on each index, so one order
                // applies to every account's results. It is read from the cond parameter, not the
                // Cond field.
                dataSearch.Sort = cond.Sort;
                return listSearchindex.ToArray();
            }
            catch (System.Exception ex)
            {
                // On any failure the error is logged and null is returned to LoadKeyword.
                MainLog.Value.Error("获取关键词检索条件失败", ex);
                return null;
            }
        }
        #endregion

        #region 导出
        /// <summary>
        /// 右键菜单，导出
        /// </summary>
        private void Command_Export(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export requires at least one selected key; the message asks the user to filter
                // the data or select records.
                var keys = JwDataGrid_Keyword.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    WPFMessageBox.Show("请先筛选数据或选中数据记录。", "操作提示", false);
                    return;
                }
                // The click is recorded before the save dialog opens, so an export that is
                // cancelled later is still counted.
                TrackingManager.ClickAsync(ETrackCode.Click, 1012000L, "导出搜索词", "2018全新界面触发");

                // The dialog opens in the last export folder, and FileAttachNum_FileName builds
                // the suggested name from that folder, the base name "搜索词" and ".csv".
                string filePath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog()
                {
                    InitialDirectory = filePath,
                    FileName = FileHelper.FileAttachNum_FileName(filePath, "搜索词", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "csv文件|*.csv",
                    RestoreDirectory = true
                };
                // ShowDialog returns bool?, and only an explicit false cancels; a null result
                // carries on with the export.
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(saveFileDialog.FileName);
                // The chosen folder is saved as the next default before any data is written, so it
                // is remembered even if the export fails.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                fileName = saveFileDialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> gridList = JwDataGrid_Keyword.GetJwColumns();
                // With no grid columns the method returns without a message, after the user has
                // already picked a file.
                if (gridList == null || gridList.Count <= 0)
                {
                    return;
                }
                foreach (var item in gridList)
                {
                    // Only visible columns are exported, leaving out the keyword editor's Tag and
                    // LocalStatus columns; names are compared lower-cased, so "Tag" and "tag" are
                    // treated as the same column.
                    if ((item.Visibility == Visibility.Visible) &&
                        (!item.Column.Name.ToLower().Equals(Sem.KeywordEditor.Tag.Name.ToLower())) &&
                        (!item.Column.Name.ToLower().Equals(Sem.KeywordEditor.LocalStatus.Name.ToLower())))
                    {
                        columnsList.Add(item);
                    }
                }
                string title = "搜索词";
                // The export runs as a progress task: the delegate captures the filtered columns
                // and the chosen file name, gets the rows from the grid, reports the CSV step
                // through the callback, then writes the report with CheckRepeat turned off.
                EditorSem.statusProxy.ExportTask(title, "导出", delegate(CustomProgress callback)
                {
                    List<ExGridDataColumn> colList = columnsList;
                    List<PlanItem> list2 = JwDataGrid_Keyword.ExportKeyword(colList);
                    callback("正在写入csv文件", "");
                    Report.V3.Sem.ReportFilePath reportFilePath = new Report.V3.Sem.ReportFilePath(fileName, list2);
                    reportFilePath.CheckRepeat = false;
                    ReportCSV.CreateReport(reportFilePath);
                }, null);
            }
            catch (System.Exception ex)
            {
                // Failures raised while preparing the export are logged under the export label and
                // are not shown to the user.
                MainLog.Value.Error("导出搜索词失败", ex);
            }
        }

        #endregion

    }
}
