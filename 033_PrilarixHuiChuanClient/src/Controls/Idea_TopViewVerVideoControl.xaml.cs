/*
 * Shows vertical-video ideas for the accounts picked in the left tree in one grid, feeds the
 * selected rows to an embedded editor, and runs add, delete, delete-and-re-add, restore, copy,
 * cut, paste, upload and CSV export on the selection. The constructor builds the joined query
 * command and the SearchCache, builds the columns, then Load wires buttons, hotkeys, grid
 * callbacks, editor callbacks and the quick-search template box. The grid pulls rows by calling
 * LoadGridData, which asks GetSearchIndex for one SearchIndex per selected account and reads the
 * rows through mSearchCache. State shared between methods includes mSearchCache, the static
 * mColSearchList (rebuilt both by CreateColumns and by a thread-pool job) and AddIdeaData, which
 * MakeModel clears before each add flow. Most handlers catch and log exceptions, so a failure
 * usually ends the action without a message to the user.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Model;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using DBField = Prilarix.Data.V3.Column;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Idea_TopViewVerVideoControl : MainControlContent
    {
        #region 参数

        /// <summary>
        /// Objective type passed to ModuleIdeaContentNew when MakeModel builds the add dialog; it
        /// defaults to 视频号.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.视频号;


        /// <summary>
        /// 搜索缓存参数
        /// </summary>
        private readonly string mName = "Idea_TopViewVerVideoControl_Search";

        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache mSearchCache = null;
        /// <summary>
        /// 当前数据
        /// </summary>
        private ExGridDataCondition mCurrentCondition = null;

        /// <summary>
        /// 添加列表
        /// </summary>
        private ItemCollection<IdeaGridItem> AddIdeaData = new ItemCollection<IdeaGridItem>();
        #endregion

        #region 快捷键
        /// <summary>
        /// 全选
        /// </summary>
        private readonly RoutedCommand SelectAllCommand = new RoutedCommand();
        /// <summary>
        /// 新增
        /// </summary>
        private readonly RoutedCommand AddCommand = new RoutedCommand();
        /// <summary>
        /// 删除
        /// </summary>
        private readonly RoutedCommand DeleteCommand = new RoutedCommand();
        /// <summary>
        /// 删除并重新添加
        /// </summary>
        private readonly RoutedCommand DeleteReAddCommand = new RoutedCommand();
        /// <summary>
        /// 恢复
        /// </summary>
        private readonly RoutedCommand RestoreCommand = new RoutedCommand();
        /// <summary>
        /// 复制
        /// </summary>
        private readonly RoutedCommand CopyCommand = new RoutedCommand();
        /// <summary>
        /// 粘贴
        /// </summary>
        private readonly RoutedCommand PasteCommand = new RoutedCommand();
        /// <summary>
        /// 剪切
        /// </summary>
        private readonly RoutedCommand CutCommand = new RoutedCommand();
        /// <summary>
        /// 批量
        /// </summary>
        private readonly RoutedCommand BatchCommand = new RoutedCommand();

        /// <summary>
        /// Column-config keys handed to ColumnConfigHelper.GetColumnConfig in CreateColumns; the
        /// returned configs supply the column names, widths and fixed flags used to lay out the
        /// grid.
        /// </summary>
        private static readonly List<ColumnConfigEnum> mListCC = new List<ColumnConfigEnum> { ColumnConfigEnum.创意, ColumnConfigEnum.计划名称, ColumnConfigEnum.计划ID, ColumnConfigEnum.单元名称, ColumnConfigEnum.单元ID, ColumnConfigEnum.创意名称, ColumnConfigEnum.创意ID, ColumnConfigEnum.账户名称 };

        /// <summary>
        /// 高级搜索列
        /// </summary>
        private static List<MSearchColumnType> mColSearchList = new List<MSearchColumnType>();
        #endregion


        /// <summary>
        /// Order matters here: named controls exist only after InitializeComponent, mSearchCache
        /// must exist before InitColumns passes it to InitDataGrid, and Load wires handlers onto
        /// the grid that InitColumns has just set up.
        /// </summary>
        public Idea_TopViewVerVideoControl()
        {
            InitializeComponent();

            // Starts with an empty selection so that the foreach loops in GetSearchIndex,
            // MakeModel and GetIdeaData have a list to walk before the tree reports any accounts.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache is built from the joined command returned by CreateCommand, together with
            // the editor table's IdeaId column and the account table's AccountId column; the grid
            // reads all its pages through it.
            mSearchCache = new SearchCache(CreateCommand(), IdeaTopViewVerVideoEditor.IdeaId, Prilarix.Data.V3.HuiChuan.Account.AccountId);
            InitColumns();
            Load();
        }

        /// <summary>
        /// Wires every toolbar button, hotkey and callback; it runs once from the constructor, so a
        /// second call would attach each handler twice.
        /// </summary>
        private void Load()
        {
            Button_Add.Click += Idea_Add;

            Button_Export.Click += BtnExport_Click;

            // The plain delete button goes to Delete_Executed and the delete-and-re-add button
            // goes to Delete_Click; the handler names do not match the button names.
            Button_Delete.Click += Delete_Executed;
            Button_DeleteReAdd.Click += Delete_Click;

            Button_Restore.Click += Restore_Click;

            Button_Copy.Click += Copy_Click;
            Button_Paste.Click += Paste_Click;
            JwButtonBoxItem_Upload.Click += Upload_Click;
            Button_Cut.Click += Cut_Click;

            #region   //初始化
            //刷新数据的操作
            JwDataGrid_Idea.GetSearchIndex = GetSearchIndex;
            // The grid calls LoadData for each page, and LoadGridData in turn rebuilds the
            // per-account indexes through GetSearchIndex, so the tree selection and the grid
            // filter are read again on every load.
            JwDataGrid_Idea.LoadData = LoadGridData;
            JwDataGrid_Idea.SearchWatermark = "搜索创意ID、创意名称";
            JwDataGrid_Idea.SearchUnique = mName + "307";
            // Selection changes reload the editor with the selected keys, and count changes turn
            // the editor on or off through EnabledControl.
            JwDataGrid_Idea.SelectedKeysChanged += GridData_SelectedKeysChanged;
            JwDataGrid_Idea.SelectedCountChanged += EnabledControl;
            // These three events only send usage-tracking clicks; they do not change the grid.
            JwDataGrid_Idea.TrackingFilterEvent += Track_Filter;
            JwDataGrid_Idea.TrackingSortChangedEvent += Track_Sort;
            JwDataGrid_Idea.TrackingTextSearchEvent += Track_Text;

            #region 编辑器快捷键初始化
            // Each block below binds a shortcut only when HotkeyManager returns a binding for its
            // code; when it returns null, the command is left unset and that shortcut does
            // nothing. The codes used are the 单元 ones, so this page shares its keys with those
            // bindings.
            HotkeyModel hotkeyModel = null;
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元全选);
            if (hotkeyModel != null)
            {
                // The Executed handler goes on the binding object, while the key control gets the
                // key, the modifiers and the same command, so pressing the configured keys raises
                // the command that the handler listens to.
                selectAllHotkey.Command = SelectAllCommand;
                selectAllHotkey.Executed += SelectAllCommand_Executed;
                keySelectAllControl.Key = hotkeyModel.Key;
                keySelectAllControl.Modifiers = hotkeyModel.Modifier;
                keySelectAllControl.Command = selectAllHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元新增);
            if (hotkeyModel != null)
            {
                addHotkey.Command = AddCommand;
                addHotkey.Executed += AddCommand_Executed;
                keyAddControl.Key = hotkeyModel.Key;
                keyAddControl.Modifiers = hotkeyModel.Modifier;
                keyAddControl.Command = addHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元删除重添);
            if (hotkeyModel != null)
            {
                deleteReAddHotkey.Command = DeleteReAddCommand;
                deleteReAddHotkey.Executed += DeleteReAdd_Executed;
                keyDeleteReAddControl.Key = hotkeyModel.Key;
                keyDeleteReAddControl.Modifiers = hotkeyModel.Modifier;
                keyDeleteReAddControl.Command = deleteReAddHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元删除);
            if (hotkeyModel != null)
            {
                deleteHotkey.Command = DeleteCommand;
                deleteHotkey.Executed += DeleteCommand_Executed;
                keyDeleteControl.Key = hotkeyModel.Key;
                keyDeleteControl.Modifiers = hotkeyModel.Modifier;
                keyDeleteControl.Command = deleteHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元恢复);
            if (hotkeyModel != null)
            {
                restoreHotkey.Command = RestoreCommand;
                restoreHotkey.Executed += RestoreCommand_Executed;
                keyRestoreControl.Key = hotkeyModel.Key;
                keyRestoreControl.Modifiers = hotkeyModel.Modifier;
                keyRestoreControl.Command = restoreHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元复制);
            if (hotkeyModel != null)
            {
                copyHotkey.Command = CopyCommand;
                copyHotkey.Executed += Copy_Executed;
                keyCopyControl.Key = hotkeyModel.Key;
                keyCopyControl.Modifiers = hotkeyModel.Modifier;
                keyCopyControl.Command = copyHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元粘贴);
            if (hotkeyModel != null)
            {
                pasteHotkey.Command = PasteCommand;
                pasteHotkey.Executed += Paste_Executed;
                keyPasteControl.Key = hotkeyModel.Key;
                keyPasteControl.Modifiers = hotkeyModel.Modifier;
                keyPasteControl.Command = pasteHotkey.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey(EHotkeyCodeHelper.单元剪切);
            if (hotkeyModel != null)
            {
                cutHotkey.Command = CutCommand;
                cutHotkey.Executed += Cut_Executed;
                keyCutControl.Key = hotkeyModel.Key;
                keyCutControl.Modifiers = hotkeyModel.Modifier;
                keyCutControl.Command = cutHotkey.Command;
            }

            // The editor pulls its state through these callbacks instead of holding the grid: the
            // selected ideas as (plat, account, id) triples, the selected count, a grid refresh
            // and a fixed style value. Edits are saved through the two BIdeaTopViewVerVideo
            // delegates.
            IdeaEdit.GetSelectedKey += GetSelectIdea;
            IdeaEdit.GetSelectedCount += GetSelectCount;
            IdeaEdit.RefreshGrid += RefreshGrid;
            IdeaEdit.GetIdeaStyle += GetIdeaStyleValue;
            IdeaEdit.mEditMethod += BIdeaTopViewVerVideo.UpdataEditor;
            IdeaEdit.mPubEditMethod += BIdeaTopViewVerVideo.UpdataPubEditor;
            // Shows the subtitle label and box together, since both are given the same visibility
            // value.
            IdeaEdit.Label_SubTitle.Visibility = IdeaEdit.TextBox_SubTitle.Visibility = Visibility.Visible;
            // Points the editor at the vertical-video editor table, the same table whose columns
            // make up this grid.
            IdeaEdit.SetTable(IdeaTopViewVerVideoEditor);

            #endregion

            // When the user moves or resizes column headers, the new layout is stored under the 创意
            // column-config key, which is one of the keys CreateColumns reads back.
            JwDataGrid_Idea.ColumnHeaderChanged += _JwFeedIdeaDataGrid_FeedIdea_ColumnCollectionChanged;
            JwButton_SetColumn.Click += ButtonSetColumn_Click;

            //快捷搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += ComboBoxSearch_AdvSearch_ItemUserControlMouseClick;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += ComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += ComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += ComboBoxSearch_AdvSearch_ButtonEditClick;
            // Loads the saved quick-search templates on a worker thread; InitAdvSearch hands them
            // back to the UI thread.
            RefreshAdvSearch_Templates();
            #endregion
        }

        #region 编辑器快捷键区域    

        /// <summary>
        /// Every shortcut handler below calls the matching click handler with null sender and null
        /// args, which is safe because none of those handlers reads either argument.
        /// </summary>
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Idea_Add(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        private void DeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        private void Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Delete_Executed(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        /// <summary>
        /// Restore_Click has no try block of its own, so on the shortcut path this catch is what
        /// keeps an exception from escaping the command.
        /// </summary>
        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }
        /// <summary>
        /// Selects every row the grid holds; the change then reaches the editor through
        /// SelectedKeysChanged.
        /// </summary>
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex);
            }
        }


        #endregion

        private void _JwFeedIdeaDataGrid_FeedIdea_ColumnCollectionChanged()
        {
            try
            {
                // Stores the current column collection under the 创意 key so that the next
                // CreateColumns call reads the changed widths, order and fixed flags.
                ColumnConfigHelper.ExcuteColumnOption(ColumnConfigEnum.创意, JwDataGrid_Idea.Columns);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("5145845-15________", ex);
            }
        }

        /// <summary>
        /// Always reports 512 to the editor as the idea style, whatever rows are selected.
        /// </summary>
        private int GetIdeaStyleValue()
        {
            return 512;
        }

        /// <summary>
        /// 删除并重新添加
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each toolbar action first sends a tracking click with its own numeric code and
                // the 创意组件 module name, before any check that might cancel it.
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1005001, EModuleCode.创意组件.ToDesc(), Path);
                // When WriteVerify fails, the action ends here without an error message from this
                // method.
                if (!RightManager.WriteVerify())
                {
                    return;
                }
                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }

                // GetSelectOperateIndex is passed as a callback, not called now, so the selection
                // is read when DeleteManager invokes it; that callback marshals to the UI thread,
                // so the manager can call it from any thread. Count is the selection size taken
                // above.
                CommandManager.DeleteManager.DeleReAdd(GetSelectOperateIndex, count, ELocalMateriayType.竖版视频创意, BIdeaTopViewVerVideo.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("t2r7HkMm3vN8pQs5yW", ex);
            }
        }
        private void ButtonSetColumn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The set-column button goes through ExportHelper.SmartFeedExport with the grid
                // and the editor table, under the 创意 material type.
                ExportHelper.SmartFeedExport(ELocalMateriayType.创意, JwDataGrid_Idea, IdeaTopViewVerVideoEditor);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("fG4hJ9kL2mN5pQr8tV", ex);
            }
        }

        /// <summary>
        /// 更新编辑器类型
        /// </summary>
        internal void isShow()
        {
            // Switches the editor's material area to the video panel by hiding both image panels.
            IdeaEdit.Mateial_ImageThree.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_ImageSign.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_Video.Visibility = Visibility.Visible;
        }

        #region 复制粘贴
        /// <summary>
        /// 剪切
        /// </summary>
        private void Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cut follows the same order as delete-and-re-add: tracking, write check, then a
                // non-empty selection.
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1007000, EModuleCode.创意组件.ToDesc(), Path);
                if (!RightManager.WriteVerify())
                {
                    return;
                }
                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }

                // CutFeedIdea gets GetOperateKey to read the selected keys and Convert to group
                // them by account, so both run when the manager calls them.
                CommandManager.CopyManager.CutFeedIdea(GetOperateKey, Convert, count, ELocalMateriayType.竖版视频创意);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("iN2jK8gH4tR7dF3kQ", ex);
            }
        }

        private void Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload is tracked under the 素材组件 module, unlike the other toolbar actions here,
                // and has no write check.
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1001000, EModuleCode.素材组件.ToDesc(), Path);
                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }
                // The upload window gets the selection callback instead of a fixed key list, so it
                // reads the selected rows, grouped by account, when it needs them.
                UploadWindow window = new UploadWindow(GetSelectOperateIndex, ELocalMateriayType.竖版视频创意, false);
                ShellWindow.PopupShowDialog(MethodName.Get(), window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("1aZ4xcV7bN0mL3kJ6h", ex);
            }
        }
        #endregion


        /// <summary>
        /// Refreshes the grid first and then reloads the editor with the grid's current selection,
        /// so the editor shows the rows as they are after the refresh.
        /// </summary>
        private void RefreshGrid()
        {
            RefreshGridControl();
            IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
        }

        private int GetSelectCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }

        private void Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1008000, EModuleCode.创意组件.ToDesc(), Path);
                // Paste goes ahead only when the clipboard model holds 竖版视频创意 data; anything else
                // ends the action silently. No grid selection is needed, because the target is
                // chosen in the dialog.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.竖版视频创意)
                {
                    return;
                }

                ModuleBatchCopy changeWordControl = new ModuleBatchCopy();
                // The dialog is set to copy this idea type onto targets at 单元 level, and its
                // submit button runs ChangeWord_ClickSubmit.
                changeWordControl.setmdeliveryMode(2);
                changeWordControl.SetType(ELocalMateriayType.竖版视频创意, ELocalMateriayType.单元);
                changeWordControl.ClickSubmit += ChangeWord_ClickSubmit;

                // The grid reloads only when the dialog returns true; a cancelled dialog leaves
                // the grid as it was.
                if (ShellWindow.PopupShowDialog(MethodName.Get(), changeWordControl, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("lO5mP9nQ2rS4tU6vW8", ex);
            }

        }

        /// <summary>
        /// Takes the targets chosen in the dialog as a nested dictionary, regroups the copied keys
        /// by account, and passes both to PasteManager with BIdeaTopViewVerVideo.Paste as the write
        /// step. It returns the dialog's own Result as the submit outcome.
        /// </summary>
        private IResult ChangeWord_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup window)
        {
            ModuleBatchCopy _window = (ModuleBatchCopy)window;

            Dictionary<long, Dictionary<long, List<long>>> data = _window.Result.Data;
            CopyCutPasteModel copyPaste = CopyCutPasteHelper.GetModel();
            // The clipboard keys go through the same Convert as cut and copy, so they arrive as
            // account ID to list of idea IDs.
            Dictionary<long, List<long>> copykeys = Convert(copyPaste.Indexs);

            PasteManager.PasteIdea(Path, copykeys, data, copyPaste, BIdeaTopViewVerVideo.Paste);

            return _window.Result;
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copy skips the WriteVerify check that cut and delete-and-re-add perform, but
                // still needs at least one selected row.
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1006000, EModuleCode.创意组件.ToDesc(), Path);

                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }

                CommandManager.CopyManager.CopyFeedIdea(GetOperateKey, Convert, count, ELocalMateriayType.竖版视频创意);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("xY7zA2bC4dE6fG8hI0", ex);
            }

        }
        /// <summary>
        /// Reads the grid selection directly, without marshalling to the UI thread as
        /// GetSelectOperateIndex does, so it is meant to be called from UI-thread code.
        /// </summary>
        private List<SearchKey> GetOperateKey()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }



        /// <summary>
        /// 恢复
        /// </summary>
        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1009000, EModuleCode.创意组件.ToDesc(), Path);

            int count = JwDataGrid_Idea.SelectedCount;
            if (count == 0)
            {
                MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                return;
            }
            // Restore passes RefreshData as a callback, so the grid reloads after RestoreManager
            // finishes, whereas delete gets no refresh callback here.
            CommandManager.RestoreManager.RestoreFeedIdea(GetSelectOperateIndex, count, RefreshData, ELocalMateriayType.竖版视频创意);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void Delete_Executed(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1005000, EModuleCode.创意组件.ToDesc(), Path);

                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }

                // Plain delete gets the selection callback and the count taken above; the callback
                // is resolved inside DeleteManager.
                CommandManager.DeleteManager.DeleteIdea(GetSelectOperateIndex, count, ELocalMateriayType.竖版视频创意);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("oP9qR3sT7uV2wX6yZ4", ex);
            }
        }
        /// <summary>
        /// 获取已选创意
        /// </summary>
        private Dictionary<long, List<long>> GetSelectOperateIndex()
        {
            // The keys are read inside InvokeHelper.Invoke so that this callback can be run by the
            // managers from a non-UI thread; the empty list is kept if the invoke does not assign
            // it.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Idea.GetSelectedKeys();
            });
            return Convert(keys);
        }
        /// <summary>
        /// Groups the selected keys by account ID (DBIndex.ID), keeping the first key part as the
        /// idea ID. For example, keys for account 7 with ids 101 and 102 and one for account 9 with
        /// id 55 give {7: [101, 102], 9: [55]}. Order and duplicates follow the input, and an empty
        /// list gives an empty dictionary.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!keys.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    keys[aKeys[i].DBIndex.ID] = new List<long>();
                }
                keys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return keys;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export is tracked twice: once on the click and again under another code only
                // after a non-empty selection is confirmed.
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1002000, EModuleCode.创意组件.ToDesc(), Path);
                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    MessageBoxHelper.ShowErrorMessage(Strings.InfoMsg_NotSelectItem, ButtonStyleTag.OK, false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1012000, EModuleCode.创意组件.ToDesc(), EModuleCode.创意组件.ToDesc());

                // The suggested folder is the last export folder from AppConfig, and the suggested
                // name is built from that folder, ExportTitle and ExportExtion.
                string defaultPath = AppConfig.Method.GetExportPathEvent();
                string defaultFileName;

                string fileTitle = ExportTitle;

                defaultFileName = FileHelper.FileAttachNum_FileName(defaultPath, fileTitle, ExportExtion);
                System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
                fileDialog.InitialDirectory = defaultPath;
                fileDialog.FileName = defaultFileName;
                fileDialog.DefaultExt = ExportExtion;
                fileDialog.Filter = "Csv文档(*.csv)|*.csv";
                fileDialog.RestoreDirectory = true;
                // Only Cancel stops the export; any other dialog result goes on with the chosen
                // file name.
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                #region 导出记录账户导出

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileDialog.FileName);
                // Remembers the folder of the chosen file so the next export dialog opens there.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                string fileName = fileDialog.FileName;
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();

                // Only the columns visible at click time are exported, in grid order; when the
                // grid reports no columns, the method returns after the dialog without writing a
                // file.
                var columns = JwDataGrid_Idea.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (var col in columns)
                {
                    if (col.Visibility == Visibility.Visible)
                        _ColumnsList.Add(col);
                }

                var title = fileTitle;

                // The whole write runs inside ShowProgress, so the file is created and filled
                // while the progress window is shown; the column list, file name and title are
                // captured before it starts.
                DefaultPopupWindow.ShowProgress(title, ExportHelper.GetDescription(), new Action<CustomProgress>(progress =>
                {
                    // max is the selected count taken before the save dialog, while the rows come
                    // from the selection read again at write time. deal and success rise together
                    // for each row, so the failed count reported at the end is max minus rows
                    // written; for example, 10 selected rows of which GetDataRow returns 8 finish
                    // as 8 succeeded and 2 failed.
                    int max = count;
                    int success = 0;

                    int deal = 0;
                    progress.ReportProgress(0, max);

                    // FileMode.Create overwrites an existing file of the same name, and the text
                    // is written in the system default encoding with the CSV settings limited by
                    // ExportMaxRow.
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.Default))
                    using (var cw = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(ExportMaxRow)))
                    {
                        #region 写表头
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (var title1 in _ColumnsList)
                        {
                            // Header names come from AccountExportHelper for the 创意 type, not from
                            // the grid's own header text.
                            cw.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.创意, title1));
                        }
                        cw.NextRecord();
                        #endregion

                        #region 数据写入
                        foreach (var reader in JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                        {
                            deal++;
                            success++;

                            foreach (var column in _ColumnsList)
                            {
                                // A null cell still writes an empty field, so every record keeps
                                // one field per exported column.
                                var obj = reader[column.Column];
                                if (obj == null)
                                {
                                    cw.WriteField(string.Empty);
                                    continue;
                                }

                                // Non-null values are turned into text by
                                // AccountExportHelper.GetIdeaContent, keyed on the column's
                                // database column.
                                string content = AccountExportHelper.GetIdeaContent(column.Column.Column, obj);
                                cw.WriteField(content);
                            }
                            progress.ReportProgress(deal, max, success);
                            cw.NextRecord();
                        }
                        #endregion
                    }

                    // Reports completion with the file name only after the writer has been
                    // disposed, so the file is flushed and closed when the user is told.
                    progress.ReportCompleted(success, max - success, fileName, title, ExportHelper.GetSuccessMsg());
                    TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1012001, EModuleCode.AI导出同步.ToDesc(), EModuleCode.创意组件.ToDesc());
                }), null);

                #endregion
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("u1v2w3x4y5z6A7B8C9", ex);
            }

        }

        /// <summary>
        /// Builds the first dialog of the add flow: it sets the accounts from the tree selection,
        /// relabels the buttons and title box for this idea type, and hides the style, half-title
        /// and word-selection parts. It also clears AddIdeaData, so each add flow starts with no
        /// leftover rows from an earlier one.
        /// </summary>
        public ModuleIdeaContentNew MakeModel()
        {
            List<long> accIdList = new List<long>();
            var idea = new ModuleIdeaContentNew(mObjectiveType);
            idea.Width = 700;
            idea.Height = 500;
            
            foreach (var item in SelectTreeItems)
            {
                accIdList.Add(item.accId);
            }
            idea.SetAccount(accIdList);

            idea.SetButton(UserControlPopup.ButtonType.Submit, "新增素材");
            idea.addStyle.Content = EStyleType.创意组件.ToDesc() + "创建方式";
            idea.addMaterial.Content = "从库中引用";
            idea.JwButton_SelectImage.Content = "引用视频号推广内容";
            idea.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "短标题,例.快速吸粉";
            idea.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            idea.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            // The style group is hidden but still given a fixed selected index, so the dialog
            // works with that style without the user seeing the choice.
            idea.JwGroupBox_Style.SelectedIndex = 6;
            idea.panel_HalfTitle.Visibility = Visibility.Collapsed;
            idea.JwButton_selectWord.Visibility = Visibility.Collapsed;
            AddIdeaData.Clear();
            return idea;
        }

        /// <summary>
        /// Adding takes two dialogs: the first collects idea content and the selected videos, and
        /// each returned row is copied into an IdeaGridItem in AddIdeaData. The second,
        /// IdeaAddControl, shows those rows and saves them through BIdeaTopViewVerVideo.Add. Only
        /// when the second dialog returns true is the grid control refreshed.
        /// </summary>
        private void Idea_Add(object sender, RoutedEventArgs e)
        {

            try
            {
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1003000, EModuleCode.创意组件.ToDesc(), Path);
                ModuleIdeaContentNew ideaDataControl = MakeModel();
                if (ShellWindow.PopupShowDialog(MethodName.Get(), ideaDataControl, Window.GetWindow(this)))
                {
                    var result = ideaDataControl.Result.Data;
                    var data = ideaDataControl.SelectorVideos;
                    // A null result ends the flow; an empty result still opens the second dialog,
                    // with no rows in it.
                    if (result == null)
                    {
                        return;
                    }

                    foreach (var row in result)
                    {
                        var item = new IdeaGridItem()
                        {
                            IdeaContent = row,

                            IdeaTitle = row.Title,
                            HalfTitle = row.HalfTitle,
                            Source = row.Source,
                            Description = row.Description,

                            Image1 = row.Image1,
                            Image2 = row.Image2,
                            Image3 = row.Image3,
                            Style = row.Style,

                            VideoUri = row.VideoUri,

                            Image1Name = row.Image1Name,
                            Image2Name = row.Image2Name,
                            Image3Name = row.Image3Name,
                            VideoName = row.VideoName
                        };

                        AddIdeaData.Add(item);
                    }
                    IdeaAddControl add = new IdeaAddControl(BIdeaTopViewVerVideo.Add, data);
                    // The second dialog's own submit and cancel buttons are hidden, so it closes
                    // through whatever controls IdeaAddControl itself provides.
                    add.SetButton(
                        UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                    add.SetButton(
                        UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
                    // The event and handler names are crossed: GetAddIdeaDatas is served by
                    // GetAccountDatas, which returns the idea rows, and GetAccountDatas by
                    // GetIdeaData, which returns account IDs.
                    add.GetAddIdeaDatas += GetAccountDatas;
                    add.GetAccountDatas += GetIdeaData;
                    add.GetIdeaStyle += GetIdeaStyle;
                    add.DataGrid_Idea.ItemsSource = AddIdeaData;

                    if (ShellWindow.PopupShowDialog(MethodName.Get(), add, Window.GetWindow(this)))
                    {
                        //刷新表格
                        RefreshGridControl();
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                LogService.Instance.Error("x9y8z7w6v5u4t3s2r1", ex);
            }
        }


        /// <summary>
        /// Collects the account ID of every selected tree item, keeping duplicates and order; on an
        /// exception it logs the message and returns null instead of a list.
        /// </summary>
        private List<long> GetIdeaData()
        {
            try
            {
                List<long> lstAccountId = new List<long>();
                foreach (var leftTreeItem in SelectTreeItems)
                {
                    lstAccountId.Add(leftTreeItem.accId);

                }
                return lstAccountId;
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the rows collected by Idea_Add; the empty list is only a fallback for a null
        /// field.
        /// </summary>
        private List<IdeaGridItem> GetAccountDatas()
        {
            if (AddIdeaData != null)
            {
                return AddIdeaData;
            }
            return new List<IdeaGridItem>();
        }
        /// <summary>
        /// Answers the add dialog's style request with the control's cache name mName.
        /// </summary>
        private string GetIdeaStyle()
        {
            return mName;
        }


        /// <summary>
        /// The editor is enabled only while at least one row is selected; a count of zero or below
        /// disables it.
        /// </summary>
        private void EnabledControl(int count, int success)
        {
            if (count <= 0)
            {
                IdeaEdit.IsEnabled = false;
                return;
            }
            IdeaEdit.IsEnabled = true;
        }


        private void GridData_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // The grid passes the selected keys as strings, and the editor loads its fields
                // from them.
                IdeaEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("1g2h3i4j5k6l7m8n9o0p", ex);
            }
        }

        public override void RefreshData()
        {
            // Asks the grid to reload, which calls LoadGridData and so GetSearchIndex again with
            // the current condition.
            JwDataGrid_Idea.ToRefreshData();
        }
        #region 创意列表

        /// <summary>
        /// 获取多账户的索引
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                // The condition is kept in mCurrentCondition, and its Where is read for each
                // account below.
                mCurrentCondition = condition;

                #region 构建条件
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var leftItem in SelectTreeItems)
                {
                    // One SearchIndex is made per selected tree item, pointing at the database
                    // found for that item's account ID; with no tree selection the returned array
                    // is empty.
                    SearchIndex sindex = new SearchIndex();
                    sindex.Index = DBKeyHelper.GetDBIndex(leftItem.accId);
                    if (mCurrentCondition != null && mCurrentCondition.Where != null)
                    {
                        // Each account gets its own Copy of the grid filter, and the tree filter
                        // below is And-ed onto that copy rather than onto mCurrentCondition.Where.
                        sindex.Where = mCurrentCondition.Where.Copy();
                    }

                    WhereBuilder where = null;

                    // Plan IDs and group IDs from the tree item are joined with Or. For example,
                    // plans [11, 12] and groups [21] give PlanId in (11, 12) Or GroupId in (21),
                    // and that is then And-ed with the grid filter. An item with neither list adds
                    // no tree filter for its account.
                    if ((leftItem.Ids != null) && (leftItem.Ids.Count > 0))
                    {
                        where = IdeaList.PlanId == leftItem.Ids.ToArray();
                    }

                    if ((leftItem.FirstLevelIds != null) && (leftItem.FirstLevelIds.Count > 0))
                    {
                        if (where == null)
                        {
                            where = IdeaList.GroupId == leftItem.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            where.Or(IdeaList.GroupId == leftItem.FirstLevelIds.ToArray());
                        }
                    }

                    // With no grid filter, the tree filter alone becomes the index's Where;
                    // otherwise it is And-ed onto the copied grid filter.
                    if (sindex.Where == null)
                    {
                        sindex.Where = where;
                    }
                    else
                    {
                        sindex.Where.And(where);
                    }
                    list.Add(sindex);

                    // Registers the statistics table against this index through
                    // DBKeyHelper.ReportStatis; the command left-joins that table.
                    DBKeyHelper.ReportStatis(IdeaReportConvertStatis, sindex.Index);
                }

                // The grid's current sort is copied into the cache, so it applies to the rows
                // fetched with these indexes.
                mSearchCache.Sort = condition.Sort;
                #endregion

                return list.ToArray();
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("abc123def456ghi789jkl012", ex);
                // On an exception this returns null instead of an array, after logging.
                return null;
            }
        }

        /// <summary>
        /// 表格分页数据
        /// </summary>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Rebuilds the per-account indexes from the condition and reads the matching rows from
            // the cache as Idea_TopViewVerVideoItem.
            IJwDataGridItem[] items = mSearchCache.GetIndexs<Idea_TopViewVerVideoItem>(GetSearchIndex(condition));
            return items;
        }

        private IdeaItem[] LoadData(SearchCache cache)
        {
            try
            {
                return cache.GetIndexs<IdeaItem>(new SearchIndex[] { });

            }
            catch (Exception ex)
            {
                LogService.Instance.Error("mno345pqr678stu901vwx234", ex);
                return null;
            }

        }

        private void Export_TimeOutButton_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1012000, EModuleCode.创意组件.ToDesc(), EIdeaStyle.自动样式.ToDesc());
            try
            {
                // Streams an export through ExportHelper.ExportByFlow, turning each raw string
                // cell into display text. A null cell becomes StrXiangMu; date holds a day number
                // that becomes yyyy-MM-dd; idstyle, localstatus and the objective-type column
                // become enum descriptions; the pause column uses GetPauseDesc; tag gets the
                // Success text appended. Text that does not parse is read as 0 before the enum or
                // date lookup.
                ExportHelper.ExportByFlow(JwDataGrid_Idea, ExportTitle, new Func<DataReaderItem, SqlColumn, object>((item, column) =>
                {
                    string str = (string)item[column];
                    if (str == null)
                        return StringTransferredMeaning.StrXiangMu;
                    switch (column.Name.ToLower())
                    {
                        case "date":
                            return Tools.GetDateTimeByDay(MyConvert.ToInt(str, 0)).ToString("yyyy-MM-dd");
                        case "idstyle":
                            return ((EIdeaStyle)MyConvert.ToInt(str, 0)).ToDesc();
                        case "localstatus":
                            return ((EIdeaStatus)MyConvert.ToInt(str, 0)).ToDesc();
                        case EnumManager.PauseColumnName:
                            return CommonTypeManager.GetPauseDesc(str);
                        case EnumManager.ObjectiveTypeColumnName:
                            return ((EObjectiveType)MyConvert.ToInt(str, 0)).ToDesc();
                        case "tag":
                            return str + StringTransferredMeaning.Success;

                        default:
                            return str;
                    }
                }));
                TrackingManager.ClickAsync(ETrackCode.组件模块操作点击, 1012001, EModuleCode.AI导出同步.ToDesc(), EIdeaStyle.自动样式.ToDesc());
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("2bc345def678ghi901jkl234mno567pqr890", ex);
            }

        }


        #region 创建命令
        private Command CreateCommand()
        {
            DBIndex index = DBKeyHelper.GetDBIndex(13830915);

            // Selects the display columns from the editor table and inner-joins the idea, group,
            // plan and account tables, so an editor row without a match in any of them does not
            // appear. The statistics table is left-joined, so ideas without statistics rows still
            // show, with empty statistics.
            Command command = IdeaTopViewVerVideoEditor.Select(BIdeaTopViewVerVideo.DisplayColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            command.LeftJoin(IdeaReportConvertStatis, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaReportConvertStatis.IdeaId));
            command.GetSqlText(index);
            return command;
        }
        #endregion

        #endregion
        #region 更新编辑器

        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per platform and account, each
        /// carrying that account's idea IDs. On an exception, whatever was collected before it is
        /// returned after logging.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectIdea()
        {
            List<SelectedIndex<long>> keys = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item1 in Convert2(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (var item2 in item1.Value)
                    {
                        keys.Add(new SelectedIndex<long>(item1.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("uvw901xyz234abc567def", ex);
            }
            return keys;
        }

        /// <summary>
        /// Groups keys by platform and then by account, parsing the first key part as text into a
        /// long, with 0 when it does not parse. For example, platform 1, account 7, keys "101" and
        /// "102" give {1: {7: [101, 102]}}; an empty list gives an empty dictionary.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> Convert2(List<SearchKey> aKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> keys = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] list = aKeys.ToArray();
            if (list == null || list.Length == 0)
            {
                return keys;
            }
            foreach (var key in list)
            {
                int plat = key.DBIndex.Plat;
                long accountid = key.DBIndex.ID;
                long id = MyConvert.ToLong((string)key.Key[0], 0);

                if (!keys.ContainsKey(plat))
                {
                    keys[plat] = new Dictionary<long, List<long>>();
                }
                if (!keys[plat].ContainsKey(accountid))
                {
                    keys[plat][accountid] = new List<long>();
                }
                keys[plat][accountid].Add(id);
            }
            return keys;
        }

        #endregion

        #region 获取详情页表格数据

        private IdeaItem GetSelectKeys()
        {
            List<SearchKey> list = JwDataGrid_Idea.GetSelectedKeys();
            // Returns a row only when exactly one key is selected; none or several selected give
            // null, and so does a key that is not an IdeaItem.
            if (list == null || list.Count != 1)
            {
                return null;
            }
            return list[0] as IdeaItem;
        }
        #endregion
        #region 获取所有选择数据
        private List<IdeaItem> GetSelectKeys2()
        {
            List<SearchKey> list = JwDataGrid_Idea.GetSelectedKeys();
            List<IdeaItem> itemlist = new List<IdeaItem>();

            // An empty or null selection gives null, not an empty list; any selected key that is
            // not an IdeaItem is added as null.
            if (list == null || list.Count == 0)
            {
                return null;
            }

            foreach (var item in list)
            {
                itemlist.Add(item as IdeaItem);
            }

            return itemlist;
        }
        #endregion
        #region 设置列（工具栏按钮）
        /// <summary>
        /// 刷新表格，更新工具栏
        /// </summary>
        internal void Refresh()
        {
            // Rebuilds the columns from the current column config and resets the grid with them,
            // then reloads the data. The out value is the frozen-column count that CreateColumns
            // computes, even though it is named width here.
            try
            {
                int width;
                List<ExGridDataColumn> columns = CreateColumns(out width);
                JwDataGrid_Idea.ResetColumn<ExGridDataColumn>(mSearchCache, columns, width);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("idwX9fTzDRc3gH8pJ0", ex);
            }
        }
        #endregion
        #region 刷新查询改变
        private void RefreshGridControl()
        {
            // Refreshes the grid control; unlike RefreshData, this does not go through
            // ToRefreshData.
            JwDataGrid_Idea.FreshChontrol();
        }
        #endregion
        #region 埋点区域
        private void Track_Text(object obj)
        {
            // Text searches are tracked with a fixed code and this method's name.
            TrackingManager.ClickAsync(ETrackCode.功能点击, 2001001, MethodName.Get(), EModuleCode.创意组件.ToDesc());
        }
        private void Track_Sort(object obj)
        {
            // The sorted column's name is appended to the tracking label; when the argument is not
            // a JwDataGridColumnSort, the label ends with an empty name.
            string sortStr = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                sortStr = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.功能点击, 2003001, MethodName.Get() + "_" + sortStr, EModuleCode.创意组件.ToDesc());
        }
        private void Track_Filter(object obj)
        {
            // Filter changes are tracked only when the argument is an ExGridDataColumn; any other
            // argument sends nothing.
            ExGridDataColumn filterColumn = obj as ExGridDataColumn;
            if (filterColumn != null)
                TrackingManager.ClickAsync(ETrackCode.功能点击, 2002001, MethodName.Get() + "_" + filterColumn.ColumnName, EModuleCode.创意组件.ToDesc());
        }
        #endregion
        #region 列表筛选条件

        /// <summary>
        /// 快捷搜索
        /// </summary>
        private void ComboBoxSearch_AdvSearch_ItemUserControlMouseClick(object sender, RoutedEventArgs e)
        {
            // The clicked item's Border carries the template in its Tag; a click on anything else,
            // or a template whose conditions build no clause, leaves the current filter unchanged.
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The template's combined filter is set as the grid's custom filter, labelled with the
            // template name.
            JwDataGrid_Idea.SetFilterCustomWhere(MethodName.Get(), item.TemplateName, where);
        }
        /// <summary>
        /// 搜索
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Combines the template's conditions with And, skipping any condition for which
            // AdvSearchManager.FilterValue yields no clause. For example, three conditions of
            // which one builds nothing give two And-ed clauses. Null or empty input gives an empty
            // builder with WhereCount 0.
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return whereBuilder;
            }

            foreach (var condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    whereBuilder.And(where);
                }
            }

            return whereBuilder;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void ComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button carries its template in Tag; the same ModuleAdvSearch dialog is
                // opened with that item for editing, while the add button passes null to start a
                // new template.
                Button button = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }

                ModuleAdvSearch imp = new ModuleAdvSearch();
                // The dialog gets the search-column list built by CreateColumns or
                // ReAdvancbrilaVia_Columns, and RefreshAdvSearch as the callback run after saving.
                imp.IniAdvSearch(mName, mColSearchList, RefreshAdvSearch, item);
                ShellWindow.PopupShowDialog(MethodName.Get(), imp, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(mName + ":快捷搜索修改", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void ComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }

                // Nothing is deleted unless the user answers Yes.
                if (JwMessageBox.Show("是否删除“" + item.TemplateName + "”的搜索条件", ButtonStyleTag.OK, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are read again from storage and matched by UUID, because the Tag
                    // item comes from an earlier load and is not the object in this list. If no
                    // UUID matches, the list is saved unchanged.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mName, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (MAdvSearchTemplateItem _item in templates)
                    {
                        if (item.UUID == _item.UUID)
                        {
                            removeItem = _item;
                            break;
                        }
                    }

                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(mName, DataCache.UserId, templates);
                    RefreshAdvSearch_Templates();
                }
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(mName + ":快捷搜索删除", ex);
            }
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void ComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch imp = new ModuleAdvSearch();
                imp.IniAdvSearch(mName, mColSearchList, RefreshAdvSearch, null);
                ShellWindow.PopupShowDialog(MethodName.Get(), imp, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(mName + ":快捷搜索增加", ex);
            }
        }
        /// <summary>
        /// 编辑或者新增后刷新表格
        /// </summary>
        private void RefreshAdvSearch(MAdvSearchTemplateItem item)
        {
            // Reloads the template list first, then, when a template came back from the dialog,
            // applies its filter and reloads the grid; a null item only reloads the list.
            RefreshAdvSearch_Templates();
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Idea.SetFilterCustomWhere(MethodName.Get(), item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 刷新高级搜素
        /// </summary>
        private void RefreshAdvSearch_Templates()
        {
            // InitAdvSearch reads the templates on a thread-pool thread so the UI thread is not
            // held by the read.
            ThreadPoolHelper.Work(InitAdvSearch, string.Empty);
        }
        internal void GetSearchValue(KeyValueItem e)
        {
            try
            {
                // The tag is parsed as a plan ID; text that does not parse becomes 0 and, like any
                // value of 0 or below, adds no filter.
                long planId = MyConvert.ToLong(e.Tag, 0);
                if (planId > 0)
                {
                    string filterViewText = e.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == planId);
                    // Attaches a plan filter under its own key, mName plus "Object", with the
                    // item's key as the text shown for it, so it sits beside the grid's other
                    // filters.
                    JwDataGrid_Idea.SetFilterAttach(mName + "Object", "计划ID", filterViewText, where);
                }
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("GetSearchValue", ex);
            }
        }

        #endregion


        #region 加载高级搜索的筛选项列表
        private void InitColumns()
        {
            try
            {
                int width;
                // Builds the columns and the frozen-column count from the stored config, then sets
                // up the grid with the cache and a default sort of IdeaId ascending.
                List<ExGridDataColumn> columns = CreateColumns(out width);
                /*   排序列、宽度、大小*/
                ExGridDataSort sort = new ExGridDataSort(IdeaList.IdeaId, System.ComponentModel.ListSortDirection.Ascending);
                JwDataGrid_Idea.InitDataGrid(mSearchCache, columns, sort, width, 120, 50, 2000);
                // After the grid is set up, the search-column list is rebuilt on a worker thread
                // from every display column, replacing the list that CreateColumns just filled.
                ThreadPoolHelper.Work(ReAdvancbrilaVia_Columns, mName + "_AdvSearch_Columns");

            }
            catch (Exception ex)
            {
                LogService.Instance.Error("fTqYCeRjkCnAtRv3Ww", ex);
            }           
        }

        /// <summary>
        /// 构造列
        /// </summary>
        private List<ExGridDataColumn> CreateColumns(out int frozenIndex)
        {
            // Lays out the grid: three leading columns (local status, editor tag, common editor
            // tag) are placed first, then each configured column found in
            // BIdeaTopViewVerVideo.DisplayColumn is added in config order with its stored width.
            // Each column that supports advanced search also adds an entry to the static
            // mColSearchList, which is replaced here.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(mListCC, out frozenIndex);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            mColSearchList = new List<MSearchColumnType>();
            ExGridDataColumn ideaColumn;
            MSearchColumnType mIdeaColumnSearchColumnType;

            CreateColumn(IdeaTopViewVerVideoEditor.LocalStatus, out ideaColumn, out mIdeaColumnSearchColumnType);
            if (ideaColumn != null)
            {
                columns.Insert(0, ideaColumn);
            }
            if (mIdeaColumnSearchColumnType != null)
            {
                mColSearchList.Add(mIdeaColumnSearchColumnType);
            }


            ExGridDataColumn ideaColumnTag;
            MSearchColumnType mIdeaColumnSearchColumnTypeTag;
            CreateColumn(IdeaTopViewVerVideoEditor.EditorTag, out ideaColumnTag, out mIdeaColumnSearchColumnTypeTag);
            if (ideaColumnTag != null)
            {
                columns.Insert(1, ideaColumnTag);
            }
            if (mIdeaColumnSearchColumnTypeTag != null)
            {
                mColSearchList.Add(mIdeaColumnSearchColumnTypeTag);
            }

            ExGridDataColumn ideaColumnCommonEditTag;
            MSearchColumnType mIdeaColumnSearchColumnTypeCommonTag;
            CreateColumn(IdeaTopViewVerVideoEditor.CommonEditorTag, out ideaColumnCommonEditTag, out mIdeaColumnSearchColumnTypeCommonTag);
            if (ideaColumnCommonEditTag != null)
            {
                columns.Insert(2, ideaColumnCommonEditTag);
            }
            if (mIdeaColumnSearchColumnTypeCommonTag != null)
            {
                mColSearchList.Add(mIdeaColumnSearchColumnTypeCommonTag);
            }

            // The frozen count returned by GetColumnConfig is replaced with 3 for the leading
            // columns, then rises by one for each fixed config column found in DisplayColumn. For
            // example, two fixed configured columns that both map give 5. Fixed columns missing
            // from DisplayColumn are neither shown nor counted.
            frozenIndex = 3;
            foreach (var column in configs)
            {
                SqlColumn sqlColumn;
                // Display columns are looked up by the lower-cased config name, so the
                // DisplayColumn keys are matched in lower case.
                if (BIdeaTopViewVerVideo.DisplayColumn.TryGetValue(column.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn c;
                    MSearchColumnType type;
                    CreateColumn(sqlColumn, out c, out type);
                    if (c != null)
                    {
                        c.Width = column.Width;
                        columns.Add(c);
                    }
                    if (type != null)
                    {
                        mColSearchList.Add(type);
                    }
                    if (column.IsFixed)
                    {
                        frozenIndex++;
                    }
                }
            }

            return columns;
        }

        private void CreateColumn(SqlColumn column, out ExGridDataColumn resultColumn, out MSearchColumnType resultType)
        {
            try
            {
                resultColumn = null;
                resultType = null;

                // Picks the column kind by lower-cased name. idea_id gets no column and no search
                // entry. The status and tag columns use cell templates from this control's
                // resources with a yes/no filter. impressionlistclass and idstyle get a column but
                // no search entry. Text, enum and numeric columns get the matching grid filter and
                // a search entry.
                switch (column.Name.ToLower())
                {
                    case "idea_id":
                        break;
                    case "localstatusview":
                        DataTemplate _tempalte1 = null;
                        // Resources must be read on the UI thread, because CreateColumn also runs
                        // from the thread-pool job ReAdvancbrilaVia_Columns.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte1 = (this.Resources["LocalStatusViewTemplateSDK"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The status-view column filters through this class's FilterValue, so its
                        // yes/no choice becomes the LocalStatus and RepeatTag conditions built in
                        // FilterValue1.
                        ExGridDataColumn ExColumn1 = new ExGridDataColumn(column.Name, column, _tempalte1, false, true, new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.是非, CommonFilterHelper.ErrorFilter, FilterValue), null, 30);
                        resultColumn = ExColumn1;
                        break;
                    case "tag":
                        DataTemplate _tempalte2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte2 = (this.Resources["TagTemplateSDK"] as DataGridTemplateColumn).CellTemplate;
                        });
                        ExGridDataColumn ExColumn2 = new ExGridDataColumn(column.Name, column, _tempalte2, false, true, new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.是非, CommonFilterHelper.TagFilter), null, 30);

                        resultColumn = ExColumn2;
                        break;
                    case "edittag":
                        DataTemplate _tempalte3 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte3 = (this.Resources["EditTagTemplateSDK"] as DataGridTemplateColumn).CellTemplate;
                        });
                        ExGridDataColumn ExColumn3 = new ExGridDataColumn(column.Name, column, _tempalte3, false, true, new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.是非, CommonFilterHelper.TagFilter), null, 30);

                        resultColumn = ExColumn3;
                        break;
                    case "impressionlistclass":
                        DataTemplate _tempalte4 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte4 = (this.Resources["ModuleCellClickTemplate"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        ExGridDataColumn ExColumn4 = new ExGridDataColumn(column, _tempalte4, false, true, null);
                        resultType = null;
                        resultColumn = ExColumn4;
                        break;
                    case "idstyle":
                        resultColumn = new ExGridDataColumn(column, false, true, null, null);
                        break;
                    case "idea_title":
                    case "halftitle":
                    case "source":
                    case "location":
                    case "jump":
                    case "producttype":
                    case "productclass":
                    case "productvalue":
                    case "actionprobability":
                    case "tcttplanid":
                        // Listed text columns get a text filter in the grid and a custom-type
                        // entry in advanced search.
                        resultColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(), null);
                        resultType = new MSearchColumnType(column, FilterEnum.自定义, null, "", "");
                        break;
                    case "remark":
                        // remark and title are built with the first flag set, unlike the other
                        // text columns, and remark also uses NotNullTemplate.
                        resultColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.NotNullTemplate);
                        resultType = new MSearchColumnType(column, FilterEnum.自定义, null,"","");
                        break;
                    case "title":
                        resultColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(),null, null, null, null);
                        resultType = new MSearchColumnType(column, FilterEnum.自定义, null, "", "");
                        break;
                    case "pausedesc":
                        resultColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        resultType = new MSearchColumnType(column, FilterEnum.枚举, EnumFilterManager.Pause);
                        break;
                    case "localstatus":
                        resultColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()));
                        resultType = new MSearchColumnType(column, FilterEnum.枚举, EnumFilterManager.IdeaStatus());
                        break;
                    case "websiteobjectivetype":
                        resultColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                        resultType = new MSearchColumnType(column, FilterEnum.枚举, EnumFilterManager.ObjectiveType);
                        break;
                    default:
                        // Any other column is treated as numeric, and its title gets a suffix by
                        // name ending: a column named x_click with title T shows as T（点击）. Only
                        // one ending can match, so at most one suffix is added.
                        string title = column.Title;
                        if (column.Name.EndsWith("_click"))
                        {
                            title += "（点击）";
                        }
                        if (column.Name.EndsWith("_impression"))
                        {
                            title += "（曝光）";
                        }
                        if (column.Name.EndsWith("_interaction"))
                        {
                            title += "（互动）";
                        }
                        resultColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                        resultType = new MSearchColumnType(column, FilterEnum.数值, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any exception both outputs are set to null, so the caller skips the column
                // and its search entry.
                resultColumn = null;
                resultType = null;
                LogService.Instance.Error("63ET8IS1P5XSME9AD6", ex);
            }
        }

        private WhereBuilder FilterValue(SqlColumn paramColumn, MSearchFilter filter)
        {
            // Unwraps the single filter item and hands it to FilterValue1 with the column.
            MSearchFilterItem item = filter.FilterItem;
            return FilterValue1(paramColumn, item);
        }
        private WhereBuilder FilterValue1(SqlColumn paramColumn, MSearchFilterItem filter)
        {
            WhereBuilder where = new WhereBuilder();
            WhereBuilder where1 = new WhereBuilder();
            WhereBuilder where2 = new WhereBuilder();
            try
            {
                DBField column = paramColumn.Column;
                int? value = new int?(0);

                // Two selected values set value to null, so neither branch below runs, and the
                // result is the status-in-(1, 2, null) test Or-ed with its opposite.
                if (filter.ValueList != null && filter.ValueList.Count == 2)
                {
                    WhereBuilder a1 = IdeaTopViewVerVideoEditor.LocalStatus != 1 & IdeaTopViewVerVideoEditor.LocalStatus != 2 & IdeaTopViewVerVideoEditor.LocalStatus != new Value(null);
                    where2 = IdeaTopViewVerVideoEditor.LocalStatus == 1 | IdeaTopViewVerVideoEditor.LocalStatus == 2 | IdeaTopViewVerVideoEditor.LocalStatus == new Value(null);
                    where = a1 | where2;
                    value = new int?();
                }
                // One selected value is parsed as an int, with 0 when it does not parse. A null or
                // empty ValueList leaves value at its start of 0, so it takes the same branch as
                // choosing 0.
                if (filter.ValueList != null && filter.ValueList.Count == 1)
                {
                    value = new int?(MyConvert.ToInt(filter.ValueList[0], 0));

                }
                // For 0: LocalStatus is none of 1, 2 or null, Or RepeatTag is set and non-zero.
                if (value == 0)
                {
                    where.And(IdeaTopViewVerVideoEditor.LocalStatus != 1 & (IdeaTopViewVerVideoEditor.LocalStatus != 2) & IdeaTopViewVerVideoEditor.LocalStatus != new Value(null));
                    where.Or(IdeaTopViewVerVideoEditor.RepeatTag != 0 & IdeaTopViewVerVideoEditor.RepeatTag != new Value(null));
                }
                // For 1: LocalStatus is 1, 2 or null, And RepeatTag is 0 or null. Any other number
                // adds nothing, giving an empty filter.
                if (value == 1)
                {
                    where.And(IdeaTopViewVerVideoEditor.LocalStatus == 1 | IdeaTopViewVerVideoEditor.LocalStatus == 2 | IdeaTopViewVerVideoEditor.LocalStatus == new Value(null));

                    where.And(IdeaTopViewVerVideoEditor.RepeatTag == 0 | IdeaTopViewVerVideoEditor.RepeatTag == new Value(null));
                }

                return where;
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("measdfGdfgf", ex);
            }
            return where;
        }



        #region 创建搜索列的线程
        /// <summary>
        /// 创建搜索列的线程
        /// </summary>
        public void ReAdvancbrilaVia_Columns()
        {
            try
            {
                // Runs on a thread pool thread and offers every DisplayColumn entry for advanced
                // search, not only the configured ones; the grid columns built along the way are
                // discarded.
                mColSearchList = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> v in BIdeaTopViewVerVideo.DisplayColumn)
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType MSColType;
                    CreateColumn(v.Value, out dataColumn, out MSColType);
                    if (MSColType != null)
                    {
                        mColSearchList.Add(MSColType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("zxcvbnmasdfghjkl", ex);
            }
        }
        #endregion
        /// <summary>
        /// 加载高级搜索条件列表
        /// </summary>
        private void InitAdvSearch()
        {
            // Reads the saved templates on the calling worker thread and sets the combo's
            // ItemsSource through BeginInvoke, because the combo may only be touched on the UI
            // thread.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mName, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
        #endregion
    }
}
