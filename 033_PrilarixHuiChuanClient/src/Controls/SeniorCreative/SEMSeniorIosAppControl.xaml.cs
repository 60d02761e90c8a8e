/*
 * Runs a WPF screen that lists iOS app creatives stored as SEMSeniorIosAppEditor rows, with a side
 * panel for editing them. The grid's query joins each creative to its idea, plan, group and
 * account, and a report-statistics table is attached with a left join. Left-tree selections and
 * grid filters become one SearchIndex per account database, and the results pass through a
 * SearchCache keyed by idea id and account id. Toolbar buttons and configurable hotkeys reach the
 * same handlers, which check the selection, send a tracking click and pass the selected ideas,
 * grouped by account, to shared managers with BSEMSeniorIosApp callbacks. The AutoEdit panel
 * reloads on every selection change and writes its edits back through EditManager.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Feed;
using DataBase = Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// SEMSeniorIosAppControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorIosAppControl : MainControlContent
    {
        #region 变量
        /// <summary>
        /// Holds the grid's row cache. It is built in the constructor from GetGridCommand and keyed
        /// on the idea id and account id columns. GetSearchByCondition updates its Sort on each
        /// search, and GetData reads rows through it.
        /// </summary>
        private SearchCache GridCache;
        /// <summary>
        /// Names the store for this screen's saved advanced-search templates. The same key is used
        /// to load, save and delete templates, to label log messages, and as the prefix of the plan
        /// filter key in SetPlanFilter.
        /// </summary>
        private readonly string AdvSearchKey = "SEMSeniorIosAppAdv";
        /// <summary>
        /// Default column set given to ColumnConfigHelper.GetColumnConfig. The helper's result
        /// decides which optional columns GetColumns shows and in what order.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfig = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.profession_id,
            ColumnConfigEnum.original_idea_title,
            ColumnConfigEnum.plan_name,
            ColumnConfigEnum.group_name,
            ColumnConfigEnum.member_nickname,
            ColumnConfigEnum.account_id,
            ColumnConfigEnum.progress_status_description,
            ColumnConfigEnum.delivery_mode
        };
        /// <summary>
        /// Maps AutoEdit field names to editor-table columns. It stays null until IniValueColumns
        /// runs, which AutoEdit_SetEditValue and AutoEdit_ChangedEvent trigger on first use.
        /// AutoEdit_DicValueChanged does not build it and simply returns while it is null.
        /// </summary>
        private Dictionary<string, SqlColumn> mColumns;
        /// <summary>
        /// One RoutedCommand per hotkey. InitHandle gives the same instance to a CommandBinding and
        /// to a KeyBinding, so pressing the configured key gesture runs that binding's Executed
        /// handler.
        /// </summary>
        private System.Windows.Input.RoutedCommand RoutedCommand_CtrlInsert = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Alt1 = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_CtrlDelete = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Copy = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Cut = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Delete = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Paste = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_Restore = new System.Windows.Input.RoutedCommand();
        private System.Windows.Input.RoutedCommand RoutedCommand_CtrlA = new System.Windows.Input.RoutedCommand();
        /// <summary>
        /// Last settings returned by the word-edit dialog, passed back in so the next dialog opens
        /// with them. The URL-edit field below works the same way.
        /// </summary>
        private WordEditModel mWordEditModel;
        private URLEditModel mURLEditModel;
        #endregion

        /// <summary>
        /// Columns offered to the advanced-search dialog. The field is static, so every instance of
        /// this control shares it, and GetColumns replaces the list on each call. Until columns
        /// have been built at least once it is an empty list.
        /// </summary>
        private static List<MSearchColumnType> SearchColumns = new List<MSearchColumnType>();

        #region 初始化
        public SEMSeniorIosAppControl()
        {
            // SelectTreeItems starts empty, so until the left tree assigns filters,
            // GetSearchByCondition produces no search indexes and the grid shows no rows.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            this.InitializeComponent();
            // Builds the cache before InitHandle wires the grid's LoadData to GetData, which reads
            // through this cache.
            this.GridCache = new SearchCache(GetGridCommand(),
                new Column[] { DataBase.SEMSeniorIosAppEditor.IdeaId, DataBase.Account.AccountId });           
            this.InitHandle();
        }

        /// <summary>
        /// Wires every button, grid, combo box and AutoEdit event to its handler. It also starts
        /// the background load of saved search templates and creates a key binding for each hotkey
        /// that HotkeyManager has configured.
        /// </summary>
        private void InitHandle()
        {
            this.Button_Add.Click += Button_Add_Click;
            this.Button_Export.Click += Button_Export_Click;
            this.JwButtonBoxItem_Del.Click += JwButtonBoxItem_Del_Click;
            this.JwButtonBoxItem_Remove.Click += JwButtonBoxItem_Remove_Click;
            this.Button_Restore.Click += Button_Restore_Click;
            this.Button_Copy.Click += Button_Copy_Click;
            this.Button_Paste.Click += Button_Paste_Click;
            this.Button_Cut.Click += Button_Cut_Click;
            this.JwButtonBoxItem_WordEdit.Click += JwButtonBoxItem_WordEdit_Click;
            this.JwButtonBoxItem_URLEdit.Click += JwButtonBoxItem_URLEdit_Click;
            this.Button_AddBatch.Click += Button_AddBatch_Click;
            this.JwButtonBoxItem_AddUrlPara.Click += JwButtonBoxItem_AddUrlPara_Click;
            this.JwButtonBoxItem_DeleUrlPara.Click += JwButtonBoxItem_DeleUrlPara_Click;
            this.JwButtonBoxItem_Upload.Click += JwButtonImage_Upload_Click;

            // The grid calls GetSearch to obtain search indexes and GetData to fetch rows. Both go
            // through GetSearchByCondition with the grid's current condition.
            this.JwDataGrid_SEMSeniorIosApp.GetSearchIndex = GetSearch;
            this.JwDataGrid_SEMSeniorIosApp.LoadData = GetData;
            this.JwDataGrid_SEMSeniorIosApp.SearchWatermark = "关键词/创意标题";

            this.JwDataGrid_SEMSeniorIosApp.SearchUnique = "SEMAndroidApp" + 307;

            // Each selection change reloads the AutoEdit panel with the new selected keys.
            this.JwDataGrid_SEMSeniorIosApp.SelectedKeysChanged += JwDataGrid_AccountFund_SelectedKeysChanged;
            this.JwDataGrid_SEMSeniorIosApp.ColumnHeaderChanged += JwDataGrid_Keyword_ColumnHeaderChanged;
            this.JwDataGrid_SEMSeniorIosApp.TrackingFilterEvent += JwDataGrid_SEMSeniorIosApp_TrackingFilterEvent;
            this.JwDataGrid_SEMSeniorIosApp.TrackingSortChangedEvent += JwDataGrid_SEMSeniorIosApp_TrackingSortChangedEvent;
            this.JwDataGrid_SEMSeniorIosApp.TrackingTextSearchEvent += JwDataGrid_SEMSeniorIosApp_TrackingTextSearchEvent;

            // These paths match properties of MAdvSearchTemplateItem, which WorkAdvSearch supplies
            // as the combo box's items.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateId";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Starts loading templates on a worker thread. The combo box fills later, when
            // WorkAdvSearch posts the result back to the UI thread.
            this.IniDefaultAdvSearch();

            // AutoEdit takes its field layout from the material type and calls back into this
            // control for edits, row values, sizes and app pickers.
            this.AutoEdit.SetControl(ELocalMateriayType.SEMSeniorIosApp);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.GetSize += GetSize;
            this.AutoEdit.GetApp += GetIOSApp;
            this.AutoEdit.SelecteApps += SelecteApps;
            // Starts the panel with no selection. After this, SelectedKeysChanged and
            // RefreshControl pass the real keys.
            this.AutoEdit.LoadData(null);

            // Each block below runs only when HotkeyManager returns a hotkey model for that
            // action. The key and modifiers come from that model, so an action with no configured
            // hotkey keeps its XAML binding unchanged and gets no Executed handler.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.SelectAll);
            if (hotkey != null)
            {
                // Ctrl+A selects every grid row through the grid's own SelectAll, not through a
                // button handler.
                this.CommandBinding_SelectAll.Command = this.RoutedCommand_CtrlA;
                this.CommandBinding_SelectAll.Executed += CommandBinding_SelectAll_Executed;

                this.KeyBinding_CtrlA.Key = hotkey.Key;
                this.KeyBinding_CtrlA.Modifiers = hotkey.Modifier;
                this.KeyBinding_CtrlA.Command = this.CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Add);
            if (hotkey != null)
            {
                this.CommandBinding_Add.Command = this.RoutedCommand_CtrlInsert;
                this.CommandBinding_Add.Executed += CommandBinding_Add_Executed;

                this.KeyBinding_CtrlInsert.Key = hotkey.Key;
                this.KeyBinding_CtrlInsert.Modifiers = hotkey.Modifier;
                this.KeyBinding_CtrlInsert.Command = this.CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.AddBatch);
            if (hotkey != null)
            {
                this.CommandBinding_AddBatch.Command = this.RoutedCommand_Alt1;
                this.CommandBinding_AddBatch.Executed += CommandBinding_AddBatch_Executed;

                this.KeyBinding_Alt1.Key = hotkey.Key;
                this.KeyBinding_Alt1.Modifiers = hotkey.Modifier;
                this.KeyBinding_Alt1.Command = this.CommandBinding_AddBatch.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Copy);
            if (hotkey != null)
            {
                this.CommandBinding_Copy.Command = this.RoutedCommand_Copy;
                this.CommandBinding_Copy.Executed += CommandBinding_Copy_Executed;

                this.KeyBinding_Copy.Key = hotkey.Key;
                this.KeyBinding_Copy.Modifiers = hotkey.Modifier;
                this.KeyBinding_Copy.Command = this.CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Paste);
            if (hotkey != null)
            {
                this.CommandBinding_Paste.Command = this.RoutedCommand_Paste;
                this.CommandBinding_Paste.Executed += CommandBinding_Paste_Executed;

                this.KeyBinding_Paste.Key = hotkey.Key;
                this.KeyBinding_Paste.Modifiers = hotkey.Modifier;
                this.KeyBinding_Paste.Command = this.CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Cut);
            if (hotkey != null)
            {
                this.CommandBinding_Cut.Command = this.RoutedCommand_Cut;
                this.CommandBinding_Cut.Executed += CommandBinding_Cut_Executed;

                this.KeyBinding_Cut.Key = hotkey.Key;
                this.KeyBinding_Cut.Modifiers = hotkey.Modifier;
                this.KeyBinding_Cut.Command = this.CommandBinding_Cut.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Delete);
            if (hotkey != null)
            {
                this.CommandBinding_Delete.Command = this.RoutedCommand_Delete;
                this.CommandBinding_Delete.Executed += CommandBinding_Delete_Executed;

                this.KeyBinding_Delete.Key = hotkey.Key;
                this.KeyBinding_Delete.Modifiers = hotkey.Modifier;
                this.KeyBinding_Delete.Command = this.CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.DeleReAdd);
            if (hotkey != null)
            {
                // The hotkey named DeleReAdd runs the "clear and re-add" handler,
                // JwButtonBoxItem_Remove_Click, not the plain delete handler.
                this.CommandBinding_DeleReAdd.Command = this.RoutedCommand_CtrlDelete;
                this.CommandBinding_DeleReAdd.Executed += CommandBinding_DeleReAdd_Executed;

                this.KeyBinding_CtrlDelete.Key = hotkey.Key;
                this.KeyBinding_CtrlDelete.Modifiers = hotkey.Modifier;
                this.KeyBinding_CtrlDelete.Command = this.CommandBinding_DeleReAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey(HotkeyManager.Restore);
            if (hotkey != null)
            {
                this.CommandBinding_Restore.Command = this.RoutedCommand_Restore;
                this.CommandBinding_Restore.Executed += CommandBinding_Restore_Executed;

                this.KeyBinding_Restore.Key = hotkey.Key;
                this.KeyBinding_Restore.Modifiers = hotkey.Modifier;
                this.KeyBinding_Restore.Command = this.CommandBinding_Restore.Command;
            }
        }

        #region 快捷事件
        /// <summary>
        /// Each shortcut handler below calls the matching click handler with null sender and null
        /// args; none of those handlers reads either argument. Exceptions are caught and logged
        /// here, which also covers handlers that have no try block of their own, such as Restore
        /// and Cut.
        /// </summary>
        private void CommandBinding_Add_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_AddBatch_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_Copy_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_Cut_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_Delete_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwButtonBoxItem_Del_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_Restore_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_Paste_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        private void CommandBinding_DeleReAdd_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwButtonBoxItem_Remove_Click(null, null);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        /// <summary>
        /// Select-all works on the grid directly, so a tracking click is sent only if the grid
        /// itself sends one.
        /// </summary>
        private void CommandBinding_SelectAll_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.JwDataGrid_SEMSeniorIosApp.SelectAll();
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds the grid's base query over the columns in BSEMSeniorIosApp.DisplayColumn. It
        /// joins editor row to idea, idea to plan, plan to plan editor, plan to group, group to
        /// group editor and group to account. Because those are inner joins, a creative whose idea,
        /// plan, group or account row is missing does not appear. The report-statistics table uses
        /// a left join, so creatives without statistics still show, with empty metric cells.
        /// </summary>
        private Command GetGridCommand()
        {
            Command command = DataBase.SEMSeniorIosAppEditor.Select(
                HuiChuan.Bll.BSEMSeniorIosApp.DisplayColumn.Values.ToArray());
            command.InnerJoin(DataBase.IdeaList,
                new ColumnPair(DataBase.SEMSeniorIosAppEditor.IdeaId, DataBase.IdeaList.IdeaId));
            command.InnerJoin(DataBase.PlanList,
                new ColumnPair(DataBase.IdeaList.PlanId, DataBase.PlanList.PlanId));
            command.InnerJoin(DataBase.PlanEditor,
                new ColumnPair(DataBase.PlanList.PlanId, DataBase.PlanEditor.PlanId));
            command.InnerJoin(DataBase.GroupList,
                new ColumnPair(DataBase.PlanList.GroupId, DataBase.GroupList.GroupId));
            command.InnerJoin(DataBase.GroupEditor,
                new ColumnPair(DataBase.GroupList.GroupId, DataBase.GroupEditor.GroupId));
            command.InnerJoin(DataBase.Account,
                new ColumnPair(DataBase.GroupList.AccountId, DataBase.Account.AccountId));
            command.LeftJoin(DataBase.IdeaList, DataBase.IdeaReportStatis,
                new ColumnPair(DataBase.IdeaList.IdeaId, DataBase.IdeaReportStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 右键批量添加
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 权限检查
                if (!CommonManager.CheckPermission()) { return; }
                // The permission check runs before tracking, so a refused user sends no click. The
                // ?? "" supplies an empty label when the material type has no attached binder
                // text.
                TrackingManager.ClickAsync(ETrackCode.Click, 1004000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp) ?? "");

                ModuleBatchAddAction module = new();
                // Opens the batch-add module for this material type, using the plan tree.
                module.SetType(ELocalMateriayType.SEMSeniorIosApp, EExBatchTreeType.Plan, EPlanBatchAddType.AddType, true);
                ShellWindow.PopupShowDialog("关键词批量添加", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("批量添加暂存创意", ex);
            }
        }

        /// <summary>
        ///右键 添加
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1003000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
               
                // The AutoAdd dialog is given the AutoAdd method below as its save callback, plus
                // the size and app providers that AutoEdit also uses.
                AutoAdd autoAdd = new(ELocalMateriayType.SEMSeniorIosApp, this.AutoAdd);
                autoAdd.GetSize += GetSize;
                autoAdd.GetApp += this.GetIOSApp;

                // The grid refreshes only when the dialog reports success. A cancelled dialog
                // leaves the grid as it was.
                if (ShellWindow.PopupShowDialog($"{EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp)}添加", autoAdd, Window.GetWindow(this)))
                {
                    this.FreshControl();
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("暂存创意添加", ex);
            }
        }

        /// <summary>
        /// Wraps the two numbers into a single Size, Width = f and Height = d. For example, (300,
        /// 250) gives one entry of 300×250. Null is returned only if building the list throws.
        /// </summary>
        private List<Size> GetSize(double f, double d)
        {
            try
            {
                return new List<Size> { new Size { Width = f, Height = d } };
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error($"获取窗口大小出现异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Save callback for the add dialog. Each key of dicControls is matched to an editor-table
        /// column by exact, case-sensitive name. A matched key's value is stored under that column,
        /// and an unknown key is logged and skipped, so the other fields are still saved. The
        /// collected values go, with the account id, the plan map and the progress reporter, to
        /// BSEMSeniorIosApp.AddNew, whose result is returned.
        /// </summary>
        private bool AutoAdd(long accid, Dictionary<long, List<long>> plans, Dictionary<string, object> dicControls, Progress progress)
        {
            Dictionary<SqlColumn, object> glist = new();

            List<Column> columns = DataBase.SEMSeniorIosAppEditor.GetColumns().ToList();
            foreach (string item in dicControls.Keys)
            {
                Column sc = columns.Find(a =>
                {
                    return a.Name.Equals(item);
                });

                if (sc is null)
                {
                    JwLogManager.LoggerTools.Error("自动获取数据是属性为空" + item + "不存在");
                    continue;
                }

                // Assigning by indexer means that if two keys map to the same column, the later
                // key's value wins.
                glist[(SqlColumn)sc] = dicControls[item];
            }

            return BSEMSeniorIosApp.AddNew(accid, plans, glist, progress);
        }
        #endregion

        /// <summary>
        /// 下载模板
        /// </summary>
        private void JwButtonImage_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template dialog needs at least one selected row. With none, a tip is shown
                // and nothing opens.
                if (this.JwDataGrid_SEMSeniorIosApp.SelectedCount == 0)
                {
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1001000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                // The window is given GetPlanIdKey itself rather than a snapshot, so it reads the
                // selected ideas, grouped by account id, whenever it calls the delegate.
                UploadWindow modUploadTemplet = new(this.GetPlanIdKey, ELocalMateriayType.SEMSeniorIosApp, false);
                ShellWindow.PopupShowDialog("下载模板", modUploadTemplet, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("下载模板失败", ex);
            }
        }

        #region 导出
        /// <summary>
        ///导出事件
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportHelper writes the grid's rows, calling GetCellValue to format each cell.
                Prilarix.HuiChuan.Client.Common.ExportHelper.Export(this.JwDataGrid_SEMSeniorIosApp, "关键词", GetCellValue);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("导出失败", ex);
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object GetCellValue(DataReaderItem item, SqlColumn column)
        {
            // Formats one exported cell. Empty text becomes Export.Empty. Known column names get
            // enum descriptions or number-as-text handling. Zero INT and zero DOUBLE values become
            // Export.Empty, and a DOUBLE column whose title contains 率 or 比 is shown as a
            // percentage. Any other value is returned as its raw string.
            try
            {
                string v = (string)item[column];
                if (v == null || string.IsNullOrEmpty(v))
                {
                    return HuiChuan.Export.Empty;
                }

                // Matching uses the lower-cased column name, or the alias when the column has no
                // name.
                string name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name))
                {
                    name = column.AsName.ToLower();
                }
                switch (name)
                {
                    // A profession id of 0 exports as null, not as Export.Empty. Any other id is
                    // shown as its ETagType description.
                    case "profession_id":                        
                        int profession_id = v.ToInt();
                        if (profession_id == 0)
                        {
                            return null;
                        }
                        return ((ETagType)profession_id).ToDesc();
                    case "idea_status":                        
                        return ((EIdeaStatus)v.ToInt()).ToDesc();                        
                    case "delivery_pause":
                        return CommonTypeManager.GetPauseDesc(v);
                    case "delivery_mode":
                        return ((EShowMode)v.ToInt()).ToDesc();
                    case "account_id":
                    case "group_id":
                    case "original_idea_title":
                        // These ids and titles go through GetNumContent so that digit strings are
                        // exported as text.
                        return Prilarix.HuiChuan.Client.Common.ExportHelper.GetNumContent(v);
                    case "plan_id":
                        return v.ToString();
                    default:
                        break;
                }
                // Applies only to columns that reach this point. For example, an INT column
                // holding "0" exports as Export.Empty, while "5" falls through and is returned as
                // "5".
                if (column.Column.Type == DataType.INT && v.ToInt() == 0)
                {
                    return HuiChuan.Export.Empty;
                }
                if (column.Column.Type == DataType.DOUBLE)
                {
                    double num = v.ToDouble();
                    if (num == 0)
                    {
                        return HuiChuan.Export.Empty;
                    }
                    // For example, a DOUBLE column whose title contains 率 and whose value is
                    // "0.25" goes to DoublePercent(0.25), while the same value under a title
                    // without 率 or 比 goes to Double(0.25).
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                    {
                        return DisplayHelper.DoublePercent(num);
                    }
                    return DisplayHelper.Double(num);
                }
                return v;
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("导出失败", ex);
                // On any formatting error the cell exports as 0 and the error is logged.
                return 0;
            }
        }
        #endregion

        #region 删除 不删除
        /// <summary>
        ///  删除
        /// </summary>
        private void JwButtonBoxItem_Del_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete, restore, clear-and-re-add, copy and cut all share this pattern: with no
                // selected row, show a tip and return; otherwise send a tracking click and pass
                // the selection count and a selection provider to a shared manager.
                int coun = this.JwDataGrid_SEMSeniorIosApp.SelectedCount;
                if (coun == 0)
                {
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1005000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                // DeleteManager receives GetPlanIdKey and the delete method from BSEMSeniorIosApp.
                // How it confirms and runs the deletion is up to that manager.
                DeleteManager.Delete(GetPlanIdKey, coun, ELocalMateriayType.SEMSeniorIosApp, BSEMSeniorIosApp.DeleteSEMSeniorIosApp);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("关键词删除", ex);
            }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int coun = this.JwDataGrid_SEMSeniorIosApp.SelectedCount;
            if (coun == 0)
            {
                JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 1009000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
            // Restore also passes RefreshData, so the manager can reload the grid after restoring.
            RestoreManager.Restore(GetPlanIdKey, coun, ELocalMateriayType.SEMSeniorIosApp, BSEMSeniorIosApp.ResotreSEMSeniorIosApp, RefreshData);
        }

        /// <summary>
        /// 清楚再添加
        /// </summary>
        private void JwButtonBoxItem_Remove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int coun = this.JwDataGrid_SEMSeniorIosApp.SelectedCount;
                if (coun == 0)
                {
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1005001, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                // The "clear and re-add" action uses DeleReAdd with its own BLL method, separate
                // from plain delete.
                DeleteManager.DeleReAdd(GetPlanIdKey, coun, ELocalMateriayType.SEMSeniorIosApp, BSEMSeniorIosApp.DeleteReAddSEMSeniorIosApp);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("点击删除", ex);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int coun = this.JwDataGrid_SEMSeniorIosApp.SelectedCount;

                if (coun == 0)
                {
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1006000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                // Copy and cut differ only in the CopyCutPasteType passed. Both store the
                // selection through CopyManager using the raw search keys, the Convert grouping
                // and the copy columns from BSEMSeniorIosApp.mCopyColumn.
                CopyManager.CopyMateriay(GetSearchKeys, Convert, coun, BSEMSeniorIosApp.mCopyColumn, ELocalMateriayType.SEMSeniorIosApp, Prilarix.HuiChuan.Common.CopyCutPasteType.复制, BSEMSeniorIosApp.Copy);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("复制", ex);
            }
        }

        /// <summary>
        /// 粘贴按钮
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste does anything only if the clipboard model was filled from this same
                // material type. Otherwise it returns without a tip or tracking.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMSeniorIosApp)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1008000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                ModuleBatchCopy module = new();
                module.setmdeliveryMode(1);
                // The batch-copy dialog pastes into plans. Its submit button is handled by
                // Module_ClickSubmit.
                module.SetType(ELocalMateriayType.SEMSeniorIosApp, ELocalMateriayType.SEMPlan);
                module.ClickSubmit += Module_ClickSubmit;
                if (ShellWindow.PopupShowDialog(HuiChuan.Prompt.BatchCopy, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 1008001, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
                    // The grid reloads only after the dialog closes with success. A second
                    // tracking click marks that success.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("批量复制", ex);
            }
        }

        /// <summary>
        /// Runs when the batch-copy dialog is submitted. The targets chosen in the dialog
        /// (Result.Data) are paired with the source idea ids from the clipboard model, grouped by
        /// account through Convert, and PasteManager pastes them with BSEMSeniorIosApp.Paste. The
        /// dialog's own result is returned unchanged, so it still decides whether the popup counts
        /// as confirmed.
        /// </summary>
        private IResult Module_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup window)
        {
            ModuleBatchCopy module = (ModuleBatchCopy)window;
            Dictionary<long, Dictionary<long, List<long>>> add = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> indexs = Convert(model.Indexs);
            PasteManager.PasteIdea(HuiChuan.Prompt.BatchCopy, indexs, add, model,
                BSEMSeniorIosApp.Paste);
            return module.Result;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Unlike copy, cut has no try block. Its shortcut path is covered by
            // CommandBinding_Cut_Executed, but a failure from the button click is not caught here.
            int coun = this.JwDataGrid_SEMSeniorIosApp.SelectedCount;

            if (coun == 0)
            {
                JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 1007000, "sem_keyword", EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp));
            CopyManager.CopyMateriay(GetSearchKeys, Convert, coun, BSEMSeniorIosApp.mCopyColumn, ELocalMateriayType.SEMSeniorIosApp, Prilarix.HuiChuan.Common.CopyCutPasteType.剪切, BSEMSeniorIosApp.Copy);
        }
        #endregion

        #region 批量编辑
        /// <summary>
        /// 点击事件
        /// </summary>
        private void JwButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection count is read through GetSelectedCount, which returns the grid's
                // SelectedCount.
                int coun = GetSelectedCount();
                if (coun == 0)
                {
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.WilteSelect, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }

                // Maps each word-edit mode chosen in the dialog to the BLL method that applies it
                // to the ideas of one account.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> callback = new()
                {
                    {EWordEditType.插入,BSEMSeniorIosApp.WordEditCommon },
                    { EWordEditType.替换,BSEMSeniorIosApp.WordEditReplace },
                    {EWordEditType.前缀,BSEMSeniorIosApp.WordEditInsert },
                    {EWordEditType.后缀,BSEMSeniorIosApp.WordEditDelete },
                };
                TrackingManager.ClickAsync(ETrackCode.Click, 1010000, TrackingBaseInfo.COMONEDIT, $"{TrackingBaseInfo.COMONEDIT_INDEX}{EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp)}");
                // RefreshControl is given as the after-edit callback, so both the grid and the
                // AutoEdit panel reload. The saved mWordEditModel pre-fills the dialog.
                ModuleWordEdit module = new(ELocalMateriayType.SEMSeniorIosApp, coun, GetPlanIdKey, callback, RefreshControl, this.mWordEditModel);
                ShellWindow.PopupShowDialog(HuiChuan.Prompt.BatchWordEdit, module, Window.GetWindow(this));
                // Keeps the dialog's settings only when it returns some, so cancelling does not
                // erase what was remembered.
                if (module.Result.Data != null)
                {
                    mWordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("sem批量文本编辑", ex);
            }
        }

        /// <summary>
        /// 批量修改URL
        /// </summary>
        private void JwButtonBoxItem_URLEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int coun = GetSelectedCount();
                if (coun == 0)
                {
                    // With no selection this tip uses EditorTipE, not the WilteSelect tip used by
                    // most other actions.
                    JwTipManager.ShowJwTip(HuiChuan.Prompt.EditorTipE, HuiChuan.Prompt.CaptionTipS, false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1010000, TrackingBaseInfo.COMONEDIT, $"{TrackingBaseInfo.URLEDIT_INDEX}{EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp)}");
                // Same pattern as word edit, with BSEMSeniorIosApp.UrlEdit applying the change and
                // mURLEditModel carried between openings.
                ModuleURLEdit module = new(ELocalMateriayType.SEMSeniorIosApp, coun, GetPlanIdKey, BSEMSeniorIosApp.UrlEdit, RefreshControl, this.mURLEditModel);
                ShellWindow.PopupShowDialog(HuiChuan.Prompt.URLBatchUpdate, module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    mURLEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("sem批量编辑URL", ex);
            }
        }

        /// <summary>
        /// 添加URL参数
        /// </summary>
        private void JwButtonBoxItem_AddUrlPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adding URL parameters needs permission but not a selection check here. The
                // selection count read below goes to EditManager.AddPara.
                if (!CommonManager.CheckPermission())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Click, 1012000, TrackingBaseInfo.ADDURLPARA_INDEX, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp) ?? "");
                string Title = "添加链接参数";
                ModuleUrlParam modUrlParam = new();
                // The parameters from the dialog are applied only when it is confirmed. The grid
                // is then refreshed, and RefreshControl is also passed to AddPara as its callback.
                if (ShellWindow.PopupShowDialog(Title, modUrlParam, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelectedCount(), GetPlanIdKey,
                        RefreshControl, modUrlParam.Result.Data, BSEMSeniorIosApp.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.Click, 1012002, TrackingBaseInfo.ADDURLPARA_SUBMIT_INDEX, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp) ?? "");
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("添加链接参数", ex);
            }
        }

        /// <summary>
        /// 删除创意参数
        /// </summary>
        private void JwButtonBoxItem_DeleUrlPara_Click(object sender, RoutedEventArgs e)
        {
            // Runs without a permission check or a local selection check. The current count and
            // the selection provider go straight to EditManager.DeletePara, and both tracking
            // clicks are sent whatever DeletePara does.
            TrackingManager.ClickAsync(ETrackCode.Click, 1012001, TrackingBaseInfo.DELETEURL_INDEX, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp) ?? "");
            EditManager.DeletePara(GetSelectedCount(), GetPlanIdKey, RefreshControl, BSEMSeniorIosApp.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.Click, 1012002, TrackingBaseInfo.ADDURLPARA_SUBMIT_INDEX, EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorIosApp) ?? "");
        }
        #endregion

        #region 搜索配置
        /// <summary>
        /// Reloads grid data through the grid. In contrast, FreshControl calls the grid's
        /// FreshChontrol and RefreshControl also reloads the AutoEdit panel.
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_SEMSeniorIosApp.ToRefreshData();
        }

        private void RefreshControl()
        {
            this.FreshControl();
            // Reloads the side panel with the keys still selected, so it shows the values after
            // the edit.
            this.AutoEdit.LoadData(this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeysList());
        }

        private void FreshControl()
        {
            this.JwDataGrid_SEMSeniorIosApp.FreshChontrol();
        }

        private SearchIndex[] GetSearch(ExGridDataCondition condition)
        {
            return GetSearchByCondition(condition);
        }
       
        /// <summary>
        /// Builds one SearchIndex for each left-tree filter, aimed at that account's database. Its
        /// where clause is "plan id in Ids" OR "group id in FirstLevelIds", using whichever lists
        /// are non-empty, then ANDed with the grid's own condition. For example, a tree item with
        /// Ids {5,6} and FirstLevelIds {9}, plus a grid text filter, gives (PlanId in 5,6 OR
        /// GroupId in 9) AND filter. An item with neither list and no grid condition gets a null
        /// where clause.
        /// </summary>
        private SearchIndex[] GetSearchByCondition(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexs = new();
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    SearchIndex sindex = new();
                    sindex.Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Matching `==` against an array builds a match on any listed value.
                        sindex.Where = (DataBase.IdeaList.PlanId == item.Ids.ToArray());
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (sindex.Where == null)
                        {
                            sindex.Where = DataBase.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            sindex.Where.Or(DataBase.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (condition != null && condition.Where != null)
                    {
                        if (sindex.Where == null)
                        {
                            // Copying gives this index its own builder instead of sharing the grid
                            // condition's builder object between indexes.
                            sindex.Where = condition.Where.Copy();
                        }
                        else
                        {
                            sindex.Where.And(condition.Where);
                        }
                    }
                    indexs.Add(sindex);

                    // Ensures report statistics for this account's database index before any rows
                    // are read.
                    Prilarix.HuiChuan.Helper.DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportStatis, sindex.Index);
                }

                // Reads condition.Sort after the loop. Any exception in this method is logged and
                // null is returned as the index list.
                this.GridCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {

                JwLogManager.LoggerTools.Error("sem关键词获取条件异常", ex);
                return null;
            }
        }

        private IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Runs the same condition-to-index conversion as GetSearch and fetches typed rows from
            // the cache for those indexes.
            IJwDataGridItem[] data = this.GridCache.GetIndexs<SEMSeniorIosAppItem>(GetSearchByCondition(condition));
            return data;
        }

        /// <summary>
        /// 选中项改变
        /// </summary>
        private void JwDataGrid_AccountFund_SelectedKeysChanged(System.Collections.Generic.List<string> keys)
        {
            this.AutoEdit.LoadData(keys);
        }


        #endregion

        #region 普通列表列头
        /// <summary>
        /// 获取表格数据列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // Builds the display columns and frozen-column count, then sets up the grid with a
                // default sort on EditorTag, descending.
                List<ExGridDataColumn> displays = GetColumns(out int freezeColumnCount);

                ExGridDataSort sort = new(DataBase.SEMSeniorIosAppEditor.EditorTag, ListSortDirection.Descending);
                this.JwDataGrid_SEMSeniorIosApp.InitDataGrid(this.GridCache, displays, sort,
                    freezeColumnCount, 120.0, 50.0, 2000);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error($"初始化关键词列表头异常", ex);
            }
        }

        /// <summary>
        /// 重置表格数据列
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                // Rebuilds columns from the current configuration, applies them to the existing
                // cache and reloads the data so the new columns are filled.
                List<ExGridDataColumn> displays = GetColumns(out int freezeColumnCount);
                this.JwDataGrid_SEMSeniorIosApp.ResetColumn(this.GridCache, displays, freezeColumnCount);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("重置关键词列表头异常", ex);
            }
        }

        /// <summary>
        /// Builds the display columns. The local-status column is inserted first and the editor-tag
        /// column second, then come the configured columns that have an entry in
        /// BSEMSeniorIosApp.DisplayColumn, each using its configured width. Configured names with
        /// no DisplayColumn entry are skipped. The frozen count starts at 3 and grows by one for
        /// each fixed configured column, so two fixed columns give 5. Each column with a search
        /// type is also added to SearchColumns for the advanced-search dialog.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int freezeColumnCount)
        {
            List<ExColumnConfigModel> tagconfigs = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(ColumnConfig, out _);

            List<ExGridDataColumn> Displays = new List<ExGridDataColumn>();
            // Reassigning the shared static list means the last GetColumns call on any instance
            // decides which columns the advanced search offers.
            SearchColumns = new List<MSearchColumnType>();
            this.GetStaticColumn(DataBase.SEMSeniorIosAppEditor.LocalStatus, out ExGridDataColumn column1, out MSearchColumnType scolumn1);
            if (column1 != null)
            {
                Displays.Insert(0, column1);
            }
            this.GetStaticColumn(DataBase.SEMSeniorIosAppEditor.EditorTag, out ExGridDataColumn column, out MSearchColumnType scolumn);
            if (column != null)
            {
                Displays.Insert(1, column);
            }
            // The base of 3 frozen columns is set even when either leading column came back null.
            freezeColumnCount = 3;

            foreach (ExColumnConfigModel item in tagconfigs)
            {
                // Lookup is by the lower-cased configured name, so configured names are matched
                // without regard to case.
                if (HuiChuan.Bll.BSEMSeniorIosApp.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn value))
                {
                    this.GetStaticColumn(value, out ExGridDataColumn diyLeft, out MSearchColumnType searchlert);
                    if (diyLeft != null)
                    {
                        diyLeft.Width = item.Width;
                        Displays.Add(diyLeft);
                    }
                    if (searchlert != null)
                    {
                        SearchColumns.Add(searchlert);
                    }
                    if (item.IsFixed)
                    {
                        freezeColumnCount++;
                    }
                }
            }

            return Displays;
        }

        /// <summary>
        /// Picks how a column is shown and filtered, based on its lower-cased name. Text columns
        /// get text filters, pause, delivery-mode and idea-status columns get single-choice
        /// filters, and status, profession and app-logo columns use XAML cell templates. Any other
        /// name gets a numeric filter. Template columns produce no search type, so they never
        /// appear in the advanced search. On an exception both outputs are null, and callers skip
        /// null columns.
        /// </summary>
        private void GetStaticColumn(SqlColumn value, out ExGridDataColumn displsy, out MSearchColumnType searchlert)
        {
            try
            {
                displsy = null;
                searchlert = null;
                switch (value.Name.ToLower())
                {
                    case "plan_id":
                    case "plan_name":
                    case "group_name":
                    case "one_idea_name":
                    case "member_nickname":
                        displsy = new ExGridDataColumn(value, false, true,
                            new ExGridDataFilterText(), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.字符);
                        break;
                    case "progress_status":
                        DataGridTemplateColumn tempalte2 = null;
                        // The template is read from this control's Resources inside
                        // Dispatcher.Invoke because WPF resources belong to the UI thread. Invoke
                        // waits, so the template is set before it is used on the next line.
                        this.Dispatcher.Invoke(() =>
                        {
                            tempalte2 = (DataGridTemplateColumn)this.Resources["ColumnTemplateForStatus"];
                        });
                        // The status column uses a manual filter whose values come from
                        // CommonFilterHelper.ErrorFilter. StatusFilter turns the chosen values
                        // into the where clause.
                        displsy = new ExGridDataColumn(value.Name, value, tempalte2.CellTemplate, false, true, new ExGridDataFilter(JwDataGridFilterType.Manual,
                        Prilarix.HuiChuan.Client.Common.CommonFilterHelper.ErrorFilter, this.StatusFilter), null, 30);
                        break;
                    case "profession_id":
                        DataGridTemplateColumn tempalte1 = null;
                        this.Dispatcher.Invoke(() =>
                        {
                            tempalte1 = (DataGridTemplateColumn)this.Resources["ColumnTemplateForTagType"];
                        });
                        displsy = new ExGridDataColumn(value.Name, value, tempalte1.CellTemplate, false, true, new ExGridDataFilter(JwDataGridFilterType.Manual,
                        Prilarix.HuiChuan.Client.Common.CommonFilterHelper.TagFilter), null, 30);
                        break;
                    case "delivery_pause":
                        displsy = new ExGridDataColumn(value, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.单选, EnumFilterManager.Pause);
                        break;
                    case "delivery_mode":
                        // Delivery mode offers two fixed choices with values 1 and 2. The same
                        // list drives both the grid filter and the advanced-search option.
                        List<MEnumFilterItem> delivery = new List<MEnumFilterItem>();
                        delivery.Add(new MEnumFilterItem() { Text = "创意轮循", Value = 1 });
                        delivery.Add(new MEnumFilterItem() { Text = "计划推广", Value = 2 });
                        displsy = new ExGridDataColumn(value, false, true, new ExGridDataFilter(JwDataGridFilterType.Manual,
                            delivery), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.单选, delivery);
                        break;
                    case "idea_status":
                        displsy = new ExGridDataColumn(value, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.单选, EnumFilterManager.IdeaStatus());
                        break;
                    case "original_idea_title":
                        displsy = new ExGridDataColumn(value, true, true,
                            new ExGridDataFilterText(), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.字符);
                        break;
                    case "repeat_tag":
                        displsy = new ExGridDataColumn(value, false, true,
                            new ExGridDataFilterText(), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.字符);
                        break;
                    case "app_id":
                        DataGridTemplateColumn tempalte = null;
                        this.Dispatcher.Invoke(() =>
                        {
                            tempalte = (DataGridTemplateColumn)this.Resources["ColumnTemplateForAppLogo"];
                        });
                        displsy = new ExGridDataColumn(value, tempalte.CellTemplate);
                        break;
                    // Source, third-party monitor URLs and any unlisted column land here. They are
                    // treated as numeric, and the title gets a suffix from the name's ending: for
                    // example, a title T on a column ending "_monitor_url" becomes "T监测", one
                    // ending "_track_url" becomes "T追踪", and one ending "_callback_url" becomes
                    // "T回调".
                    case "source":
                    case "third_monitor_url":
                    default:
                        string name = value.Title;
                        if (value.Name.EndsWith("_monitor_url"))
                        {
                            name = name + "监测";
                        }
                        else if (value.Name.EndsWith("_track_url"))
                        {
                            name = name + "追踪";
                        }
                        else if (value.Name.EndsWith("_callback_url"))
                        {
                            name = name + "回调";
                        }
                        displsy = new ExGridDataColumn(value, name, false, true,
                            new ExGridDataFilterDigit(), null, null, null, null);
                        searchlert = new MSearchColumnType(value, FilterEnum.数值, null, name);
                        break;
                }
            }
            catch (Exception ex)
            {
                displsy = null;
                searchlert = null;
                JwLogManager.LoggerTools.Error("获取表格列异常", ex);
            }
        }

        /// <summary>
        /// 筛选值
        /// </summary>
        private WhereBuilder StatusFilter(SqlColumn column1, MSearchFilter filter)
        {
            // Turns the status filter's choice into a condition on LocalStatus. A "has status" row
            // has a LocalStatus that is not "", not "0" and not null, and a "no status" row is one
            // that is "", "0" or null. One chosen value 0 selects "has status" and 1 selects "no
            // status". Two chosen values OR both sets together, which matches every row. A null or
            // empty value list leaves status at 0, so it also selects "has status".
            WhereBuilder search = new WhereBuilder();
            WhereBuilder search2 = new WhereBuilder();
            try
            {
                MSearchFilterItem item = filter.FilterItem;
                int? status = 0;
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    WhereBuilder search1_1 = DataBase.SEMSeniorIosAppEditor.LocalStatus != "" &
                    DataBase.SEMSeniorIosAppEditor.LocalStatus != "0" & DataBase.SEMSeniorIosAppEditor.LocalStatus != new Value(null);
                    search2 = DataBase.SEMSeniorIosAppEditor.LocalStatus == "" |
                     DataBase.SEMSeniorIosAppEditor.LocalStatus == "0" | DataBase.SEMSeniorIosAppEditor.LocalStatus == new Value(null);
                    search = search1_1 | search2;
                    // Setting status to null skips both branches below, so the union built here is
                    // what is returned.
                    status = null;
                }
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // With one value it is parsed as an int. A value other than 0 or 1 matches
                    // neither branch and returns an empty builder.
                    status = item.ValueList[0].ToInt();
                }
                if (status == 0)
                {
                    search = DataBase.SEMSeniorIosAppEditor.LocalStatus != "" &
                    DataBase.SEMSeniorIosAppEditor.LocalStatus != "0" & DataBase.SEMSeniorIosAppEditor.LocalStatus != new Value(null);

                }
                else if (status == 1)
                {
                    search = DataBase.SEMSeniorIosAppEditor.LocalStatus == "" |
                     DataBase.SEMSeniorIosAppEditor.LocalStatus == "0" | DataBase.SEMSeniorIosAppEditor.LocalStatus == new Value(null);
                }
                return search;
            }
            catch (Exception e)
            {
                JwLogManager.LoggerTools.Error("", e);
                // On error, whatever builder had been assigned so far is returned.
                return search;
            }
        }
        #endregion

        #region 搜索 高级筛选方法
        /// <summary>
        /// 监控列头修改事件
        /// </summary>
        private void JwDataGrid_Keyword_ColumnHeaderChanged()
        {
            try
            {
                // Passes the grid's current columns to CommonManager whenever the user changes the
                // column headers, keyed with ColumnConfigEnum.profession_id.
                CommonManager.ChangedColumn(ColumnConfigEnum.profession_id, this.JwDataGrid_SEMSeniorIosApp.Columns);
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("关键词列头改变", ex);
            }
        }

        private void JwDataGrid_SEMSeniorIosApp_TrackingSortChangedEvent(System.Object obj)
        {
            // The column name stays empty when the event object is not a JwDataGridColumnSort.
            string name = string.Empty;
            if (obj is JwDataGridColumnSort jWDataGridColumnSort)
            {
                name = jWDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Search, 2003001, $"点击排序{name}文本框搜索", "关键词");
        }

        private void JwDataGrid_SEMSeniorIosApp_TrackingFilterEvent(System.Object obj)
        {
            if (obj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2002001, $"点击展开{column.ColumnName}文本框搜索", "关键词");
            }
        }

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // A template row passes its MAdvSearchTemplateItem through the clicked Border's Tag.
            // Other senders, or a Border without a template item, are ignored.
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null) { return; }
            WhereBuilder search = GetAdvSearchWhere(item.Conditions);
            // A template that yields no conditions leaves the grid's current filter untouched.
            if (search.WhereCount <= 0) { return; }
            this.JwDataGrid_SEMSeniorIosApp.SetFilterCustomWhere("搜索", item.TemplateName, search);
        }

        /// <summary>
        /// ANDs together the where clause of every condition that produces at least one term.
        /// Conditions that produce none are skipped, and a null or empty list gives an empty
        /// builder. For example, conditions A, B and C, where B produces nothing, give A AND C.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder search = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) { return search; }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder searchItem = AdvSearchManager.FilterValue(condition.Column,
                    condition.Filter);

                if (searchItem.WhereCount > 0)
                {
                    search.And(searchItem);
                }
            }
            return search;
        }
        #endregion

        #region 文本搜索
        /// <summary>
        /// 监控触发文本搜索
        /// </summary>
        private void JwDataGrid_SEMSeniorIosApp_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.Search,
                2001001, "文本框搜索", "关键词");
        }
        #endregion

        #region 常规高级筛选配置
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edit and delete read the template from the clicked Button's Tag and do nothing
                // if it is not a template item.
                if (!(sender is Button button && button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                ModuleAdvSearch advSearch = new();
                // The dialog gets the shared SearchColumns and SetAdvSearch as its save callback.
                // The template being edited is passed in so its conditions are shown.
                advSearch.IniAdvSearch(AdvSearchKey, SearchColumns, SetAdvSearch, item);
                ShellWindow.PopupShowDialog("筛选", advSearch,
                    Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error($"{AdvSearchKey}编辑高级筛选", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button && button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                MessageBoxResult result = JwMessageBox.Show($"确定要删除[{item.TemplateName}]?",
                    HuiChuan.Prompt.CaptionTipS, JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and the one to remove is found by UUID
                    // rather than by reference, because the item in the combo box is not the same
                    // object as the freshly loaded one. If no UUID matches, the unchanged list is
                    // saved again.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, DataCache.UserId, DataBase.DataBase);
                    MAdvSearchTemplateItem itemdele = null;
                    foreach (MAdvSearchTemplateItem itermplate in templates)
                    {
                        if (item.UUID == itermplate.UUID)
                        {
                            itemdele = itermplate;
                            break;
                        }
                    }
                    if (itemdele != null)
                    {
                        templates.Remove(itemdele);
                    }
                    AdvSearchManager.SaveTemplates(AdvSearchKey, DataCache.UserId, templates);

                    // Reloads the combo box so the deleted template disappears.
                    this.IniDefaultAdvSearch();
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error($"{AdvSearchKey}删除高级筛选", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch addvSearch = new();
                addvSearch.IniAdvSearch(AdvSearchKey, SearchColumns, SetAdvSearch);
                ShellWindow.PopupShowDialog("筛选", addvSearch,
                    Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error($"{AdvSearchKey}新增高级筛选", ex);
            }
        }

        /// <summary>
        /// Called by the advanced-search dialog after a save. The combo box list always reloads.
        /// When a template is given, its filter is applied to the grid, labelled with the template
        /// name, and the data is refreshed.
        /// </summary>
        private void SetAdvSearch(MAdvSearchTemplateItem item)
        {
            this.IniDefaultAdvSearch();
            if (item == null)
            {
                return;
            }
            WhereBuilder search = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_SEMSeniorIosApp.SetFilterCustomWhere("搜索", item.TemplateName, search);
            this.RefreshData();
        }

        private void IniDefaultAdvSearch()
        {
            // Loading runs on a thread pool thread so that reading templates does not block the
            // UI.
            ThreadPoolHelper.Work(WorkAdvSearch);
        }

        private void WorkAdvSearch()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, DataCache.UserId, DataBase.DataBase);
            // The combo box is a UI element, so its ItemsSource is assigned through BeginInvoke on
            // the UI thread. BeginInvoke does not wait, so callers of IniDefaultAdvSearch cannot
            // rely on the list being updated when it returns.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            });
        }
        #endregion

        #region 计划监控  1/2
        /// <summary>
        /// Attaches a plan-id filter from a key/value item whose Tag holds the plan id and whose
        /// Key holds the display name. A Tag of 0 or below adds no filter. For example, Tag "42"
        /// with Key "P" attaches PlanId == 42 labelled "P" under the key AdvSearchKey + "计划".
        /// </summary>
        internal void SetPlanFilter(KeyValueItem a)
        {
            try
            {
                long cur = a.Tag.ToLong();
                if (cur > 0)
                {
                    string name = a.Key;
                    WhereBuilder Com = new();
                    Com.And(DataBase.PlanList.PlanId == cur);

                    this.JwDataGrid_SEMSeniorIosApp.SetFilterAttach(AdvSearchKey + "计划", "行业", name, Com);
                }
            }
            catch (Exception r)
            {
                JwLogManager.LoggerTools.Error("行业", r);
            }
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 选择应用
        /// </summary>
        /// <param name="datas"></param>
        private void SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> datas)
        {
            // Applies the apps chosen in the picker to every selected idea, one account at a time
            // in parallel. datas must hold an entry for each selected account, or its indexer
            // throws inside the loop. The lock guards _Count because the loop bodies run at the
            // same time. A cancelled Progress stops any account not yet started and skips
            // SetHandlerEvend. The panel and grid are refreshed once LoadingProgressData returns.
            object _lock = new object();
            try
            {
                var key = GetPlanIdKey();
                if (key == null)
                {
                    return;
                }
                var _Title = "批量保存";

                CommonManager.LoadingProgressData(_Title, "", new Action<CustomProgress>(customprogress =>
                {
                    // Progress starts at 0, out of the number of accounts selected.
                    customprogress.ReportProgress(0, key.Count);

                    int _Count = 0;
                    Progress _Progress = new Progress(_Title);
                    Parallel.ForEach(key, (item) =>
                    {
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        // Updates all selected ideas of one account in a single BLL call and adds
                        // the returned count to the shared total.
                        var result = BSEMSeniorIosApp.UpdataAPPEditor(item.Key, item.Value, datas[item.Key], _Progress);
                        lock (_lock)
                        {
                            _Count += result;
                        }
                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.SetHandlerEvend();
                }), null, 100);
                this.RefreshControl();
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("选择应用", ex);
            }
        }

        /// <summary>
        /// 表格数据修改
        /// </summary>
        /// <param name="obj"></param>
        private void AutoEdit_SetEditValue(string obj)
        {
            // Fills the AutoEdit panel from one editor row. obj is "accountId_ideaId", for example
            // "12_345" gives account 12 and idea 345, and any other shape is ignored. If the row
            // is not found exactly once, the panel is cleared. Otherwise one value per mapped
            // column is passed in mColumns order: the state as its EIdeaStatus description, the
            // app id as a JSON bundle, and other columns as raw strings. Pic, download URL,
            // material relations and editor tag are left out. The row's repeat tag and local
            // status are then shown as the panel's error state.
            try
            {
                if (this.mColumns == null)
                {
                    this.IniValueColumns();
                }
                List<SqlColumn> columns = this.mColumns.Values.ToList();
                // These three columns are read even when the panel does not map them, because the
                // app bundle and SetError below need them.
                columns.Add((SqlColumn)DataBase.SEMSeniorIosAppEditor.RepeatTag);
                columns.Add((SqlColumn)DataBase.SEMSeniorIosAppEditor.LocalStatus);
                columns.Add((SqlColumn)DataBase.SEMSeniorIosAppEditor.EditorTag);


                // Columns handled only inside the app-id bundle, or not shown, so the loop below
                // adds no value of their own for them.
                List<string> typelist = new() { DataBase.SEMSeniorIosAppEditor.Apppic.Name,
                DataBase.SEMSeniorIosAppEditor.Appdownloadurl.Name,DataBase.SEMSeniorIosAppEditor.MaterialLibRelations.Name,
                DataBase.SEMSeniorIosAppEditor.EditorTag.Name};

                Command command = DataBase.SEMSeniorIosAppEditor.Select(columns.ToArray());
                string[] spilts = obj.Split(new char[] { '_' });
                if (spilts == null || spilts.Length != 2)
                {
                    return;
                }
                long accId = spilts[0].ToLong();
                long ideaid = spilts[1].ToLong();
                command.WhereBuilder = DataBase.SEMSeniorIosAppEditor.IdeaId == ideaid;
                DataReader result = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                if (result.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem di = result.Read().First();
                List<string> items = new List<string>();
                foreach (var item in this.mColumns.Values)
                {
                    if (item.Column.Name.Equals(DataBase.SEMSeniorIosAppEditor.State.Name))
                    {
                        object val = di[item.Column];
                        // A null state shows as an empty string instead of an enum description.
                        items.Add(val == null ? "" : ((EIdeaStatus)val.ToInt()).ToDesc());
                    }
                    else if (!typelist.Contains(item.Column.Name))
                    {
                        if (item.Column.Name.Equals(DataBase.SEMSeniorIosAppEditor.Appid.Name))
                        {
                            // The app field carries several columns at once, serialized as one
                            // JSON object keyed by column name. Appid is added only when the
                            // material relations hold an entry with LibType 3 and a non-zero
                            // LibId.
                            Dictionary<string, string> dictionary = new Dictionary<string, string>();
                            dictionary[DataBase.SEMSeniorIosAppEditor.EditorTag.Name] = (string)di[DataBase.SEMSeniorIosAppEditor.EditorTag];
                            dictionary[DataBase.SEMSeniorIosAppEditor.Appname.Name] = (string)di[DataBase.SEMSeniorIosAppEditor.Appname];
                            dictionary[DataBase.SEMSeniorIosAppEditor.Apppic.Name] = (string)di[DataBase.SEMSeniorIosAppEditor.Apppic];
                            dictionary[DataBase.SEMSeniorIosAppEditor.Appdownloadurl.Name] = (string)di[DataBase.SEMSeniorIosAppEditor.Appdownloadurl];
                            // Deserialize is given a new empty list as its fallback, so the Find
                            // call below always has a list to search.
                            var library = MyJson.Deserialize<List<MaterialLibRelationVo>>(di[DataBase.SEMSeniorIosAppEditor.MaterialLibRelations], new());
                            var appMaterialType = library.Find(a => a.LibType == 3);
                            if (appMaterialType != null && appMaterialType.LibId != 0)
                                dictionary[DataBase.SEMSeniorIosAppEditor.Appid.Name] = appMaterialType.LibId.ToString();
                            items.Add(MyJson.SerializeObject(dictionary, ""));
                        }
                        else
                            items.Add((string)di[item.Column]);
                    }

                }
                this.AutoEdit.SetListValue(items);
                // The repeat tag and local status read from the row are passed to the panel as its
                // error state.
                this.AutoEdit.SetError((long?)di[DataBase.SEMSeniorIosAppEditor.RepeatTag], (string)di[DataBase.SEMSeniorIosAppEditor.LocalStatus]);

            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("关键词编辑", ex);
            }
        }

        /// <summary>
        /// Applies per-id values for one panel field to the selection, for example a different
        /// value for each selected idea. It returns early when columns are not yet mapped, when the
        /// dictionary is null or empty, or when the key is blank. A field name that does not map to
        /// a column is logged and dropped.
        /// </summary>
        private void AutoEdit_DicValueChanged(string key, Dictionary<long, string> dic)
        {
            try
            {
                if (this.mColumns == null || dic == null || dic.Count == 0 || string.IsNullOrEmpty(key))
                {
                    return;
                }
                string name = ControlHelper.GetName(key);
                if (!this.mColumns.TryGetValue(name, out SqlColumn column))
                {
                    JwLogManager.LoggerTools.Error($"获取自动获取字段{name}不存在");
                    return;
                }
                // EditManager is given providers for the selection rather than fixed lists, along
                // with the refresh callback and BSEMSeniorIosApp.UpdataEditor, so it reads the
                // current selection when it runs.
                EditManager.EditBatchMethod(column.Column, dic, this.GetSelectedCount, this.GetIds,
                    this.RefreshControl, BSEMSeniorIosApp.UpdataEditor, this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("", ex);
            }
        }

        /// <summary>
        /// Writes a single changed panel value to every selected row. Unchanged data is ignored. An
        /// empty value is ignored when more than one row is selected, so one blank field is not
        /// written across many rows. The app-id field is also ignored, because its JSON bundle is
        /// not written through this path.
        /// </summary>
        private void AutoEdit_ChangedEvent(string key, Prilarix.ExControl.Models.JwReturnData data)
        {
            try
            {
                if (this.mColumns == null)
                {
                    this.IniValueColumns();
                }
                if (!data.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(data.Value) && this.GetSelectedCount() > 1)
                {
                    return;
                }
                string name = ControlHelper.GetName(key);
                if (!this.mColumns.TryGetValue(name, out SqlColumn column))
                {
                    JwLogManager.LoggerTools.Error($"获取自动获取字段{name}不存在");
                    return;
                }
                if (column.Name.Equals(DataBase.SEMSeniorIosAppEditor.Appid.Name))
                {
                    return;
                }

                string value = data.Value;
                EditManager.EditorMethod(column.Column, value, GetSelectedCount, GetIds,
                  RefreshControl, BSEMSeniorIosApp.UpdataEditor, this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeys);

            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error(ex);
            }
        }

        /// <summary>
        /// Builds mColumns from the panel's attachment column names by exact, case-sensitive match
        /// against the editor table. Names with no matching column are dropped silently. If it
        /// throws midway, mColumns keeps whatever entries were added before the error.
        /// </summary>
        private void IniValueColumns()
        {
            try
            {
                List<string> columns = this.AutoEdit.AttachmentColumns();

                this.mColumns = new Dictionary<string, SqlColumn>();
                List<Column> all = DataBase.SEMSeniorIosAppEditor.GetColumns().ToList();
                foreach (string item in columns)
                {
                    Column sc = all.Find(a =>
                    {
                        return a.Name.Equals(item);
                    });
                    if (sc is not null)
                    {
                        this.mColumns[item] = (SqlColumn)sc;
                    }

                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("", ex);
            }
        }

        /// <summary>
        /// 获取创意信息
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> GetIOSApp()
        {
            try
            {
                // GetIds groups the selected ideas by platform and account. Each group yields one
                // app module.
                List<SelectedIndex<long>> ideaInfos = GetIds();
                if (ideaInfos == null)
                {
                    return null;
                }
                Dictionary<long, Dictionary<string, object>> dic = new();
                Dictionary<long, string> names = new();

                foreach (SelectedIndex<long> item in ideaInfos)
                {
                    // Each account name is fetched once and cached in names, so many groups for
                    // one account cost one lookup.
                    if (!names.TryGetValue(item.accId, out string accountname))
                    {
                        accountname = BAccount.GetAccountName(item.accId, true);
                        names[item.accId] = accountname;
                    }

                    // Only the first idea id of each group is used to load the current app
                    // details. A group with no details is skipped and gets no module.
                    var src = HuiChuan.Bll.BSEMSeniorAndroidDetail.GetIOSApps(item.accId, item.keys[0]);
                    if (src == null) continue;

                    ModuleAndroidIOSApp module = new ModuleAndroidIOSApp();
                    module.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    module.SetAccId(item.accId, QuaveNor.Feed.Lanmenia.EObjectiveType.SEMApplication);
                    // The current app fills the module. The flag is true only when the row's
                    // EditorTag parses to 1, and a missing or unparsable tag counts as 0.
                    module.SetValue(GetModuleAndroidIOSAppItem(src), MyConvert.ToInt((string)src.Value[DataBase.SEMSeniorIosAppEditor.EditorTag], 0) == 1);
                    module.JwGroupBox_AppType.SetSelectedByKey("AppStore");
                    module.JwGroupBox_AppType.IsEnabled = false;

                    // The module is shown under a label such as "Name(ID:12)". Keying by account
                    // means a later group for the same account, from another platform, replaces
                    // the earlier entry.
                    dic[item.accId] = new Dictionary<string, object> { [accountname + "(ID:" + item.accId + ")"] = module };
                }
                return dic;
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("获取SEARCH账户下IOSApp", ex);
                return null;
            }
        }

        /// <summary>
        /// Turns an app-detail row into the picker's item. A missing row gives null. packageKey
        /// comes from the material relation with LibType 2, or 0 if there is none, and the logo,
        /// name, download URL and update time are copied as strings.
        /// </summary>
        private ModuleAndroidIOSAppItem GetModuleAndroidIOSAppItem(DataReaderItem? val)
        {
            try
            {
                if (!val.HasValue)
                {
                    return null;
                }
                ModuleAndroidIOSAppItem apppic = new();
                var dr = val.Value;
                var library = MyJson.Deserialize<List<MaterialLibRelationVo>>((string)dr[DataBase.SEMSeniorIosAppEditor.MaterialLibRelations], new()).Find(a => a.LibType == 2);
                apppic.packageKey = library == null ? 0 : library.LibId;
                apppic.appLogo = (string)dr[DataBase.SEMSeniorIosAppEditor.Apppic];
                apppic.appName = (string)dr[DataBase.SEMSeniorIosAppEditor.Appname];
                apppic.downloadUrl = (string)dr[DataBase.SEMSeniorIosAppEditor.Appdownloadurl];
                apppic.updateTime = (string)dr[DataBase.SEMSeniorIosAppEditor.UpdateTime];
                return apppic;
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("验证详情获取创意apps", ex);
                return null;
            }

        }


        /// <summary>
        /// 获取创意信息
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> GetIOSApp(List<long> accountIds)
        {
            // Builds an empty app picker for each given account id, with no current app filled in,
            // labelled and set up like the modules in the other GetIOSApp overload.
            try
            {
                Dictionary<long, Dictionary<string, object>> dic = new();
                foreach (var accountId in accountIds)
                {
                    string accountname = BAccount.GetAccountName(accountId, true);
                    ModuleAndroidIOSApp module = new ModuleAndroidIOSApp();
                    module.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    module.JwGroupBox_AppType.SetSelectedByKey("App Store");
                    module.JwGroupBox_AppType.IsEnabled = false;
                    module.SetAccId(accountId, QuaveNor.Feed.Lanmenia.EObjectiveType.SEMApplication);
                    dic[accountId] = new Dictionary<string, object> { [accountname + "(ID:" + accountId + ")"] = module };

                }
                return dic;
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("获取SEARCH账户下IOSApp", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取选中的数量
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return this.JwDataGrid_SEMSeniorIosApp.SelectedCount;
        }

        /// <summary>
        /// 获取选择
        /// </summary>
        /// <returns></returns>
        private List<SearchKey> GetSearchKeys()
        {
            // Returns the grid's raw selected keys, ungrouped. CopyManager receives this and
            // Convert and does the grouping itself.
            return this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeys();
        }

        /// <summary>
        /// 选择的创意Id
        /// </summary>
        private Dictionary<long, List<long>> GetPlanIdKey()
        {

            // Reads the selection inside InvokeHelper.Invoke, so the grid is read on the UI thread
            // even when callers such as SelecteApps or the upload window run elsewhere. Invoke
            // waits, so _Keys is filled before Convert runs.
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeys();
            });

            return Convert(_Keys);
        }

        /// <summary>
        /// 转化
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups selected keys by the account id in each key's DBIndex, keeping their order
            // and any duplicates. Each first key part is cast directly to long. For example,
            // (account 7, idea 1), (account 7, idea 2), (account 9, idea 3) gives {7: [1, 2], 9:
            // [3]}. An empty list gives an empty dictionary.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return dic;
        }

        /// <summary>
        /// 获取选择项的ID
        /// </summary>
        private List<SelectedIndex<long>> GetIds()
        {
            // Flattens the platform → account → ideas grouping into one SelectedIndex per platform
            // and account pair. If grouping throws, the error is logged and the entries added so
            // far are returned.
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();

            try
            {
                var keys = this.JwDataGrid_SEMSeniorIosApp.GetSelectedKeys();
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> item in this.ConvertByPlat(keys))
                {
                    foreach (var item1 in item.Value)
                    {
                        result.Add(new SelectedIndex<long>(item.Key, item1.Key, item1.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                JwLogManager.LoggerTools.Error("获取选择项的ID", ex);
            }

            return result;
        }

        private Dictionary<int, Dictionary<long, List<long>>> ConvertByPlat(List<SearchKey> a)
        {
            // Groups keys first by DBIndex.Plat and then by account id. Here the first key part is
            // read as a string and parsed to long. For example, keys (plat 1, account 7, "5") and
            // (plat 1, account 7, "6") give {1: {7: [5, 6]}}. An empty list gives an empty
            // dictionary.
            Dictionary<int, Dictionary<long, List<long>>> dic = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] keys = a.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return dic;
            }
            foreach (SearchKey item in keys)
            {
                int plat = item.DBIndex.Plat;
                long accid = item.DBIndex.ID;
                long ideaid = ((string)item.Key[0]).ToLong();
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(accid))
                {
                    dic[plat][accid] = new List<long>();
                }
                dic[plat][accid].Add(ideaid);
            }
            return dic;
        }

        #endregion
    }
}
