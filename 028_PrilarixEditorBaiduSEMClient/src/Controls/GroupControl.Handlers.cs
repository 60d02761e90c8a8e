// The members GroupControl.Hotkeys.cs wires and none of the built pieces declares, written from their callers
// and from the plan screen's same handlers (PlanControl.FormatValues/.Buttons): the toolbar, menu and hotkey handlers
// hand on to the command managers (CopyManager, DeleteManager, RestoreManager), UploadWindow,
// ModuleBatchAdd, DownloadMulti and ExportHelpers; the grid and editor delegates hand on to the
// selection built here and to the advanced-search handlers of .5. Button_Add_Click and GroupMain are
// moved word for word from GroupControl.Toolbar.cs (which stays out).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        // The hotkey names the group screen looks up (values chosen: the names HotkeyManager files
        // the group shortcuts under, and the key texts PlanControl looks its own up by).
        private static class Configs
        {
            internal const string Hotkeys_1_分表_分组_新增 = "NewUnit";
            internal const string Hotkeys_2_分表_分组_批量新增 = "{F2}";
            internal const string Hotkeys_3_分表_分组_复制粘贴到账户 = "CopyUnit";
            internal const string Hotkeys_4_分表_分组_删除 = "{F6}";
            internal const string Hotkeys_5_分表_分组_还原 = "{F7}";
            internal const string Hotkeys_6_分表_分组_全选 = "{Ctrl+A}";
            internal const string Hotkeys_7_分表_分组_剪切 = "{Ctrl+X}";
            internal const string Hotkeys_8_分表_分组_复制 = "{Ctrl+C}";
            internal const string Hotkeys_9_分表_分组_粘贴 = "{Ctrl+V}";
        }

        private static readonly RoutedCommand Key_Command_开关1 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关2 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关3 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关4 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关5 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关6 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关7 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关8 = new RoutedCommand();
        private static readonly RoutedCommand Key_Command_开关9 = new RoutedCommand();

        #region 选择

        /// <summary> The selected groups' ids by account (a key's second value is the group id). </summary>
        private Dictionary<long, List<long>> GetSelectedDic(List<SearchKey> keys)
        {
            var dic = new Dictionary<long, List<long>>();
            if (keys == null) return dic;
            foreach (var key in keys)
            {
                if (!dic.ContainsKey(key.DBIndex.ID)) dic[key.DBIndex.ID] = new List<long>();
                dic[key.DBIndex.ID].Add(MyConvert.ToLong(key.Key[1]));
            }
            return dic;
        }

        private List<SearchKey> GetSelectedKeys() => JwDataGrid_Group.GetSelectedKeys();

        /// <summary> The selection as the managers take it (as PlanControl's GetSelctedModel). </summary>
        private GetExSelectedModel GetSelectedModel()
        {
            GetExSelectedModel model = new GetExSelectedModel();
            model.GetDic = new Dictionary<long, List<long>>();
            try
            {
                List<SearchKey> keys;
                if (JwDataGrid_Group.TotalCount < JwDataGrid_Group.MaxDisplay || JwDataGrid_Group.IsSelectedAll == false)
                {
                    model.IsExceptSelected = false;
                    keys = JwDataGrid_Group.GetSelectedKeys();
                }
                else
                {
                    model.IsExceptSelected = true;
                    keys = JwDataGrid_Group.GetExceptSelectedKeys();
                }
                model.mIndexs = GetSearchIndexs(_SearchGridDataCondition).ToList();
                if (keys != null && keys.Count > 0)
                {
                    model.GetDic = GetSelectedDic(keys);
                }
                model.GetSelected = GroupEdit_GetSelectedKey();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetSelectedModel", ex);
            }
            return model;
        }

        #endregion

        #region 表格与编辑区

        private SearchIndex[] JwDataGrid_Group_GetSearchIndex(ExGridDataCondition condition) => GetSearchIndexs(condition);

        private void JwDataGrid_Group_SelectedKeysChanged(List<string> keys) => RefreshGroupEdit();

        /// <summary> The editor is open while rows are selected. </summary>
        private void RefreshEditorEnabled() => GroupEdit.IsEnabled = GetSelectedCount() > 0;

        private List<ExGridDataColumn> GetVisibleColumns(out int fixedCount) => GetGridDataColumn(out fixedCount);

        private void JwDataGrid_Group_ColumnHeaderChanged()
        {
            ThreadHelper.Pool(() =>
            {
                Common.ModuleManager.Instance.SetColumnHeaderColor(ColumnConfigEnum.Group, JwDataGrid_Group.Columns);
            }, "");
        }

        private void JwDataGrid_Group_TrackingFilterEvent(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2002000L, "GroupColumn_" + column.ColumnName, "GroupPage");
            }
        }

        private void JwDataGrid_Group_TrackingSortChangedEvent(object sender)
        {
            string sortName = string.Empty;
            if (sender is JwDataGridColumnSort columnSort)
            {
                sortName = columnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2005000L, "GroupSort_" + sortName, "GroupPage");
        }

        private void JwDataGrid_Group_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2001000L, "GroupSearch", "GroupPage");
        }

        /// <summary> A double click on a row raises ClickGroupNameEvent with that group. </summary>
        private void JwDataGrid_Group_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var item = JwDataGrid_Group.GetSelectedData() as GroupItem;
            if (item == null) return;
            _clickGroupNameHandlers?.Invoke(new KeyValueItem { Tag = item.groupid, Key = item.groupname });
        }

        /// <summary> The selected groups, one entry per account. </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GroupEdit_GetSelectedKey()
        {
            var list = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            foreach (var pair in GetSelectedDic(JwDataGrid_Group.GetSelectedKeys()))
            {
                list.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(0, pair.Key, pair.Value, 0));
            }
            return list;
        }

        private GetExSelectedModel GroupEdit_GetExSelectedKey() => GetSelectedModel();

        /// <summary> The plans of the selected groups, one entry per account. </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GroupEdit_GetSelectedKeypraent()
        {
            var dic = new Dictionary<long, List<long>>();
            foreach (var key in JwDataGrid_Group.GetSelectedKeys())
            {
                if (!dic.ContainsKey(key.DBIndex.ID)) dic[key.DBIndex.ID] = new List<long>();
                long planId = MyConvert.ToLong(key.GetValue(Sem.GroupList.PlanId));
                if (!dic[key.DBIndex.ID].Contains(planId)) dic[key.DBIndex.ID].Add(planId);
            }
            return dic.Select(p => new QuaveNor.Ellanix.V4.SelectedIndex<long>(0, p.Key, p.Value, 0)).ToList();
        }

        private List<GroupItem> GroupEdit_GetSelectedList() => JwDataGrid_Group.GetSelectedDataList<GroupItem>();

        private List<QuaveNor.Ellanix.V4.Account.AccItem> GroupEdit_getSelectAccount() => GetSlbAccountList();

        #endregion

        #region 高级搜索

        /// <summary> A saved template clicked: the grid filters by it. </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => ApplyAdvSearch((sender as FrameworkElement)?.Tag as MAdvSearchTemplateItem);

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => BtnAdvSearch_OnClick(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e) => BtnDeleteAdvSearchTemplate_OnClick(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => BtnEditAdvSearchTemplate_OnClick(sender, e);

        /// <summary> The advanced-search box gets its saved templates. </summary>
        private void InitializeFilterView() => UpdateAdvSearchTempateListBox();

        #endregion

        #region 工具栏与菜单

        /// <summary> The group grid's export: the client's grid export with the cell values. </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e) => Common.ExportHelpers.Export(JwDataGrid_Group, "单元", (row, column) => row[column].Value);

        /// <summary> Download: the accounts of the selected groups in the batch-download popup. </summary>
        private void Button_Download_Click(object sender, RoutedEventArgs e)
        {
            var accIds = GetSelectedDic(JwDataGrid_Group.GetSelectedKeys()).Keys.ToList();
            ShellWindow.PopupShowDialog("批量下载", new Download.DownloadMulti(accIds), Window.GetWindow(this));
        }

        /// <summary> Upload: the selected groups in the upload window (as PlanControl's Plan_Local_Click). </summary>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            if (!NetCheckHelper.IsNetAvailable() || GetSelectedCount() == 0)
            {
                return;
            }
            UploadWindow w = new UploadWindow(() => GetSelectedDic(GetSelectedKeys()), ELocalMateriayType.Group, false);
            ShellWindow.PopupShowDialog("上传本地素材", w, Window.GetWindow(this));
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0) return;
            DeleteManager.DeleteGroup(GetSelectedModel, count);
        }

        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0) return;
            DeleteManager.DeleReAddGroup(GetSelectedModel, count);
        }

        /// <summary> Restore (as PlanControl's btnRestore_Click, with its choice to include deleted levels). </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0)
            {
                JwNotifyWindow.MessagePopup("请选择单元", "提示", false);
                return;
            }
            var check = new System.Windows.Controls.CheckBox { Content = "还原时包含已删除层级" };
            if (JwMessageBox.Show("你确定还原所选单元吗？如果选中“还原时包含已删除层级”，那么单元下已删除的创意、关键词将一并还原", "确认还原", JwMessageBoxButton.YesNo, check) == MessageBoxResult.Yes)
            {
                RestoreManager.RestoreGroup(GetSelectedModel(), count, check.IsChecked == true);
            }
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0) return;
            CopyManager.CopyGroup(GetSelectedKeys, GetSelectedDic, count);
        }

        /// <summary> The group names of the selection to the clipboard (CopyManager's name-only copy). </summary>
        private void Button_CopyName_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0) return;
            CopyManager.CopyGroup(GetSelectedKeys, GetSelectedDic, count, true);
        }

        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int count = GetSelectedCount();
            if (count == 0) return;
            CopyManager.CutGroup(GetSelectedKeys, GetSelectedDic, count);
        }

        /// <summary>
        /// Paste: the copied or cut groups into the plans chosen in the batch-copy popup (as
        /// PlanControl's paste), each target account through BGroup.Paste.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            var data = CopyCutPasteHelper.GetModel();
            if (data.DataType != ELocalMateriayType.Group) return;
            ModuleBatchCopy view = new ModuleBatchCopy();
            view.SetType(ELocalMateriayType.Group, ELocalMateriayType.Unit);
            view.ClickSubmit += (x, y) =>
            {
                var m = (ModuleBatchCopy)y;
                var target = m.Result.Data;
                var source = GetSelectedDic(data.Indexs);
                var progress = new Prilarix.Common.Progress("粘贴单元", null);
                Progress.ProgressHelper.ShowProgress(progress, "粘贴单元", "", customProgress =>
                {
                    foreach (var acc in target.Keys)
                    {
                        if (progress.IsCancel) break;
                        BGroup.Paste(progress, acc, target[acc].Keys.ToList(), data.EditType, source);
                    }
                    customProgress.Complete();
                });
                return m.Result;
            };
            ShellWindow.PopupShowDialog("粘贴单元", view, Window.GetWindow(this));
        }

        /// <summary> Batch add at the group level (as PlanControl's batch add). </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            ModuleBatchAdd module = new ModuleBatchAdd();
            module.SetType(ELocalMateriayType.Group, EExBatchTreeType.None, true);
            ShellWindow.PopupShowDialog("批量添加单元", module, Window.GetWindow(this));
        }

        private void Button_SelectAll_Click(object sender, RoutedEventArgs e) => JwDataGrid_Group.SelectAll();

        // The enable/pause box filters the grid by the groups' pause state (a choice: no edit of the
        // pause state is named by the screen; the edit panel holds it).
        private void Button_Enable_Click(object sender, RoutedEventArgs e) => FilterBy("Pause", "启用", Sem.GroupEditor.Pause == 0);

        private void Button_Pause_Click(object sender, RoutedEventArgs e) => FilterBy("Pause", "暂停", Sem.GroupEditor.Pause == 1);

        /// <summary> The groups with local errors or duplicate names (the error column's first state). </summary>
        private void Button_Filter_Click(object sender, RoutedEventArgs e)
        {
            var filter = new MSearchFilter();
            filter.FilterItem = new MSearchFilterItem(SearchColumnValueType.Int);
            filter.FilterItem.ValueList = new List<object> { 0 };
            FilterBy("Error", "错误", ErrorFilterWhere(Sem.GroupEditor.LocalStatus, filter));
        }

        private void FilterBy(string title, string desc, WhereBuilder where)
        {
            JwDataGrid_Group.SetFilterCustomWhere(title, desc, where);
            JwDataGrid_Group.ToRefreshData();
        }

        /// <summary>
        /// 添加单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sender is expected to carry the target ID map; when it is another type, the cast
                // yields null and GroupAdd receives null.
                GroupAdd view = new GroupAdd(sender as ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> );
                // Groups added through the dialog are forwarded to AKeyWordAdd, so keyword
                // addition can follow group creation.
                view.AKeywordAdd += GroupMain;
                ShellWindow.PopupShowDialog("添加单元", view, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("添加单元发生", ex);
            }
        }

        /// <summary>
        /// 通知添加关键词
        /// </summary>
        /// <param name="ids"></param>
        public void GroupMain(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> ids)
        {
            // The null-conditional call makes this a no-op when nothing has subscribed.
            AKeyWordAdd?.Invoke(ids);
        }
        #endregion
    }
}
