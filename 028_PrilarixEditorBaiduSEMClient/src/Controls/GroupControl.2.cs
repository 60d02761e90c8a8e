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
        /// Wires toolbar, context menu and grid events once. Each hotkey is bound only when
        /// HotkeyManager returns a configured model, so an unset hotkey leaves its KeyBinding
        /// without a command.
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
        /// Hotkey handlers call the button handlers with null sender and args, so those handlers
        /// must not read either. Exceptions are logged here so a key press never reaches the
        /// dispatcher.
        /// </summary>
        private void Key_CMD_开关1_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
            }
        }
        private void Key_CMD_开关3_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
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
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
            }
        }

        /// <summary>
        /// Select all acts on the grid directly; there is no button handler for it.
        /// </summary>
        private void Key_CMD_开关6_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Group.SelectAll();
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error(ex);
            }
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Group.SelectedCount;
        }

        GroupItem[] GetIndexs(ExGridDataCondition condition)
        {
            return GridHelper.GetIndexs<GroupItem>(GetSearchIndexs(condition));
        }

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
                AppConfig.Log.Error("Init_VisibleColumns", ex);
            }
        }

        void RefreshEditor()
        {
            // Queued on the dispatcher at Normal priority so editor enabling runs on the UI thread
            // after the current work.
            InvokeHelper.BeginInvoke(new Action(RefreshEditorEnabled), null, true, DispatcherPriority.Normal);
        }

        void RefreshGroupEdit()
        {
            RefreshEditor();
            // The editor is reloaded with the keys selected now.
            GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList());
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checked before any dialog, so nothing is prompted or tracked with an empty
                // selection.
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {

                    WindowHelper.ShowMessage("请先选择需要导出的数据", "导出", false);
                    return;
                }
                TrackingManager.ClickAsync(
                       ETrackCode.Recommend, 1012000L, "导出审核对话框", "导出选中的数据");


                string local = AppConfig.Method.GetExportPathEvent();

                string _FileName = string.Empty;
                var newFile = new Microsoft.Win32.SaveFileDialog();
                newFile.InitialDirectory = local;
                // Proposes a default file name in the remembered export folder.
                newFile.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(local, "百度推广助手导出数据", ".csv");
                newFile.DefaultExt = ".csv";
                newFile.Filter = "CSV (.csv)|*.csv";
                newFile.RestoreDirectory = true;
                if (newFile.ShowDialog() == false)
                {
                    return;
                }
                FileInfo dInfo = new FileInfo(newFile.FileName);
                // Saves the chosen folder so the next export opens there.
                AppConfig.Method.SetExportPathEvent(dInfo.DirectoryName);
                _FileName = newFile.FileName;
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_Group.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (var column in columns)
                {
                    // Only visible columns are exported, in grid order. The header row and every
                    // data row use this same list, so the columns stay aligned.
                    if (column.Visibility == System.Windows.Visibility.Visible)
                    {
                        _ColumnsList.Add(column);
                    }
                }

                string _title = "百度推广助手导出数据";

                Prilarix.Editor.BaiduSEM.Client.Controls.Progress.CustomPro.bProgress(_title, "取消", (progress) =>
                {
                    #region
                    // The confirmation runs inside the progress callback. Answering no ends the
                    // export with no file written.
                    if (KeyPorgressResult.Yes == WindowHelper.ShowMessageYesNo("是", "否", "是否开始导出数据", _title, false, 0.5)) 
                    {
                        var checkCount = GetSelectedCount();
                        int pageSize = 1000;
                        int pageIndex = 1;
                        // false overwrites any existing file. Encoding.UTF8 writes a byte order
                        // mark.
                        using (var writer = new StreamWriter(_FileName, false, Encoding.UTF8))   //true在文件后面添加 另外也可以FileMode.Append
                        using (CsvWriter csv = new CsvWriter(writer, System.Globalization.CultureInfo.InvariantCulture))
                        {

                            // The header row is written once, before any page is read.
                            csv.WriteField(_ColumnsList.Select(u => u.Header).ToArray());
                            csv.NextRecord();
                            for (int page = 1; page <= _Count; page += pageSize)
                            {
                                // A null page stops reading, but the rows already written stay in
                                // the file.
                                var readers = GetDataReaders(page, pageSize);
                                if (readers == null)
                                {
                                    break;
                                }
                                foreach (var reader in readers)
                                {
                                    foreach (var item in reader)
                                    {
                                        // A failing row is logged and skipped, so one bad row does
                                        // not stop the export.
                                        try
                                        {
                                            WriteRowData(_ColumnsList, item, csv, ref checkCount, ref pageIndex);
                                        }
                                        catch (Exception ex)
                                        {
                                            AppConfig.Log.Error("WriteRowData:", ex);
                                        }
                                    }
                                }
                                // Progress is shown as pageIndex times pageSize over checkCount,
                                // and the fraction falls back to 1 when checkCount is 0. With
                                // pageIndex 3, pageSize 1000 and checkCount 4000, this shows
                                // "3000/4000" and 0.75.
                                progress.SetProgressValue(string.Format("{0}/{1}", pageIndex * pageSize, checkCount), checkCount > 0 ? (double)pageIndex * pageSize / checkCount : 1d);
                            }
                        }

                        if (KeyPorgressResult.Yes == WindowHelper.ShowMessageYesNo("打开", "取消", "导出数据成功,是否打开" + _FileName + "?", _title, true, 0.7))
                        {
                            System.Diagnostics.Process process = new System.Diagnostics.Process();
                            // Shell execute opens the CSV with the program registered for the file
                            // type.
                            process.StartInfo.UseShellExecute = true;
                            process.StartInfo.FileName = _FileName;
                            process.Start();
                        }
                    }
                    #endregion
                }, null);
            }
            catch (Exception ex)
            {
                Prilarix.Editor.BaiduSEM.Client.AppConfig.Log.Error("GetSearchIndexs:", ex);
            }
        }

        void WriteRowData(List<ExGridDataColumn> _ColumnsList, Prilarix.Data.V3.DataReaderItem data, CsvWriter csv, ref int checkCount, ref int pageIndex)
        {
            try
            {
                // Both counters are passed by ref and go up once per row, before any field is
                // written. The progress line reads them.
                checkCount++;
                pageIndex++;
                foreach (ExGridDataColumn column in _ColumnsList)
                {
                    // A null value still writes an empty field, so later fields stay under their
                    // headers.
                    object objValue = data[column.Column.Column];
                    if (objValue == null)
                    {
                        csv.WriteField(string.Empty);
                        continue;
                    }
                    var bidRrefer = data[Sem.PlanEditor.BidPrefer].ToString();
                    // A zero PC price with BidPrefer 1 is exported as the lead price with a label.
                    // A PcLeadPrice of 2.5 gives "¥2.5(离线线索)". MobilePrice works the same way with
                    // BidPrefer 2. The (int) cast requires BidPrefer to be stored as an int.
                    if (column.Column.Column.Name.Equals("PcPrice") && Prilarix.Common.MyConvert.ToDouble(objValue) == 0 && (int)data[Sem.PlanEditor.BidPrefer] == 1)
                    {
                        objValue = "¥" + data["PcLeadPrice"].ToString() + "(离线线索)";
                    }
                    else if (column.Column.Column.Name.Equals("MobilePrice") && Prilarix.Common.MyConvert.ToDouble(objValue) == 0 && (int)data[Sem.PlanEditor.BidPrefer] == 2)
                    {
                        objValue = "¥" + data["MobileLeadPrice"].ToString() + "(离线线索)";
                    }
                    // Every other value goes through the column-specific export formatting.
                    object _objValue = GetExportValue(column.Column.Column, objValue);
                    csv.WriteField(_objValue);
                }

                // The record is ended only after all columns are written. If an exception stops it
                // partway, the following row's fields may join the same record.
                csv.NextRecord();
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error("WriteRowData:", ex);
            }
        }
    }
}
