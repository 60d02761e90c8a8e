/*
 * Builds and wires the plan grid view. The constructor creates the hotkey commands and selection
 * lists, loads the XAML, builds a search cache keyed on plan and account ids, and then sets up the
 * columns and all event handlers. The grid gets its rows and search indices through delegates
 * pointing back into this control, and the embedded plan editor reads the current selection back
 * through callbacks. Double-clicking a row raises DoubleClickEvent with the plan's id, name and
 * delivery mode. The batch-add buttons open a modal batch-add module only after a click-frequency
 * check, and most handlers log exceptions instead of letting them reach the UI.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.V3;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SearchCache = Prilarix.Data.V3.SearchCache;
using RuntimeInitializer = Prilarix.ExControl.Internal.RuntimeInitializer;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Rebuilds searchColumnTypes from BPlan.DisplayColumn. For each SQL column it asks
        /// CreateColumn for a grid column and a search type, keeps only the search types that are
        /// non-null, and discards the grid column. If an exception occurs it is logged, and the
        /// list keeps whatever entries were added before the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSearchColumnTypes()
        {
            try
            {
                // Assigns a fresh list rather than clearing the old one, so repeated calls never
                // append duplicates to the previous entries.
                searchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, Prilarix.Data.V3.SqlColumn> item in BPlan.DisplayColumn)
                {
                    ExGridDataColumn ColumnXaml;
                    MSearchColumnType MSearchColumnType;
                    CreateColumn(item.Value, out ColumnXaml, out MSearchColumnType);
                    if (MSearchColumnType != null)
                    {
                        searchColumnTypes.Add(MSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(19898), ex);
            }
        }

        public event Action<List<QuaveNor.Model.SelectedIndex<long>>> ReloadTreePlanEvent;

        /// <summary>
        /// Handlers receive the plan id, the plan name and the delivery mode, which is EVEN when
        /// the lookup finds none.
        /// </summary>
        public event Action<long, string, EDeliveryMode> DoubleClickEvent;

        /// <summary>
        /// InitializeComponent must run before InitColumns and InitEvents, because those touch
        /// named XAML elements that are null until it runs. The routed commands are created before
        /// InitEvents so the hotkey blocks there can assign them to their command bindings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanControl()
        {
            RuntimeInitializer.Initialize();
            controlName = StringTable.Get(121626);
            hotkeyCommand1 = new RoutedCommand();
            hotkeyCommand2 = new RoutedCommand();
            hotkeyCommand3 = new RoutedCommand();
            hotkeyCommand4 = new RoutedCommand();
            hotkeyCommand5 = new RoutedCommand();
            hotkeyCommand6 = new RoutedCommand();
            hotkeyCommand7 = new RoutedCommand();
            hotkeyCommand8 = new RoutedCommand();
            hotkeyCommand9 = new RoutedCommand();
            planIdList = new List<long>();
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The search cache is keyed on the plan id and account id columns and takes its rows
            // from GetSearchSource.
            searchCache = new SearchCache(GetSearchSource(), new Prilarix.Data.V3.Column[] { Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.Account.AccountId });
            InitColumns();
            InitEvents();
        }

        /// <summary>
        /// Attaches every handler exactly once. Because it uses +=, calling it a second time would
        /// subscribe each handler again and make every click fire twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            // Several toolbar buttons share their handlers with the context menu items wired
            // further down (copy, cut, paste, delete, delete-and-re-add, restore, upload, export),
            // so both entry points run the same code.
            Button_Tool1.Click += Tool1_Click;
            Button_Tool2.Click += Tool2_Click;
            Button_Tool3.Click += Tool3_Click;
            Button_Tool4.Click += Tool4_Click;
            Button_EasyCopy.Click += EasyCopy_Click;
            Button_Tool5.Click += Tool5_Click;
            Button_Tool6.Click += Tool6_Click;
            Button_Delete.Click += Delete_Click;
            Button_DeleteReAdd.Click += DeleteReAdd_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Tool7.Click += Tool7_Click;
            Button_Restore.Click += Restore_Click;
            Button_Tool8.Click += Tool8_Click;
            JwButtonBoxItem_Upload.Click += Upload_Click;
            Button_Copy.Click += Copy_Click;
            Button_Paste.Click += Paste_Click;
            Button_Cut.Click += Cut_Click;
            Button_Tool9.Click += Tool9_Click;
            Button_EnableChengxt.Click += Button_EnableChengxt_Click;
            Button_BatchAddExist.Click += BatchAddExist_Click;
            Button_BatchAddCopyPlan.Click += BatchAddCopyPlan_Click;
            Button_BatchAddKeyword.Click += BatchAddKeyword_Click;
            // The grid holds no data source of its own; it calls back into this control to compute
            // search indices and to load its rows.
            JwDataGrid_Plan.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Plan.LoadData = LoadGridData;
            JwDataGrid_Plan.SearchWatermark = StringTable.Get(121638);
            // The + 307 turns the number into text, so the key is the table string followed by
            // those digits.
            JwDataGrid_Plan.SearchUnique = StringTable.Get(121660) + 307;
            JwDataGrid_Plan.ColumnHeaderChanged += OnColumnHeaderChanged;
            JwDataGrid_Plan.SelectedKeysChanged += OnSelectedKeysChanged;
            // The editor pane pulls the selected keys, models, group ids and count from this
            // control, and it asks this control to refresh the grid or the grid editor after
            // edits.
            PlanEdit.GetSelectedKey += GetSelectedKeys;
            PlanEdit.GetExSelectedModelEvent += getExSelectedModel;
            PlanEdit.GetSelectedGroupIds += GetSelectedGroupIds;
            PlanEdit.GetSelectedCount += GetSelectedCount;
            PlanEdit.RefreshGridEditor += RefreshGridEditor;
            PlanEdit.RefreshGrid += RefreshGrid;
            JwDataGrid_Plan.TrackingFilterEvent += OnTrackingFilter;
            JwDataGrid_Plan.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_Plan.TrackingTextSearchEvent += OnTrackingTextSearch;
            // These set the value and display member paths for the saved advanced-search entries.
            // LoadAdvSearchItems runs only after the add, delete and edit handlers are attached.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = StringTable.Get(20006);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = StringTable.Get(20018);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_AddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_DeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_EditClick;
            LoadAdvSearchItems();
            JwDataGrid_Plan.SelectedCountChanged += OnSelectedCountChanged;
            // Each hotkey block is optional. When HotkeyManager returns null for a key name, that
            // block's command binding gets no command and its key binding stays inert. When the
            // lookup returns a model, its Key and Modifier form the chord that triggers the
            // matching Executed handler. The blocks are not in numeric order; each one touches
            // only its own binding pair.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7548));
            if (hotkey != null)
            {
                CommandBinding_Hotkey9.Command = hotkeyCommand9;
                CommandBinding_Hotkey9.Executed += Hotkey9_Executed;
                KeyBinding_Hotkey9.Key = hotkey.Key;
                KeyBinding_Hotkey9.Modifiers = hotkey.Modifier;
                // The key binding reuses the command binding's command object, which is what
                // routes the chord to the Executed handler attached just above.
                KeyBinding_Hotkey9.Command = CommandBinding_Hotkey9.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7570));
            if (hotkey != null)
            {
                CommandBinding_Hotkey1.Command = hotkeyCommand1;
                CommandBinding_Hotkey1.Executed += Hotkey1_Executed;
                KeyBinding_Hotkey1.Key = hotkey.Key;
                KeyBinding_Hotkey1.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey1.Command = CommandBinding_Hotkey1.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7670));
            if (hotkey != null)
            {
                CommandBinding_Hotkey3.Command = hotkeyCommand3;
                CommandBinding_Hotkey3.Executed += Hotkey3_Executed;
                KeyBinding_Hotkey3.Key = hotkey.Key;
                KeyBinding_Hotkey3.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey3.Command = CommandBinding_Hotkey3.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7580));
            if (hotkey != null)
            {
                CommandBinding_Hotkey6.Command = hotkeyCommand6;
                CommandBinding_Hotkey6.Executed += Hotkey6_Executed;
                KeyBinding_Hotkey6.Key = hotkey.Key;
                KeyBinding_Hotkey6.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey6.Command = CommandBinding_Hotkey6.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7596));
            if (hotkey != null)
            {
                CommandBinding_Hotkey8.Command = hotkeyCommand8;
                CommandBinding_Hotkey8.Executed += Hotkey8_Executed;
                KeyBinding_Hotkey8.Key = hotkey.Key;
                KeyBinding_Hotkey8.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey8.Command = CommandBinding_Hotkey8.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7614));
            if (hotkey != null)
            {
                CommandBinding_Hotkey4.Command = hotkeyCommand4;
                CommandBinding_Hotkey4.Executed += Hotkey4_Executed;
                KeyBinding_Hotkey4.Key = hotkey.Key;
                KeyBinding_Hotkey4.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey4.Command = CommandBinding_Hotkey4.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7626));
            if (hotkey != null)
            {
                CommandBinding_Hotkey7.Command = hotkeyCommand7;
                CommandBinding_Hotkey7.Executed += Hotkey7_Executed;
                KeyBinding_Hotkey7.Key = hotkey.Key;
                KeyBinding_Hotkey7.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey7.Command = CommandBinding_Hotkey7.Command;
            }
            hotkey = HotkeyManager.GetHotkey(StringTable.Get(7640));
            if (hotkey != null)
            {
                CommandBinding_Hotkey5.Command = hotkeyCommand5;
                CommandBinding_Hotkey5.Executed += Hotkey5_Executed;
                KeyBinding_Hotkey5.Key = hotkey.Key;
                KeyBinding_Hotkey5.Modifiers = hotkey.Modifier;
                KeyBinding_Hotkey5.Command = CommandBinding_Hotkey5.Command;
            }
            // The context menu reuses the toolbar handlers, apart from select-all and copy-name,
            // which exist only here.
            Menu_Copy.Click += Copy_Click;
            Menu_Cut.Click += Cut_Click;
            Menu_Paste.Click += Paste_Click;
            Menu_Delete.Click += Delete_Click;
            Menu_DeleteReAdd.Click += DeleteReAdd_Click;
            Menu_Restore.Click += Restore_Click;
            Menu_Upload.Click += Upload_Click;
            Menu_Export.Click += Button_Export_Click;
            Menu_SelectAll.Click += SelectAll_Click;
            Menu_CopyName.Click += CopyName_Click;
            JwDataGrid_Plan.MouseDoubleClick += JwDataGrid_Plan_MouseDoubleClick;
        }

        /// <summary>
        /// Saves the grid's current column layout under the Plan column configuration each time the
        /// headers change. A failed save is only logged, so the grid keeps working with its
        /// in-memory layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnHeaderChanged()
        {
            try
            {
                Client.Common.CacheColumnManager.Instance.Save(ColumnConfigEnum.Plan, JwDataGrid_Plan.Columns);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(20046), ex);
            }
        }

        /// <summary>
        /// Reads the grid's selected row and returns silently when it is not a PlanItem, which
        /// includes the case of no selection. The delivery mode is looked up by account id and plan
        /// id before the event is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Plan_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
				PlanItem planItem = JwDataGrid_Plan.GetSelectedData() as PlanItem;
				if (planItem == null)
				{
					return;
				}
				EDeliveryMode? eDeliveryMode = BPlan.getDevliveMode(planItem.accountid, planItem.planid);
				if (this.DoubleClickEvent != null)
				{
					Action<long, string, EDeliveryMode> doubleClickEvent = this.DoubleClickEvent;
					long num = planItem.planid;
					string planname = planItem.planname;
					EDeliveryMode? eDeliveryMode2 = eDeliveryMode;
					// A null lookup becomes EVEN, so subscribers always get a concrete mode. For
					// example, a plan with no stored mode is reported as EVEN, and a found mode
					// passes through unchanged.
					doubleClickEvent(num, planname, eDeliveryMode2.GetValueOrDefault(EDeliveryMode.EVEN));
				}
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(121674), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Appends a fixed suffix from the string table to the URL and sends a request with the
        /// given method and content type. It then reads the whole response body only to drain it
        /// and discards the text. There is no catch, so a timeout or an HTTP error status raises
        /// WebException from GetResponse to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendHttpRequest(string Url, string Method)
        {
            Url += StringTable.Get(121742);
            WebRequest webRequest = WebRequest.Create(Url);
            webRequest.Method = Method;
            webRequest.ContentType = StringTable.Get(121820);
            // WebRequest.Timeout is in milliseconds, so 6000 allows six seconds for the response.
            webRequest.Timeout = 6000;
            System.IO.Stream responseStream = ((HttpWebResponse)webRequest.GetResponse()).GetResponseStream();
            System.IO.StreamReader streamReader = new System.IO.StreamReader(responseStream);
            streamReader.ReadToEnd();
            responseStream.Close();
            streamReader.Close();
        }

        /// <summary>
        /// GetSelectedKeys is passed as a function rather than as a list, so RunSelectedProgress
        /// controls when the selection is read. CreateEnableChengxtProgress builds the work for
        /// those keys, and any exception from starting the progress is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_EnableChengxt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
				UtilWindow.RunSelectedProgress<long>(new Func<List<QuaveNor.Model.SelectedIndex<long>>>(GetSelectedKeys), CreateEnableChengxtProgress, StringTable.Get(121870));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(121884), ex);
            }
        }

        /// <summary>
        /// Runs only when UtilWindow.OperateFreqCheck passes. It sends a tracking click, configures
        /// a batch-add module in EXIST mode, and shows it as a modal dialog owned by the window
        /// that contains this control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchAddExist_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (UtilWindow.OperateFreqCheck())
                {
                    TrackingManager.ClickAsync(ETrackCode.V3_150, 1004000L, StringTable.Get(66906), StringTable.Get(36488));
                    ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                    moduleBatchAdd.SetType(ELocalMateriayType.UNIT, EExBatchTreeType.RADIO, EPlanBatchAddType.EXIST, true);
                    // Collapsed removes the app-add-mode grid from layout entirely, unlike Hidden,
                    // so it takes no space in the dialog.
                    moduleBatchAdd.Grid_AppAddMode.Visibility = System.Windows.Visibility.Collapsed;
                    ShellWindow.PopupShowDialog(StringTable.Get(121940), moduleBatchAdd, System.Windows.Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(66942), ex);
            }
        }

        /// <summary>
        /// Follows the same flow as BatchAddExist_Click but uses EXIST_COPY_PLAN mode and a
        /// different tracking label. It leaves Grid_AppAddMode at its default visibility, so that
        /// section stays visible in this mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchAddCopyPlan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (UtilWindow.OperateFreqCheck())
                {
                    TrackingManager.ClickAsync(ETrackCode.V3_150, 1004000L, StringTable.Get(109908), StringTable.Get(36488));
                    ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                    moduleBatchAdd.SetType(ELocalMateriayType.UNIT, EExBatchTreeType.RADIO, EPlanBatchAddType.EXIST_COPY_PLAN, true);
                    ShellWindow.PopupShowDialog(StringTable.Get(121940), moduleBatchAdd, System.Windows.Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(66942), ex);
            }
        }

        /// <summary>
        /// Follows the same flow as BatchAddExist_Click but uses KEYWORD mode and collapses
        /// Grid_AppAddMode. Its tracking call sends the same strings as the copy-plan button's
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchAddKeyword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (UtilWindow.OperateFreqCheck())
                {
                    TrackingManager.ClickAsync(ETrackCode.V3_150, 1004000L, StringTable.Get(109908), StringTable.Get(36488));
                    ModuleBatchAddAction moduleBatchAdd = new ModuleBatchAddAction();
                    moduleBatchAdd.SetType(ELocalMateriayType.UNIT, EExBatchTreeType.RADIO, EPlanBatchAddType.KEYWORD, true);
                    moduleBatchAdd.Grid_AppAddMode.Visibility = System.Windows.Visibility.Collapsed;
                    ShellWindow.PopupShowDialog(StringTable.Get(121940), moduleBatchAdd, System.Windows.Window.GetWindow(this));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringTable.Get(66942), ex);
            }
        }
    }
}
