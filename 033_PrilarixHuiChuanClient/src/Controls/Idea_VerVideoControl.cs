/*
 * Shows video ideas in a grid. It builds the grid's columns, turns the left-tree selection and the
 * grid's filters into search indexes (one per database) and loads rows through a SearchCache that
 * holds a joined select over the idea editor table. Toolbar buttons and optional hotkeys run the
 * same click handlers. Each handler checks the selection, logs a tracking click and passes idea
 * ids grouped by database to the shared delete, copy, cut, paste, restore, upload or export
 * manager. The constructor must create the cache before building the grid, because InitDataGrid
 * receives it. SelectTreeItems, addIdeaList and the static MyProperties are shared by the add
 * dialogs, the search code and the advanced-search template editor.
 */
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意视频
    /// </summary>
    public partial class Idea_VerVideoControl : MainControlContent
    {
        /// <summary>
        /// Key for this screen's saved search templates. The same text also prefixes the grid's
        /// SearchUnique, the name of the background column job and the group passed to
        /// SetFilterAttach, so changing it detaches all previously saved templates.
        /// </summary>
        private readonly string MAdvSearchTemplateUnique = "msatAccount";
        /// <summary>
        /// Built once in the constructor from CreateInitCommand. It is given to the grid in
        /// MakeGridControl and ResetColumns, and it turns the search indexes into row items in
        /// JwDataGrid_Idea_LoadData.
        /// </summary>
        SearchCache indexCache;
        /// <summary>
        /// Holds the last condition passed to GetIndexBySearch. It is overwritten on every index or
        /// data load.
        /// </summary>
        ExGridDataCondition filterCondition;
        /// <summary>
        /// Working list for the add flow. MakeModel clears it, Button_Add_Click fills it from the
        /// first dialog, and it becomes the ItemsSource of IdeaAddControl and the value returned by
        /// GetAddIdeaData.
        /// </summary>
        ItemCollection<IdeaGridItem> addIdeaList = new ItemCollection<IdeaGridItem>();

        /// <summary>
        /// Passed to the ModuleIdeaContentNew constructor each time MakeModel builds the add
        /// dialog.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.热点借势;

        /// <summary>
        /// Each action has its own RoutedCommand, so a command binding and its key binding run only
        /// that action's handler.
        /// </summary>
        private RoutedCommand AddCommandLink = new RoutedCommand();
        private RoutedCommand DeleteReAddCommandLink = new RoutedCommand();
        private RoutedCommand CopyCommandLink = new RoutedCommand();
        private RoutedCommand CutCommandLink = new RoutedCommand();
        private RoutedCommand DeleteCommandLink = new RoutedCommand();
        private RoutedCommand PasteCommandLink = new RoutedCommand();
        private RoutedCommand RestoreCommandLink = new RoutedCommand();
        /// <summary>
        /// Despite its name, this command is used only for the select-all hotkey in MakeEvent.
        /// </summary>
        private RoutedCommand OpenSaveCommandLink = new RoutedCommand();

        /// <summary>
        /// The order matters. The XAML parts must exist before anything touches them, and
        /// SelectTreeItems must be a list before any search runs, because GetIndexBySearch iterates
        /// it. An empty list yields no indexes and so no rows.
        /// </summary>
        public Idea_VerVideoControl()
            : base()
        {
            InitializeComponent();

            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // Rows are keyed by IdeaVerVideoEditor.IdeaId and also carry the account id from the
            // joined Account table.
            indexCache = new SearchCache(CreateInitCommand(),
              IdeaVerVideoEditor.IdeaId,
              Prilarix.Data.V3.HuiChuan.Account.AccountId);

            // MakeGridControl needs indexCache, so it cannot run before the cache is created.
            MakeGridControl();
            MakeEvent();
        }

        /// <summary>
        /// Wires every button, grid callback and editor delegate. The constructor calls it only
        /// once; calling it again would attach each handler a second time.
        /// </summary>
        private void MakeEvent()
        {
            Button_Add.Click += Button_Add_Click;

            Button_Export.Click += Button_Export_Click;

            Button_Delete.Click += Button_Delete_Click;
            Button_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;

            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            Button_Cut.Click += Button_Cut_Click;

            // 字段修改
            JwDataGrid_Idea.GetSearchIndex = JwDataGrid_Idea_LoadIndex;
            JwDataGrid_Idea.LoadData = JwDataGrid_Idea_LoadData;

            JwDataGrid_Idea.SearchWatermark = "请输入关键词";
            // The grid's search key is the template key followed by the integer value of
            // ColumnConfigEnum.账户.
            JwDataGrid_Idea.SearchUnique = this.MAdvSearchTemplateUnique + ( int )ColumnConfigEnum.账户;

            JwDataGrid_Idea.SelectedKeysChanged += JwDataGrid_Idea_SelectedKeysChanged;
            JwDataGrid_Idea.SelectedCountChanged += JwDataGrid_Idea_SelectedCountChanged;

            Button_ExportAll.Click += Button_ExportAll_Click;

            //Tracking埋点 
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;

            JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;

            ///搜索相关按钮
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads the template list in the background. The combo box fills in once the load
            // returns.
            BindingAdvSearch();

            HotkeyModel hMode = null;

            /// 快捷键使用
            hMode = HotkeyManager.GetHotkey(HotkeyManager.SelectAllKey);
            if( hMode != null )
            {
                SelectAll.Command = OpenSaveCommandLink;
                SelectAll.Executed += SelectAll_Executed;
                KeySelectAll.Key = hMode.Key;
                KeySelectAll.Modifiers = hMode.Modifier;
                KeySelectAll.Command = SelectAll.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.AddKey);
            if( hMode != null )
            {
                Add.Command = AddCommandLink;
                Add.Executed += Add_Executed;
                KeyAdd.Key = hMode.Key;
                KeyAdd.Modifiers = hMode.Modifier;
                KeyAdd.Command = Add.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.DeleteReAddKey);
            if( hMode != null )
            {
                DeleteReAdd.Command = DeleteReAddCommandLink;
                DeleteReAdd.Executed += DeleteReAdd_Executed;
                KeyDeleteReAdd.Key = hMode.Key;
                KeyDeleteReAdd.Modifiers = hMode.Modifier;
                KeyDeleteReAdd.Command = DeleteReAdd.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.DeleteKey);
            if( hMode != null )
            {
                Delete.Command = DeleteCommandLink;
                Delete.Executed += Delete_Executed;
                KeyDelete.Key = hMode.Key;
                KeyDelete.Modifiers = hMode.Modifier;
                KeyDelete.Command = Delete.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.RestoreKey);
            if( hMode != null )
            {
                Restore.Command = RestoreCommandLink;
                Restore.Executed += Restore_Executed;
                KeyRestore.Key = hMode.Key;
                KeyRestore.Modifiers = hMode.Modifier;
                KeyRestore.Command = Restore.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.CopyKey);
            if( hMode != null )
            {
                Copy.Command = CopyCommandLink;
                Copy.Executed += Copy_Executed;
                KeyCopy.Key = hMode.Key;
                KeyCopy.Modifiers = hMode.Modifier;
                KeyCopy.Command = Copy.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.PasteKey);
            if( hMode != null )    
            {
                Paste.Command = PasteCommandLink;
                Paste.Executed += Paste_Executed;
                KeyPaste.Key = hMode.Key;
                KeyPaste.Modifiers = hMode.Modifier;
                KeyPaste.Command = Paste.Command;
            }

            hMode = HotkeyManager.GetHotkey(HotkeyManager.CutKey);
            if( hMode != null )
            {
                Cut.Command = CutCommandLink;
                Cut.Executed += Cut_Executed;
                KeyCut.Key = hMode.Key;
                KeyCut.Modifiers = hMode.Modifier;
                KeyCut.Command = Cut.Command;
            }

            // The editor panel calls these delegates to read the grid's selection, to refresh it
            // after a save, and to get the style value and update methods for video ideas.
            IdeaEdit.GetSelectedKey += IdeaEdit_GetSelectedKey;
            IdeaEdit.GetSelectedCount += IdeaEdit_GetSelectedCount;
            IdeaEdit.RefreshGrid += IdeaEdit_RefreshGrid;
            IdeaEdit.GetIdeaStyle += IdeaEdit_GetIdeaStyle;
            IdeaEdit.mEditMethod += BIdeaVer.UpdataEditor;
            IdeaEdit.mPubEditMethod += BIdeaVer.UpdataPubEditor;

            // The subtitle box is hidden by default in the shared editor, so this screen turns it
            // on before SetTable binds the editor to the video idea table.
            IdeaEdit.TextBox_SubTitle.Visibility = Visibility.Visible;
            IdeaEdit.Label_SubTitle.Visibility = Visibility.Visible;
            IdeaEdit.SetTable(IdeaVerVideoEditor);
        }

        /// <summary>
        /// The hotkey handlers call the click handlers with null sender and args. This works
        /// because none of the click handlers read either one. Any exception is logged here rather
        /// than raised to the command system.
        /// </summary>
        private void Add_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleteReAdd_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        private void Restore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        /// <summary>
        /// Select-all acts on the grid directly and has no toolbar handler.
        /// </summary>
        private void SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Idea.SelectAll();
            }
            catch( Exception ex )
            {
                Logger.Error( ex );
            }
        }

        /// <summary>
        /// Saves the current column layout under the ColumnConfigEnum.创意ID key whenever the grid
        /// reports a header change.
        /// </summary>
        private void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            try
            {
                Prilarix.HuiChuan.Client.Local.CustomProgressManager.SaveColumnConfig(ColumnConfigEnum.创意ID, JwDataGrid_Idea.Columns);
            }
            catch (Exception ex)
            {
                Logger.Error("保存创意视频列配置失败", ex);
            }
        }

        /// <summary>
        /// The same fixed style code is returned on every call, so every edit from this screen is
        /// sent with that value.
        /// </summary>
        private int IdeaEdit_GetIdeaStyle()
        {
            return 32;
        }

        /// <summary>
        /// 智能导出
        /// </summary>
        private void Button_ExportAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Smart export works from the grid and the editor table directly and does not
                // check the selection first.
                ExportHelper.SmartFeedExport(ELocalMateriayType.创意, JwDataGrid_Idea, IdeaVerVideoEditor);
            }
            catch (Exception ex)
            {
                Logger.Error("创意视频导出失败", ex);
            }
        }

        /// <summary>
        /// 删除后重新添加
        /// </summary>
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            // The tracking click is sent before the progress check and the selection check, so it
            // is logged even when the action stops early.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1005001, "删除后重新添加点击", TrackingManager.NullProjectId);
                if (!Prilarix.HuiChuan.Client.Local.CustomProgressManager.CanExecute())
                {
                    return;
                }
                int selectedCount = JwDataGrid_Idea.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要删除的账户组或账户", "选择提示");
                    return;
                }
                // Passes SelectedIdeaChild as a delegate rather than its result, so the delete
                // manager gathers the ids itself, and BIdeaVer.DeleteReAddIdea is the operation it
                // runs on them.
                CommandManager.DeleteManager.DeleReAdd(SelectedIdeaChild, selectedCount, ELocalMateriayType.创意视频, BIdeaVer.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                Logger.Error("删除后重新添加创意视频失败", ex);
            }
        }

        /// <summary>
        /// Switches the editor's material area to video only by collapsing both image panels.
        /// </summary>
        internal void SetIdeaEditPutVisbilePrTarget()
        {
            IdeaEdit.Mateial_ImageThree.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_ImageSign.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_Video.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Like delete-and-re-add, cut stops when CustomProgressManager.CanExecute returns
            // false. Copy does not make this check.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1007000, "剪切点击", TrackingManager.NnullIdeaId);
                if (!Prilarix.HuiChuan.Client.Local.CustomProgressManager.CanExecute())
                {
                    return;
                }
                int selectedCount = JwDataGrid_Idea.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要剪切的账户组或账户", "选择提示");
                    return;
                }

                // The keys are passed as a lambda together with Convert, so the copy manager reads
                // the grid's selection when it needs it and groups the keys by database itself.
                CommandManager.CopyManager.CutFeedIdea(() => SelectedKeys(), Convert, selectedCount, ELocalMateriayType.创意视频);
            }
            catch (Exception ex)
            {
                Logger.Error("剪切创意视频失败", ex);
            }
        }

        /// <summary>
        /// Opens the batch upload window for the selected ideas' databases. The boolean argument is
        /// passed as false here.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1001000, "批量添加点击", TrackingManager.NullProjectId);
                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要追加创意的账户组或账户", "选择提示");
                    return;
                }

                Upload.UploadWindow control = new Upload.UploadWindow(SelectedIdeaChild,
                    ELocalMateriayType.创意视频, false);

                ShellWindow.PopupShowDialog("批量导入", control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("批量导入创意视频失败", ex);
            }
        }

        /// <summary>
        /// After an edit, the grid is refreshed first and the editor then reloads from the current
        /// selection keys, so the editor shows the saved values.
        /// </summary>
        void IdeaEdit_RefreshGrid()
        {
            FreshControl();
            IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
        }

        private int IdeaEdit_GetSelectedCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }

        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1008000, "批量粘贴点击", TrackingManager.NnullIdeaId);

                // Paste runs only when the stored copy or cut data is of type 创意视频. Any other
                // clipboard type is ignored without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.创意视频)
                {
                    return;
                }

                ModuleBatchCopy control = new ModuleBatchCopy();
                // Sets delivery mode 2 and a paste from video ideas into 推广组 targets, so the
                // dialog offers ad groups as destinations.
                control.setmdeliveryMode(2);
                control.SetType(ELocalMateriayType.创意视频, ELocalMateriayType.推广组);
                control.ClickSubmit += PasteCommitClick;
                // The grid is refreshed only when the dialog reports success. PasteCommitClick
                // does the actual paste from inside the dialog.
                if (ShellWindow.PopupShowDialog("粘贴", control, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("粘贴创意视频失败", ex);
            }
        }

        /// <summary>
        /// Runs when the paste dialog is submitted. It takes the targets the user chose, regroups
        /// the stored source indexes by database with Convert, and passes both to the paste manager
        /// with BIdeaVer.Paste. The dialog's own Result is returned unchanged so the dialog decides
        /// whether to close.
        /// </summary>
        private IResult PasteCommitClick(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            var control = (ModuleBatchCopy)arg2;
            var data = control.Result.Data;
            var pasteModel = CopyCutPasteHelper.GetModel();
            var dataContext = Convert(pasteModel.Indexs);
            CommandManager.PasteManager.PasteIdea("粘贴创意视频", dataContext, data, pasteModel, BIdeaVer.Paste);
            return control.Result;
        }

        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1006000, "复制点击", TrackingManager.NnullIdeaId);

                int selectedCount = JwDataGrid_Idea.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要追加创意的账户组或账户", "选择提示");
                    return;
                }
                CommandManager.CopyManager.CopyFeedIdea(() => SelectedKeys(), Convert, selectedCount, ELocalMateriayType.创意视频);
            }
            catch (Exception ex)
            {
                Logger.Error("复制创意视频失败", ex);
            }
        }

        /// <summary>
        /// A wrapper around the grid call, so the copy and cut managers can read the selection
        /// lazily.
        /// </summary>
        private List<SearchKey> SelectedKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        /// <summary>
        /// Unlike the other button handlers, this one has no try/catch. A hotkey call is still
        /// covered by the try in Restore_Executed.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.按钮操作, 1009000, "恢复删除点击", TrackingManager.NnullIdeaId);

            int count = JwDataGrid_Idea.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.ShowExclamation("请选择要恢复删除的账户组或账户", "选择提示");
                return;
            }

            // RefreshData is passed as the callback, so the restore manager can reload the grid
            // once it finishes.
            CommandManager.RestoreManager.RestoreFeedIdea(SelectedIdeaChild, count, RefreshData, ELocalMateriayType.创意视频);
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1005000, "删除点击", TrackingManager.NnullIdeaId);

                int selectedCount = JwDataGrid_Idea.SelectedCount;
                if (selectedCount == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要删除的账户组或账户", "删除提示");
                    return;
                }

                // The delete manager receives the id-collecting delegate and the count shown to
                // the user.
                CommandManager.DeleteManager.DeleteIdea(SelectedIdeaChild, selectedCount, ELocalMateriayType.创意视频);
            }
            catch (Exception ex)
            {
                Logger.Error("删除创意视频失败", ex);
            }
        }

        /// <summary>
        /// 选中的创意（按数据库分组）
        /// </summary>
        private Dictionary<long, List<long>> SelectedIdeaChild()
        {
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Idea.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID and takes the first key part as the idea id. For example, keys
        /// (db 5, 101), (db 5, 102) and (db 7, 200) give {5: [101, 102], 7: [200]}. Duplicate keys
        /// stay duplicated, and an empty list gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> _Keys)
        {
            Dictionary<long, List<long>> con = new Dictionary<long, List<long>>();
            for( int i = 0; i < _Keys.Count; i++ )
            {
                if( !con.ContainsKey(_Keys[i].DBIndex.ID) )
                {
                    // A database's list is created the first time that database appears, so the
                    // insertion order of ids within each database follows the selection order.
                    con[_Keys[i].DBIndex.ID] = new List<long>();
                }
                con[_Keys[i].DBIndex.ID].Add((long)_Keys[i].Key[0]);
            }
            return con;
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1002000, "导出点击", TrackingManager.NullProjectId);

                // The export covers the selected rows, so with nothing selected it stops before
                // any file dialog opens.
                int count = IdeaEdit_GetSelectedCount();
                if (count == 0)
                {
                    JwMessageBox.ShowExclamation("请选择要导出的数据", "选择提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1012000, "导出点击", TrackingManager.NnullIdeaId);
                string fileName = string.Empty;
                // The dialog opens in the last remembered export folder. The suggested file name
                // comes from FileAttachNum_FileName for that folder, with "批量操作导出" and ".csv".
                string fileFullName = AppConfig.Method.GetExportPathEvent();
                fileName = string.Empty;
                System.Windows.Forms.SaveFileDialog csv = new System.Windows.Forms.SaveFileDialog();
                csv.InitialDirectory = fileFullName;

                csv.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(fileFullName, "批量操作导出", ".csv");

                csv.DefaultExt = ".csv";
                csv.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                csv.RestoreDirectory = true;
                if (csv.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                FileInfo activeFile = new FileInfo(csv.FileName);
                // The chosen folder is saved before the export runs, so the next export starts
                // there even if this one fails.
                AppConfig.Method.SetExportPathEvent(activeFile.DirectoryName);
                fileName = csv.FileName;

                List<ExGridDataColumn> Columns = new List<ExGridDataColumn>();

                // Only columns visible now are exported, in grid order. If the grid has no
                // columns, the method returns after the file was chosen but before any file is
                // created.
                List<ExGridDataColumn> b = JwDataGrid_Idea.GetJwColumns();
                if (b == null || b.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn item in b)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        Columns.Add(item);
                    }
                }
                string title = "批量操作导出";

                // The file is written inside ExecuteBackups, which reports progress and the final
                // result through the progress object it provides. The captured count, fileName and
                // Columns are fixed before the job starts.
                Prilarix.HuiChuan.Client.Local.CustomProgressManager.ExecuteBackups(title, "真正添加创意导出最终数据", (progress) =>
                {
                    int allCount = count;
                    int sussCount = 0;

                    // The total is the selected count read before the dialog, not the number of
                    // rows the grid later returns.
                    progress.ReportProgress(0, allCount);//自定义进度条

                    int NumCount = 0;
                    using (FileStream fileName2 = new FileStream(fileName, FileMode.Create))
                    {
                        // The CSV uses Encoding.Default, the system ANSI code page on .NET
                        // Framework, rather than UTF-8.
                        using (StreamWriter stream = new StreamWriter(fileName2, Encoding.Default))
                        {
                            using (var writer = new CsvWriter(stream, CSVConfig.GetConfig()))
                            {
                                if (Columns == null || Columns.Count == 0)
                                {
                                    return;
                                }
                                //写标题
                                foreach (var pTitle in Columns)
                                {
                                    writer.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.创意, pTitle));
                                }
                                writer.NextRecord();

                                List<SearchKey> exportKeys = new List<SearchKey>();
                                // The keys are read again through InvokeHelper.Invoke here rather
                                // than reused, so the export follows the grid's selection at the
                                // time the job runs.
                                InvokeHelper.Invoke(() =>
                                {
                                    exportKeys = JwDataGrid_Idea.GetSelectedKeys();
                                }, null, true, DispatcherPriority.Normal);
                                foreach (DataReaderItem data in JwDataGrid_Idea.GetDataRow(exportKeys.ToArray()))
                                {
                                    NumCount++;
                                    // Every returned row counts as a success. If 10 ideas were
                                    // selected but GetDataRow returns 8 rows, the report shows 8
                                    // succeeded and 2 failed.
                                    sussCount++;//成功数据
                                    foreach (ExGridDataColumn col in Columns)
                                    {
                                        object columnValue = data[col.Column];

                                        // A null cell is written as an empty field, so every
                                        // record still has one field per header column.
                                        if (columnValue == null)
                                        {
                                            writer.WriteField("");
                                            continue;
                                        }
                                        else
                                        {
                                            // Non-null values are formatted by
                                            // AccountExportHelper.GetIdeaContent according to the
                                            // column's database name.
                                            string value = AccountExportHelper.GetIdeaContent(col.Column.Column, columnValue);
                                            writer.WriteField(value);
                                        }
                                    }
                                    progress.ReportProgress(NumCount, allCount, sussCount);//自定义进度条
                                    writer.NextRecord();
                                }
                            }
                        }
                    }
                    string str = AppConfig.Method.TempExcelString("");
                    // The final report is sent after the streams are closed, so the file is
                    // complete when the user is told where it is.
                    progress.Report(sussCount, allCount- sussCount, fileName, title, str);//自定义进度条
                    TrackingManager.ClickAsync(ETrackCode.按钮操作, 1012001, "批量操作导出成功", TrackingManager.NnullIdeaId);
                });
            }
            catch (Exception ex)
            {
                Logger.Error("导出失败", ex);
            }
        }

        /// <summary>
        /// 追加创意
        /// </summary>
        public ModuleIdeaContentNew MakeModel()
        {
            List<long> accIDs = new List<long>();
            ModuleIdeaContentNew control = new ModuleIdeaContentNew(this.mObjectiveType);
            control.Width = 700;
            control.Height = 500;
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                // Each tree item contributes its accId, even when several items share the same
                // account.
                accIDs.Add(item.accId);
            }
            control.SetAccount(accIDs);
            control.SetButton(UserControlPopup.ButtonType.Submit, "提交并继续");
            control.addMaterial.Content = "添加适配";
            control.addStyle.Content = "添加试图";
            control.JwButton_SelectImage.Content = "添加视图自定义样式";
            // This watermark in the title box tells the user that local styles cannot batch-import
            // video ideas and that they should use CSV import instead.
            control.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "本地样式不支持批量导入创意视频,请通过CSV批量导入创意视频";

            control.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            // The style group is hidden but still given SelectedIndex 5, so the dialog uses that
            // style without letting the user choose.
            control.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            control.JwGroupBox_Style.SelectedIndex = 5;
            control.panel_HalfTitle.Visibility = Visibility.Collapsed;
            control.JwButton_selectWord.Visibility=Visibility.Collapsed;
            addIdeaList.Clear();
            return control;
        }

        // 添加创意
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮操作, 1003000, "添加点击", TrackingManager.NullProjectId);
                ModuleIdeaContentNew model = MakeModel();

                if (ShellWindow.PopupShowDialog("添加创意", model, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> contentList = model.Result.Data;
                    List<VideoSelectorItem> selectorVideos = model.SelectorVideos;

                    // A confirmed dialog with no data ends the flow without opening the second
                    // dialog.
                    if (contentList == null)
                        return;
                    foreach (ModuleIdeaContentValue item in contentList)
                    {
                        IdeaGridItem itemModel = new IdeaGridItem()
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
                            VideoName = item.VideoName,
                        };
                        addIdeaList.Add(itemModel);
                    }
                    // The second dialog hides its own submit and cancel buttons. It reads the
                    // ideas, accounts and style through the three delegates attached below.
                    IdeaAddControl control = new IdeaAddControl((id, model1) => BIdeaVer.Add(id, model1), selectorVideos);
                    control.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                    control.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
                    control.GetAddIdeaDatas += GetAddIdeaData;
                    control.GetAccountDatas += GetAccountData;
                    control.GetIdeaStyle += this.GetIdeaStyle;
                    control.DataGrid_Idea.ItemsSource = addIdeaList;
                    // The grid is refreshed only when the second dialog returns true.
                    if (ShellWindow.PopupShowDialog("添加创意", control, Window.GetWindow(this)))
                    {
                        FreshControl();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("添加创意 创意图片XML格式转换出错", ex);
            }
        }

        /// <summary>
        /// Returns the accId of every selected tree item for the add dialog. On an exception only
        /// the message is logged and null is returned.
        /// </summary>
        private List<long> GetAccountData()
        {
            try
            {
                List<long> ids = new List<long>();
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    ids.Add(item.accId);
                }
                return ids;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the shared list itself, not a copy, so changes the add dialog makes are seen by
        /// this control.
        /// </summary>
        private List<IdeaGridItem> GetAddIdeaData()
        {
            if (addIdeaList != null)
            {
                return addIdeaList;
            }
            else
            {
                return new List<IdeaGridItem>();
            }
        }

        /// <summary>
        /// The add dialog receives the template key string as its style value.
        /// </summary>
        private string GetIdeaStyle()
        {
            return MAdvSearchTemplateUnique;
        }

        /// <summary>
        /// The editor panel is enabled only while at least one row is selected. A count of zero or
        /// below disables it.
        /// </summary>
        private void JwDataGrid_Idea_SelectedCountChanged(int arg1, int arg2)
        {
            if (arg1 <= 0)
            {
                IdeaEdit.IsEnabled = false;
                return;
            }
            IdeaEdit.IsEnabled = true;
        }

        /// <summary>
        /// The editor reloads every time the selected keys change. A load failure is logged, and
        /// the grid keeps the new selection.
        /// </summary>
        private void JwDataGrid_Idea_SelectedKeysChanged(List<string> list)
        {
            try
            {
                IdeaEdit.LoadData(list);
            }
            catch (Exception ex)
            {
                Logger.Error("加载创意视频编辑数据失败", ex);
            }
        }

        /// <summary>
        /// Asks the grid to reload. The grid calls the index and data delegates again, so the
        /// current tree selection and filters are used.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Idea.ToRefreshData();
        }

        SearchIndex[] JwDataGrid_Idea_LoadIndex(ExGridDataCondition condition)
        {
            return GetIndexBySearch(condition);
        }

        /// <summary>
        /// 加载搜索结果
        /// </summary>
        IJwDataGridItem[] JwDataGrid_Idea_LoadData(ExGridDataCondition condition)
        {
            var data = indexCache.GetIndexs<Idea_VerVideoItem>(GetIndexBySearch(condition));
            return data;
        }

        /// <summary>
        /// 根据搜索条件搜索对数据对应的Index
        /// </summary>
        SearchIndex[] GetIndexBySearch(ExGridDataCondition condition)
        {
            try
            {
                this.filterCondition = condition;
                List<SearchIndex> tempIndex = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (filterCondition != null && filterCondition.Where != null)
                    {
                        index.Where = filterCondition.Where.Copy();
                    }
                    WhereBuilder argWhere = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                        argWhere = (IdeaList.PlanId == item.Ids.ToArray());

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (argWhere == null)
                            argWhere = (IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        else
                            argWhere.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                    }
                    // With no grid filter, the tree limit becomes the whole WHERE. An item with
                    // neither plans nor groups then leaves Where null, so it is not limited to any
                    // plan or group.
                    if (index.Where == null)
                    {
                        index.Where = argWhere;
                    }
                    else
                    {
                        index.Where.And(argWhere);
                    }

                    tempIndex.Add(index);
                    // Each database index is reported against the IdeaReportConvertStatis table,
                    // which CreateInitCommand left-joins to every row.
                    DBKeyHelper.ReportStatis(IdeaReportConvertStatis, index.Index);
                }

                // The sort is stored on the shared cache rather than on the indexes, so the most
                // recent search decides the order for the next data load.
                this.indexCache.Sort = condition.Sort;
                return tempIndex.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("搜索创意失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 创建初始查询
        /// </summary>
        Command CreateInitCommand()
        {
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(13830915L);
            Command command = IdeaVerVideoEditor.Select(BIdeaVer.DisplayColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            command.LeftJoin(IdeaReportConvertStatis, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaReportConvertStatis.IdeaId));
            command.GetSqlText(dbIndex);
            return command;
        }

        /// <summary>
        /// Column settings that ColumnConfigHelper.GetColumnConfig reads to build the user's
        /// default columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> myEnums = new List<ColumnConfigEnum>() { ColumnConfigEnum.创意ID, ColumnConfigEnum.账户ID, ColumnConfigEnum.账户组ID, ColumnConfigEnum.计划ID, ColumnConfigEnum.创意标题, ColumnConfigEnum.创意半标题, ColumnConfigEnum.标签, ColumnConfigEnum.创意备注 };
        /// <summary>
        /// Static, so every instance of this control shares one list. MakeColumn and
        /// ComputeGridColumnType both replace it, and the advanced-search editor receives whichever
        /// list was set last.
        /// </summary>
        static List<MSearchColumnType> MyProperties = new List<MSearchColumnType>();

        /// <summary>
        /// 生成列
        /// </summary>
        List<ExGridDataColumn> MakeColumn(out int _FixdCountInCols)
        {
            List<ExColumnConfigModel> _GridColumns = ColumnConfigHelper.GetColumnConfig(myEnums, out int configFixedCount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Rebuilding the columns also rebuilds the search column types, so the two lists stay
            // in step.
            MyProperties = new List<MSearchColumnType>();

            ExGridDataColumn dataColumn;
            MSearchColumnType column;
            CreateGridColumn(IdeaVerVideoEditor.LocalStatus, out dataColumn, out column);
            if (dataColumn != null)
                columns.Insert(0, dataColumn);
            if (column != null)
                MyProperties.Add(column);

            CreateGridColumn(IdeaVerVideoEditor.EditorTag, out dataColumn, out column);
            if (dataColumn != null)
                columns.Insert(1, dataColumn);
            if (column != null)
                MyProperties.Add(column);

            CreateGridColumn(IdeaVerVideoEditor.CommonEditorTag, out dataColumn, out column);
            if (dataColumn != null)
                columns.Insert(2, dataColumn);
            if (column != null)
                MyProperties.Add(column);

            // The three leading columns are always counted as fixed, whether or not they were
            // created.
            _FixdCountInCols = 3;
            //创建用户默认列
            foreach (var cf in _GridColumns)
            {
                if (BIdeaVer.DisplayColumn.TryGetValue(cf.ColumnName.ToLower(), out var value))
                {
                    CreateGridColumn(value, out var c1, out var c2);
                    if (c1 != null)
                    {
                        c1.Width = cf.Width;
                        columns.Add(c1);
                    }
                    if (c2 != null)
                    {
                        MyProperties.Add(c2);
                    }
                    if (cf.IsFixed)
                    {
                        _FixdCountInCols++;
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// 创建列
        /// </summary>
        void CreateGridColumn(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType columnType)
        {
            try
            {
                dataColumn = null;
                columnType = null;

                switch (column.Name.ToLower())
                {
                    // Local status uses the objectiveType template with a custom error filter. The
                    // filter's WHERE is built by SearchColumns, and the column is created with a
                    // width of 30.
                    case "localstatus":
                        {
                            DataTemplate _tempalte = null;
                            // Resources are read through InvokeHelper.Invoke with
                            // DispatcherPriority.Normal. This method is also called from
                            // ComputeGridColumnType, which is passed to ThreadPoolHelper.Work.
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["objectiveType"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            ExGridDataFilter filter = new ExGridDataFilter(
                                JwDataGridFilterType.CustomElement,
                                CommonFilterHelper.ErrorFilter,
                                SearchColumns);
                            dataColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, filter, null, 30, null, null);
                        }
                        break;
                    case "editortag":
                    // Both tag columns share the createTime template and the tag filter, with no
                    // custom WHERE builder.
                    case "commoneditortag":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (Resources["createTime"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            ExGridDataFilter filter = new ExGridDataFilter(
                                JwDataGridFilterType.CustomElement,
                                CommonFilterHelper.TagFilter,
                                null);
                            dataColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, filter, null, 30, null, null);
                        }
                        break;
                    case "eventid":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["idColumnTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            dataColumn = new ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
                            columnType = null;
                        }
                        break;
                    case "ideastyle":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, null);
                        }
                        break;
                    case "createtime":
                    case "updatetime":
                    case "temptime":
                    case "isdelete":
                    case "isreport":
                    case "isnew":
                    case "auditstate":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            columnType = new MSearchColumnType(column, FilterEnum.文本筛选, null, "", "", true);
                        }
                        break;
                    // The idea id column is the only text-filter column created with true as its
                    // first flag. The time and state columns above pass false.
                    case "ideaid":
                        {
                            dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                            columnType = new MSearchColumnType(column, FilterEnum.文本筛选, null, "", "", true);
                        }
                        break;
                    case "pause":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null));
                            columnType = new MSearchColumnType(column, FilterEnum.枚举值筛选, EnumFilterManager.Pause, "", "", true);
                        }
                        break;
                    case "ideastatus":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null));
                            columnType = new MSearchColumnType(column, FilterEnum.枚举值筛选, EnumFilterManager.IdeaStatus(), "", "", true);
                        }
                        break;
                    case "objectivetype":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType, null));
                            columnType = new MSearchColumnType(column, FilterEnum.枚举值筛选, EnumFilterManager.ObjectiveType, "", "", true);
                        }
                        break;
                    // Any other name is treated as a number, with a digit filter. Names ending in
                    // "number" or "date" get a unit suffix in their title, so a column
                    // "clicknumber" titled 点击 shows as 点击(次数).
                    default:
                        {
                            string title = column.Title;
                            if (column.Name.EndsWith("number"))
                            {
                                title += "(次数)";
                            }
                            else if (column.Name.EndsWith("date"))
                            {
                                title += "(时间)";
                            }
                            dataColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                            columnType = new MSearchColumnType(column, FilterEnum.数字筛选, null, title, "", true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                columnType = null;
                Logger.Error("添加创意 生成列", ex);
            }
        }

        /// <summary>
        /// Builds the local status filter from the single filter item in the user's choice.
        /// </summary>
        WhereBuilder SearchColumns(SqlColumn argColumn, MSearchFilter argFilterValue)
        {
            // 通过列名称转换成数据库真是的列
            MSearchFilterItem filter = argFilterValue.FilterItem;
            return GetWhereBuilder(argColumn, filter);
        }

        /// <summary>
        /// A count of two values stands for both states, so the status becomes null and the WHERE
        /// matches rows with a local status or without one. One value is converted with
        /// MyConvert.ToInt. A null list, an empty list or more than two values leaves the status at
        /// 0. Status 0 matches rows with a local status (not empty, not "-1", not null) or a
        /// non-zero RepeatTag. Status 1 needs no local status and a RepeatTag of 0 or null. Any
        /// other number gives an empty builder.
        /// </summary>
        WhereBuilder GetWhereBuilder(SqlColumn argColumn, MSearchFilterItem filter)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder whereTemp = new WhereBuilder();
            WhereBuilder orWhere = new WhereBuilder();
            try
            {
                var column = argColumn.Column;
                int? status = 0;
                if(filter.ValueList != null && filter.ValueList.Count ==2)
                {
                    var where1 = IdeaVerVideoEditor.LocalStatus != "" &
                                 IdeaVerVideoEditor.LocalStatus != "-1" & 
                                 IdeaVerVideoEditor.LocalStatus != DBNull.Value;

                    orWhere = IdeaVerVideoEditor.LocalStatus == "" |
                              IdeaVerVideoEditor.LocalStatus == "-1" | 
                              IdeaVerVideoEditor.LocalStatus == DBNull.Value ;

                    where = where1 | orWhere;
                    status = null;
                }
                if( filter.ValueList != null && filter.ValueList.Count == 1 )
                {
                    status = MyConvert.ToInt(filter.ValueList[0]);//筛选第一个
                }
                if( status == 0 )
                {
                    where.And((IdeaVerVideoEditor.LocalStatus != "") & (IdeaVerVideoEditor.LocalStatus != "-1") & (IdeaVerVideoEditor.LocalStatus != DBNull.Value));
                    where.Or(IdeaVerVideoEditor.RepeatTag != 0 & IdeaVerVideoEditor.RepeatTag != DBNull.Value);
                }
                if( status == 1 )
                {
                    where.And(IdeaVerVideoEditor.LocalStatus == "" | IdeaVerVideoEditor.LocalStatus == "-1" | IdeaVerVideoEditor.LocalStatus == DBNull.Value);
                    where.And(IdeaVerVideoEditor.RepeatTag == 0 | IdeaVerVideoEditor.RepeatTag == DBNull.Value);
                }

                return where;
            }
            catch( Exception ex )
            {
                Logger.Error("搜索视图", ex);
                // After a failure, whatever was built before the exception is returned, not null.
                return where;
            }
        }

        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex for each pair of platform and
        /// database, each holding that database's idea ids. An error is logged, and the entries
        /// added so far are returned.
        /// </summary>
        List<SelectedIndex<long>> IdeaEdit_GetSelectedKey()
        {
            List<SelectedIndex<long>> selectedIndexs = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> infoDictionary = GetSelectedIdeaInfo(JwDataGrid_Idea.GetSelectedKeys());
                foreach (var Plat in infoDictionary)
                {
                    foreach (var ac in Plat.Value)
                    {
                        selectedIndexs.Add(new SelectedIndex<long>(Plat.Key, ac.Key, ac.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("创意 选中创意", ex);
            }
            return selectedIndexs;
        }

        /// <summary>
        /// Groups keys by DBIndex.Plat and then by DBIndex.ID, reading the idea id from the first
        /// key part as a string with 0 as the fallback. For example, (plat 1, db 5, "101") and
        /// (plat 1, db 5, "102") give {1: {5: [101, 102]}}. An empty list returns an empty
        /// dictionary.
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> GetSelectedIdeaInfo(List<SearchKey> kes)
        {
            Dictionary<int, Dictionary<long, List<long>>> dict = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = kes.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dict;
            }
            foreach (SearchKey searchKey in keys)
            {
                int plat = searchKey.DBIndex.Plat;
                long dbId = searchKey.DBIndex.ID;
                long ideaId = MyConvert.ToLong((string)searchKey.Key[0], 0L);
                if (!dict.ContainsKey(plat))
                {
                    dict[plat] = new Dictionary<long, List<long>>();
                }
                if (!dict[plat].ContainsKey(dbId))
                {
                    dict[plat][dbId] = new List<long>();
                }
                dict[plat][dbId].Add(ideaId);
            }
            return dict;
        }

        /// <summary>
        /// 重新生成列
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int _FixdCountInCols;
                List<ExGridDataColumn> configure = MakeColumn(out _FixdCountInCols);
                JwDataGrid_Idea.ResetColumn(indexCache, configure, _FixdCountInCols);
                RefreshData();
            }
            catch (Exception ex)
            {
                Logger.Error("重置创意视频列失败", ex);
            }
        }

        private void FreshControl()
        {
            JwDataGrid_Idea.FreshChontrol();
        }

        /// <summary>
        /// 埋点
        /// </summary>
        private void JwDataGrid_Idea_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.筛选字段名称, 2001001, "搜索_关键词点击", TrackingManager.NullProjectId);
        }

        /// <summary>
        /// 埋点
        /// </summary>
        private void JwDataGrid_Idea_TrackingSortChangedEvent(object obj)
        {
            string columnName = string.Empty;
            JwDataGridColumnSort column = obj as JwDataGridColumnSort;
            if (column != null)
            {
                columnName = column.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.筛选字段名称, 2003001, "按字段名称排序：" + columnName + "点击", TrackingManager.NullProjectId);
        }

        /// <summary>
        /// 埋点
        /// </summary>
        private void JwDataGrid_Idea_TrackingFilterEvent(object obj)
        {
            ExGridDataColumn column = obj as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.筛选字段名称, 2002001, "筛选字段名称：" + column.ColumnName + "点击", TrackingManager.NullProjectId);
            }
        }

        #region 搜索相关功能

        /// <summary>
        /// Initialises the grid with the cache, the columns, the fixed count and an ascending sort
        /// on IdeaList.IdeaId, plus three fixed sizing values. The advanced-search column types are
        /// then rebuilt by ComputeGridColumnType through ThreadPoolHelper.Work.
        /// </summary>
        internal void MakeGridControl()
        {
            try
            {
                List<ExGridDataColumn> configure;
                int _FixdCountInCols;
                configure = MakeColumn(out _FixdCountInCols);
                ExGridDataSort sort = new ExGridDataSort( IdeaList.IdeaId,
                    System.ComponentModel.ListSortDirection.Ascending);
                JwDataGrid_Idea.InitDataGrid(indexCache,
                    configure,
                    sort,
                    _FixdCountInCols,
                    120,
                    50,
                    2000);
                ThreadPoolHelper.Work(ComputeGridColumnType, this.MAdvSearchTemplateUnique + "_正在搜索");
            }
            catch (Exception ex)
            {
                Logger.Error("初始化添加创意列表失败", ex);
            }
        }

        /// <summary>
        /// Filters the grid to one plan. The plan id comes from the item's Tag and the label from
        /// its Key. A Tag that MyConvert.ToLong converts to zero or below leaves the grid
        /// unchanged.
        /// </summary>
        internal void RefreshEvent(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                long prId = MyConvert.ToLong(item.Tag, 0);
                if (prId <= 0) return;

                string name = item.Key;

                WhereBuilder where = new WhereBuilder();
                where.And(PlanList.PlanId == prId);

                this.JwDataGrid_Idea.SetFilterAttach(MAdvSearchTemplateUnique + "_正在搜索", "_监测计划", name, where);
            }
            catch (Exception ex)
            {
                Logger.Error("搜索 推广计划失败", ex);
            }
        }

        #region 自定义搜索

        /// <summary>
        /// 查看搜索模板时的操作
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border)
            {
                item = (sender as Border).Tag as MAdvSearchTemplateItem;
            }
            if (item == null) return;
            WhereBuilder searchCondition = GetAdvSearchWhere(item.Conditions);
            if (searchCondition.WhereCount <= 0) { return; }
            this.JwDataGrid_Idea.SetFilterCustomWhere("_正在搜索", item.TemplateName, searchCondition);
        }

        /// <summary>
        /// ANDs together the WHERE from each condition and skips conditions that produce nothing. A
        /// null or empty list gives an empty builder, which callers detect through WhereCount.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder sWhere = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return sWhere;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder w1 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (w1.WhereCount > 0)
                {
                    sWhere.And(w1);
                }
            }
            return sWhere;
        }

        /// <summary>
        /// 编辑类型模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch( this.MAdvSearchTemplateUnique,MyProperties, UpdatbrilaViaItemCallBack, item);
                ShellWindow.PopupShowDialog("创意_账户模板", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(this.MAdvSearchTemplateUnique + "_编辑搜索模板失败", ex);
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;
                if (JwMessageBox.Show("确认删除" + item.TemplateName + "？", "选择提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(this.MAdvSearchTemplateUnique, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem selItem = null;
                    foreach (MAdvSearchTemplateItem newItem in searchTemplates)
                    {
                        if (item.UUID == newItem.UUID)
                        {
                            selItem = newItem;
                            break;
                        }
                    }
                    if (selItem != null)
                    {
                        searchTemplates.Remove(selItem);
                    }
                    AdvSearchManager.SaveTemplates(this.MAdvSearchTemplateUnique, DataCache.UserId, searchTemplates);
                    //重新加载
                    BindingAdvSearch();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this.MAdvSearchTemplateUnique + "_删除搜索模板失败", ex);
            }
        }

        /// <summary>
        /// 添加模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(this.MAdvSearchTemplateUnique, MyProperties, UpdatbrilaViaItemCallBack, null);
                ShellWindow.PopupShowDialog("创意_账户模板", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(this.MAdvSearchTemplateUnique + "添加搜索模板失败", ex);
            }
        }

        /// <summary>
        /// Runs after a template is saved. The combo box is rebound and the saved template is
        /// applied and refreshed. Unlike a click on a template, the conditions are applied even
        /// when they give no WHERE. A null item only rebinds.
        /// </summary>
        private void UpdatbrilaViaItemCallBack(MAdvSearchTemplateItem item)
        {
            BindingAdvSearch();
            if (item == null)
            {
                return;
            }
            WhereBuilder searchCondition = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Idea.SetFilterCustomWhere("_正在搜索", item.TemplateName, searchCondition);
            //刷新搜索结果
            RefreshData();
        }

        /// <summary>
        /// Loads this user's templates through ThreadPoolHelper.Work and sets the combo box's
        /// ItemsSource through InvokeHelper.BeginInvoke, so the list may appear after the method
        /// returns.
        /// </summary>
        void BindingAdvSearch()
        {
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.MAdvSearchTemplateUnique, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);

                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }

        /// <summary>
        /// 异步加载数据
        /// </summary>
        void ComputeGridColumnType()
        {
            try
            {
                MyProperties = new List<MSearchColumnType>();
                foreach (var kv in BIdeaVer.DisplayColumn)
                {
                    CreateGridColumn(kv.Value, out var c1, out var c2);
                    if( c2 != null )
                    {
                        MyProperties.Add(c2);
                    }
                }
            }
            catch( Exception ex )
            {
                Logger.Error("添加创意生成列失败", ex);
            }
        }
        #endregion

        #endregion
    }
}
