/*
 * Hosts an editable grid of idea rows plus an editor panel, and routes toolbar buttons and
 * optional hotkeys to copy, cut, paste, delete, restore, upload, export and add workflows. Rows
 * come from a SearchCache built on a joined query. The grid asks for them through delegates that
 * turn each left-tree selection in SelectTreeItems into one SearchIndex per account database.
 * Selected grid keys are regrouped into dictionaries keyed by database index ID, and sometimes by
 * platform, before they go to the managers that do the work. Advanced-search templates are stored
 * per user under the _cache key. Grid setup and the background advanced-search setup both rebuild
 * the static _searchColumnTypes list through BuildColumn.
 */
using MessageBoxWindow = Prilarix.Control.JwMessageBox;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using System.Windows.Input;
using Prilarix.Login.V3;
using Prilarix.ExControl.Controls.ExSelector;
using System.Windows.Forms;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using Button = System.Windows.Controls.Button;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意管家
    /// </summary>
    public partial class Idea_BigPicControl : MainControlContent
    {
        /// <summary>
        /// 对象类型
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; }

        /// <summary>
        /// 创意高级搜索本地缓存
        /// </summary>
        private readonly string _cache;


        /// <summary>
        /// Holds the rows gathered from the first add dialog. MakeModel clears it, Button_Add_Click
        /// fills it, and the second add dialog reads it through GetAddIdeaDatas and as its grid
        /// ItemsSource, so both dialogs work on the same instance.
        /// </summary>
        public ItemCollection<IdeaGridItem> ideaSources;

        /// <summary>
        /// Built once in the constructor with IdeaId and AccountId as its key columns. InitDataGrid
        /// and ResetColumns pass it to the grid, LoadGridData queries it, and BuildSearchIndexes
        /// updates its Sort before each query.
        /// </summary>
        private SearchCache _searchCache;

        /// <summary>
        /// Holds the most recent grid condition given to BuildSearchIndexes; its Where is copied
        /// into every per-account SearchIndex.
        /// </summary>
        private ExGridDataCondition _condition;

        /// <summary>
        /// These commands are attached to their CommandBinding and KeyBinding in InitEvents only
        /// when HotkeyManager returns a model for the matching lookup; otherwise they stay unused.
        /// </summary>
        private readonly RoutedCommand _addCommand = new RoutedCommand();
        private readonly RoutedCommand _deleteReAddCommand = new RoutedCommand();
        private readonly RoutedCommand _copyCommand = new RoutedCommand();
        private readonly RoutedCommand _cutCommand = new RoutedCommand();
        private readonly RoutedCommand _deleteCommand = new RoutedCommand();
        private readonly RoutedCommand _pasteCommand = new RoutedCommand();
        private readonly RoutedCommand _restoreCommand = new RoutedCommand();
        private readonly RoutedCommand _selectAllCommand = new RoutedCommand();

        /// <summary>
        /// Configuration groups read together by BuildColumns to decide which display columns
        /// appear, in what order, at what width and how many are frozen.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigTypes = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.IdeaInfo,
            ColumnConfigEnum.IdeaReport,
            ColumnConfigEnum.IdeaConvertReport,
            ColumnConfigEnum.IdeaPlanInfo,
            ColumnConfigEnum.IdeaGroupInfo,
            ColumnConfigEnum.IdeaAccountInfo,
            ColumnConfigEnum.IdeaMaterial,
            ColumnConfigEnum.IdeaOther
        };

        /// <summary>
        /// Static, so all instances of this control share one list. BuildColumns on the UI thread
        /// and QueryAdvSearchColumns on a pool thread each replace it with a new list, and
        /// whichever finishes last is what the advanced-search dialogs receive.
        /// </summary>
        private static List<MSearchColumnType> _searchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// 创意管家
        /// </summary>
        public Idea_BigPicControl()
        {
            // Set first because GetCacheKey, the template load started from InitEvents, the
            // advanced-search dialogs and AttachPlanFilter all read it as their storage or filter
            // key.
            _cache = "IdeaBigPic".Get(60234);
            ideaSources = new ItemCollection<IdeaGridItem>();
            mObjectiveType = EObjectiveType.CarInfo;
            // The named elements used by InitDataGrid and InitEvents, such as JwDataGrid_Idea,
            // IdeaEdit and the buttons, exist only after this call.
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must exist before InitDataGrid, which hands it to the grid. The query comes from
            // BuildCommand, and IdeaId with AccountId identifies a row.
            _searchCache = new SearchCache(BuildCommand(), new Column[]
            {
               IdeaBigPicEditor.IdeaId,
               Prilarix.Data.V3.HuiChuan.Account.AccountId
            });
            // Columns and the default sort are set on the grid here, before InitEvents wires the
            // LoadData and GetSearchIndex delegates and selection events.
            InitDataGrid();
            InitEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            // Every toolbar button is wired directly; the hotkey handlers further down call these
            // same methods with null arguments, which the handlers never read.
            this.Button_Add.Click += this.Button_Add_Click;
            this.Button_Export.Click += this.Button_Export_Click;
            this.Button_Delete.Click += this.Button_Delete_Click;
            this.Button_DeleteReAdd.Click += this.Button_DeleteReAdd_Click;
            this.Button_Restore.Click += this.Button_Restore_Click;
            this.Button_Copy.Click += this.Button_Copy_Click;
            this.Button_Paste.Click += this.Button_Paste_Click;
            this.JwButtonBoxItem_Upload.Click += this.Button_Upload_Click;
            this.Button_Cut.Click += this.Button_Cut_Click;
            this.Button_SmartExport.Click += this.Button_SmartExport_Click;
            // The grid pulls data through these two delegates, and both rebuild the per-account
            // indexes from the current left-tree selection through BuildSearchIndexes.
            this.JwDataGrid_Idea.GetSearchIndex = this.GetSearchIndexes;
            this.JwDataGrid_Idea.LoadData = this.LoadGridData;
            this.JwDataGrid_Idea.SearchWatermark = "IdeaTitleSubtitlbrilaVia".Get(24260);
            // A string plus an int concatenates, so the unique key is the looked-up string with
            // 307 appended as text.
            this.JwDataGrid_Idea.SearchUnique = "IdeaBigPic".Get(60258) + 307;
            // Selection changes feed the editor panel: the key list reloads IdeaEdit and the count
            // enables or disables it.
            this.JwDataGrid_Idea.SelectedKeysChanged += this.JwDataGrid_Idea_SelectedKeysChanged;
            this.JwDataGrid_Idea.SelectedCountChanged += this.JwDataGrid_Idea_SelectedCountChanged;
            this.JwDataGrid_Idea.TrackingFilterEvent += this.TrackFilter;
            this.JwDataGrid_Idea.TrackingSortChangedEvent += this.TrackSort;
            this.JwDataGrid_Idea.TrackingTextSearchEvent += this.TrackTextSearch;
            // Any header change persists the current grid columns through SaveColumnConfig.
            this.JwDataGrid_Idea.ColumnHeaderChanged += this.SaveColumnConfig;
            // Property paths on the template items that LoadAdvSearchTemplates later binds to this
            // combo box: one gives the selected value, the other the displayed text.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID".Get(20006);
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName".Get(20018);
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += this.AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.AdvSearch_ButtonEditClick;
            // Starts a background load; the combo box gets its items later, on the dispatcher.
            this.LoadAdvSearchTemplates();
            // Each block that follows looks up one hotkey model and, only when it is not null,
            // assigns a command, hooks its Executed handler and copies the key and modifiers onto
            // the KeyBinding. A missing model leaves that binding with no command, so that
            // shortcut does nothing.
            HotkeyModel hotkeyModel = null;
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_FullAdd".Get(7548));
            if (hotkeyModel != null)
            {
                this.SelectAllCommandBinding.Command = this._selectAllCommand;
                this.SelectAllCommandBinding.Executed += this.SelectAllCommand_Executed;
                this.SelectAllKeyBinding.Key = hotkeyModel.Key;
                this.SelectAllKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.SelectAllKeyBinding.Command = this.SelectAllCommandBinding.Command;
            }
            // The same variable is reused for every lookup; each block checks only the result of
            // its own lookup.
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_BatchAdd".Get(7570));
            if (hotkeyModel != null)
            {
                this.AddCommandBinding.Command = this._addCommand;
                this.AddCommandBinding.Executed += this.AddCommand_Executed;
                this.AddKeyBinding.Key = hotkeyModel.Key;
                this.AddKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.AddKeyBinding.Command = this.AddCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Delete".Get(7670));
            if (hotkeyModel != null)
            {
                this.DeleteReAddCommandBinding.Command = this._deleteReAddCommand;
                this.DeleteReAddCommandBinding.Executed += this.DeleteReAddCommand_Executed;
                this.DeleteReAddKeyBinding.Key = hotkeyModel.Key;
                this.DeleteReAddKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.DeleteReAddKeyBinding.Command = this.DeleteReAddCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Cut".Get(7580));
            if (hotkeyModel != null)
            {
                this.DeleteCommandBinding.Command = this._deleteCommand;
                this.DeleteCommandBinding.Executed += this.DeleteCommand_Executed;
                this.DeleteKeyBinding.Key = hotkeyModel.Key;
                this.DeleteKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.DeleteKeyBinding.Command = this.DeleteCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Copy".Get(7596));
            if (hotkeyModel != null)
            {
                this.RestoreCommandBinding.Command = this._restoreCommand;
                this.RestoreCommandBinding.Executed += this.RestoreCommand_Executed;
                this.RestoreKeyBinding.Key = hotkeyModel.Key;
                this.RestoreKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.RestoreKeyBinding.Command = this.RestoreCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Paste".Get(7614));
            if (hotkeyModel != null)
            {
                this.CopyCommandBinding.Command = this._copyCommand;
                this.CopyCommandBinding.Executed += this.CopyCommand_Executed;
                this.CopyKeyBinding.Key = hotkeyModel.Key;
                this.CopyKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.CopyKeyBinding.Command = this.CopyCommandBinding.Command;
            }
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Restore".Get(7626));
            if (hotkeyModel != null)
            {
                this.PasteCommandBinding.Command = this._pasteCommand;
                this.PasteCommandBinding.Executed += this.PasteCommand_Executed;
                this.PasteKeyBinding.Key = hotkeyModel.Key;
                this.PasteKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.PasteKeyBinding.Command = this.PasteCommandBinding.Command;
            }
            // This lookup drives the cut command through the same conditional wiring.
            hotkeyModel = HotkeyManager.GetHotkey("Idea_HotkeyModel_Foreset".Get(7640));
            if (hotkeyModel != null)
            {
                this.CutCommandBinding.Command = this._cutCommand;
                this.CutCommandBinding.Executed += this.CutCommand_Executed;
                this.CutKeyBinding.Key = hotkeyModel.Key;
                this.CutKeyBinding.Modifiers = hotkeyModel.Modifier;
                this.CutKeyBinding.Command = this.CutCommandBinding.Command;
            }
            // The editor panel pulls selection data through these callbacks instead of holding a
            // grid reference: grouped indexes, the count and the style value.
            this.IdeaEdit.GetSelectedKey += this.GetSelectedIndexes;
            this.IdeaEdit.GetSelectedCount += this.GetSelectedCount;
            this.IdeaEdit.GetIdeaStyle += this.GetIdeaStyle;
            // After an edit the editor calls back to refresh the grid and reload itself with the
            // current selection.
            this.IdeaEdit.RefreshGrid += this.RefreshGridAndEditor;
            // The edit delegates are BIdea methods, so the editor writes changes through BIdea
            // with the account ID, the ID list, the column, the value and a progress object.
            this.IdeaEdit.mEditMethod += new Func<long, List<long>, Column, object, Progress, int>(BIdea.UpdataEditor);
            this.IdeaEdit.mPubEditMethod += new Func<long, List<long>, Column, object, Progress, int>(BIdea.UpdataPubEditor);
            // Points the editor at the same table that BuildCommand selects from, so edited
            // columns match the grid's columns.
            this.IdeaEdit.SetTable(IdeaBigPicEditor);
        }

        /// <summary>
        /// Each hotkey handler forwards to the toolbar handler with null sender and args and logs
        /// any exception, so a failing shortcut never escapes to the routed-command system.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Select-all is the only shortcut that acts on the grid directly instead of going through
        /// a toolbar handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_Idea.SelectAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Persists the current grid columns under IdeaInfo only, although BuildColumns reads
        /// several configuration groups. Failures are logged and never surface to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveColumnConfig()
        {
            try
            {
                SingleUserInstance.Default.SaveColumnConfig(ColumnConfigEnum.IdeaInfo, this.JwDataGrid_Idea.Columns);
            }
            catch (Exception ex)
            {
                Log.Error("UserInterfaceFramework".Get(20046), ex);
            }
        }
        /// <summary>
        /// 创意类别
        /// </summary>
        /// <returns>创意类别</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetIdeaStyle()
        {
            // Always returns CarInfo, the same value the constructor gives mObjectiveType; later
            // changes to mObjectiveType do not affect it.
            return (int)EObjectiveType.CarInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_SmartExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands the grid and the editor table to ExportHelper, which works out the rows
                // and columns for this material type.
                ExportHelper.SmartFeedExport(ELocalMateriayType.HuiChuan, this.JwDataGrid_Idea, IdeaBigPicEditor);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonExportIdea_Click".Get(24316), ex);
            }
        }

        /// <summary>
        /// 推广管理：删除并重新添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the authority check, so denied attempts are still
                // recorded; a failed check returns without a message here.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1005001L, "Idea_Left_Delete".Get(24354), "Idea_Left_Button".Get(60284));
                if (SingleUserInstance.Default.CheckAuthority() == false)
                {
                    return;
                }
                // An empty selection stops with a message box before any manager is called.
                int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                // Passes the GetSelectedIds delegate, not a dictionary, so the manager reads the
                // selection when it needs it. GetSelectedIds goes through the dispatcher, so it
                // can be called from any thread.
                DeleteManager.DeleReAdd(GetSelectedIds, SelectedCount, ELocalMateriayType.HuiChuan, BIdea.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonDeleteMaterial_Click".Get(24372), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same order as delete-and-re-add: track, check authority, require a selection,
                // then delegate.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1007000L, "Idea_Left_Cut".Get(24442), "Idea_Left_Button".Get(60284));
                if (SingleUserInstance.Default.CheckAuthority() == false)
                {
                    return;
                }
                int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                // The manager gets raw grid keys through GetSelectedKeys and converts them itself
                // with Convert into account-ID groups.
                CopyManager.CutFeedIdea(this.GetSelectedKeys, new Func<List<SearchKey>, Dictionary<long, List<long>>>(Convert),
                    SelectedCount, ELocalMateriayType.HuiChuan);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonCutMaterial_Click".Get(24456), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload tracks the click and then goes straight to the selection check, with no
                // authority check.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1001000L, "Idea_Left_Upload".Get(24492), "Idea_Left_Button".Get(60284));

                int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                // The upload window receives the GetSelectedIds delegate, so it reads the selected
                // IDs grouped by account itself.
                UploadWindow moduleExcel = new UploadWindow(GetSelectedIds, ELocalMateriayType.HuiChuan, false);
                ShellWindow.PopupShowDialog("MySpace_Left_QuickRefresh".Get(22976), moduleExcel, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonUpload_Click".Get(24506), ex);
            }
        }

        /// <summary>
        /// 刷新列表和选项控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshGridAndEditor()
        {
            // The grid refresh runs first, then the editor reloads with the grid's current
            // selected keys, so it shows the state after the refresh.
            this.FreshControl();
            this.IdeaEdit.LoadData(this.JwDataGrid_Idea.GetSelectedKeysList());
        }

        /// <summary>
        /// 推广管理：获取选中创意条数
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedCount()
        {
            return this.JwDataGrid_Idea.SelectedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1008000L, "Idea_Left_Paste".Get(24566), "Idea_Left_Button".Get(60284));
                // Paste goes ahead only when the shared clipboard model was filled from this same
                // material type; anything else returns silently.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.HuiChuan)
                {
                    return;
                }
                // The dialog is set up with a source type and a destination type. PasteSubmit does
                // the actual paste when the user submits.
                ModuleBatchCopy moduleExcel = new ModuleBatchCopy();
                moduleExcel.setmdeliveryMode(2);
                moduleExcel.SetType(ELocalMateriayType.HuiChuan, ELocalMateriayType.BelnoDex);
                moduleExcel.ClickSubmit += this.PasteSubmit;
                // The grid refreshes only when the dialog reports confirmation; cancelling leaves
                // the data as it was.
                if (ShellWindow.PopupShowDialog("PasteDescription".Get(24580), moduleExcel, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonPaste_Click".Get(24592), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult PasteSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // Called by the popup on submit. The destination comes from the dialog result, nested
            // as account, then parent, then IDs. The source is the clipboard model's indexes
            // regrouped by account through Convert. The dialog result is returned so the popup can
            // act on it.
            ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> data = moduleBatchCopy.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sourceData = this.Convert(model.Indexs);
            PasteManager.PasteIdea("IdeaBigPicPaste".Get(60296), sourceData, data, model, BIdea.Paste);
            return moduleBatchCopy.Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copy checks only for a selection before handing keys and Convert to CopyManager;
                // no authority check is made.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1006000L, "Idea_Left_Copy".Get(24650), "Idea_Left_Button".Get(60284));
                int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                CopyManager.CopyFeedIdea(GetSelectedKeys, Convert, SelectedCount, ELocalMateriayType.HuiChuan);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonCopyMaterial_Click".Get(24664), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SearchKey> GetSelectedKeys()
        {
            // Reads the grid on the calling thread, unlike GetSelectedIds, which goes through the
            // dispatcher.
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            // This handler has no try/catch, so exceptions reach the caller. When it runs from the
            // hotkey, RestoreCommand_Executed logs them.
            TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1009000L, "Idea_Left_Restore".Get(24702), "Idea_Left_Button".Get(60284));
            int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
            if (SelectedCount == 0)
            {
                MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                return;
            }
            // RefreshData is passed as the completion callback, so the grid reloads after the
            // manager finishes its restore.
            RestoreManager.RestoreFeedIdea(GetSelectedIds, SelectedCount, RefreshData, ELocalMateriayType.HuiChuan);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete tracks, checks the selection and hands the GetSelectedIds delegate to
                // DeleteManager; it makes no authority check and does not refresh the grid itself.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1005000L, "Idea_Left_Delete".Get(24716), "Idea_Left_Button".Get(60284));
                int SelectedCount = this.JwDataGrid_Idea.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                DeleteManager.DeleteIdea(GetSelectedIds, SelectedCount, ELocalMateriayType.HuiChuan);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonDeleteMaterial_Click".Get(24730), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> GetSelectedIds()
        {
            // Starts with an empty list so Convert still works if the dispatcher delegate never
            // assigns it. The keys are read through InvokeHelper so this can run off the UI
            // thread, and the conversion runs after that call.
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(delegate
            {
                _Keys = this.JwDataGrid_Idea.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return this.Convert(_Keys);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dictionary.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dictionary[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dictionary[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dictionary;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1002000L, "Idea_Left_ExportOne".Get(24790), "Idea_Left_Button".Get(60284));
                // The count is used both for the empty-selection check and as the progress total.
                int SelectedCount = this.GetSelectedCount();
                if (SelectedCount == 0)
                {
                    MessageBoxWindow.ShowDialog("NoRowSelected".Get(20202), "Msg".Get(9114), false);
                    return;
                }
                // A second tracking call records that the export really started, after the
                // selection check passed.
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1012000L, "Idea_Left_ExportOne".Get(24790), "MenuItemByFile".Get(16706));
                // The dialog opens in the last export folder, with a file name built from that
                // folder and the base name, and a .csv default.
                string exportPathEvent = AppConfig.Method.GetExportPathEvent();
                string FileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = exportPathEvent;
                saveFileDialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(exportPathEvent, "IdeaInfo".Get(24804), ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSVfiles".Get(24832);
                saveFileDialog.RestoreDirectory = true;
                // Any Windows Forms dialog result other than Cancel continues the export.
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                    // Remembers the chosen folder for the next export.
                    AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                    FileName = saveFileDialog.FileName;

                    string title = "IdeaInfo".Get(24804);

                    // Only visible grid columns are exported, in the order the grid returns them.
                    List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                    List<ExGridDataColumn> jwColumns = this.JwDataGrid_Idea.GetJwColumns();
                    // If the grid has no columns, the method returns before any file is opened or
                    // written.
                    if (jwColumns == null || jwColumns.Count <= 0)
                    {
                        return;
                    }
                    foreach (ExGridDataColumn exGridDataColumn in jwColumns)
                    {
                        if (exGridDataColumn.Visibility == Visibility.Visible)
                        {
                            _ColumnsList.Add(exGridDataColumn);
                        }
                    }

                    // The row writing runs inside the progress window's delegate. FileMode.Create
                    // replaces any existing file at the chosen path, and the text encoding is
                    // whatever Encoding.Default gives on the running platform.
                    SingleUserInstance.Default.ShowProgress(title, "WaitForExportA".Get(24864), delegate (CustomProgress progress)
                    {
                        int _allCount = SelectedCount;
                        int num = 0;
                        progress.ReportProgress(0, _allCount);
                        int dataCount = 0;
                        using (FileStream fs = new FileStream(FileName, FileMode.Create))
                        {
                            Encoding encoding2 = Encoding.Default;
                            using (StreamWriter streamWriter = new StreamWriter(fs, encoding2))
                            {
                                using (CsvHelper.CsvWriter csvWriter = new CsvHelper.CsvWriter(streamWriter, Prilarix.HuiChuan.Client.Common.CSVConfig.GetConfig("csv")))
                                {
                                    // By this point the file has already been created, so an empty
                                    // column list leaves an empty file.
                                    if (_ColumnsList == null || _ColumnsList.Count == 0)
                                    {
                                        return;
                                    }
                                    foreach (ExGridDataColumn _ColumnsList_item in _ColumnsList)
                                    {
                                        // The header row uses a title for each visible column,
                                        // then NextRecord ends it.
                                        csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.HuiChuan,_ColumnsList_item));
                                    }
                                    csvWriter.NextRecord();
                                    // The selection is read again here and the grid returns the
                                    // data rows for those keys. The loop may see fewer rows than
                                    // the count taken earlier.
                                    foreach (DataReaderItem dataReaderItem in this.JwDataGrid_Idea.GetDataRow(this.JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                                    {
                                        // dataCount and num both grow once per row and always
                                        // match. If 10 were selected but 8 rows came back, the
                                        // final log reports 8 done and 2 remaining.
                                        dataCount++;
                                        num++;
                                        foreach (ExGridDataColumn _ColumnsList_item in _ColumnsList)
                                        {
                                            // A null value becomes an empty field. Other values
                                            // are formatted by GetIdeaContent using the column's
                                            // inner SqlColumn.
                                            object rowValue = dataReaderItem[_ColumnsList_item.Column];
                                            if (rowValue == null)
                                            {
                                                csvWriter.WriteField(string.Empty);
                                            }
                                            else
                                            {
                                                string strValue = AccountExportHelper.GetIdeaContent((SqlColumn)_ColumnsList_item.Column.Column, rowValue);
                                                csvWriter.WriteField(strValue);
                                            }
                                        }

                                        // Progress is reported after each row's fields are written
                                        // and before the record is ended.
                                        progress.ReportProgress(dataCount, _allCount, num);
                                        csvWriter.NextRecord();
                                    }
                                }
                            }
                        }
                        progress.SendOperatSuccessLogMsg(num, _allCount - num, FileName, title, "ExportDataLog".Get(208958));
                        TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1012001L, "Idea_Left_ExportOne".Get(25072), "MenuItemByFile".Get(16706));
                    }, null, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonExportMaterial_Click".Get(24878), ex);
            }
        }
        /// <summary>
        /// 创建创意内容选择
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleIdeaContentNew MakeModel()
        {
            // Collects the account ID of every left-tree selection, duplicates included, so the
            // content dialog is limited to the accounts in the current view.
            List<long> list = new List<long>();
            ModuleIdeaContentNew moduleIdeaContent = new ModuleIdeaContentNew(this.mObjectiveType)
            {
                Width = 700.0,
                Height = 500.0
            };
            foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
            {
                list.Add(mleftTreeFilter.accId);
            }
            moduleIdeaContent.SetAccount(list);
            moduleIdeaContent.SetButton(UserControlPopup.ButtonType.Submit, "Idea_CreateNew_AddNewContent_Apply".Get(60312));
            moduleIdeaContent.addStyle.Content = "Idea_CreateNew_AddNewMode_Apply".Get(60322);
            moduleIdeaContent.addMaterial.Content = "Idea_CreateNew_AddNewImage_Apply".Get(60334);
            moduleIdeaContent.JwButton_SelectImage.Content = "Idea_CreateNew_SelImages_Apply".Get(60342);
            moduleIdeaContent.ModuleIdeaTitle_TitleList.JwTextBoxRich_Title.Watermark = "Idea_CreateNew_MoreTitle_Apply".Get(60354);
            // Hides the word-package, style group and word-select controls, and puts the hidden
            // style list on its first entry.
            moduleIdeaContent.ModuleIdeaTitle_TitleList.JwButton_WordPackage.Visibility = Visibility.Collapsed;
            moduleIdeaContent.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            moduleIdeaContent.JwButton_selectWord.Visibility = Visibility.Collapsed;
            moduleIdeaContent.JwGroupBox_Style.SelectedIndex = 0;
            // Clears the shared add buffer so each add session starts empty, even if the dialog is
            // then cancelled.
            this.ideaSources.Clear();
            return moduleIdeaContent;
        }

        /// <summary>
        /// 推广管理：添加单个创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Idea_Left, 1003000L, "Idea_Left_FullAdd".Get(24906), "Idea_Left_Button".Get(60284));
                ModuleIdeaContentNew moduleIdeaContentNew = this.MakeModel();
                // First dialog: collect content. A cancel or a null result ends the add without a
                // second dialog.
                if (ShellWindow.PopupShowDialog("PlanInformationConfigure".Get(58518), moduleIdeaContentNew, Window.GetWindow(this)))
                {
                    List<ModuleIdeaContentValue> data = moduleIdeaContentNew.Result.Data;
                    if (data == null)
                    {
                        return;
                    }
                    foreach (ModuleIdeaContentValue moduleIdeaContentValue in data)
                    {
                        // Every field is copied from the dialog value, and the value itself is
                        // kept as IdeaContent.
                        IdeaGridItem item = new IdeaGridItem
                        {
                            IdeaContent = moduleIdeaContentValue,
                            IdeaTitle = moduleIdeaContentValue.Title,
                            HalfTitle = moduleIdeaContentValue.HalfTitle,
                            Source = moduleIdeaContentValue.Source,
                            Description = moduleIdeaContentValue.Description,
                            Image1 = moduleIdeaContentValue.Image1,
                            Image2 = moduleIdeaContentValue.Image2,
                            Image3 = moduleIdeaContentValue.Image3,
                            Style = moduleIdeaContentValue.Style,
                            VideoUri = moduleIdeaContentValue.VideoUri,
                            Image1Name = moduleIdeaContentValue.Image1Name,
                            Image2Name = moduleIdeaContentValue.Image2Name,
                            Image3Name = moduleIdeaContentValue.Image3Name,
                            VideoName = moduleIdeaContentValue.VideoName

                        };
                        ideaSources.Add(item);
                        if ((!item.Image1.StartsWith(".") && !item.Image1.StartsWith("http://")))
                        {
                            WriteImageNameAndMd5(item.Image1Name, item.Image1);
                        }
                    }
                    // Second dialog: the add control is given BIdea.Add to save, with its subtitle
                    // and its own submit and cancel buttons hidden. It pulls the buffered items,
                    // the account IDs and, through its GetIdeaStyle callback, the _cache string
                    // from this control.
                    IdeaAddControl ideaAddControl = new IdeaAddControl(BIdea.Add, null);
                    ideaAddControl.Label_SubTitle.Visibility = ideaAddControl.TextBox_subtitle.Visibility = Visibility.Collapsed;
                    ideaAddControl.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed, "", null, null);
                    ideaAddControl.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed, "", null, null);
                    ideaAddControl.GetAddIdeaDatas += this.GetAddIdeaDatas;
                    ideaAddControl.GetAccountDatas += this.GetAccountIds;
                    ideaAddControl.GetIdeaStyle += this.GetCacheKey;
                    ideaAddControl.DataGrid_Idea.ItemsSource = this.ideaSources;
                    if (ShellWindow.PopupShowDialog("PlanInformationConfigure".Get(58518), ideaAddControl, Window.GetWindow(this)))
                    {
                        // The grid refreshes only if the second dialog reports confirmation.
                        this.FreshControl();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonAddIdea_Click".Get(24932), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<long> GetAccountIds()
        {
            try
            {
                List<long> list = new List<long>();
                foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
                {
                    list.Add(mleftTreeFilter.accId);
                }
                return list;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<IdeaGridItem> GetAddIdeaDatas()
        {
            // Hands out the shared buffer itself, not a copy, so what the add control sees
            // reflects later changes to ideaSources.
            if (this.ideaSources != null)
            {
                return this.ideaSources;
            }
            return new List<IdeaGridItem>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetCacheKey()
        {
            // Used as the add control's GetIdeaStyle callback, so it answers with the _cache
            // string.
            return this._cache;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Idea_SelectedCountChanged(int selectedCount, int totalCount)
        {
            // Zero or negative counts disable the editor, so edits need at least one selected row.
            if (selectedCount <= 0)
            {
                this.IdeaEdit.IsEnabled = false;
                return;
            }
            this.IdeaEdit.IsEnabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Idea_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                // The editor reloads from the string keys the grid reports; a failure is logged
                // and leaves the editor as it was.
                this.IdeaEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_RefreshIdea_Control".Get(24968), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // The reload goes back through the grid's LoadData delegate, which rebuilds the search
            // indexes.
            this.JwDataGrid_Idea.ToRefreshData();
        }

        /// <summary>
        /// 获取批量组条件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] BuildSearchIndexes(ExGridDataCondition condition)
        {
            try
            {
                this._condition = condition;
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    // The account ID picks which database that index searches.
                    searchIndex.Index = DBKeyHelper.GetDBIndex(mleftTreeFilter.accId);
                    if (this._condition != null && this._condition.Where != null)
                    {
                        searchIndex.Where = this._condition.Where.Copy();
                    }
                    WhereBuilder whereBuilder = null;
                    if (mleftTreeFilter.Ids != null && mleftTreeFilter.Ids.Count > 0)
                    {
                        whereBuilder = (IdeaList.PlanId == mleftTreeFilter.Ids.ToArray());
                    }
                    if (mleftTreeFilter.FirstLevelIds != null && mleftTreeFilter.FirstLevelIds.Count > 0)
                    {
                        if (whereBuilder == null)
                        {
                            whereBuilder = (IdeaList.GroupId == mleftTreeFilter.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            whereBuilder.Or(IdeaList.GroupId == mleftTreeFilter.FirstLevelIds.ToArray());
                        }
                    }
                    // With no grid filter the tree filter is used alone. If the tree gives neither
                    // IDs nor first-level IDs it stays null and the index has no Where.
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = whereBuilder;
                    }
                    else
                    {
                        searchIndex.Where.And(whereBuilder);
                    }
                    searchIndexs.Add(searchIndex);
                    // The report table is registered for each database searched, matching the left
                    // join in BuildCommand.
                    DBKeyHelper.ReportStatis(IdeaReportConvertStatis, searchIndex.Index);
                }
                // The cache sorts with the grid's current sort on the next GetIndexs call.
                this._searchCache.Sort = condition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_ButtonBatchGroup_Click".Get(20370), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
        {
            // Indexes for grid search come from the same builder as data loading, so both use the
            // same filters.
            return BuildSearchIndexes(condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Rebuilds the indexes from the current condition and reads typed rows from the cache.
            // A null from BuildSearchIndexes goes to the cache unchanged.
            IJwDataGridItem[] items = _searchCache.GetIndexs<IdeaBigPicItem>(BuildSearchIndexes(condition));
            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command BuildCommand()
        {
            // Selects the editor table's display columns and inner-joins idea, group, plan and
            // account lists, so an editor row missing any of those matches is dropped. Report
            // statistics are left-joined, so ideas with no report row still appear with empty
            // report columns.
            Command command = IdeaBigPicEditor.Select(BIdea.DisplayColumn.Values.ToArray<SqlColumn>());
            command.InnerJoin(IdeaList, new ColumnPair[]
            {
                new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId)
            });
            command.InnerJoin(GroupList, new ColumnPair[]
            {
                new ColumnPair(IdeaList.GroupId, GroupList.GroupId)
            });
            command.InnerJoin(PlanList, new ColumnPair[]
            {
                new ColumnPair(IdeaList.PlanId, PlanList.PlanId)
            });
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId)
            });
            command.LeftJoin(IdeaReportConvertStatis, new ColumnPair[]
            {
                new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaReportConvertStatis.IdeaId)
            });
            return command;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SelectedIndex<long>> GetSelectedIndexes()
        {
            // Flattens GroupKeys into one SelectedIndex per platform and account. For example, {1:
            // {5: [10, 11]}} gives one entry (1, 5, [10, 11]). Errors are logged and whatever was
            // built so far is returned.
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> keyValuePair in this.GroupKeys(this.JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> keyValuePair2 in keyValuePair.Value)
                    {
                        list.Add(new SelectedIndex<long>(keyValuePair.Key, keyValuePair2.Key, keyValuePair2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("VideoOnlineMainWindow_RefreshData_Control".Get(20434), ex);
            }
            return list;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<int, Dictionary<long, List<long>>> GroupKeys(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dictionary = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] array = keys.ToArray();
            if (array == null || array.Length == 0)
            {
                return dictionary;
            }
            foreach (SearchKey searchKey in array)
            {
                int plat = searchKey.DBIndex.Plat;
                long iD = searchKey.DBIndex.ID;
                long number = MyConvert.ToLong((string)searchKey.Key[0], 0L);
                if (!dictionary.ContainsKey(plat))
                {
                    dictionary[plat] = new Dictionary<long, List<long>>();
                }
                if (!dictionary[plat].ContainsKey(iD))
                {
                    dictionary[plat][iD] = new List<long>();
                }
                dictionary[plat][iD].Add(number);
            }
            return dictionary;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetColumns()
        {
            try
            {
                // Rebuilds columns from the saved configuration, which also replaces
                // _searchColumnTypes, then resets the grid with the new frozen count and reloads
                // the data.
                List<ExGridDataColumn> list = this.BuildColumns(out int fixedCount);
                this.JwDataGrid_Idea.ResetColumn(this._searchCache, list, new int?(fixedCount));
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("DataGrid_ColumnConfigChange".Get(25180), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshControl()
        {
            this.JwDataGrid_Idea.FreshChontrol();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackTextSearch(object sender)
        {
            // Only tracks the action; the search itself is handled by the grid.
            TrackingManager.ClickAsync(ETrackCode.Idea_Grid, 2001001L, "Idea_UserAct_Search".Get(21154), "DataGridSearch".Get(16706));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackSort(object sender)
        {
            // When sender is not a JwDataGridColumnSort the sort is still tracked, with an empty
            // column name.
            string ColumnSortName = string.Empty;
            JwDataGridColumnSort jwDataGridColumnSort = sender as JwDataGridColumnSort;
            if (jwDataGridColumnSort != null)
            {
                ColumnSortName = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Idea_Grid, 2003001L, "Idea_UserAct_Sort".Get(21178) + ColumnSortName + "UmmStep".Get(21188), "DataGridSearch".Get(16706));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackFilter(object sender)
        {
            // Filters are tracked only when the sender is a grid column, and the column name goes
            // into the tracked text.
            ExGridDataColumn exGridDataColumn = sender as ExGridDataColumn;
            if (exGridDataColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Idea_Grid, 2002001L, "Idea_UserAct_Filter".Get(21202) + exGridDataColumn.ColumnName + "UmmStep".Get(21188), "DataGridSearch".Get(16706));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked border's Tag; a missing Border or Tag does
            // nothing.
            MAdvSearchTemplateItem MAdvSearchTemplateItem = null;
            Border border = sender as Border;
            if (border != null)
            {
                MAdvSearchTemplateItem = (border.Tag as MAdvSearchTemplateItem);
            }
            if (MAdvSearchTemplateItem == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(MAdvSearchTemplateItem.Conditions);
            // A template whose conditions produce no clauses leaves the current grid filter
            // unchanged.
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }
            // Applies the template's Where as a custom grid filter labelled with the template
            // name, under the "Cus" key.
            this.JwDataGrid_Idea.SetFilterCustomWhere("Cus", MAdvSearchTemplateItem.TemplateName, advSearchWhere);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (MAdvSearchColumnCondition mAdvSearchColumnCondition in conditions)
                {
                    WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(mAdvSearchColumnCondition.Column, mAdvSearchColumnCondition.Filter);
                    if (whereBuilder2.WhereCount > 0)
                    {
                        whereBuilder.And(whereBuilder2);
                    }
                }
            }
            return whereBuilder;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem tag;
                // Does nothing unless the sender is a Button whose Tag holds a template item.
                if (!(sender is Button button) || (tag = (button.Tag as MAdvSearchTemplateItem)) == null)
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Opens the dialog on an existing template with the current search-column list;
                // OnAdvSearchSaved runs when it is saved.
                moduleAdvSearch.IniAdvSearch(_cache, _searchColumnTypes, OnAdvSearchSaved, tag);
                ShellWindow.PopupShowDialog("MySpace_Left_AdvancedSearch".Get(21224), moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(_cache + "AVEditAdvSearchTemplate".Get(21236), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem mAdvSearchTemplateItem;
                if (!(sender is Button button))
                {
                    return;
                }
                if ((mAdvSearchTemplateItem = (button.Tag as MAdvSearchTemplateItem)) == null)
                {
                    return;
                }
                // Removes only after the user answers Yes; the prompt shows the template name.
                if (JwMessageBox.Show("SureRemove".Get(21336) + mAdvSearchTemplateItem.TemplateName + "QuestionMark".Get(21354), "Msg".Get(9114), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Deletes from a freshly loaded template list, not from the combo box items.
                    // It matches on UUID, removes the first match, saves either way and then
                    // reloads the combo box.
                    MSearchTemplates MSearchTemplates = AdvSearchManager.GetSearchTemplates(_cache, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
                    foreach (MAdvSearchTemplateItem item in MSearchTemplates)
                    {
                        if (mAdvSearchTemplateItem.UUID == item.UUID)
                        {
                            mAdvSearchTemplateItem2 = item;
                            break;
                        }
                    }
                    if (mAdvSearchTemplateItem2 != null)
                    {
                        MSearchTemplates.Remove(mAdvSearchTemplateItem2);
                    }
                    AdvSearchManager.SaveTemplates(_cache, DataCache.UserId, MSearchTemplates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                Log.Error(_cache + "DeleteAdvSearchTemplate".Get(21362), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog in create mode; saving triggers the same
                // callback as editing.
                moduleAdvSearch.IniAdvSearch(_cache, _searchColumnTypes, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog("MySpace_Left_AdvancedSearch".Get(21224), moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(_cache + "AddAdvSearchTemplate".Get(21466), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAdvSearchSaved(MAdvSearchTemplateItem template)
        {
            // Reloads the list first. A null template ends there; otherwise its filter is applied
            // and the grid reloads, even when the filter has no clauses, unlike a click on a list
            // item.
            LoadAdvSearchTemplates();
            if (template == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(template.Conditions);
            this.JwDataGrid_Idea.SetFilterCustomWhere("Cus", template.TemplateName, advSearchWhere);
            this.RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdvSearchTemplates()
        {
            // The stored templates are read on a pool thread and assigned to the combo box on the
            // dispatcher, so the UI never waits on storage.
            ThreadPoolHelper.Work(delegate
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this._cache, DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(delegate
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AttachPlanFilter(KeyValueItem item)
        {
            try
            {
                // The plan ID comes from the item's Tag, defaulting to 0, so a missing or
                // non-numeric Tag adds no filter.
                long planId = MyConvert.ToLong(item.Tag, 0L);
                if (planId > 0L)
                {
                    string displayName = item.Key;
                    WhereBuilder whereBuilder = new WhereBuilder();
                    whereBuilder.And(PlanList.PlanId == new Value(planId));
                    // The filter key joins _cache with a suffix, so attaching again under the same
                    // key uses the same slot, shown with the item's Key as its name.
                    this.JwDataGrid_Idea.SetFilterAttach(this._cache + "AttachPlan".Get(25206), "AttachPlanFilter", displayName, whereBuilder);
                }
            }
            catch (Exception ex)
            {
                Log.Error("AVAttachPlan".Get(25240), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteImageNameAndMd5(string ImageName, string ImageLocalPath)
        {
            // Keeps a per-user INI entry holding a JSON dictionary of MD5 to image name. It reads
            // the whole dictionary, sets this file's entry and writes it all back.
            MyIniFile myIniFile = new MyIniFile(ImageSelector.getConfigIniPath(DataCache.UserId));
            string value = "";
            string str = myIniFile.ReadString("ImageName", "Md5AndName", string.Empty);
            string Md5 = "";
            string serialStr = null;
            ExImageMd5AndName obj = new ExImageMd5AndName();
            if (!string.IsNullOrEmpty(ImageName))
            {
                // The name without its last extension is kept, with the remaining parts joined
                // with no separator. "a.b.jpg" becomes "ab" and "pic.png" becomes "pic". A name
                // with no dot leaves ImageName unset.
                string[] array = ImageName.Split(new char[] { '.' });
                if (array != null && array.Length > 1)
                {
                    obj.ImageName = string.Join("", array.Take(array.Length - 1));
                }
            }
            // The MD5 comes from Cloud.GetFileInfo on the local path and becomes the dictionary
            // key.
            var model = Cloud.GetFileInfo(ImageLocalPath);
            obj.Md5 = model.MD5;
            Dictionary<string, string> dictionary = MyJson.Deserialize<Dictionary<string, string>>(str);
            // A missing or unreadable stored value gives an empty dictionary, so the first image
            // starts a new one.
            if (dictionary == null)
            {
                dictionary = new Dictionary<string, string>();
            }
            // Both branches leave the dictionary mapping this MD5 to the new name; an existing
            // entry is overwritten.
            if (dictionary.TryGetValue(obj.Md5, out Md5))
            {
                dictionary[obj.Md5] = obj.ImageName;
            }
            else
            {
                dictionary.Add(obj.Md5, obj.ImageName);
            }
            serialStr = MyJson.SerializeObject(dictionary, "");
            myIniFile.WriteString("ImageName", "Md5AndName", serialStr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitDataGrid()
        {
            try
            {
                List<ExGridDataColumn> list = this.BuildColumns(out int fixedCount);
                // The default sort is ascending idea ID. The three numeric arguments go to the
                // grid's InitDataGrid as given.
                ExGridDataSort ExGridDataSort = new ExGridDataSort(IdeaList.IdeaId, ListSortDirection.Ascending);
                this.JwDataGrid_Idea.InitDataGrid(this._searchCache, list, ExGridDataSort, new int?(fixedCount), new double?(120.0), new double?(50.0), new double?(2000.0));
                // The advanced-search column list is filled in the background from every display
                // column, and replaces what BuildColumns just produced.
                ThreadPoolHelper.Work(new Action(this.QueryAdvSearchColumns), this._cache + "QueryAdvSearchColumnFilter".Get(19584));
            }
            catch (Exception ex)
            {
                Log.Error("AVInitIdeaDataGrid".Get(19634), ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> BuildColumns(out int fixedCount)
        {
            int configFixedCount;
            // The three tag and status columns come first at positions 0, 1 and 2. Configured
            // columns follow in configuration order.
            List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(ColumnConfigTypes, out configFixedCount);
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            _searchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn statusColumn;
            MSearchColumnType statusSearchType;
            this.BuildColumn(IdeaBigPicEditor.LocalStatus, out statusColumn, out statusSearchType);
            if (statusColumn != null)
            {
                list.Insert(0, statusColumn);
            }
            if (statusSearchType != null)
            {
                _searchColumnTypes.Add(statusSearchType);
            }
            ExGridDataColumn editorTagColumn;
            MSearchColumnType editorTagSearchType;
            this.BuildColumn(IdeaBigPicEditor.EditorTag, out editorTagColumn, out editorTagSearchType);
            if (editorTagColumn != null)
            {
                list.Insert(1, editorTagColumn);
            }
            if (editorTagSearchType != null)
            {
                _searchColumnTypes.Add(editorTagSearchType);
            }
            ExGridDataColumn commonTagColumn;
            MSearchColumnType commonTagSearchType;
            this.BuildColumn(IdeaBigPicEditor.CommonEditorTag, out commonTagColumn, out commonTagSearchType);
            if (commonTagColumn != null)
            {
                list.Insert(2, commonTagColumn);
            }
            if (commonTagSearchType != null)
            {
                _searchColumnTypes.Add(commonTagSearchType);
            }
            // The three leading columns are always counted as frozen. Each configured column that
            // is marked fixed and found in DisplayColumn adds one, so two such columns give 5.
            fixedCount = 3;
            foreach (ExColumnConfigModel exColumnConfigModel in columnConfig)
            {
                SqlColumn SqlColumn;
                // Configuration names are lowercased to match DisplayColumn keys; names with no
                // match are skipped without an error.
                if (BIdea.DisplayColumn.TryGetValue(exColumnConfigModel.ColumnName.ToLower(), out SqlColumn))
                {
                    ExGridDataColumn gridColumn;
                    MSearchColumnType searchColumnType;
                    this.BuildColumn(SqlColumn, out gridColumn, out searchColumnType);
                    if (gridColumn != null)
                    {
                        // The saved width is applied only to configured columns; the three leading
                        // columns keep the width given in BuildColumn.
                        gridColumn.Width = (new DataGridLength(exColumnConfigModel.Width));
                        list.Add(gridColumn);
                    }
                    if (searchColumnType != null)
                    {
                        _searchColumnTypes.Add(searchColumnType);
                    }
                    if (exColumnConfigModel.IsFixed)
                    {
                        fixedCount++;
                    }
                }
            }
            return list;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                gridColumn = null;
                searchColumn = null;
                string name = column.Name.ToLower();
                // A name matching this value produces neither a grid column nor a search type.
                if (name == "ColumnSkip".Get(60400))
                {
                    return;
                }
                if (name == "localstatus".Get(23938))
                {
                    DataTemplate template = null;
                    // Resources are read through InvokeHelper because QueryAdvSearchColumns calls
                    // this method on a pool thread.
                    InvokeHelper.Invoke(delegate
                    {
                        template = (this.Resources["ErrorTagTemplate".Get(462602)] as DataGridTemplateColumn).CellTemplate;
                    }, null, true, DispatcherPriority.Normal);
                    // The status column's filter calls ErrorFilterCustom, which builds the Where
                    // from the chosen values.
                    ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, this.ErrorFilterCustom);
                    gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30.0, null, null);
                    return;
                }
                if (name == "editortag".Get(60422))
                {
                    DataTemplate template = null;
                    InvokeHelper.Invoke(delegate
                    {
                        template = (this.Resources["EditorTagTemplate".Get(463658)] as DataGridTemplateColumn).CellTemplate;
                    }, null, true, DispatcherPriority.Normal);
                    ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null);
                    gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30.0, null, null);
                    return;
                }
                if (name == "commoneditortag".Get(23964))
                {
                    DataTemplate template = null;
                    InvokeHelper.Invoke(delegate
                    {
                        template = (this.Resources["CommonEditorTagTemplate".Get(463718)] as DataGridTemplateColumn).CellTemplate;
                    }, null, true, DispatcherPriority.Normal);
                    ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null);
                    gridColumn = new ExGridDataColumn(column.Name, column, template, false, true, filter, null, 30.0, null, null);
                    return;
                }
                if (name == "imagecolumn".Get(58882))
                {
                    DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(delegate
                    {
                        dataTemplate = (this.Resources["ImageColumnTemplate".Get(107674)] as DataGridTemplateColumn).CellTemplate;
                    }, this, true, DispatcherPriority.Normal);
                    gridColumn = new ExGridDataColumn(column, dataTemplate, false, true, null, null, null, null, null);
                    searchColumn = null;
                    return;
                }
                if (name == "ideastyle".Get(25136))
                {
                    gridColumn = new ExGridDataColumn(column, false, true, null, null, null, null, null, ExTemplateType.Normal);
                    return;
                }
                // Each name in this list gets a text filter and a text search type with no title
                // override.
                if (name == "Idea_State".Get(19680)
                    || name == "textcolumn".Get(19702)
                    || name == "textcolumn".Get(24152)
                    || name == "textcolumn".Get(24168)
                    || name == "textcolumn".Get(24078)
                    || name == "textcolumn".Get(24096)
                    || name == "textcolumn".Get(19728)
                    || name == "textcolumn".Get(58810)
                    || name == "textcolumn".Get(58830)
                    || name == "textcolumn".Get(58846))
                {
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Normal);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                    return;
                }
                if (name == "multimedia".Get(58866))
                {
                    gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Multimedia);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                    return;
                }
                if (name == "searchtext".Get(17904))
                {
                    gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Normal);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                    return;
                }
                if (name == "pausestatus".Get(24188))
                {
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null), null, null, null, null, ExTemplateType.Normal);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                    return;
                }
                if (name == "ideastatus".Get(11606))
                {
                    // IdeaStatus is called separately for the grid filter and for the search type.
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null), null, null, null, null, ExTemplateType.Normal);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
                    return;
                }
                if (name == "objectivetype".Get(25150))
                {
                    gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType, null), null, null, null, null, ExTemplateType.Normal);
                    searchColumn = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.ObjectiveType, "", "", true);
                    return;
                }
                // Only the fallback numeric columns get a title suffix, chosen by how the column
                // name ends; other names keep the plain title.
                string title = column.Title;
                if (column.Name.EndsWith("../jpg".Get(19808)))
                {
                    title += "ImageS".Get(19820);
                }
                else if (column.Name.EndsWith("../jpg".Get(19828)))
                {
                    title += "ImageM".Get(19840);
                }
                else if (column.Name.EndsWith("../jpg".Get(19850)))
                {
                    title += "ImageL".Get(19862);
                }
                gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Normal);
                searchColumn = new MSearchColumnType(column, FilterEnum.Int, null, title, "", true);
            }
            catch (Exception ex)
            {
                // On an exception both outputs are cleared, so that column is left out instead of
                // half-built.
                gridColumn = null;
                searchColumn = null;
                Log.Error("Build_Exprotcolumn_Click".Get(19872), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder ErrorFilterCustom(SqlColumn column, MSearchFilter filter)
        {
            // Adapts the custom-filter signature to BuildErrorWhere using only the filter's single
            // item.
            MSearchFilterItem filterItem = filter.FilterItem;
            return BuildErrorWhere(column, filterItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder BuildErrorWhere(SqlColumn column, MSearchFilterItem filterItem)
        {
            // Two selected values give "error OR normal" and skip both branches below. One value
            // is parsed with 0 as the default. No list, or any other count, behaves like 0. With
            // 0, an error is a LocalStatus that is not empty, not the normal value and not null,
            // OR a RepeatTag that is set and not 0. With 1, the row must have a normal or empty
            // status AND a RepeatTag of 0 or null.
            WhereBuilder whereBuilder = new WhereBuilder();
            WhereBuilder normalWhere = new WhereBuilder();
            try
            {
                int? errorValue = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    WhereBuilder errorWhere = IdeaBigPicEditor.LocalStatus != "" & IdeaBigPicEditor.LocalStatus != "LocalStatusNormal".Get(8914) & IdeaBigPicEditor.LocalStatus != new Value(null);
                    normalWhere = IdeaBigPicEditor.LocalStatus == "" | IdeaBigPicEditor.LocalStatus == "LocalStatusNormal".Get(8914) | IdeaBigPicEditor.LocalStatus == new Value(null);
                    whereBuilder = errorWhere | normalWhere;
                    errorValue = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    errorValue = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (errorValue == 0)
                {
                    whereBuilder.And(IdeaBigPicEditor.LocalStatus != "" & IdeaBigPicEditor.LocalStatus != "LocalStatusNormal".Get(8914) & IdeaBigPicEditor.LocalStatus != new Value(null));
                    whereBuilder.Or(IdeaBigPicEditor.RepeatTag != 0 & IdeaBigPicEditor.RepeatTag != new Value(null));
                }
                if (errorValue == 1)
                {
                    whereBuilder.And(IdeaBigPicEditor.LocalStatus == "" | IdeaBigPicEditor.LocalStatus == "LocalStatusNormal".Get(8914) | IdeaBigPicEditor.LocalStatus == new Value(null));
                    whereBuilder.And(IdeaBigPicEditor.RepeatTag == 0 | IdeaBigPicEditor.RepeatTag == new Value(null));
                }
                return whereBuilder;
            }
            catch (Exception ex)
            {
                Log.Error("BuildErrorFilter".Get(24202), ex);
                // On an exception it returns whatever builder had been built so far, which may
                // have no clauses.
                return whereBuilder;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryAdvSearchColumns()
        {
            try
            {
                // Rebuilds the shared search-column list from every DisplayColumn entry,
                // configured or not. BuildColumn's grid columns are discarded; only the search
                // types are kept.
                _searchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> keyValuePair in BIdea.DisplayColumn)
                {
                    ExGridDataColumn gridColumn;
                    MSearchColumnType MSearchColumnType;
                    this.BuildColumn(keyValuePair.Value, out gridColumn, out MSearchColumnType);
                    if (MSearchColumnType != null)
                    {
                        _searchColumnTypes.Add(MSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("AVQueryAdvSearchColumnFilter".Get(19898), ex);
            }
        }
    }
}
