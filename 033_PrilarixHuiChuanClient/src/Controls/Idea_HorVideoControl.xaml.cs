/*
 * Shows horizontal-video ideas in a grid with a side editor, and routes toolbar buttons and
 * hotkeys to shared add, copy, cut, paste, delete, restore, upload and export workflows. The
 * constructor builds a SearchCache from the joined select in OnCommand. GetColumnConfig and
 * AddColumn then build the grid columns and the advanced-search column list. On each load the grid
 * calls GetItemDataCondition, which turns the left-tree selection plus the grid's own filters into
 * one SearchIndex per account. Most actions read the selection through UpdataDataWhere or Convert,
 * which group idea IDs by account, and advanced-search templates are loaded on a worker thread and
 * applied as a custom grid filter.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using CsvHelper;
using QuaveNor.Ellanix;
using System.Windows.Controls;
using System.IO;
using DataModel = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    ///  创意-横版视频
    /// </summary>
    public partial class Idea_HorVideoControl : Prilarix.HuiChuan.Client.Controls.MainControlContent
    {
        /// <summary>
        /// Shared key for the stored advanced-search templates, the left-tree filter name and the
        /// style callback of the add dialog. Changing it points all of these at a different stored
        /// set.
        /// </summary>
        private readonly string mConfigUnique = ConfigType.UniqueLabel_Case;
        /// <summary>
        /// Built once in the constructor, with IdeaId and AccountId as key columns. The grid's load
        /// callback reads rows from it, and GetItemDataCondition overwrites its Sort on every
        /// query.
        /// </summary>
        private SearchCache mCache = null;
        /// <summary>
        /// Holds the condition from the grid's most recent query. Each call to GetItemDataCondition
        /// overwrites it, so earlier conditions are not kept.
        /// </summary>
        private ExGridDataCondition mCondition = null;
        /// <summary>
        /// Rows shown in the second add dialog. MakeModel clears it before each add, and
        /// AddIdeaDatas hands this same instance to the dialog, so the dialog and this control work
        /// on one list.
        /// </summary>
        private ItemCollection<IdeaGridItem> mAddIdeaDatas = new ItemCollection<IdeaGridItem>(); //存储批量添加列表的数据
        private EObjectiveType mobjectiveType = EObjectiveType.Title;

        /// <summary>
        /// Each routed command is shared by a CommandBinding and a KeyBinding in HandleAllEvent.
        /// Both are set up only when a hotkey is configured for that action.
        /// </summary>
        private RoutedCommand AddIdea = new RoutedCommand();
        private RoutedCommand DeleReAddIdea = new RoutedCommand();
        private RoutedCommand CopyIdea = new RoutedCommand();
        private RoutedCommand CutIdea = new RoutedCommand();
        private RoutedCommand DeleIdea = new RoutedCommand();
        private RoutedCommand PasteIdea = new RoutedCommand();
        private RoutedCommand RestoreIdea = new RoutedCommand();
        private RoutedCommand IdeaEditSave = new RoutedCommand();

        /// <summary>
        /// Column groups passed to ColumnConfigHelper.GetColumnConfig. The configured columns of
        /// these groups, in the order returned, become the grid columns that follow the tag
        /// columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> PublicColumnConfig = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.IdeaHorizonalVideo,
            ColumnConfigEnum.ReportBase,
            ColumnConfigEnum.ReportToday,
            ColumnConfigEnum.ReportYesterday,
            ColumnConfigEnum.ReportImportDay,
            ColumnConfigEnum.ConvertToday,
            ColumnConfigEnum.ConvertYesterday,
            ColumnConfigEnum.ConvertImportDay
        };
        /// <summary>
        /// Static, so every instance of this control shares one list. GetColumnConfig and the
        /// worker task in GridDataInit each assign a new list, and the advanced-search dialogs read
        /// whichever list was assigned last.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumns = new List<MSearchColumnType>();

        /// <summary>
        /// The objective type is handed to the first add dialog when MakeModel builds it. A change
        /// made after MakeModel runs reaches only the next add.
        /// </summary>
        public EObjectiveType mObjectiveType { get => mobjectiveType; set => mobjectiveType = value; }

        public Idea_HorVideoControl()
        {
            InitializeComponent();
            // Starts empty. Until the left tree fills it, GetItemDataCondition builds no
            // SearchIndex, and MakeModel and AccountIDs return no accounts.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache has to exist before GridDataInit, because InitDataGrid receives it.
            // HandleAllEvent runs after that, so the columns and the cache are in place before the
            // load callbacks, the editor and the hotkeys are wired.
            mCache = new SearchCache(OnCommand(), new DataModel.Column[] { DataModel.HuiChuan.IdeaHorVideoEditor.IdeaId, DataModel.HuiChuan.Account.AccountId });

            GridDataInit();
            HandleAllEvent();
        }


        /// <summary>
        /// Wires the buttons, grid callbacks, editor callbacks and advanced search, then the
        /// hotkeys. Every hotkey block follows the same pattern. A CommandBinding runs the action
        /// when its routed command is executed, and a KeyBinding raises that command on the
        /// configured key and modifiers. A block is skipped when HotkeyManager returns no model,
        /// which leaves that action with no key.
        /// </summary>
        private void HandleAllEvent()
        {
            //添加
            Button_Add.Click += RoutedButton_AddClick;

            //导出
            Button_Export.Click += RoutedButton_ExportSelectClick;
            // The Export button writes only the selected rows to a CSV file. The page export
            // button hands the whole grid to the shared export helper.
            Button_ExportPage.Click += RoutedButton_ExportPageClick;

            //删除
            Button_Delete.Click += RoutedButton_DeleteClick;
            // Delete and delete-rebuild are separate handlers. Only delete-rebuild first asks
            // ControlHelper.CheckOperate for permission.
            Button_DeleReAdd.Click += RoutedButton_DeleReAddClick;

            //还原
            Button_Restore.Click += RoutedButton_RestoreSelectClick;

            //复制
            Button_Copy.Click += RoutedButton_CopyAllClick;

            //粘贴
            Button_Paste.Click += RoutedButton_PasteAllClick;

            //上传
            JwButtonBoxItem_Upload.Click += RoutedButton_UploadClick;

            //剪切
            Button_Cut.Click += RoutedButton_CutAllClick;

            //DataGrid数据加载
            JwDataGrid_Idea.GetSearchIndex = MOnGetItemDataConditionEvent;

            // Both grid callbacks go through GetItemDataCondition. LoadData then reads the
            // matching rows from mCache as Idea_HorVideoItem.
            JwDataGrid_Idea.LoadData = MOnLoadDataEvent;
            JwDataGrid_Idea.SearchWatermark = "搜ID/名称";
            JwDataGrid_Idea.SearchUnique = ConfigType.UniqueLabel_CasbrilaVia + 307;
            // A change of selected keys reloads the editor with those keys. A change of the
            // selected count enables or disables the editor, so the editor's state follows these
            // two events.
            JwDataGrid_Idea.SelectedKeysChanged += HorGridDataAddOrRemove;
            JwDataGrid_Idea.SelectedCountChanged += JwDataGrid_SelectedItemEvent;
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;
            // Saves the column layout whenever the headers change. A failed save is only logged,
            // so the grid stays usable with a layout that was not saved.
            JwDataGrid_Idea.ColumnHeaderChanged += () =>
            {
                try
                {
                    ControlHelper.ColumnHeaderChanged(ColumnConfigEnum.IdeaHorizonalVideo, JwDataGrid_Idea.Columns);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("保存列头配置失败", ex);
                }
            };

            //创意编辑器
            IdeaEdit.GetSelectedKey += UpdataIdeaSelectedKey;
            IdeaEdit.GetSelectedCount += GetSelectedCount;
            IdeaEdit.GetIdeaStyle += GetIdeaStyle;
            IdeaEdit.RefreshGrid += OnBatchModifyClick;
            IdeaEdit.mEditMethod += BIdeaHor.UpdataEditor;
            IdeaEdit.mPubEditMethod += BIdeaHor.UpdataPubEditor;
            // Subtitle label and box are shown for this idea type. SetTable then points the editor
            // at the horizontal-video editor table.
            IdeaEdit.Label_SubTitle.Visibility = IdeaEdit.TextBox_SubTitle.Visibility = Visibility.Visible;
            IdeaEdit.SetTable(DataModel.HuiChuan.IdeaHorVideoEditor);

            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            IniAdvSearchCombobox();

            //快捷键设置
            HotkeyModel hotModel = null;

            //全选
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoEditorSave);
            if (hotModel != null)
            {
                // When the editor-save hotkey is pressed, MIdeaEditSaveAction_Executed selects
                // every grid row.
                IdeaEditSaveAction.Command = IdeaEditSave;
                IdeaEditSaveAction.Executed += MIdeaEditSaveAction_Executed;
                IdeaEditSaveKey.Key = hotModel.Key;
                IdeaEditSaveKey.Modifiers = hotModel.Modifier;

                IdeaEditSaveKey.Command = IdeaEditSaveAction.Command;
            }

            //添加创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoAdd);
            if (hotModel != null)
            {
                AddAction.Command = AddIdea;
                AddAction.Executed += AddAction_Executed;
                AddKey.Key = hotModel.Key;
                AddKey.Modifiers = hotModel.Modifier;

                AddKey.Command = AddAction.Command;
            }

            //删除重建
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoDeleReAdd);
            if (hotModel != null)
            {
                DeleReAddAction.Command = DeleReAddIdea;
                DeleReAddAction.Executed += DeleReAddAction_Executed;
                DeleReAddKey.Key = hotModel.Key;
                DeleReAddKey.Modifiers = hotModel.Modifier;

                DeleReAddKey.Command = DeleReAddAction.Command;
            }

            //删除创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoDele);
            if (hotModel != null)
            {
                DeleAction.Command = DeleIdea;
                DeleAction.Executed += DeleAction_Executed;
                DeleKey.Key = hotModel.Key;
                DeleKey.Modifiers = hotModel.Modifier;

                DeleKey.Command = DeleAction.Command;
            }

            //还原创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoRestore);
            if (hotModel != null)
            {
                RestoreAction.Command = RestoreIdea;
                RestoreAction.Executed += RestoreAction_Executed;
                RestoreKey.Key = hotModel.Key;
                RestoreKey.Modifiers = hotModel.Modifier;

                RestoreKey.Command = RestoreAction.Command;
            }

            //复制创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoCopy);
            if (hotModel != null)
            {
                CopyAction.Command = CopyIdea;
                CopyAction.Executed += CopyAction_Executed;
                CopyKey.Key = hotModel.Key;
                CopyKey.Modifiers = hotModel.Modifier;

                CopyKey.Command = CopyAction.Command;
            }

            //粘贴创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoPaste);
            if (hotModel != null)
            {
                PasteAction.Command = PasteIdea;
                PasteAction.Executed += PasteAction_Executed;
                PasteKey.Key = hotModel.Key;
                PasteKey.Modifiers = hotModel.Modifier;

                PasteKey.Command = PasteAction.Command;
            }

            //剪切创意
            hotModel = HotkeyManager.GetHotkey(ConfigType.ShortKey_IdeaHorVideoCut);
            if (hotModel != null)
            {
                CutAction.Command = CutIdea;
                CutAction.Executed += CutAction_Executed;
                CutKey.Key = hotModel.Key;
                CutKey.Modifiers = hotModel.Modifier;

                CutKey.Command = CutAction.Command;
            }
        }
        /// <summary>
        /// Hotkey handlers call the button handlers with a null sender and null args, so those
        /// handlers must not read either argument. Exceptions are caught and logged here, so a
        /// failing action does not leave the command system.
        /// </summary>
        private void AddAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_AddClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void DeleReAddAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_DeleReAddClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void CopyAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_CopyAllClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void CutAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_CutAllClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void DeleAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_DeleteClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void PasteAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RoutedButton_PasteAllClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void RestoreAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // RoutedButton_RestoreSelectClick has no try block of its own, so for a
                // hotkey-triggered restore this catch is where a failure gets logged.
                RoutedButton_RestoreSelectClick(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void MIdeaEditSaveAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #region 【导出】

        /// <summary>
        /// 导出全部事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoutedButton_ExportPageClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands the whole grid and the editor table to the shared feed export helper. It
                // does not use the selection, so no selected count is checked first.
                Prilarix.HuiChuan.Client.Common.ExportHelper.SmartFeedExport(ELocalMateriayType.Idea, this.JwDataGrid_Idea, DataModel.HuiChuan.IdeaHorVideoEditor);
            }
            catch (Exception ex)
            {
                LogHelper.Error("主页超清-搜索词  统计导出Excel events:", ex);
            }
        }

        /// <summary>
        /// 导出选中创意到CSV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoutedButton_ExportSelectClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Two tracking calls surround the selection check. The first records every click,
                // and the second records only clicks made with rows selected.
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1002000L, "导出", _TrackingPath);

                // The count is read once, before the dialog opens. The progress callback uses it
                // later as the expected total.
                int count = GetSelectedCount();
                if (count == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.Frame3, 1012000L, "导出", "");

                // The dialog opens in the last export folder and suggests a numbered file name
                // there. Cancel stops the export with nothing written.
                string path = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.InitialDirectory = path;
                dialog.FileName = FileHelper.FileAttachNum_FileName(path, "横版视频创意", "csv");
                dialog.DefaultExt = "csv";
                dialog.Filter = "CSV文件(*.csv)|*.csv";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                // After a confirmed choice, the folder of the chosen file is saved as the new
                // default before any data is written, so it is kept even if the export later
                // fails.
                FileInfo fileInfo = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                fileName = dialog.FileName;

                // Only visible grid columns are exported, in grid order. If the grid has no
                // columns at all, the method returns before any file is created.
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_Idea.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in columns)
                {
                    if (column.Visibility == Visibility.Visible)
                    {
                        columnsList.Add(column);
                    }
                }

                string title = "横版视频创意";
                // The export runs inside the progress helper's callback. total is the selected
                // count taken before the dialog, and success counts the rows written, so
                // ReportFinish reports total minus success as failures. For example, 10 selected
                // and 10 written reports 10 succeeded and 0 failed.
                ControlHelper.ShowProgress(title, "正在导出数据...", progress =>
                {
                    int total = count;
                    int success = 0;
                    progress.ReportProgress(0, total);
                    int index = 0;
                    // FileMode.Create replaces any existing file of that name. Returning inside
                    // these using blocks leaves the file created but empty, and ReportFinish is
                    // then never called.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                    using (CsvWriter csv = new CsvWriter(sw, CSVConfig.GetConfig(",")))
                    {
                        // This check fails only when the grid has columns but none of them is
                        // visible.
                        if (columnsList == null || columnsList.Count == 0)
                        {
                            return;
                        }

                        foreach (ExGridDataColumn column in columnsList)
                        {
                            // Header text comes from AccountExportHelper.GetTitleIgnoreReport for
                            // each column, written in the same order as the values below so
                            // headers and fields stay aligned.
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Idea, column));
                        }
                        csv.NextRecord();

                        // Rows are looked up from the grid by the selected keys. index and success
                        // go up together, one per row written.
                        foreach (DataModel.DataReaderItem row in JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                        {
                            index++;
                            success++;
                            foreach (ExGridDataColumn column in columnsList)
                            {
                                // A null cell becomes an empty field, so each record keeps one
                                // field per column and stays aligned with the header.
                                object value = row[column.Column];
                                if (value == null)
                                {
                                    csv.WriteField(string.Empty);
                                }
                                else
                                {
                                    // Values are formatted by AccountExportHelper.GetIdeaContent
                                    // from the column's SQL column. Line breaks are removed only
                                    // when the text ends with one, and then every \r and \n in it
                                    // is removed. Text with line breaks only in the middle is
                                    // written unchanged.
                                    string content = AccountExportHelper.GetIdeaContent((DataModel.SqlColumn)column.Column.Column, value);
                                    if (content.EndsWith("\r") || content.EndsWith("\n"))
                                    {
                                        content = content.Replace("\r", "");
                                        content = content.Replace("\n", "");
                                    }
                                    csv.WriteField(content);
                                }
                            }
                            // Progress is reported after each row's fields are written and before
                            // the record is closed.
                            progress.ReportProgress(index, total, success);
                            csv.NextRecord();
                        }
                    }

                    // Reports the chosen file name and title with the counts, then sends a success
                    // tracking event from inside the callback.
                    progress.ReportFinish(success, total - success, fileName, title, "导出完成");
                    TrackingManager.ClickAsync(ETrackCode.Frame3, 1012001L, "导出成功", "");
                }, null, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出选中创意失败", ex);
            }
        }
        #endregion

        /// <summary>
        /// Switches the editor's material area to video only by collapsing both image panels.
        /// </summary>
        internal void ShowVideoMaterial()
        {
            IdeaEdit.Mateial_ImageThree.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_ImageSign.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_Video.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Rebuilds the columns and the search-column list through GetColumnConfig, passes them
        /// with the computed index to ResetColumn, and then reloads the data. A failure is logged
        /// and leaves the grid as it was before the call.
        /// </summary>
        internal void RefreshGridControlType()
        {
            try
            {
                int index;
                List<ExGridDataColumn> dgcList = GetColumnConfig(out index);
                JwDataGrid_Idea.ResetColumn(mCache, dgcList, index);

                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("刷新列信息失败", ex);
            }
        }

        /// <summary>
        /// Builds the grid columns in a fixed order. The tag columns come first. Each configured
        /// column that BIdeaHor.DisplayColumn knows by its lower-cased name follows, with its
        /// configured width, and configured names missing from DisplayColumn are skipped. It also
        /// assigns a new mSearchColumns holding the search entries of these same columns.
        /// </summary>
        private List<ExGridDataColumn> GetColumnConfig(out int nIndex)
        {
            int index;
            var configs = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(PublicColumnConfig, out index);

            List<ExGridDataColumn> dataColumns = new List<ExGridDataColumn>();

            // Assigning a new list here replaces the static list for every instance, including any
            // list a worker task in GridDataInit has built.
            mSearchColumns = new List<MSearchColumnType>();
            ExGridDataColumn dgc;
            MSearchColumnType mct;

            // AddColumn returns no grid column for LocalStatus. Nothing is inserted at 0, so the
            // following tag columns are appended in order.
            AddColumn((DataModel.SqlColumn)DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus, out dgc, out mct);
            if (dgc != null)
            {
                dataColumns.Insert(0, dgc);
            }
            if (mct != null)
            {
                mSearchColumns.Add(mct);
            }

            AddColumn((DataModel.SqlColumn)DataModel.HuiChuan.IdeaHorVideoEditor.EditorTag, out dgc, out mct);
            if (dgc != null)
            {
                // Appended after any column already in the list, so an empty list is allowed.
                dataColumns.Add(dgc);
            }
            if (mct != null)
            {
                mSearchColumns.Add(mct);
            }

            AddColumn((DataModel.SqlColumn)DataModel.HuiChuan.IdeaHorVideoEditor.CommonEditorTag, out dgc, out mct);
            if (dgc != null)
            {
                dataColumns.Add(dgc);
            }
            if (mct != null)
            {
                mSearchColumns.Add(mct);
            }

            // The out index starts at 3 and goes up by one for each configured column that is
            // found in DisplayColumn and marked IsFixed. For example, two fixed configured columns
            // give 5. A fixed column counts even when AddColumn returns no grid column for it.
            nIndex = 3;

            foreach (var item in configs)
            {
                DataModel.SqlColumn column;

                // The lookup lower-cases the configured name, so the keys of DisplayColumn have to
                // be lower case for a column to match.
                if (BIdeaHor.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {
                    AddColumn(column, out dgc, out mct);

                    if (dgc != null)
                    {
                        // The width is set only on columns created from configuration. The tag
                        // columns keep the width given in AddColumn.
                        dgc.Width = item.Width;
                        dataColumns.Add(dgc);
                    }
                    if (mct != null)
                    {
                        mSearchColumns.Add(mct);
                    }

                    if (item.IsFixed)
                    {
                        nIndex++;
                    }
                }
            }

            return dataColumns;
        }

        /// <summary>
        /// Maps one SQL column to a grid column and an optional search entry, chosen by the
        /// column's lower-cased name. Both outputs start null, so a case that sets only one leaves
        /// the other null. LocalStatus gives neither. The three tag columns, the element column and
        /// Style give only a grid column, and every other case gives both. On an exception both
        /// outputs are reset to null and the error is logged, so callers only need null checks.
        /// </summary>
        private void AddColumn(DataModel.SqlColumn sender, out ExGridDataColumn dgc, out MSearchColumnType mct)
        {
            try
            {
                dgc = null;
                mct = null;

                string key = sender.Name.ToLower();
                switch (key)
                {
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_LocalStatus:
                        break;

                    // A template column reads its CellTemplate from the resource named "gridData_"
                    // plus the lower-cased column name. The value is used right after the Invoke
                    // call, so that call has to finish first. A missing resource, or one that is
                    // not a DataGridTemplateColumn, throws here and is handled by the catch.
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_CommonEditorTag:
                        DataTemplate _tempalte = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (this.Resources["gridData_" + sender.Name.ToLower()] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        // The common tag column filters with an enum list together with
                        // CommonTagCustomFilter, which turns the chosen values into a condition on
                        // LocalStatus and RepeatTag.
                        dgc = new ExGridDataColumn(sender.Name, sender,
                            _tempalte,
                            false, true,
                            new ExGridDataFilter(
                                JwDataGridFilterType.EnumWithCustomCondition,
                                CommonFilterHelper.ErrorFilter,
                                CommonTagCustomFilter)
                            , null, 30, null, null);
                        break;

                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_EditorTag:
                        // 这是个模板
                        DataTemplate _tempalte2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte2 = (this.Resources["gridData_" + sender.Name.ToLower()] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        // EditorTag and RepeatTag both use the plain TagFilter with no custom
                        // condition.
                        dgc = new ExGridDataColumn(sender.Name, sender,
                            _tempalte2,
                            false, true,
                            new ExGridDataFilter(
                                JwDataGridFilterType.EnumWithCustomCondition,
                                CommonFilterHelper.TagFilter, null)
                            , null, 30, null, null);
                        break;

                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_RepeatTag:
                        // 这是个模板
                        DataTemplate _tempalte3 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte3 = (this.Resources["gridData_" + sender.Name.ToLower()] as DataGridTemplateColumn).CellTemplate;
                        }, null, true);
                        dgc = new ExGridDataColumn(sender.Name, sender,
                            _tempalte3,
                            false, true,
                            new ExGridDataFilter(
                                JwDataGridFilterType.EnumWithCustomCondition,
                                CommonFilterHelper.TagFilter, null)
                            , null, 30, null, null);
                        break;

                    // The element column is shown with its template, but mct stays null, so it is
                    // not offered in advanced search.
                    case ElementTagManager.ElementColumn:
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate =
                                (this.Resources["gridData_" + sender.Name.ToLower()] as DataGridTemplateColumn)
                                .CellTemplate;
                        }, this, true);
                        dgc = new ExGridDataColumn(sender,
                            dataTemplate, false, true, null);

                        mct = null;
                        break;

                    // Style is shown without a filter and without a search entry.
                    case DataModel.Huichuan.IdeaList.Column_Style:
                        dgc = new ExGridDataColumn(sender, false, true, null, null);
                        break;

                    // These name-like columns get a text filter in the grid and a text entry in
                    // advanced search.
                    case DataModel.Huichuan.Account.Column_Status:
                    case DataModel.Huichuan.Account.Column_AccountName:
                    case DataModel.Huichuan.PlanList.Column_PlanName:
                    case DataModel.Huichuan.GroupList.Column_GroupName:
                    case DataModel.Huichuan.IdeaList.Column_IdeaName:
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_Title:
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_SubTitle:
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_Source:
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_VideoName:
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_CoverName:
                        dgc = new ExGridDataColumn(sender, false, true,
                            new ExGridDataFilterText(),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Text);
                        break;

                    // VideoUrl is text-searchable like the name columns, but it is drawn with the
                    // link template.
                    case DataModel.Huichuan.IdeaHorVideoEditor.Column_VideoUrl:
                        dgc = new ExGridDataColumn(sender, true, true,
                            new ExGridDataFilterText(),
                        null, null, null, null, ExTemplateType.Link);
                        mct = new MSearchColumnType(sender, FilterEnum.Text);
                        break;

                    case DataModel.Huichuan.Account.Column_SpeedType:
                        dgc = new ExGridDataColumn(sender, true, true,
                            new ExGridDataFilterText(),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Text);
                        break;

                    // Each enum column uses the same option set for its grid filter and its search
                    // entry, so both offer the same choices.
                    case DataModel.Huichuan.Account.Column_Pause:
                        dgc = new ExGridDataColumn(sender, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.Pause, null),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;

                    case DataModel.Huichuan.IdeaList.Column_Status:
                        dgc = new ExGridDataColumn(sender, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Enum, EnumFilterManager.IdeaStatus());
                        break;

                    case DataModel.Huichuan.IdeaList.Column_ObjectiveType:
                        dgc = new ExGridDataColumn(sender, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType, null),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Enum, EnumFilterManager.ObjectiveType);
                        break;

                    // Any other column is treated as a number. Its title gets a day suffix from
                    // the end of its name: the today marker adds "(今日)", yesterday adds "(昨日)" and
                    // import day adds "(导入日)". They are checked in that order and only the first
                    // match applies. The suffixed title is used both as the grid caption and in
                    // the search entry.
                    default:
                        string title = sender.Title;

                        if (sender.Name.EndsWith(DataModel.Column.Name_TodayName))
                        {
                            title += "(今日)";
                        }
                        else if (sender.Name.EndsWith(DataModel.Column.Name_YesterdayName))
                        {
                            title += "(昨日)";
                        }
                        else if (sender.Name.EndsWith(DataModel.Column.Name_ImportDayName))
                        {
                            title += "(导入日)";
                        }
                        dgc = new ExGridDataColumn(sender, title, false, true,
                            new ExGridDataFilterDigit(),
                        null);
                        mct = new MSearchColumnType(sender, FilterEnum.Digit, null, title, "", true);
                        break;
                }


            }
            catch (Exception ex)
            {
                // Both outputs are reset to null because the throw may come after one of them was
                // already set.
                dgc = null;
                mct = null;
                LogHelper.Error("新增变量失败", ex);
            }
        }

        /// <summary>
        /// 标签列的自定义筛选
        /// </summary>
        private WhereBuilder CommonTagCustomFilter(DataModel.SqlColumn column, MSearchFilter filter)
        {
            MSearchFilterItem filterItem = filter.FilterItem;
            return GetCommonTagWhere(column, filterItem);
        }

        /// <summary>
        /// A row counts as having an error when LocalStatus is not blank, not "0" and not null.
        /// When the build throws, the condition assembled so far is returned.
        /// </summary>
        private WhereBuilder GetCommonTagWhere(DataModel.SqlColumn column, MSearchFilterItem filterItem)
        {
            WhereBuilder ret = new WhereBuilder();
            WhereBuilder noError = new WhereBuilder();
            try
            {
                List<object> values = filterItem.ValueList;
                int? value = 0;
                // With both options chosen, the result matches error or no error, and value
                // becomes null, so neither branch below adds anything.
                if (values != null && values.Count == 2)
                {
                    WhereBuilder hasError = DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != ""
                        & DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != "0"
                        & DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != new DataModel.Value(null);
                    noError = DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == ""
                        | DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == "0"
                        | DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == new DataModel.Value(null);
                    ret = hasError | noError;
                    value = null;
                }
                // With one option, its value is converted to an int, with 0 as the default. A null
                // list, or any count other than one or two, leaves value at 0 and so takes the
                // error branch.
                if (values != null && values.Count == 1)
                {
                    value = MyConvert.ToInt(values[0], 0);
                }

                // Value 0 selects rows that have an error, or that have a RepeatTag other than 0
                // and not null.
                if (value == 0)
                {
                    ret.And(DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != ""
                        & DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != "0"
                        & DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus != new DataModel.Value(null));
                    ret.Or(DataModel.HuiChuan.IdeaHorVideoEditor.RepeatTag != 0
                        & DataModel.HuiChuan.IdeaHorVideoEditor.RepeatTag != new DataModel.Value(null));
                }
                // Value 1 selects rows with no error and a RepeatTag of 0 or null. For example, a
                // single chosen value "1" gives this case.
                if (value == 1)
                {
                    ret.And(DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == ""
                        | DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == "0"
                        | DataModel.HuiChuan.IdeaHorVideoEditor.LocalStatus == new DataModel.Value(null));
                    ret.And(DataModel.HuiChuan.IdeaHorVideoEditor.RepeatTag == 0
                        | DataModel.HuiChuan.IdeaHorVideoEditor.RepeatTag == new DataModel.Value(null));
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.Error("标签筛选条件异常", ex);
                return ret;
            }
        }

        #region 刷新数据
        #region 搜索条件

        /// <summary>
        /// Both grid callbacks share GetItemDataCondition, so the grid's search-index query and its
        /// data load see the same SearchIndex list.
        /// </summary>
        private DataModel.SearchIndex[] MOnGetItemDataConditionEvent(ExGridDataCondition conditions)
        {
            return GetItemDataCondition(conditions);
        }

        private IJwDataGridItem[] MOnLoadDataEvent(ExGridDataCondition conditions)
        {
            // Rows come from mCache, whose command is built in OnCommand. A null result from
            // GetItemDataCondition after an error is passed to GetIndexs as it is.
            IJwDataGridItem[] ret = mCache.GetIndexs<Idea_HorVideoItem>(GetItemDataCondition(conditions));

            return ret;
        }

        /// <summary>
        /// Turns the left-tree selection into one SearchIndex per selected filter, each on the DB
        /// index of its account. Each index starts from Copy of the grid's Where instead of the
        /// grid's own instance, and the tree conditions are ANDed onto that. A failure is logged
        /// and returns null.
        /// </summary>
        private DataModel.SearchIndex[] GetItemDataCondition(ExGridDataCondition conditions)
        {
            try
            {
                mCondition = conditions;
                List<DataModel.SearchIndex> ids = new List<DataModel.SearchIndex>();
                foreach (var filter in SelectTreeItems)
                {
                    DataModel.SearchIndex si = new DataModel.SearchIndex();

                    si.Index = DBKeyHelper.GetDBIndex(filter.accId);
                    if (mCondition != null && mCondition.Where != null)
                    {
                        si.Where = mCondition.Where.Copy();
                    }

                    DataModel.WhereBuilder wb = null;

                    // Plan IDs and group IDs are combined with OR. For example, plans 1 and 2 with
                    // group 9 give PlanId matching {1,2} OR GroupId matching {9}. When only one of
                    // the two lists has entries, only that condition is used.
                    if (filter.Ids != null && filter.Ids.Count > 0)
                    {
                        wb = (DataModel.HuiChuan.IdeaList.PlanId == filter.Ids.ToArray());
                    }

                    if (filter.FirstLevelIds != null
                        && filter.FirstLevelIds.Count > 0)
                    {
                        if (wb == null)
                        {
                            wb = (DataModel.HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            wb.Or(DataModel.HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray());
                        }
                    }

                    // With no grid filter, the tree condition alone becomes the index's Where.
                    // Otherwise it is ANDed onto the copied grid condition.
                    if (si.Where == null)
                    {
                        si.Where = wb;
                    }
                    else
                    {
                        si.Where.And(wb);
                    }

                    ids.Add(si);

                    // ReportStatis is called for every account index built, on every query.
                    DBKeyHelper.ReportStatis(DataModel.HuiChuan.IdeaReportConvertStatis, si.Index);
                }
                // The sort is stored on the cache once per call, after all indexes are built, and
                // it is not set on each index.
                mCache.Sort = conditions.Sort;

                return ids.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error("取列表栏位数据集合异常：", ex);
                return null;
            }
        }

        #endregion
        #endregion
        #region 按钮操作

        /// <summary>
        /// Builds the select used by mCache. It takes the display columns from the editor table and
        /// inner-joins the idea, group, plan and account tables, so an editor row with no match in
        /// any of them is left out. It left-joins the report-stats table, so ideas without stats
        /// still appear with empty stat values.
        /// </summary>
        private DataModel.Command OnCommand()
        {
            DataModel.DBIndex dbi = DBKeyHelper.GetDBIndex(13830915L);

            var command = DataModel.HuiChuan.IdeaHorVideoEditor.Select(BIdeaHor.DisplayColumn.Values.ToArray());

            command.InnerJoin(DataModel.HuiChuan.IdeaList,
                new DataModel.ColumnPair(DataModel.HuiChuan.IdeaHorVideoEditor.IdeaId, DataModel.HuiChuan.IdeaList.IdeaId));

            command.InnerJoin(DataModel.HuiChuan.GroupList,
                new DataModel.ColumnPair(
                    DataModel.HuiChuan.IdeaList.GroupId,
                    DataModel.HuiChuan.GroupList.GroupId));

            command.InnerJoin(DataModel.HuiChuan.PlanList,
                new DataModel.ColumnPair(
                    DataModel.HuiChuan.IdeaList.PlanId,
                    DataModel.HuiChuan.PlanList.PlanId));

            command.InnerJoin(DataModel.HuiChuan.Account,
                new DataModel.ColumnPair(
                    DataModel.HuiChuan.GroupList.AccountId,
                    DataModel.HuiChuan.Account.AccountId));

            command.LeftJoin(DataModel.HuiChuan.IdeaReportConvertStatis,
                new DataModel.ColumnPair(
                    DataModel.HuiChuan.IdeaHorVideoEditor.IdeaId,
                    DataModel.HuiChuan.IdeaReportConvertStatis.IdeaId));

            // GetSqlText is run once with a fixed DB index before the command is returned. Its
            // result is not kept here.
            command.GetSqlText(dbi);

            return command;
        }

        #region 编辑器按钮操作
        /// <summary>
        /// 获取选中的创意
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> UpdataIdeaSelectedKey()
        {
            List<SelectedIndex<long>> ret = new List<SelectedIndex<long>>();
            try
            {
                foreach (var plat in ConvertKeys(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (var account in plat.Value)
                    {
                        ret.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取选中的创意失败", ex);
            }
            return ret;
        }

        /// <summary>
        /// 按平台、账户整理选中的创意
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertKeys(List<DataModel.SearchKey> sel)
        {
            Dictionary<int, Dictionary<long, List<long>>> ret = new Dictionary<int, Dictionary<long, List<long>>>();
            DataModel.SearchKey[] keys = sel.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return ret;
            }
            foreach (DataModel.SearchKey sk in keys)
            {
                int Plat = sk.DBIndex.Plat;
                long ID = sk.DBIndex.ID;
                long key = MyConvert.ToLong((string)sk.Key[0], 0L);

                if (!ret.ContainsKey(Plat))
                {
                    ret[Plat] = new Dictionary<long, List<long>>();
                }
                if (!ret[Plat].ContainsKey(ID))
                {
                    ret[Plat][ID] = new List<long>();
                }

                ret[Plat][ID].Add(key);
            }

            return ret;
        }

        /// <summary>
        /// 批量修改刷新数据
        /// </summary>
        /// <returns></returns>
        private void OnBatchModifyClick()
        {
            LoadSetData();
            IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
        }

        /// <summary>
        /// 获取选中个数
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }

        /// <summary>
        /// 获取标签样式
        /// </summary>
        /// <returns></returns>
        private int GetIdeaStyle()
        {
            return 16;
        }
        #endregion

        /// <summary>
        /// 粘贴创意数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_PasteAllClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1008000L, "粘贴", _TrackingPath);

                // Paste goes ahead only when the clipboard model holds horizontal-video ideas. Any
                // other type returns without a message.
                CopyCutPasteModel ccpm = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
                if (ccpm.DataType != ELocalMateriayType.Idea_HorizonalVideo)
                {
                    return;
                }
                // The dialog is set up with delivery mode 2 and the source and target types. The
                // grid is reloaded only when the dialog reports success.
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.setmdeliveryMode(2);

                moduleBatchCopy.SetType(ELocalMateriayType.Idea_HorizonalVideo, ELocalMateriayType.Idea_Picture);
                // The submit handler reads the clipboard model again, groups its keys by account
                // with Convert, and passes them with the chosen targets to PasteManager.PasteIdea,
                // which uses BIdeaHor.Paste for the writes.
                moduleBatchCopy.ClickSubmit += (a, b) =>
                {
                    ModuleBatchCopy mod = (ModuleBatchCopy)b;
                    var indexs = mod.Result.Data;

                    CopyCutPasteModel ccpm2 = Prilarix.HuiChuan.Common.CopyCutPasteHelper.GetModel();
                    Dictionary<long, List<long>> models = Convert(ccpm2.Indexs);
                    PasteManager.PasteIdea(
                        "横版视频",
                        models, indexs, ccpm2,
                        BIdeaHor.Paste);

                    return mod.Result;
                };

                if (ShellWindow.PopupShowDialog("批量粘贴", moduleBatchCopy,
                    Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("粘贴创意数据操作失败", ex);
            }
        }

        /// <summary>
        /// 复制创意数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_CopyAllClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1006000L, "复制", _TrackingPath);

                // Copy and cut pass GetCopyKeys and Convert as delegates, so CopyManager reads the
                // selection and groups it by account itself. The count is passed separately.
                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }

                CopyManager.CopyFeedIdea(GetCopyKeys, Convert,
                    selectCount, ELocalMateriayType.Idea_HorizonalVideo);
            }
            catch (Exception ex)
            {
                LogHelper.Error("复制多个创意数据操作失败", ex);
            }
        }

        List<DataModel.SearchKey> GetCopyKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        /// <summary>
        /// 恢复数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_RestoreSelectClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Tracking is sent before the selection check, as in the other actions. RefreshData is
            // handed to RestoreManager as a callback, while the delete and cut paths pass none.
            TrackingManager.ClickAsync(ETrackCode.Frame3, 1009000L, "还原", _TrackingPath);
            //恢复栏位
            int selectCount = JwDataGrid_Idea.SelectedCount;
            if (selectCount == 0)
            {
                //提示用户选择
                JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                return;
            }

            RestoreManager.RestoreFeedIdea(UpdataDataWhere, selectCount, RefreshData, ELocalMateriayType.Idea_HorizonalVideo);
        }

        /// <summary>
        /// 删除创意数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_DeleteClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1005000L, "删除", _TrackingPath);

                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }

                // DeleteManager receives UpdataDataWhere as a delegate, not a ready key list, so
                // it reads the selection through that callback.
                DeleteManager.DeleteIdea(UpdataDataWhere, selectCount, ELocalMateriayType.Idea_HorizonalVideo);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除多个创意数据操作失败", ex);
            }
        }

        /// <summary>
        /// 删除重建创意数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_DeleReAddClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1005001L, "删除重建", _TrackingPath);

                // Delete-rebuild and cut call ControlHelper.CheckOperate first and stop when it
                // returns false, before the selection is even checked. Copy, paste, delete and
                // restore do not call it.
                if (!ControlHelper.CheckOperate())
                {
                    return;
                }

                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }

                // BIdeaHor.DeleteReAddIdea is the operation DeleteManager runs on the selection
                // grouped by account.
                DeleteManager.DeleReAdd(UpdataDataWhere, selectCount, ELocalMateriayType.Idea_HorizonalVideo, BIdeaHor.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除重建创意数据操作失败", ex);
            }
        }

        /// <summary>
        /// 剪切创意数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RoutedButton_CutAllClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1007000L, "剪切", _TrackingPath);

                if (!ControlHelper.CheckOperate())
                {
                    return;
                }

                int selectCount = JwDataGrid_Idea.SelectedCount;
                if (selectCount == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }
                CopyManager.CutFeedIdea(GetCopyKeys, Convert,
                     selectCount,
                     ELocalMateriayType.Idea_HorizonalVideo);
            }
            catch (Exception ex)
            {
                LogHelper.Error("剪切多个创意数据操作失败", ex);
            }
        }

        /// <summary>
        /// 上传创意素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoutedButton_UploadClick(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1001000L, "上传", _TrackingPath);

                // Upload requires a selection, like the other actions, and records the click even
                // when nothing is selected.
                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    //提示用户选择
                    JwMessageBox_Success.MsgInfo("请先进行选择！", "提示", false);
                    return;
                }

                // The upload window gets UpdataDataWhere as a delegate, not a fixed list of keys.
                var wd = new Upload.UploadWindow(UpdataDataWhere, ELocalMateriayType.Idea_HorizonalVideo, false);
                ShellWindow.PopupShowDialog("上传", wd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传创意素材失败", ex);
            }
        }

        /// <summary>
        /// 获取选中创意（账户 - 创意ID）
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> UpdataDataWhere()
        {
            // The selection is read inside InvokeHelper.Invoke and used right after it, so that
            // call has to finish before Convert runs.
            List<DataModel.SearchKey> keys = new List<DataModel.SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Idea.GetSelectedKeys();
            }, null, true);
            return Convert(keys);
        }

        /// <summary>
        /// Groups idea keys by account ID (DBIndex.ID), keeping selection order and duplicates. For
        /// example, keys (5,100), (5,101) and (7,200) give 5 → [100,101] and 7 → [200]. A null list
        /// throws when Count is read.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<DataModel.SearchKey> aKeys)
        {
            Dictionary<long, List<long>> ret = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!ret.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    ret[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Casting an object to long unboxes it, so Key[0] must hold a boxed long, or the
                // cast throws.
                ret[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return ret;
        }

        /// <summary>
        /// 设置数据栏位相应的参数
        /// </summary>
        private void LoadSetData()
        {
            JwDataGrid_Idea.FreshChontrol();
        }
        #endregion
        #region 批量添加创意


        /// <summary>
        /// 创建模块界面数据
        /// </summary>
        /// <returns></returns>
        public ModuleIdeaContentNew MakeModel()
        {
            // Takes one account ID per selected tree filter, so an account selected twice appears
            // twice in the list.
            List<long> ids = new List<long>();
            foreach (var filter in SelectTreeItems)
            {
                ids.Add(filter.accId);
            }
            // The first add dialog is labelled and trimmed for horizontal video. The style group
            // is hidden and given a fixed index.
            ModuleIdeaContentNew mic = new ModuleIdeaContentNew(mObjectiveType)
            {
                Width = 700,
                Height = 500
            };
            mic.SetAccount(ids);
            mic.SetButton(UserControlPopup.ButtonType.Submit, "创建");
            mic.addStyle.Content = "横版视频";
            mic.addMaterial.Content = "横版视频";
            mic.JwButton_SelectImage.Content = "快捷添加";
            mic.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "创意名称";
            mic.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            mic.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            mic.JwGroupBox_Style.SelectedIndex = 4;
            mic.panel_HalfTitle.Visibility = Visibility.Collapsed;
            mic.JwButton_selectWord.Visibility = Visibility.Collapsed;
            // The list is cleared here so rows from an earlier add are not carried into the next
            // one.
            mAddIdeaDatas.Clear();
            return mic;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RoutedButton_AddClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Two dialogs run one after the other. MakeModel's dialog collects idea content
                // and the chosen videos. Each idea is copied into an IdeaGridItem in
                // mAddIdeaDatas, and then IdeaAddControl shows that list and saves through
                // BIdeaHor.Add.
                TrackingManager.ClickAsync(ETrackCode.Frame3, 1003000L, "添加", _TrackingPath);

                ModuleIdeaContentNew mic = MakeModel();
                if (ShellWindow.PopupShowDialog("添加创意", mic, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> ideas = mic.Result.Data;
                    List<VideoSelectorItem> videos = mic.SelectorVideos;
                    // When the first dialog returns no data, the method stops with mAddIdeaDatas
                    // already cleared by MakeModel.
                    if (ideas == null)
                    {
                        return;
                    }

                    foreach (var item in ideas)
                    {
                        IdeaGridItem gi = new IdeaGridItem()
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName
                        };
                        mAddIdeaDatas.Add(gi);
                    }

                    // The second dialog's own submit and cancel buttons are hidden, and the grid
                    // controls are refreshed only when this dialog returns true.
                    IdeaAddControl addControl = new IdeaAddControl(BIdeaHor.Add, videos);
                    addControl.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                    addControl.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
                    // The dialog reads the rows, account IDs and style key through these
                    // callbacks, so it sees the live mAddIdeaDatas and the current tree selection.
                    addControl.GetAddIdeaDatas += AddIdeaDatas;
                    addControl.GetAccountDatas += AccountIDs;
                    addControl.GetIdeaStyle += GetAddIdeaStyle;
                    addControl.DataGrid_Idea.ItemsSource = mAddIdeaDatas;
                    if (ShellWindow.PopupShowDialog("添加创意", addControl, Window.GetWindow(this)))
                    {
                        LoadSetData();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量创建失败", ex);
            }
        }

        /// <summary>
        /// Builds the same account list as MakeModel, anew on each call from the current tree
        /// selection. It returns null only when building the list throws.
        /// </summary>
        private List<long> AccountIDs()
        {
            try
            {
                List<long> ids = new List<long>();
                foreach (var filter in SelectTreeItems)
                {
                    ids.Add(filter.accId);
                }
                return ids;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the shared list itself, so the add dialog reads the same rows it shows.
        /// </summary>
        private List<IdeaGridItem> AddIdeaDatas()
        {
            if (mAddIdeaDatas != null)
            {
                return mAddIdeaDatas;
            }
            return new List<IdeaGridItem>();
        }

        /// <summary>
        /// The add dialog's style callback receives the same unique key used for the
        /// advanced-search templates.
        /// </summary>
        private string GetAddIdeaStyle()
        {
            return mConfigUnique;
        }
        #endregion


        /// <summary>
        /// 禁用或启用编辑器
        /// </summary>
        /// <param name="count"></param>
        /// <param name="dcount"></param>
        private void JwDataGrid_SelectedItemEvent(int count, int dcount)
        {
            // The editor is enabled only while at least one row is selected. A count of zero or
            // less disables it.
            if (count <= 0)
            {
                IdeaEdit.IsEnabled = false;
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }

        /// <summary>
        /// 触发选中列
        /// </summary>
        /// <param name="keys"></param>
        private void HorGridDataAddOrRemove(System.Collections.Generic.List<string> keys)
        {
            try
            {
                // Every change of selected keys reloads the editor with the new keys, and a
                // failure there is only logged.
                IdeaEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                LogHelper.Error("创意编辑器刷新数据异常", ex);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Paste, restore and advanced-search changes all reload through this method.
            JwDataGrid_Idea.ToRefreshData();
        }
        private void JwDataGrid_TrackingFilterEvent(object sender)
        {
            // Tracking labels include the column name for filters and the sort name for sorting.
            // The sort label has an empty name when the sender is not a JwDataGridColumnSort.
            ExGridDataColumn gdc = sender as ExGridDataColumn;
            if (gdc != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Table2, 2002001L, "表格类2_筛选;列名_" + gdc.ColumnName + "_", "");
            }
        }

        private void JwDataGrid_TrackingSortChangedEvent(object sender)
        {
            string sortName = String.Empty;
            JwDataGridColumnSort jdata = sender as JwDataGridColumnSort;
            if (jdata != null)
            {
                sortName = jdata.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Table2, 2003001L, "表格类2_排序字段_" + sortName + "_", "");
        }

        private void JwDataGrid_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Table2, 2001001L, "表格类2_搜索框_", "");
        }
        #region 高级搜索
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked Border's Tag. The click is ignored when there is
            // no template, or when its conditions produce no where clause, so an empty template
            // never replaces the current filter.
            MAdvSearchTemplateItem template = null;

            var element = sender as Border;
            if (element != null)
            {
                template = element.Tag as MAdvSearchTemplateItem;
            }

            if (template == null)
            {
                return;
            }

            var conditions = GetAdvSearchWhere(template.Conditions);
            if (conditions.WhereCount <= 0)
            {
                return;
            }

            JwDataGrid_Idea.SetFilterCustomWhere(TAdvSearch, template.TemplateName, conditions);
        }

        /// <summary>
        /// ANDs together the condition of each template column, skipping those that
        /// AdvSearchManager turns into no clause. A null or empty list returns an empty builder,
        /// which callers test through WhereCount.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder wb = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }

            foreach (var item in conditions)
            {
                var cv = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (cv.WhereCount > 0)
                {
                    wb.And(cv);
                }
            }

            return wb;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                // The template to edit comes from the button's Tag. The dialog gets the shared
                // search columns and AdvSearchConditonChanged, which reloads the list and applies
                // the saved template.
                var mastis = button.Tag as MAdvSearchTemplateItem;
                if (mastis == null)
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(mConfigUnique, mSearchColumns, AdvSearchConditonChanged, mastis);
                ShellWindow.PopupShowDialog("高级搜索模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(mConfigUnique + "编辑高级搜索条件出错", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                var mastis = button.Tag as MAdvSearchTemplateItem;
                if (mastis == null)
                {
                    return;
                }
                // Deletion reloads the stored templates instead of using the combo items, finds
                // the one with the same UUID, and saves the list back. If none matches, the
                // unchanged list is still saved. The combo box is reloaded afterwards.
                if (JwMessageBox.Show("是否删除高级搜索模板：" + mastis.TemplateName + "?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(
                        mConfigUnique,
                        DataModel.Ellanix.DataCache.UserId,
                        DataModel.HuiChuan.DataBase);

                    MAdvSearchTemplateItem mdelete = null;
                    foreach (var item in templates)
                    {
                        if (mastis.UUID == item.UUID)
                        {
                            mdelete = item;
                            break;
                        }
                    }

                    if (mdelete != null)
                    {
                        templates.Remove(mdelete);
                    }

                    AdvSearchManager.SaveTemplates(mConfigUnique, DataModel.Ellanix.DataCache.UserId, templates);

                    IniAdvSearchCombobox();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(mConfigUnique + "删除高级搜索条件出错", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog for a new template instead of an existing one.
                moduleAdvSearch.IniAdvSearch(mConfigUnique, mSearchColumns, AdvSearchConditonChanged, null);
                ShellWindow.PopupShowDialog("高级搜索模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(mConfigUnique + "打开创建高级搜索条件窗体出错", ex);
            }
        }

        private void AdvSearchConditonChanged(MAdvSearchTemplateItem item)
        {
            // The template list is reloaded even when no template came back. With a template, its
            // conditions are applied and the grid is reloaded. Unlike a click on a list item, an
            // empty condition is applied too.
            IniAdvSearchCombobox();

            if (item == null)
            {
                return;
            }
            var conditions = GetAdvSearchWhere(item.Conditions);

            JwDataGrid_Idea.SetFilterCustomWhere(TAdvSearch, item.TemplateName, conditions);

            RefreshData();
        }

        private void IniAdvSearchCombobox()
        {
            // Templates are read on a worker thread and handed to the combo box through
            // BeginInvoke, so the list appears some time after this method returns.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(mConfigUnique, DataModel.Ellanix.DataCache.UserId, DataModel.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true);
            }, "");
        }
        #endregion
        #region Tree左边鼠标事件

        /// <summary>
        /// 左边树状的点击事件
        /// </summary>
        /// <param name="obj"></param>
        internal void OnSearchCondition(KeyValueItem obj)
        {
            try
            {
                // Only a tag that converts to a positive number is used. The node's Key names the
                // filter, which limits the rows to that plan under the shared "_LeftTree" name
                // built from mConfigUnique.
                long tag = MyConvert.ToLong(obj.Tag);
                if (tag > 0)
                {
                    string filterKey = obj.Key;

                    WhereBuilder wb = new WhereBuilder();
                    wb.And(DataModel.HuiChuan.PlanList.PlanId == tag);

                    JwDataGrid_Idea.SetFilterAttach(mConfigUnique + "_LeftTree",
                        AttachCondition, filterKey, wb);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("左边树状的鼠标事件异常", ex);
            }
        }
        #endregion

        #region 高级搜索初始化列信息
        /// <summary>
        /// 给DataGrid初使化列头
        /// </summary>
        private void GridDataInit()
        {
            try
            {
                int index;
                List<ExGridDataColumn> dgcList = GetColumnConfig(out index);
                // The initial sort is ascending IdeaId. The columns, the cache, the computed index
                // and three fixed numbers are passed to InitDataGrid.
                ExGridDataSort dgs = new ExGridDataSort(DataModel.HuiChuan.IdeaList.IdeaId, System.ComponentModel.ListSortDirection.Ascending);

                JwDataGrid_Idea.InitDataGrid(mCache, dgcList, dgs, index, 120, 50, 2000);

                // A worker then builds mSearchColumns again, from every display column instead of
                // only the configured ones, so advanced search can offer columns the grid does not
                // show. This replaces the list GetColumnConfig has just set. AddColumn also builds
                // grid columns here, which are thrown away, and only the search entries are kept.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        //关键词的选项集
                        mSearchColumns = new List<MSearchColumnType>();
                        foreach (var item in BIdeaHor.DisplayColumn)
                        {
                            ExGridDataColumn dataColumn;
                            MSearchColumnType searchColumn;
                            AddColumn(item.Value, out dataColumn, out searchColumn);

                            if (searchColumn != null)
                            {
                                mSearchColumns.Add(searchColumn);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("初始化搜索条件失败", ex);
                    }
                }, mConfigUnique + "搜索条件");

            }
            catch (Exception ex)
            {
                LogHelper.Error("创意-横版视频 初始化列信息失败", ex);
            }
        }
        #endregion
    }
}
