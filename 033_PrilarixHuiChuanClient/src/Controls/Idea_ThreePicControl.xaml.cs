/*
 * Code-behind for a WPF panel that lists three-picture ideas in a data grid and runs editing,
 * adding, copy, cut, paste, restore, delete, export and upload on the selected rows. The
 * constructor builds a SearchCache over a joined query from CreateCommand, creates the grid
 * columns from saved column settings, and wires buttons, hotkeys and the IdeaEdit panel to
 * handlers in this class. The grid gets its rows by calling back into GetSearchIndexs, which turns
 * the accounts in SelectTreeItems and the grid's current filter into one SearchIndex per account.
 * Most actions read the selection, group its keys by account (Convert) or by platform and account
 * (GroupByPlat), and hand them to shared manager classes. Saved advanced-search templates are
 * loaded on a worker thread and applied to the grid as custom filters.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Idea_ThreePicControl.xaml 的交互逻辑
    /// </summary>
    public partial class Idea_ThreePicControl : MainControlContent
    {
        #region 成员变量

        /// <summary>
        /// Module key. It is used as the key for saved search templates, as the worker-thread name
        /// prefix, as a prefix in log messages, and as the style string that the add control reads
        /// back through GetIdeaStyle.
        /// </summary>
        private readonly string _ModuleName;
        /// <summary>
        /// Row cache the grid reads through. It is built in the constructor before InitDataGrid
        /// passes it to the grid, and ResetColumns hands the same instance to the grid again.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Last condition the grid passed to GetSearchIndexs; it is overwritten on every
        /// search-index or load request.
        /// </summary>
        private ExGridDataCondition _Condition;
        /// <summary>
        /// Ideas collected by the first add dialog and listed in the second one; MakeModel clears
        /// it so each add starts from an empty list.
        /// </summary>
        private ItemCollection<IdeaGridItem> _AddIdeaItems = new ItemCollection<IdeaGridItem>();
        /// <summary>
        /// Objective type handed to ModuleIdeaContentNew when the add dialog is built; it starts as
        /// ImageSign until a caller sets mObjectiveType.
        /// </summary>
        private EObjectiveType _ObjectiveType = EObjectiveType.ImageSign;

        /// <summary>
        /// Column configuration groups passed to ColumnConfigHelper.GetColumnConfig in
        /// CreateColumns; the editor group comes first, followed by the report groups.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigs = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.ThreePicEditor,
            ColumnConfigEnum.ReportShow,
            ColumnConfigEnum.ReportClick,
            ColumnConfigEnum.ReportCost,
            ColumnConfigEnum.ReportConvert,
            ColumnConfigEnum.ReportDeepConvert,
            ColumnConfigEnum.ReportApp,
            ColumnConfigEnum.ReportOther
        };

        /// <summary>
        /// Static, so every instance of this control shares one list. CreateColumns and
        /// InitSearchColumns each replace it with a new list, and the advanced-search dialogs get
        /// whichever list was assigned last.
        /// </summary>
        private static List<MSearchColumnType> SearchColumns = new List<MSearchColumnType>();

        /// <summary>
        /// Read by MakeModel when it builds the add dialog, so a new value only affects dialogs
        /// opened after it is set.
        /// </summary>
        public EObjectiveType mObjectiveType
        {
            get { return _ObjectiveType; }
            set { _ObjectiveType = value; }
        }

        #region 快捷键变量

        /// <summary>
        /// 添加
        /// </summary>
        private RoutedCommand AddCommand = new RoutedCommand();

        private RoutedCommand IdeaEditCommand = new RoutedCommand();

        /// <summary>
        /// 逻辑删除
        /// </summary>
        private RoutedCommand LogicDeleteCommand = new RoutedCommand();

        /// <summary>
        /// 复制
        /// </summary>
        private RoutedCommand CopyCommand = new RoutedCommand();

        /// <summary>
        /// 剪切
        /// </summary>
        private RoutedCommand CutCommand = new RoutedCommand();

        /// <summary>
        /// 删除清空
        /// </summary>
        private RoutedCommand DeleteCommand = new RoutedCommand();

        /// <summary>
        /// 粘贴
        /// </summary>
        private RoutedCommand PasteCommand = new RoutedCommand();

        /// <summary>
        /// 恢复
        /// </summary>
        private RoutedCommand RestoreCommand = new RoutedCommand();

        /// <summary>
        /// 全选
        /// </summary>
        private RoutedCommand SelectAllCommand = new RoutedCommand();

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Idea_ThreePicControl()
        {
            // The module key comes from a numbered string lookup. It must be set before
            // InitDataGrid and InitEvents run, because they use it as a thread name and as the
            // template key.
            _ModuleName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61190);

            // Must run first: the named XAML elements used below (grid, buttons, key bindings,
            // edit panel) exist only after this call.
            this.InitializeComponent();
            // Starts with no accounts selected. Until a caller fills it, GetSearchIndexs loops
            // over nothing and returns an empty array, so the grid gets no search indexes.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache is built over the joined query from CreateCommand, with the idea ID and
            // account ID columns passed alongside. It must exist before InitDataGrid hands it to
            // the grid.
            _SearchCache = new SearchCache(CreateCommand(),
                HuiChuan.IdeaThreePicEditor.IdeaId, HuiChuan.Account.AccountId);

            // The grid is set up before InitEvents attaches the grid callbacks; InitEvents also
            // starts loading search templates and binds the hotkeys.
            InitDataGrid();
            InitEvents();
        }

        /// <summary>
        /// Attaches every button handler, grid callback, hotkey binding and IdeaEdit callback. It
        /// is called once from the constructor; calling it again would attach each handler a second
        /// time.
        /// </summary>
        private void InitEvents()
        {
            // Buttons go straight to their click handlers; the hotkey handlers below call the same
            // methods, so both paths share one code path.
            this.Button_Add.Click += ButtonAdd_Click;
            this.Button_Export.Click += ButtonExport_Click;

            this.Button_Delete.Click += ButtonDelete_Click;
            this.Button_LogicDelete.Click += ButtonLogicDelete_Click;

            this.Button_Restore.Click += ButtonRestore_Click;
            this.Button_Copy.Click += ButtonCopy_Click;
            this.Button_Paste.Click += ButtonPaste_Click;

            this.JwButtonBoxItem_Upload.Click += ButtonUpload_Click;
            this.Button_Cut.Click += ButtonCut_Click;
            // The grid calls these two delegates to get search indexes and rows; both go through
            // GetSearchIndexs.
            this.JwDataGrid_Idea.GetSearchIndex = DataGrid_GetSearchIndex;
            this.JwDataGrid_Idea.LoadData = DataGrid_LoadData;

            this.JwDataGrid_Idea.SearchWatermark = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24260);
            // The looked-up string is joined with the number 307 by string concatenation.
            this.JwDataGrid_Idea.SearchUnique = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61218) + 307;
            // SelectedKeysChanged feeds the edit panel the newly selected keys, and
            // SelectedCountChanged enables or disables it.
            this.JwDataGrid_Idea.SelectedKeysChanged += DataGrid_SelectedKeysChanged;
            this.JwDataGrid_Idea.SelectedCountChanged += DataGrid_SelectedCountChanged;

            // The smart export button uses ExportHelper, separate from the CSV export behind
            // Button_Export.
            this.Button_SmartExport.Click += SmartExport_Click;

            // The three tracking events only send click statistics; ColumnHeaderChanged saves the
            // visible-column layout.
            this.JwDataGrid_Idea.TrackingFilterEvent += DataGrid_TrackingFilter;
            this.JwDataGrid_Idea.TrackingSortChangedEvent += DataGrid_TrackingSortChanged;
            this.JwDataGrid_Idea.TrackingTextSearchEvent += DataGrid_TrackingTextSearch;
            this.JwDataGrid_Idea.ColumnHeaderChanged += DataGrid_ColumnHeaderChanged;
            // The advanced-search combo box reads its value and display text from template items
            // by the member paths set here.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20006);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20018);
            // A click on a template entry applies it; the add, delete and edit buttons manage the
            // stored templates.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;

            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;

            // Runs on a worker thread and fills the combo box later, so the template list may
            // still be empty when the constructor returns.
            LoadSearchTemplates();
            // One variable is reused for each hotkey lookup below.
            HotkeyModel model = null;

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7548));

            // Each hotkey is wired only when HotkeyManager returns a model for its key. Otherwise
            // the block is skipped and the binding and key stay as the XAML defines them.
            if (model != null)
            {
                // The command is set on both the CommandBinding and the KeyBinding, so pressing
                // the configured key raises Executed on this binding.
                this.SelectAllBinding.Command = this.SelectAllCommand;
                this.SelectAllBinding.Executed += SelectAllCommand_Executed;
                this.SelectAllKey.Key = model.Key;
                this.SelectAllKey.Modifiers = model.Modifier;
                this.SelectAllKey.Command = this.SelectAllBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7570));

            if (model != null)
            {
                this.AddBinding.Command = this.AddCommand;
                this.AddBinding.Executed += AddCommand_Executed;
                this.AddKey.Key = model.Key;
                this.AddKey.Modifiers = model.Modifier;
                this.AddKey.Command = this.AddBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7670));

            if (model != null)
            {
                this.LogicDeleteBinding.Command = this.LogicDeleteCommand;
                this.LogicDeleteBinding.Executed += LogicDeleteCommand_Executed;
                this.LogicDeleteKey.Key = model.Key;
                this.LogicDeleteKey.Modifiers = model.Modifier;
                this.LogicDeleteKey.Command = this.LogicDeleteBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7580));

            if (model != null)
            {
                this.DeleteBinding.Command = this.DeleteCommand;
                this.DeleteBinding.Executed += DeleteCommand_Executed;
                this.DeleteKey.Key = model.Key;
                this.DeleteKey.Modifiers = model.Modifier;
                this.DeleteKey.Command = this.DeleteBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7596));

            if (model != null)
            {
                this.RestoreBinding.Command = this.RestoreCommand;
                this.RestoreBinding.Executed += RestoreCommand_Executed;
                this.RestoreKey.Key = model.Key;
                this.RestoreKey.Modifiers = model.Modifier;
                this.RestoreKey.Command = this.RestoreBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7614));

            if (model != null)
            {
                this.CopyBinding.Command = this.CopyCommand;
                this.CopyBinding.Executed += CopyCommand_Executed;
                this.CopyKey.Key = model.Key;
                this.CopyKey.Modifiers = model.Modifier;
                this.CopyKey.Command = this.CopyBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7626));

            if (model != null)
            {
                this.PasteBinding.Command = this.PasteCommand;
                this.PasteBinding.Executed += PasteCommand_Executed;
                this.PasteKey.Key = model.Key;
                this.PasteKey.Modifiers = model.Modifier;
                this.PasteKey.Command = this.PasteBinding.Command;
            }

            model = HotkeyManager.GetHotkey(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7640));

            if (model != null)
            {
                this.CutBinding.Command = this.CutCommand;
                this.CutBinding.Executed += CutCommand_Executed;
                this.CutKey.Key = model.Key;
                this.CutKey.Modifiers = model.Modifier;
                this.CutKey.Command = this.CutBinding.Command;
            }

            // The edit panel asks this control for the selection, the selected count and the style
            // index through these callbacks, and saves through the BThreePic editor methods.
            IdeaEdit.GetSelectedKey += GetSelectedIndexs;
            IdeaEdit.GetSelectedCount += GetSelectedCount;
            IdeaEdit.GetIdeaStyle += GetIdeaStyleIndex;
            IdeaEdit.RefreshGrid += RefreshGridAndEdit;
            IdeaEdit.mEditMethod += BThreePic.UpdataEditor;
            IdeaEdit.mPubEditMethod += BThreePic.UpdataPubEditor;
            // Points the edit panel at the three-picture editor table.
            IdeaEdit.SetTable(HuiChuan.IdeaThreePicEditor);
        }

        /// <summary>
        /// Hotkey handlers forward to the matching button handler with null arguments. The button
        /// handlers never read sender or e, so the nulls are harmless.
        /// </summary>
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // ButtonAdd_Click catches its own exceptions, so this catch only sees what escapes
                // that handler.
                ButtonAdd_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        private void LogicDeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonLogicDelete_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCopy_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCut_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonDelete_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonPaste_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        /// <summary>
        /// ButtonRestore_Click has no try block of its own, so when restore is triggered by its
        /// hotkey this catch is what logs its exceptions.
        /// </summary>
        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonRestore_Click(null, null);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        /// <summary>
        /// Selects every row in the grid; unlike the other hotkeys, no button handler stands behind
        /// it.
        /// </summary>
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception err)
            {
                Logger.Instance.Error(err);
            }
        }

        #endregion

        #region 事件


        /// <summary>
        /// 显示列变化事件
        /// </summary>
        private void DataGrid_ColumnHeaderChanged()
        {
            try
            {
                // Saves the grid's current columns under the ThreePicEditor group, the first group
                // in ColumnConfigs.
                ColumnDisplayManager.SaveDisplayColumn(ColumnConfigEnum.ThreePicEditor, this.JwDataGrid_Idea.Columns);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20046), err);
            }
        }

        /// <summary>
        /// Fixed style index that the edit panel reads through its GetIdeaStyle callback.
        /// </summary>
        private int GetIdeaStyleIndex()
        {
            return 4;
        }

        /// <summary>
        /// Shows the three-image material panel in the edit area and hides the single-image and
        /// video panels.
        /// </summary>
        public void ChangEditArea()
        {
            IdeaEdit.Mateial_ImageThree.Visibility = Visibility.Visible;
            IdeaEdit.Mateial_ImageSign.Visibility = Visibility.Collapsed;
            IdeaEdit.Mateial_Video.Visibility = Visibility.Collapsed;
        }

        #region 菜单

        /// <summary>
        /// 导出
        /// </summary>
        private void SmartExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports through the shared helper, passing the grid and the three-picture editor
                // table.
                ExportHelper.SmartFeedExport(ELocalMateriayType.Idea, JwDataGrid_Idea, HuiChuan.IdeaThreePicEditor);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24316), err);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void ButtonCut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each menu handler first sends a click-tracking event with its own numeric code,
                // before any check can return.
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1007000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24442), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61248));

                // Cut requires a network connection. When IsConnectionNetwork returns false, the
                // handler returns before looking at the selection.
                if (!AppContext.Method.IsConnectionNetwork())
                {
                    return;
                }

                int selCount = JwDataGrid_Idea.SelectedCount;

                // With nothing selected, a warning popup is shown and nothing else happens.
                if (selCount == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // Delegates are passed rather than data: CopyManager fetches the keys through
                // GetSelectedSearchKeys and groups them by account with Convert itself, and
                // selCount is passed alongside.
                CopyManager.CutFeedIdea(GetSelectedSearchKeys, Convert, selCount, ELocalMateriayType.ThreePicIdea);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24456), err);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void ButtonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1001000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24492), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61262));

                // Upload reads the count straight from the grid, with no network check.
                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // The window gets GetSelectedIndexDict as a delegate, so it reads the
                // account-grouped selection itself when it needs it.
                UploadWindow window = new UploadWindow(GetSelectedIndexDict, ELocalMateriayType.ThreePicIdea, false);
                ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(22976), window, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24506), err);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void ButtonPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1008000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24566), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61248));

                // Paste proceeds only when the copy/cut model holds three-picture ideas; any other
                // data type returns without a message.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.ThreePicIdea) return;

                ModuleBatchCopy paste = new ModuleBatchCopy();
                // The batch-copy popup is set to mode 2 and to pasting three-picture ideas into
                // accounts. The actual paste happens in Paste_ClickSubmit when the popup is
                // submitted.
                paste.setmdeliveryMode(2);
                paste.SetType(ELocalMateriayType.ThreePicIdea, ELocalMateriayType.Account);
                paste.ClickSubmit += Paste_ClickSubmit;

                // The grid is refreshed only when the popup returns true.
                if (ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24580), paste, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24592), err);
            }
        }

        /// <summary>
        /// Runs when the paste popup is submitted. It takes the destinations chosen in the popup,
        /// regroups the source keys from the copy/cut model by account, and has PasteManager copy
        /// them with BThreePic.Paste.
        /// </summary>
        private IResult Paste_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup control)
        {
            ModuleBatchCopy paste = (ModuleBatchCopy)control;
            // Destinations chosen in the popup, held as nested dictionaries of long IDs.
            Dictionary<long, Dictionary<long, List<long>>> DestMaterialIndexDict = paste.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            // Source keys come from the stored copy/cut model, not from the current grid
            // selection, so a paste works after the selection has changed.
            Dictionary<long, List<long>> SrcMaterialIndexDict = Convert(model.Indexs);
            PasteManager.PasteIdea(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61274), SrcMaterialIndexDict, DestMaterialIndexDict, model, BThreePic.Paste);
            // Returns the popup's own result object unchanged.
            return paste.Result;
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void ButtonCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1006000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24650), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61248));

                int selCount = JwDataGrid_Idea.SelectedCount;

                if (selCount == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // Copy, unlike cut and logical delete, runs without a network check.
                CopyManager.CopyFeedIdea(GetSelectedSearchKeys, Convert, selCount, ELocalMateriayType.ThreePicIdea);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24664), err);
            }
        }

        #endregion

        #region 编辑区

        /// <summary>
        /// The edit panel is enabled only while the first argument is positive; zero or a negative
        /// value disables it.
        /// </summary>
        private void DataGrid_SelectedCountChanged(int arg1, int arg2)
        {
            if (arg1 <= 0)
            {
                IdeaEdit.IsEnabled = false;
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }

        /// <summary>
        /// 编辑区
        /// </summary>
        private void DataGrid_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // Loads the selected rows' keys into the edit panel; errors are logged.
                IdeaEdit.LoadData(keys);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61290), err);
            }
        }

        #endregion

        /// <summary>
        /// 还原
        /// </summary>
        private void ButtonRestore_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1009000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24702), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61248));

            int selCount = JwDataGrid_Idea.SelectedCount;

            if (selCount == 0)
            {
                JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                return;
            }

            // RefreshData is handed to RestoreManager as the callback that reloads the grid,
            // together with the account-grouped selection and its count.
            RestoreManager.RestoreFeedIdea(GetSelectedIndexDict, selCount, RefreshData, ELocalMateriayType.ThreePicIdea);
        }

        /// <summary>
        /// 逻辑删除
        /// </summary>
        private void ButtonLogicDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1005001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24354), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61262));

                // Logical delete also requires a network connection before the selection is
                // checked.
                if (!AppContext.Method.IsConnectionNetwork())
                {
                    return;
                }

                int selCount = JwDataGrid_Idea.SelectedCount;

                if (selCount == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // DeleteManager receives the account-grouped selection, the count, and
                // BThreePic.DeleteReAddIdea as the operation to run.
                DeleteManager.DeleReAdd(GetSelectedIndexDict, selCount, ELocalMateriayType.ThreePicIdea, BThreePic.DeleteReAddIdea);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24372), err);
            }
        }

        /// <summary>
        /// 删除清空
        /// </summary>
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1005000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24716), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61262));

                int selCount = JwDataGrid_Idea.SelectedCount;

                if (selCount == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // Plain delete: no network check and no BThreePic callback, only the grouped
                // selection, its count and the type.
                DeleteManager.DeleteIdea(GetSelectedIndexDict, selCount, ELocalMateriayType.ThreePicIdea);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24730), err);
            }
        }

        /// <summary>
        /// Returns the current selection grouped by account ID; managers receive this method as a
        /// delegate and call it later.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedIndexDict()
        {
            List<SearchKey> _Keys = new List<SearchKey>();

            // The grid is read through InvokeHelper.Invoke so the method can be called from a
            // non-UI thread.
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Idea.GetSelectedKeys();
            });

            return Convert(_Keys);
        }

        /// <summary>
        /// 按账户分组
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by the ID of each key's DBIndex and keeps input order inside each group.
            // For keys (5, 11), (5, 12), (7, 30) the result is {5: [11, 12], 7: [30]}; an empty
            // list gives an empty dictionary.
            Dictionary<long, List<long>> keys = new Dictionary<long, List<long>>();

            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!keys.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    keys[aKeys[i].DBIndex.ID] = new List<long>();
                }

                // Key[0] is unboxed with a direct cast, so it must hold a boxed long or the cast
                // throws InvalidCastException.
                keys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return keys;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1002000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24790), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61262));

                // Export counts the selection first; with nothing selected a warning is shown and
                // no file dialog opens.
                int _Count = GetSelectedCount();

                if (_Count == 0)
                {
                    JwPopupManager.ShowWarningPopup(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20202), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), false);
                    return;
                }

                // A second tracking event marks that the export itself is starting.
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1012000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24790), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16706));
                // The dialog opens in the last export folder and suggests a file name built by
                // FileHelper from that folder, a base name and the extension.
                string path = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;

                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog()
                {
                    InitialDirectory = path,
                    FileName = FileHelper.FileAttachNum_FileName(path, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24804), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24820)),
                    DefaultExt = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24820),
                    Filter = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24832),
                    RestoreDirectory = true
                };

                // Cancelling returns before the stored export folder is changed.
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                FileInfo fileInfo = new FileInfo(save.FileName);
                // The chosen folder is saved so the next export opens there.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);

                _FileName = save.FileName;

                List<ExGridDataColumn> _ColumnsList = null;
                _ColumnsList = new List<ExGridDataColumn>();

                // Only visible columns are exported, in the grid's column order; if the grid
                // reports no columns, nothing is written and no progress dialog appears.
                List<ExGridDataColumn> list = JwDataGrid_Idea.GetJwColumns();

                if (list == null || list.Count <= 0)
                    return;

                foreach (ExGridDataColumn item in list)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }
                }

                string _title = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24804);

                // The file is written inside a progress dialog; _Count from the click is the
                // progress total.
                RunWithProgressDialog.Schedule(
                    _title,
                    GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24864),
                    (progress) =>
                    {
                        int Count = _Count;

                        int errCount = 0;
                        progress.ReportProgress(0, Count);
                        int current = 0;

                        // FileMode.Create creates the file or truncates an existing one before
                        // anything is written.
                        using (FileStream objFileStream = new FileStream(_FileName, FileMode.Create))
                        {
                            // Encoding.Default is the platform's default encoding, which decides
                            // how non-ASCII text is stored in the CSV.
                            using (StreamWriter objStreamWriter = new StreamWriter(objFileStream, Encoding.Default))
                            {
                                using (CsvWriter csv = new CsvWriter(objStreamWriter, CSVConfig
                                    .GetConfig(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942))))
                                {
                                    // With no columns the job returns here; the file already
                                    // exists empty because the FileStream created it, and
                                    // FinishedText is not called.
                                    if (_ColumnsList == null || _ColumnsList.Count == 0)
                                        return;

                                    foreach (var c in _ColumnsList)
                                    {
                                        // Header row: one title per visible column, taken from
                                        // AccountExportHelper.
                                        csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(
                                            ELocalMateriayType.ThreePicIdea, c));
                                    }

                                    csv.NextRecord();


                                    // Rows are fetched for the keys selected at the time this line
                                    // runs.
                                    foreach (DataReaderItem r in JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                                    {
                                        current++;
                                        errCount++;

                                        foreach (var c in _ColumnsList)
                                        {
                                            // A null cell is written as an empty field; any other
                                            // value is turned into text by GetIdeaContent
                                            // according to the column's SqlColumn.
                                            object value = r[c.Column];

                                            if (value == null)
                                            {
                                                csv.WriteField(string.Empty);
                                                continue;
                                            }

                                            string MaterialText =
                                                AccountExportHelper.GetIdeaContent((SqlColumn)c.Column.Column, value);

                                            csv.WriteField(MaterialText);
                                        }

                                        // Progress advances once per row, after all of its fields
                                        // are written.
                                        progress.ReportProgress(current, Count, errCount);

                                        csv.NextRecord();
                                    }
                                }
                            }
                        }

                        // The finish summary gets the counters, the file path and the dialog
                        // title.
                        progress.FinishedText(errCount, Count - errCount, _FileName, _title,
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(208958));

                        // This tracking event is sent after the writers and the file stream are
                        // closed.
                        TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1012001L,
                            GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25072), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16706));
                    },
                    null, 0);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24878), err);
            }
        }

        public ModuleIdeaContentNew MakeModel()
        {
            // Builds the first add dialog: it lists the accounts from SelectTreeItems, sets its
            // labels and watermark, hides the style box, word-package and word buttons, and clears
            // _AddIdeaItems from any earlier add.
            List<long> accounts = new List<long>();
            ModuleIdeaContentNew model = new ModuleIdeaContentNew(mObjectiveType) { Width = 700, Height = 500 };

            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                accounts.Add(item.accId);
            }

            model.SetAccount(accounts);
            model.SetButton(UserControlPopup.ButtonType.Submit, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60312));
            model.addStyle.Content = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60322);
            model.addMaterial.Content = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60334);
            model.JwButton_SelectImage.Content = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60342);
            model.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60354);
            model.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            model.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            model.JwButton_selectWord.Visibility = Visibility.Collapsed;
            // The style box stays hidden, but index 3 is selected in it.
            model.JwGroupBox_Style.SelectedIndex = 3;
            // Cleared here so the second dialog lists only ideas from this add.
            _AddIdeaItems.Clear();
            return model;
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ThreeButton, 1003000L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24906), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(61262));

                // Adding takes two dialogs: the first collects idea content, and the second, an
                // IdeaAddControl, shows the collected rows and saves them through BThreePic.Add.
                ModuleIdeaContentNew _ModuleIdeaContent = MakeModel();

                if (ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58550), _ModuleIdeaContent, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> rModuleIdeaContent =
                        _ModuleIdeaContent.Result.Data;

                    // A successful first dialog with no data ends the add without opening the
                    // second dialog.
                    if (rModuleIdeaContent == null)
                        return;

                    foreach (ModuleIdeaContentValue item in rModuleIdeaContent)
                    {
                        // Copies each field of the dialog value into a grid row and keeps the
                        // value itself in IdeaContent.
                        IdeaGridItem _item = new IdeaGridItem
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

                        // Rows accumulate in the shared collection that the second dialog binds to
                        // and GetAddIdeaDatas returns.
                        _AddIdeaItems.Add(_item);

                        // For each of the three images, a path that starts with neither of two
                        // looked-up prefixes is recorded by name and path through
                        // Idea_BigPicControl.WriteImageNameAndMd5; paths with either prefix are
                        // skipped.
                        if (!_item.Image1.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8122)) && !_item.Image1.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8102)))
                        {
                            Idea_BigPicControl.WriteImageNameAndMd5(_item.Image1Name, _item.Image1);
                        }

                        if (!_item.Image2.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8122)) && !_item.Image2.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8102)))
                        {
                            Idea_BigPicControl.WriteImageNameAndMd5(_item.Image2Name, _item.Image2);
                        }

                        if (!_item.Image3.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8122)) && !_item.Image3.StartsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8102)))
                        {
                            Idea_BigPicControl.WriteImageNameAndMd5(_item.Image3Name, _item.Image3);
                        }
                    }

                    // Submit and Cancel of this control are hidden. It gets its rows, style and
                    // accounts by calling back into GetAddIdeaDatas, GetIdeaStyle and
                    // GetAccountDatas.
                    IdeaAddControl control = new IdeaAddControl(BThreePic.Add, null);
                    control.TextBox_subtitle.Visibility = Visibility.Collapsed;
                    control.Label_SubTitle.Visibility = Visibility.Collapsed;
                    control.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                    control.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
                    control.GetAddIdeaDatas += GetAddIdeaDatas;
                    control.GetIdeaStyle += GetIdeaStyle;
                    control.GetAccountDatas += GetAccountDatas;

                    // Binds the same collection that GetAddIdeaDatas returns, so the grid and the
                    // callback see the same rows.
                    control.DataGrid_Idea.ItemsSource = _AddIdeaItems;

                    if (ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58550), control, Window.GetWindow(this)))
                    {

                        // The grid is refreshed only when the second dialog returns true.
                        FreshControl();
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24932), err);
            }
        }

        /// <summary>
        /// Same account list as MakeModel, built again when the add control asks for it; returns
        /// null if building it throws.
        /// </summary>
        private List<long> GetAccountDatas()
        {
            try
            {
                List<long> account = new List<long>();

                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    account.Add(item.accId);
                }

                return account;
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(exception.Message);
                return null;
            }

        }

        /// <summary>
        /// Hands the add control the shared collection itself, not a copy; only when the field is
        /// null does it return a new empty list.
        /// </summary>
        private List<IdeaGridItem> GetAddIdeaDatas()
        {
            if (_AddIdeaItems != null)
            {
                return _AddIdeaItems;
            }
            return new List<IdeaGridItem>();
        }

        /// <summary>
        /// The style callback returns the module key, not a numeric index.
        /// </summary>
        private string GetIdeaStyle()
        {
            return _ModuleName;
        }

        /// <summary>
        /// Query behind the grid: the display columns of the three-picture editor table,
        /// inner-joined to the idea, group, plan and account tables, so editor rows with no match
        /// in any of those tables are left out.
        /// </summary>
        private Command CreateCommand()
        {
            Command command = HuiChuan.IdeaThreePicEditor.Select(BThreePic.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList,
                new ColumnPair(HuiChuan.IdeaThreePicEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.GroupList,
                new ColumnPair(HuiChuan.IdeaList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.PlanList,
                new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.Account,
                new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));

            // Left join, so ideas without a report-statistics row still appear, with empty
            // statistics columns.
            command.LeftJoin(HuiChuan.IdeaReportConvertStatis,
                new ColumnPair(HuiChuan.IdeaThreePicEditor.IdeaId, HuiChuan.IdeaReportConvertStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// Both grid callbacks go through GetSearchIndexs, so each call also updates _Condition and
        /// the cache sort.
        /// </summary>
        private SearchIndex[] DataGrid_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        private IJwDataGridItem[] DataGrid_LoadData(ExGridDataCondition condition)
        {
            // The cache turns the per-account search indexes into IdeaItem rows for the grid.
            IJwDataGridItem[] idi = _SearchCache.GetIndexs<IdeaItem>(GetSearchIndexs(condition));
            return idi;
        }

        #region 高级搜索

        /// <summary>
        /// Applies a saved template when its entry is clicked; the template comes from the Tag of
        /// the Border that raised the event, and any other sender or tag is ignored.
        /// </summary>
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            if (sender is Border)
            {
                Border b = sender as Border;
                template = b.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
                return;

            WhereBuilder where = WhereCreateHelper(template.Conditions);

            // A template whose conditions yield no clauses leaves the current filter unchanged.
            if (where.WhereCount <= 0)
                return;

            // Sets the custom filter under a looked-up key, passing the template name with the
            // built where.
            JwDataGrid_Idea.SetFilterCustomWhere(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21212), template.TemplateName, where);
        }

        #endregion

        #region 高级搜索

        /// <summary>
        /// Opens the advanced-search dialog for a new template, with the current SearchColumns and
        /// AdvSearch_Saved as the save callback.
        /// </summary>
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch control = new ModuleAdvSearch();
                control.IniAdvSearch(_ModuleName, SearchColumns, AdvSearch_Saved);
                ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21224), control, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Logger.Instance.Error(_ModuleName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21466), err);
            }
        }

        /// <summary>
        /// Deletes the template whose button was clicked, after a Yes/No confirmation; any answer
        /// but Yes leaves the templates untouched.
        /// </summary>
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem menu = null;
                if (btn != null)
                {
                    menu = btn.Tag as MAdvSearchTemplateItem;
                }
                if (menu == null)
                    return;

                if (JwMessageBox.Show(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21336) + menu.TemplateName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21354),
                        GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The templates are read again from the store and matched by UUID, so the
                    // removal does not rely on the object held in the button's Tag.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_ModuleName, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem find = null;

                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (menu.UUID == item.UUID)
                        {
                            find = item;
                            break;
                        }
                    }

                    // If no UUID matches, the list is saved back unchanged.
                    if (find != null)
                    {
                        templates.Remove(find);
                    }

                    // Saved under the module key and the current user ID.
                    AdvSearchManager.SaveTemplates(_ModuleName, DataCache.UserId, templates);

                    // Reloads the combo box so the removed entry disappears.
                    LoadSearchTemplates();
                }
            }
            catch (Exception err)
            {
                Logger.Instance.Error(_ModuleName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21362), err);
            }
        }

        /// <summary>
        /// Opens the same dialog as Add but passes the clicked template, so the dialog edits that
        /// template instead of creating one.
        /// </summary>
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem menu = null;
                if (btn != null)
                {
                    menu = btn.Tag as MAdvSearchTemplateItem;
                }
                if (menu == null)
                    return;

                ModuleAdvSearch control = new ModuleAdvSearch();
                control.IniAdvSearch(_ModuleName, SearchColumns, AdvSearch_Saved, menu);
                ShellWindow.PopupShowDialog(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21224), control, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Logger.Instance.Error(_ModuleName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21236), err);
            }
        }

        /// <summary>
        /// Save callback from the dialog: it always reloads the templates; a null item stops there,
        /// otherwise the saved template's filter is applied and the grid reloaded.
        /// </summary>
        private void AdvSearch_Saved(MAdvSearchTemplateItem item)
        {
            LoadSearchTemplates();

            if (item == null)
                return;

            // Unlike the click handler, no WhereCount check is made here, so the built where is
            // applied even when it has no clauses.
            WhereBuilder where = WhereCreateHelper(item.Conditions);
            JwDataGrid_Idea.SetFilterCustomWhere(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21212), item.TemplateName, where);
            RefreshData();
        }

        private WhereBuilder WhereCreateHelper(List<MAdvSearchColumnCondition> Conditions)
        {
            // ANDs together the clause from each condition that yields at least one clause. Null
            // or empty input returns a new builder with nothing added, and callers check
            // WhereCount.
            WhereBuilder where = new WhereBuilder();

            if (Conditions != null && Conditions.Count > 0)
            {
                foreach (MAdvSearchColumnCondition condition in Conditions)
                {
                    WhereBuilder _where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);

                    if (_where.WhereCount > 0)
                    {
                        where.And(_where);
                    }
                }
            }
            return where;
        }

        #endregion

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        private void LoadSearchTemplates()
        {
            // Templates are fetched on a worker thread and assigned through BeginInvoke, since
            // ItemsSource must be set on the UI thread.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_ModuleName, DataCache.UserId, HuiChuan.DataBase);

                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            });
        }

        public override void RefreshData()
        {
            // Overrides the base refresh by asking the grid to reload its data.
            JwDataGrid_Idea.ToRefreshData();
        }

        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                // Builds one SearchIndex per account in SelectTreeItems: the account's DB index, a
                // copy of the grid's where, and a plan/group filter from the tree selection. An
                // empty tree gives an empty array; an exception is logged and gives null.
                _Condition = condition;
                List<SearchIndex> indexs = new List<SearchIndex>();

                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // DBKeyHelper maps the account ID to the DB index that scopes this search.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);

                    if (_Condition != null && _Condition.Where != null)
                    {
                        // Copied so the per-account And below changes only this index and not the
                        // grid's shared condition.
                        index.Where = _Condition.Where.Copy();
                    }

                    WhereBuilder where = null;

                    // Plan IDs and group IDs from the tree are ORed: with Ids [10, 11] and
                    // FirstLevelIds [20], a row matches if its PlanId is 10 or 11, or its GroupId
                    // is 20.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where = (WhereBuilder)(HuiChuan.IdeaList.PlanId == item.Ids.ToArray());
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (where == null)
                        {
                            where = (WhereBuilder)(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    // With no grid filter the tree filter is used alone; otherwise the two are
                    // ANDed.
                    if (index.Where == null)
                    {
                        index.Where = where;
                    }
                    else
                    {
                        index.Where.And(where);
                    }

                    indexs.Add(index);
                    // Report statistics are requested for each account's DB index as its search
                    // index is built.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportConvertStatis, index.Index);
                }

                // The grid's sort is put on the cache after all indexes are built, so the rows it
                // returns follow that sort.
                _SearchCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20370), err);
                return null;
            }
        }

        private IdeaItem[] GetAllIdeas(SearchCache cache)
        {
            try
            {
                return cache.GetIndexs<IdeaItem>(new SearchIndex[0]);
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20402), err);
                return null;
            }
        }

        internal void ResetColumns()
        {
            // Rebuilds the columns from the current configuration, hands them and the existing
            // cache to the grid, and reloads the data.
            try
            {
                int index = 0;

                List<ExGridDataColumn> _ExGridDataColumn = CreateColumns(out index);

                JwDataGrid_Idea.ResetColumn(_SearchCache, _ExGridDataColumn, index);
                RefreshData();
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25180), err);
            }
        }

        private void FreshControl()
        {
            // Used after adds and edits; RefreshData calls ToRefreshData on the grid instead.
            JwDataGrid_Idea.FreshChontrol();
        }

        private void DataGrid_TrackingTextSearch(object obj)
        {
            // Tracking only: records a text search in the grid.
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21154), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16706));
        }

        private void DataGrid_TrackingSortChanged(object obj)
        {
            // Sort tracking wraps the sort column's name in two looked-up strings; a sender that
            // is not a JwDataGridColumnSort leaves the name empty.
            string name = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;

            if (sort != null)
            {
                name = sort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21178) + name + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21188), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16706));
        }

        private void DataGrid_TrackingFilter(object obj)
        {
            // Filter tracking is sent only when the object is an ExGridDataColumn; anything else
            // is ignored.
            ExGridDataColumn column = obj as ExGridDataColumn;

            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21202) + column.ColumnName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21188), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16706));
            }
        }

        private List<SearchKey> GetSelectedSearchKeys()
        {
            // Passed as a delegate to the copy and cut managers, which read the selection through
            // it.
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        /// <summary>
        /// 按平台和账户分组
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupByPlat(List<SearchKey> aKeys)
        {
            // Groups keys first by DBIndex.Plat, then by DBIndex.ID, keeping input order. For keys
            // (plat 1, ID 5, "11"), (1, 5, "12"), (2, 7, "30") the result is {1: {5: [11, 12]}, 2:
            // {7: [30]}}.
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = aKeys.ToArray();

            // An empty list returns the empty dictionary at once.
            if (keys == null || keys.Length == 0)
                return result;

            foreach (SearchKey key in keys)
            {
                int plat = key.DBIndex.Plat;
                long id = key.DBIndex.ID;
                // Key[0] is cast to string, so it must hold a string or null, and MyConvert.ToLong
                // is called with 0 as its fallback value.
                long value = MyConvert.ToLong((string)key.Key[0], 0L);

                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }

                if (!result[plat].ContainsKey(id))
                {
                    result[plat][id] = new List<long>();
                }

                result[plat][id].Add(value);
            }

            return result;
        }

        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            // Flattens GroupByPlat into one SelectedIndex per platform and account, for the edit
            // panel's GetSelectedKey callback.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();

            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> plat in GroupByPlat(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> account in plat.Value)
                    {
                        list.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception err)
            {
                // The list is declared outside the try, so after an error it is still returned
                // with whatever entries were added before the failure.
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20434), err);
            }

            return list;
        }

        private int GetSelectedCount()
        {
            // The edit panel and the CSV export both read the selected count through this method.
            return JwDataGrid_Idea.SelectedCount;
        }

        private void RefreshGridAndEdit()
        {
            // Called by the edit panel after it saves: refreshes the grid first, then reloads the
            // panel with the current selection.
            FreshControl();
            IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList());
        }

        private void InitDataGrid()
        {
            try
            {
                int index = 0;

                List<ExGridDataColumn> _ExGridDataColumn = CreateColumns(out index);

                // The grid starts sorted ascending by IdeaId.
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.IdeaList.IdeaId, System.ComponentModel.ListSortDirection.Ascending);

                // The cache, columns, sort and frozen-column count go to the grid together with
                // three numeric settings passed as given.
                JwDataGrid_Idea.InitDataGrid(_SearchCache, _ExGridDataColumn, sort, index, 120, 50, 2000);

                // Search columns are built on a worker thread named after the module, so
                // SearchColumns may change after the constructor returns.
                ThreadPoolHelper.Work(() =>
                {
                    InitSearchColumns();
                }, _ModuleName + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19584));
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19634), err);
            }
        }

        private List<ExGridDataColumn> CreateColumns(out int index)
        {
            // Builds the grid columns and fills SearchColumns together. The out index is 3 for the
            // three leading columns plus one for each configured column marked IsFixed.
            int gridIndex;
            List<ExColumnConfigModel> lConfig =
                ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out gridIndex);

            List<ExGridDataColumn> _ExGridDataColumn = new List<ExGridDataColumn>();
            // Replacing the static list here also discards any list InitSearchColumns built
            // earlier.
            SearchColumns = new List<MSearchColumnType>();

            ExGridDataColumn column;
            MSearchColumnType searchColumn;

            // The status and two tag columns are inserted at positions 0, 1 and 2, ahead of every
            // configured column.
            CreateColumn(HuiChuan.IdeaThreePicEditor.LocalStatus, out column, out searchColumn);
            if (column != null)
                _ExGridDataColumn.Insert(0, column);

            if (searchColumn != null)
                SearchColumns.Add(searchColumn);

            CreateColumn(HuiChuan.IdeaThreePicEditor.EditorTag, out column, out searchColumn);

            if (column != null)
                _ExGridDataColumn.Insert(1, column);

            if (searchColumn != null)
                SearchColumns.Add(searchColumn);

            CreateColumn(HuiChuan.IdeaThreePicEditor.CommonEditorTag, out column, out searchColumn);

            if (column != null)
                _ExGridDataColumn.Insert(2, column);

            if (searchColumn != null)
                SearchColumns.Add(searchColumn);

            // Example: with two configured columns marked IsFixed that exist in
            // BThreePic.DisplayColumn, index ends at 5.
            index = 3;

            foreach (var item in lConfig)
            {
                SqlColumn column1 = null;

                // Configured names are lower-cased and looked up in DisplayColumn; names not found
                // there are skipped and do not count toward index.
                if (BThreePic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out column1))
                {
                    CreateColumn(column1, out ExGridDataColumn c, out MSearchColumnType s);

                    if (c != null)
                    {
                        // The column width comes from the saved configuration.
                        c.Width = (DataGridLength)item.Width;
                        _ExGridDataColumn.Add(c);
                    }

                    if (s != null)
                        SearchColumns.Add(s);

                    if (item.IsFixed)
                    {
                        index = index + 1;
                    }
                }
            }

            return _ExGridDataColumn;
        }

        private void CreateColumn(SqlColumn item1, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            try
            {
                // Picks the grid column and search entry for one SqlColumn by its lower-cased
                // name; a name matching none of the listed ones gets a numeric column with a digit
                // filter.
                column = null;
                searchColumn = null;

                string name = item1.Name.ToLower();

                // This name yields no column at all; both outputs stay null, so callers skip it.
                if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60400))
                {
                    return;
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(23938))
                {
                    DataTemplate _tempalte = null;

                    // Resources must be read on the UI thread, and InitSearchColumns calls this
                    // method from a worker thread, so the template is fetched through
                    // InvokeHelper.Invoke.
                    InvokeHelper.Invoke(() =>
                    {
                        _tempalte = (Resources[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462602)] as DataGridTemplateColumn).CellTemplate;
                    });

                    string cName = item1.Name;

                    SqlColumn _column = item1;
                    // This column's text filter builds its where clause through Error_DFilter; no
                    // search entry is created for it.
                    ExGridDataFilter exGridDataFilter = new ExGridDataFilter(
                        JwDataGridFilterType.Text, CommonFilterHelper.ErrorFilter, Error_DFilter);
                    column = new ExGridDataColumn(cName, _column, _tempalte,
                        false, true, exGridDataFilter,
                        null, 30);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(60422))
                {
                    DataTemplate _tempalte = null;

                    InvokeHelper.Invoke(() =>
                    {
                        _tempalte = (Resources[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(463658)] as DataGridTemplateColumn).CellTemplate;
                    });


                    string cName = item1.Name;

                    SqlColumn _column = item1;

                    // The two tag columns use CommonFilterHelper.TagFilter with no custom builder
                    // and have no search entry.
                    ExGridDataFilter exGridDataFilter = new ExGridDataFilter(
                        JwDataGridFilterType.Text,
                        CommonFilterHelper.TagFilter, null);

                    column = new ExGridDataColumn(cName, _column, _tempalte,
                        false, true, exGridDataFilter,
                        null, 30);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(23964))
                {
                    DataTemplate _tempalte = null;

                    InvokeHelper.Invoke(() =>
                    {
                        _tempalte = (Resources[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(463718)] as DataGridTemplateColumn).CellTemplate;
                    });

                    string cName = item1.Name;

                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilter(
                        JwDataGridFilterType.Text,
                        CommonFilterHelper.TagFilter, null);

                    column = new ExGridDataColumn(cName, _column, _tempalte,
                        false, true, exGridDataFilter,
                        null, 30);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58882))
                {
                    DataTemplate dataTemplate = null;

                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = (Resources[GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(107674)] as DataGridTemplateColumn).CellTemplate;
                    }, this);

                    SqlColumn _column = item1;

                    // Template column with no filter and no search entry.
                    column = new ExGridDataColumn(_column, dataTemplate,
                        false, true);

                    searchColumn = null;
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25136))
                {
                    SqlColumn _column = item1;

                    // Plain column with no filter and no search entry.
                    column = new ExGridDataColumn(_column, false, true);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19680)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19702)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24152)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24168)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24078)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24096)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19728)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58810)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58830)
                    || name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58846))
                {
                    // These names share a text filter and a text search entry.
                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterText();

                    column = new ExGridDataColumn(_column, false, true,
                        exGridDataFilter);

                    searchColumn = new MSearchColumnType(_column, FilterEnum.Text);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(58866))
                {
                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterText();

                    // Same text filter and search entry, but shown with the Link template.
                    column = new ExGridDataColumn(_column, true, true,
                        exGridDataFilter, null, null, null, null, ExTemplateType.Link);

                    searchColumn = new MSearchColumnType(_column, FilterEnum.Text);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(17904))
                {
                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterText();

                    column = new ExGridDataColumn(_column, true, true,
                        exGridDataFilter);

                    searchColumn = new MSearchColumnType(_column, FilterEnum.Text);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24188))
                {
                    SqlColumn _column = item1;

                    // Enum filters take their choices from EnumFilterManager, and the same choices
                    // feed the search entry.
                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterEnum(EnumFilterManager.Pause);

                    column = new ExGridDataColumn(_column, false, true, exGridDataFilter);
                    searchColumn = new MSearchColumnType(_column, FilterEnum.Enum, EnumFilterManager.Pause,
                                                         string.Empty);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(11606))
                {
                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus());

                    column = new ExGridDataColumn(_column, false, true, exGridDataFilter);
                    searchColumn = new MSearchColumnType(_column, FilterEnum.Enum, EnumFilterManager.IdeaStatus(),
                                                         string.Empty);
                }
                else if (name == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(25150))
                {
                    SqlColumn _column = item1;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType);

                    column = new ExGridDataColumn(_column, false, true, exGridDataFilter);
                    searchColumn = new MSearchColumnType(_column, FilterEnum.Enum, EnumFilterManager.ObjectiveType, string.Empty);
                }
                else
                {
                    // The title gets a suffix when the column name ends with one of three
                    // looked-up endings; only the first matching ending applies.
                    string title = item1.Title;

                    if (item1.Name.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19808)))
                    {
                        title = title + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19820);
                    }
                    else if (item1.Name.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19828)))
                    {
                        title = title + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19840);
                    }
                    else if (item1.Name.EndsWith(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19850)))
                    {
                        title = title + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19862);
                    }

                    SqlColumn _column = item1;
                    string cTitle = title;

                    ExGridDataFilter exGridDataFilter = new ExGridDataFilterDigit();

                    column = new ExGridDataColumn(_column, cTitle, false, true, exGridDataFilter);
                    // The search entry carries the adjusted title as well.
                    searchColumn = new MSearchColumnType(_column, FilterEnum.Digital, null,
                                                         title, "", true);
                }
            }
            catch (Exception err)
            {
                // Both outputs are reset so callers, which skip nulls, drop this column when
                // building it fails.
                column = null;
                searchColumn = null;

                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19872), err);
            }
        }

        private WhereBuilder Error_DFilter(SqlColumn _SColumn, MSearchFilter _Filter)
        {
            // Adapter with the signature the error column's filter expects; it passes the filter's
            // single item to Error_Filter.
            MSearchFilterItem _FilterItem = _Filter.FilterItem;
            return Error_Filter(_SColumn, _FilterItem);
        }

        private WhereBuilder Error_Filter(SqlColumn _SColumn, MSearchFilterItem _FilterItem)
        {
            // Builds the where for the error column from the chosen values. With two values it ORs
            // the non-empty and empty LocalStatus cases so both kinds of row match, and sets index
            // to null so neither single-value branch runs.
            WhereBuilder _where = new WhereBuilder();
            WhereBuilder _where2 = new WhereBuilder();
            WhereBuilder _where3 = new WhereBuilder();

            try
            {
                int? index = 0;

                if (_FilterItem.ValueList != null &&
                    _FilterItem.ValueList.Count == 2)
                {
                    _where2 = HuiChuan.IdeaThreePicEditor.LocalStatus != string.Empty &
                    HuiChuan.IdeaThreePicEditor.LocalStatus != GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) &
                    HuiChuan.IdeaThreePicEditor.LocalStatus != new Value(null);

                    _where3 = HuiChuan.IdeaThreePicEditor.LocalStatus == string.Empty |
                              HuiChuan.IdeaThreePicEditor.LocalStatus == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) |
                              HuiChuan.IdeaThreePicEditor.LocalStatus == new Value(null);

                    _where = _where2 | _where3;

                    index = null;
                }

                if (_FilterItem.ValueList != null &&
                    _FilterItem.ValueList.Count == 1)
                {
                    // A single value is parsed as an int with 0 as the fallback. A null ValueList,
                    // or one whose count is neither 1 nor 2, leaves index at its starting 0, so
                    // the value-0 branch applies.
                    index = MyConvert.ToInt(_FilterItem.ValueList[0], 0);
                }

                // Value 0: rows whose LocalStatus is not empty, not the looked-up value and not
                // null, or whose RepeatTag is non-zero and not null.
                if (index == 0 &&
                    index != null)
                {
                    _where.And(HuiChuan.IdeaThreePicEditor.LocalStatus != string.Empty &
                      HuiChuan.IdeaThreePicEditor.LocalStatus != GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) &
                      HuiChuan.IdeaThreePicEditor.LocalStatus != new Value(null));

                    _where.Or(HuiChuan.IdeaThreePicEditor.RepeatTag != (Value)0 &
                      HuiChuan.IdeaThreePicEditor.RepeatTag != new Value(null));
                }

                // Value 1: rows whose LocalStatus is empty, the looked-up value or null, and whose
                // RepeatTag is 0 or null. Any other single value adds nothing and returns an empty
                // builder.
                if (index == 1 &&
                    index != null)
                {
                    _where.And(HuiChuan.IdeaThreePicEditor.LocalStatus == string.Empty |
                    HuiChuan.IdeaThreePicEditor.LocalStatus == GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) |
                    HuiChuan.IdeaThreePicEditor.LocalStatus == new Value(null));

                    _where.And(HuiChuan.IdeaThreePicEditor.RepeatTag == (Value)0 |
                      HuiChuan.IdeaThreePicEditor.RepeatTag == new Value(null));
                }


                return _where;
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24202), err);
                // On error the builder is returned as far as it was built.
                return _where;
            }
        }

        private void InitSearchColumns()
        {
            try
            {
                // Runs on a worker thread from InitDataGrid. It builds search entries for every
                // DisplayColumn, not only the configured ones, and discards the grid columns that
                // CreateColumn also returns.
                SearchColumns = new List<MSearchColumnType>();

                foreach (var item in BThreePic.DisplayColumn)
                {
                    CreateColumn(item.Value, out ExGridDataColumn col, out MSearchColumnType s);
                    if (s != null)
                        SearchColumns.Add(s);
                }
            }
            catch (Exception err)
            {
                Logger.Instance.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19898), err);
            }
        }

        #endregion
    }
}
