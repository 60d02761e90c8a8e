/*
 * Connects the group grid, its edit panel, the advanced-search combo box, the right-click menu and
 * the user-configured hotkeys to this control's handlers. Toolbar buttons, menu items and hotkeys
 * for the same action share one click handler, so each action behaves the same however it is
 * triggered. The grid pulls rows through the GetIndexs callback. The edit panel asks back for the
 * selection and count through delegates, and calls RefreshGroupEdit after it changes data.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using System.Windows.Input;
using QuaveNor.Ellanix.V4;
using CsvHelper;
using Prilarix.Login.V4;
using System.Windows.Media.Media3D;
using static QuaveNor.Ellanix.V4.Account;
using System.Diagnostics;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Must run after InitializeComponent, because it reads named XAML elements. Subscriptions
        /// use +=, so a second call would attach every handler twice. A hotkey block binds its key,
        /// modifiers and command only when HotkeyManager returns a model; otherwise that KeyBinding
        /// is left unset.
        /// </summary>
        private void AfterInitializeComponent()
        {
            JwButtonBoxItem_Download.Click += Button_Download_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += Button_Delete_Click;
            JwButtonBoxItem_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_Enable.Click += Button_Enable_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Pause.Click += Button_Pause_Click;
            JwButtonBoxItem_Filter.Click += Button_Filter_Click;
            JwDataGrid_Group.SelectedKeysChanged += JwDataGrid_Group_SelectedKeysChanged;
            JwDataGrid_Group.ColumnHeaderChanged += new Action(JwDataGrid_Group_ColumnHeaderChanged);
            JwDataGrid_Group.LoadData += GetIndexs;

            JwDataGrid_Group.GetSearchIndex = JwDataGrid_Group_GetSearchIndex;

            JwDataGrid_Group.SearchWatermark = "输入要搜索的词组批量查找分表";
            JwDataGrid_Group.SearchUnique = "GroupControl" + 154.ToString();
            JwDataGrid_Group.TrackingFilterEvent += JwDataGrid_Group_TrackingFilterEvent;
            JwDataGrid_Group.TrackingSortChangedEvent += JwDataGrid_Group_TrackingSortChangedEvent;
            JwDataGrid_Group.TrackingTextSearchEvent += JwDataGrid_Group_TrackingTextSearchEvent;
            GroupEdit.IsEnabled = false;
            GroupEdit.GetSelectedKey += GroupEdit_GetSelectedKey;
            GroupEdit.GetExSelectedKey += GroupEdit_GetExSelectedKey;
            GroupEdit.GetSelectedKeypraent += GroupEdit_GetSelectedKeypraent;

            GroupEdit.GetSelectedCount += GetSelectedCount;
            GroupEdit.RefreshGrid += RefreshGroupEdit;
            GroupEdit.GetSelectedList += GroupEdit_GetSelectedList;
            GroupEdit.getSelectAccount += GroupEdit_getSelectAccount;
            JwDataGrid_Group.MouseDoubleClick += JwDataGrid_Group_MouseDoubleClick;
            #region 高级筛选条件

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "PublicName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "ShowName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            #endregion

            InitializeFilterView();
            #region 右键
            this.Menu_Copy.Click += Button_Copy_Click;
            this.Menu_Cut.Click += Button_Cut_Click;
            this.Menu_Paste.Click += Button_Paste_Click;
            this.Menu_Delete.Click += Button_Delete_Click;
            this.Menu_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            this.Menu_Restore.Click += Button_Restore_Click;
            this.Menu_Upload.Click += Button_Upload_Click;
            this.Menu_Export.Click += Button_Export_Click;
            this.Menu_SelectAll.Click += Button_SelectAll_Click;
            this.Menu_CopyName.Click += Button_CopyName_Click;
            #endregion
            HotkeyModel hotkeyModel = null;
            //新增
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_1_分表_分组_新增);

            if (hotkeyModel != null)
            {
                Key_CMD_开关1.Command = Key_Command_开关1;
                Key_CMD_开关1.Executed += Key_CMD_开关1_Executed;
                KeyBinding_开关1.Key = hotkeyModel.Key;
                KeyBinding_开关1.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关1.Command = Key_CMD_开关1.Command;
            }
            //批量新增
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_2_分表_分组_批量新增);

            if (hotkeyModel != null)
            {
                Key_CMD_开关2.Command = Key_Command_开关2;
                Key_CMD_开关2.Executed += Key_CMD_开关2_Executed;
                KeyBinding_开关2.Key = hotkeyModel.Key;
                KeyBinding_开关2.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关2.Command = Key_CMD_开关2.Command;
            }

            //复制粘贴到账户
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_3_分表_分组_复制粘贴到账户);

            if (hotkeyModel != null)
            {
                Key_CMD_开关3.Command = Key_Command_开关3;
                Key_CMD_开关3.Executed += Key_CMD_开关3_Executed;
                KeyBinding_开关3.Key = hotkeyModel.Key;
                KeyBinding_开关3.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关3.Command = Key_CMD_开关3.Command;
            }
            //删除
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_4_分表_分组_删除);

            if (hotkeyModel != null)
            {
                Key_CMD_开关4.Command = Key_Command_开关4;
                Key_CMD_开关4.Executed += Key_CMD_开关4_Executed;
                KeyBinding_开关4.Key = hotkeyModel.Key;
                KeyBinding_开关4.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关4.Command = Key_CMD_开关4.Command;
            }

            //还原
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_5_分表_分组_还原);

            if (hotkeyModel != null)
            {
                Key_CMD_开关5.Command = Key_Command_开关5;
                Key_CMD_开关5.Executed += Key_CMD_开关5_Executed;
                KeyBinding_开关5.Key = hotkeyModel.Key;
                KeyBinding_开关5.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关5.Command = Key_CMD_开关5.Command;
            }


            //粘贴
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_9_分表_分组_粘贴);

            if (hotkeyModel != null)
            {
                Key_CMD_开关9.Command = Key_Command_开关9;
                Key_CMD_开关9.Executed += Key_CMD_开关9_Executed;
                KeyBinding_开关9.Key = hotkeyModel.Key;
                KeyBinding_开关9.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关9.Command = Key_CMD_开关9.Command;
            }


            //复制
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_8_分表_分组_复制);

            if (hotkeyModel != null)
            {
                Key_CMD_开关8.Command = Key_Command_开关8;
                Key_CMD_开关8.Executed += Key_CMD_开关8_Executed;
                KeyBinding_开关8.Key = hotkeyModel.Key;
                KeyBinding_开关8.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关8.Command = Key_CMD_开关8.Command;
            }


            //剪切
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_7_分表_分组_剪切);

            if (hotkeyModel != null)
            {
                Key_CMD_开关7.Command = Key_Command_开关7;
                Key_CMD_开关7.Executed += Key_CMD_开关7_Executed;
                KeyBinding_开关7.Key = hotkeyModel.Key;
                KeyBinding_开关7.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关7.Command = Key_CMD_开关7.Command;
            }

            //全选
            hotkeyModel = HotkeyManager.GetHotkey(Configs.Hotkeys_6_分表_分组_全选);

            if (hotkeyModel != null)
            {
                Key_CMD_开关6.Command = Key_Command_开关6;
                Key_CMD_开关6.Executed += Key_CMD_开关6_Executed;
                KeyBinding_开关6.Key = hotkeyModel.Key;
                KeyBinding_开关6.Modifiers = hotkeyModel.Modifier;
                KeyBinding_开关6.Command = Key_CMD_开关6.Command;
            }
        }

        /// <summary>
        /// Hotkey handlers call the click handlers with null sender and null args, so those
        /// handlers must not read either. Exceptions are logged and swallowed, so a failing key
        /// press never reaches the dispatcher.
        /// </summary>
        private void Key_CMD_开关1_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        private void Key_CMD_开关2_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        /// <summary>
        /// Bound to the 复制粘贴到账户 hotkey, yet it runs the same handler as the DeleteReAdd button and
        /// menu item.
        /// </summary>
        private void Key_CMD_开关3_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        private void Key_CMD_开关4_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void Key_CMD_开关5_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        private void Key_CMD_开关7_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }


        private void Key_CMD_开关8_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void Key_CMD_开关9_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Select-all has no click handler, so it calls the grid directly.
        /// </summary>
        private void Key_CMD_开关6_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Group.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Passed to the edit panel as its GetSelectedCount delegate.
        /// </summary>
        private int GetSelectedCount()
        {
            return JwDataGrid_Group.SelectedCount;
        }

        /// <summary>
        /// Grid LoadData callback: the condition is resolved to search indexes, and GridHelper maps
        /// those to GroupItem rows.
        /// </summary>
        GroupItem[] GetIndexs(ExGridDataCondition condition)
        {
            return GridHelper.GetIndexs<GroupItem>(GetSearchIndexs(condition));
        }

        /// <summary>
        /// Rebuilds the grid columns with the default group id taken from GetVisibleColumns, then
        /// reloads the data. Failures are only logged, so the previous columns stay.
        /// </summary>
        internal void Init_VisibleColumns()
        {
            try
            {
                List<ExGridDataColumn> cols1 = GetVisibleColumns(out var defaultGroupId);
                JwDataGrid_Group.ResetColumn(GridHelper, cols1, null, defaultGroupId);
                JwDataGrid_Group.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Init_VisibleColumns", ex);
            }
        }

        void RefreshEditor()
        {
            // Queued on the dispatcher rather than run inline, so the enabled state updates after
            // the current work finishes.
            InvokeHelper.BeginInvoke(new Action(RefreshEditorEnabled), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// The enable refresh is only queued, but the panel loads the selected keys at once, so
        /// loading happens before the enabled state changes.
        /// </summary>
        void RefreshGroupEdit()
        {
            RefreshEditor();
            GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList());
        }

    }
}
