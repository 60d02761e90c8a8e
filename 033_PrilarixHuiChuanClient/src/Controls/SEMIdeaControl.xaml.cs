/*
 * Shows the idea list as a grid over SEMIdeaEditor rows joined to plan, group, account and report
 * tables, alongside an edit panel, a toolbar, a context menu, hotkeys and saved advanced-search
 * templates. The grid loads data through two delegates that both go through GetIndexs. GetIndexs
 * turns the current grid condition and the left-tree selections into one SearchIndex per tree
 * item, and stores that condition in ToDataCondition. Most toolbar, menu and hotkey actions first
 * pass GlobalConfigManager.CheckOperate, read the grid selection, send a tracking click, and hand
 * the selection plus indexes rebuilt from ToDataCondition to a manager or popup module. Callbacks
 * such as UpdateSemdeaEditData reload the grid and then the edit panel. The constructor's order
 * matters: the SearchCache must exist before InitDataGrid gives it to the grid, and event wiring
 * comes last.
 */
using Prilarix.LanmeNia;
using log4net;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SEMIdea;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using System.Windows.Controls;
using System.IO;
using System.Text;
using Microsoft.Win32;
using CsvHelper;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using CommonTypeManager = QuaveNor.CommonTypeManager;
using GlobalConfigManager = Prilarix.HuiChuan.Client.Controls.Keyword.AcResultHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 推广想法
    /// </summary>
    public partial class SEMIdeaControl : MainControlContent
    {
        /// <summary>
        /// 可以操作的列项
        /// </summary>
        static readonly List<ColumnConfigEnum> ConfigEnumList = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.IdeaColumnConfig,
            ColumnConfigEnum.Title,
            ColumnConfigEnum.CreativeStyle,
            ColumnConfigEnum.ObjectiveType,
            ColumnConfigEnum.IdeaStatus,
            ColumnConfigEnum.Pause,
            ColumnConfigEnum.FilterWordCount,
            ColumnConfigEnum.FilterRuleCount,
            ColumnConfigEnum.FilterCreativeStyle,
            ColumnConfigEnum.Tag
        };
        /// <summary>
        /// Static, so every instance of this control shares one list. CreateColumns replaces it
        /// with the filterable columns it builds, and InitSearchColumnTypes does the same when
        /// called. The advanced-search dialogs receive whatever list the most recent of these calls
        /// produced.
        /// </summary>
        private static List<MSearchColumnType> SearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// Identifies this view's advanced-search templates when they are loaded and saved for the
        /// current user. It also prefixes the key of the plan filter set in LoadPlanId and the log
        /// messages written by the template handlers.
        /// </summary>
        private readonly string AdvSearchCacheKey = "cSE3618F600E0211EAA07F0700240F082CSEMAdv";
        #region 缓存
        /// <summary>
        /// Built in the constructor from the iniCommand query and handed to the grid in
        /// InitDataGrid. GetIndexs writes the grid's current sort onto it every time indexes are
        /// built, so the cache sorts the way the grid last asked.
        /// </summary>
        Data.V3.SearchCache SearchCache = null;
        /// <summary>
        /// 高级检索数据
        /// </summary>
        ExGridDataCondition ToDataCondition;

        #endregion
        /// <summary>
        /// Receives the text of the sender whenever the grid raises FilterHeaderCloseEvent. The
        /// call is null-conditional, so leaving this unset simply skips it.
        /// </summary>
        public Action<string> FilterHeaderCloseAction;


        #region 快捷键相关代码==============================================================
        /// <summary>
        ///新建快捷键
        /// </summary>
        private RoutedCommand btn_add_idea_new = new RoutedCommand();
        /// <summary>
        ///恢复快捷键
        /// </summary>
        private RoutedCommand btn_Restore_new = new RoutedCommand();
        /// <summary>
        ///删除重加快捷键
        /// </summary>
        private RoutedCommand btn_DeleReAdd_new = new RoutedCommand();
        /// <summary>
        ///删除快捷键
        /// </summary>
        private RoutedCommand btn_Delete_new = new RoutedCommand();
        /// <summary>
        ///批量新建快捷键
        /// </summary>
        private RoutedCommand btn_BatchAdd_new = new RoutedCommand();
        /// <summary>
        ///复制快捷键
        /// </summary>
        private RoutedCommand btn_copy_new = new RoutedCommand();
        /// <summary>
        ///粘贴快捷键
        /// </summary>
        private RoutedCommand btn_Paste_new = new RoutedCommand();
        /// <summary>
        ///剪切快捷键
        /// </summary>
        private RoutedCommand btn_Cut_new = new RoutedCommand();
        /// <summary>
        ///全选快捷键
        /// </summary>
        private RoutedCommand btn_SelectAll_new = new RoutedCommand();
        #endregion

        /// <summary>
        /// Holds the settings returned by the last word-edit dialog. They are passed into the next
        /// ModuleWordEdit so a reopened dialog starts from them, and they stay unchanged when a
        /// dialog returns no data.
        /// </summary>
        private WordEditModel WordEditModel = null;
        /// <summary>
        /// Same role as WordEditModel, for the URL edit dialog: the last returned settings pre-fill
        /// the next ModuleURLEdit.
        /// </summary>
        private URLEditModel URLEditModel = null;

        /// <summary>
        /// 推广想法
        /// </summary>
        public SEMIdeaControl()
        {
            // Set to an empty list before anything else. Until tree items are supplied, GetIndexs
            // loops over nothing and returns an empty index array.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache must exist before InitDataGrid runs, because InitDataGrid passes it to the
            // grid. Swapping these two calls would hand the grid a null cache.
            SearchCache = new SearchCache(iniCommand());
            InitDataGrid();
            // Handlers are wired only after the grid is initialised. This call also starts the
            // background load of the advanced-search template list.
            iniJwEvent();
        }

        private void iniJwEvent()
        {
            // Toolbar buttons route to the same handlers used by the context menu and the hotkeys.
            // Those handlers tell the menu path apart only by checking whether the sender is a
            // MenuItem, which changes the tracking code and nothing else.
            Button_Add.Click += btn_add_new_Click;
            Button_Export.Click += btn_Export_Click;
            ButtonItem_Delete.Click += btn_Delete_new_Click;
            ButtonItem_DeleReAdd.Click += btn_DeleReAdd_new_Click;
            Button_Restore.Click += btn_Restore_Click;
            Button_Copy.Click += btn_copy_new_Click;
            Button_Paste.Click += btn_Paste_new_Click;
            Button_Cut.Click += btn_Cut_new_Click;
            ButtonItem_WordEdit.Click += btn_wordEdit_new_Click;
            ButtonItem_UrlEdit.Click += btn_url_new_Click;
            Button_AddBatch.Click += btn_BatchAdd_new_Click;
            Button_SetTrackUrl.Click += btn_SetTrackUrl_new_Click;
            ButtonItem_AddPara.Click += btn_BatchAddPara_new_Click;
            ButtonItem_DelPara.Click += btn_BatchDelPara_new_Click;
            ButtonItem_SeniorReplace.Click += new RoutedEventHandler(btn_SeniorReplace_Click);
            JwButtonBoxItem_Upload.Click += btn_upload_new_Click;

            // The grid asks for data through these two delegates. Both go through GetIndexs, so
            // every load also updates ToDataCondition and the cache's sort.
            JwDataGrid_SEMIdea.GetSearchIndex = JwDataGrid_SEMIdea_GetSearchIndex;
            JwDataGrid_SEMIdea.LoadData = JwDataGrid_SEMIdea_LoadData;
            JwDataGrid_SEMIdea.SearchWatermark="请输入想法标题";
            JwDataGrid_SEMIdea.SearchUnique = "SEMIdea" + 307;
            // Each selection change reloads the edit panel with the newly selected keys.
            JwDataGrid_SEMIdea.SelectedKeysChanged += new Action<List<string>>(JwDataGrid_SEMIdea_SelectedKeysChanged);
            // The edit panel holds no selection of its own. It reads this grid's selected keys,
            // plan and group ids, count and extended selection through these callbacks, and it
            // calls UpdateSemdeaEditData to refresh after saving.
            SEMIdeaEdit.GetSelectedKey += GetSelectedIndexs;
            SEMIdeaEdit.GetSelectedGroupIds += GetSelectedGroupIds;
            SEMIdeaEdit.GetSelectedPlanIds += GetSelectedPlanIds;
            SEMIdeaEdit.GetSelectedCount += GetSelectedCount;
            SEMIdeaEdit.GetExSelectedModel += GetExSelected;
            SEMIdeaEdit.RefreshGrid += UpdateSemdeaEditData;
            JwDataGrid_SEMIdea.SelectedCountChanged += new Action<int, int>(JwDataGrid_SEMIdea_SelectedCountChanged);
            // Every column layout change is saved at once as the idea column configuration.
            JwDataGrid_SEMIdea.ColumnHeaderChanged += JwDataGrid_SEMIdea_ColumnHeaderChanged;
            JwDataGrid_SEMIdea.FilterHeaderCloseEvent += JwDataGrid_SEMIdea_FilterHeaderClose;

            JwDataGrid_SEMIdea.TrackingFilterEvent += JwDataGrid_SEMIdea_TrackingFilter;
            JwDataGrid_SEMIdea.TrackingSortChangedEvent += JwDataGrid_SEMIdea_TrackingSortChanged;
            JwDataGrid_SEMIdea.TrackingTextSearchEvent += JwDataGrid_SEMIdea_TrackingTextSearch;

            // Templates are both shown and selected by their TemplateName property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            // The template list loads on the thread pool, and the combo box is filled later on the
            // UI thread.
            RefreshAdvSearchList();

            HotkeyModel hotmodel = null;
            #region 热键注册

            //新建
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_add_new.ToString());
            // A shortcut is bound only when HotkeyManager returns a definition for it. With no
            // definition the block is skipped and no key gesture or command binding is set up
            // here. The same pattern repeats for each shortcut below.
            if (hotmodel != null)
            {
                CommandBinding_Add.Command = btn_add_idea_new;
                CommandBinding_Add.Executed += new ExecutedRoutedEventHandler(btn_add_idea_new_Click_Executed);
                btn_new.Key = hotmodel.Key;
                btn_new.Modifiers = hotmodel.Modifier;
                btn_new.Command = CommandBinding_Add.Command;
            }

            //恢复
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_Restore_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_Restore.Command = btn_Restore_new;
                CommandBinding_Restore.Executed += new ExecutedRoutedEventHandler(btn_Restore_new_Click_Executed);
                btn_Restore.Key = hotmodel.Key;
                btn_Restore.Modifiers = hotmodel.Modifier;
                btn_Restore.Command = CommandBinding_Restore.Command;
            }

            //删除重加
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_DeleReAdd_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_DeleReAdd.Command = btn_DeleReAdd_new;
                CommandBinding_DeleReAdd.Executed += new ExecutedRoutedEventHandler(btn_DeleReAdd_new_Click_Executed);
                btn_DeleReAdd.Key = hotmodel.Key;
                btn_DeleReAdd.Modifiers = hotmodel.Modifier;
                btn_DeleReAdd.Command = CommandBinding_DeleReAdd.Command;
            }

            //删除
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_Delete_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_Delete.Command = btn_Delete_new;
                CommandBinding_Delete.Executed += new ExecutedRoutedEventHandler(btn_Delete_new_Click_Executed);
                btn_Delete.Key = hotmodel.Key;
                btn_Delete.Modifiers = hotmodel.Modifier;
                btn_Delete.Command = CommandBinding_Delete.Command;
            }

            //批量新建
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_BatchCopy_new.ToString());
            // Batch add is looked up under the btn_BatchCopy_new hotkey name. Changing that
            // definition therefore changes this shortcut.
            if (hotmodel != null)
            {
                CommandBinding_BatchAdd.Command = btn_BatchAdd_new;
                CommandBinding_BatchAdd.Executed += new ExecutedRoutedEventHandler(btn_BatchAdd_new_Click_Executed);
                btn_batchAdd.Key = hotmodel.Key;
                btn_batchAdd.Modifiers = hotmodel.Modifier;
                btn_batchAdd.Command = CommandBinding_BatchAdd.Command;
            }

            //复制
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_copy_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_Copy.Command = btn_copy_new;
                CommandBinding_Copy.Executed += new ExecutedRoutedEventHandler(btn_copy_new_Click_Executed);
                btn_copy.Key = hotmodel.Key;
                btn_copy.Modifiers = hotmodel.Modifier;
                btn_copy.Command = CommandBinding_Copy.Command;
            }

            //粘贴
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_Paste_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_Paste.Command = btn_Paste_new;
                CommandBinding_Paste.Executed += new ExecutedRoutedEventHandler(btn_Paste_new_Click_Executed);
                btn_Paste.Key = hotmodel.Key;
                btn_Paste.Modifiers = hotmodel.Modifier;
                btn_Paste.Command = CommandBinding_Paste.Command;
            }

            //剪切
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_Cut_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_Cut.Command = btn_Cut_new;
                CommandBinding_Cut.Executed += new ExecutedRoutedEventHandler(btn_Cut_new_Click_Executed);
                btn_Cut.Key = hotmodel.Key;
                btn_Cut.Modifiers = hotmodel.Modifier;
                btn_Cut.Command = CommandBinding_Cut.Command;
            }

            //全选
            hotmodel = HotkeyManager.GetHotkey(CommandEnumNew.btn_SelectAll_new.ToString());
            if (hotmodel != null)
            {
                CommandBinding_SelectAll.Command = btn_SelectAll_new;
                // The select-all shortcut calls the grid's SelectAll. The context menu item
                // instead reaches SetSelectedAll through btn_SelectAll_Click.
                CommandBinding_SelectAll.Executed += new ExecutedRoutedEventHandler(btn_SelectAll_New_Click_Executed);
                btn_SelectAll_New.Key = hotmodel.Key;
                btn_SelectAll_New.Modifiers = hotmodel.Modifier;
                btn_SelectAll_New.Command = CommandBinding_SelectAll.Command;
            }

            // Context menu items reuse the toolbar handlers. Because their sender is a MenuItem,
            // those handlers record the shortcut-menu tracking code 1014000 instead of the toolbar
            // code.
            Menu_Copy.Click += btn_copy_new_Click;
            Menu_Cut.Click += btn_Cut_new_Click;
            Menu_Paste.Click += btn_Paste_new_Click;
            Menu_Delete.Click += btn_Delete_new_Click;
            Menu_DeleteReAdd.Click += btn_DeleReAdd_new_Click;
            Menu_Restore.Click += btn_Restore_Click;
            Menu_Upload.Click += btn_upload_new_Click;
            Menu_Export.Click += btn_Export_Click;
            Menu_SelectAll.Click += btn_SelectAll_Click;
            Menu_CopyName.Click += btn_CopyName_Click;

            #endregion
        }

        private GetExSelectedModel GetExSelected()
        {
            // Builds the extended selection from the grid and from indexes rebuilt with the last
            // stored condition. Calling GetIndexs here also stores that same condition in
            // ToDataCondition again.
            return GetSelectKeyHelper.getExSelectedKeys(JwDataGrid_SEMIdea, GetIndexs(ToDataCondition));
        }

        private void JwDataGrid_SEMIdea_FilterHeaderClose(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors here, including a null sender, end in the catch below and are only
                // logged.
                FilterHeaderCloseAction?.Invoke(sender.ToString());

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("IdeaControl.FilterHeaderCloseEvent error=====", ex);
            }
        }
        private void JwDataGrid_SEMIdea_ColumnHeaderChanged()
        {
            try
            {
                //保存更改
                GlobalConfigManager.SaveColumnConfig(ColumnConfigEnum.IdeaColumnConfig, JwDataGrid_SEMIdea.Columns);


            }
            catch (Exception e)
            {
                LogHelper.Log.Error("MainIdea.ColumnHeaderChanged error=====", e);
            }
        }

        private void btn_SeniorReplace_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The count comes from the grid, so an empty selection shows the notice and stops
                // before the replace module is built.
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }

                // The module receives the selection helper as a delegate, together with the grid
                // and the current indexes, so it can resolve the selection itself. It also gets
                // UpdateSemdeaEditData to refresh the grid and the edit panel afterwards.
                ModuleSeniorReplace batchReplace = new ModuleSeniorReplace(ELocalMateriayType.SEMIdea, _Count, Prilarix.HuiChuan.Common.GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, this.GetIndexs(ToDataCondition), BSEMIdea.SeniorReplaceName, this.UpdateSemdeaEditData);
                ShellWindow.PopupShowDialog("", batchReplace, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(OperMenuEnum.BatchReplace.ToDesc(), ex);

            }
        }

        private void btn_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                // Copying names is capped at 5000 selected rows. For example, 5000 rows are
                // copied, while 5001 shows the notice and copies nothing.
                if (_Count > 5000)
                {
                    MessageBoxX.Show("单次复制标题名称最多5000个关键词", "提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "复制名称");

                // Selected keys are passed as a delegate, together with Convert, which groups idea
                // ids by account index.
                CopyManager.CopySemIdea(GetSelectedSearchKeys, this.Convert, _Count, true);

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_CopyName_Click error ===", ex);
            }
        }

        private void btn_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "全选");

                // The context-menu select-all uses SetSelectedAll, unlike the SelectAll call made
                // by the hotkey.
                JwDataGrid_SEMIdea.SetSelectedAll();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_SelectAll_Click error ===", ex);
            }
        }

        private void JwDataGrid_SEMIdea_SelectedCountChanged(int Count, int Selected)
        {
            // Only the first argument decides. A Count of zero or less disables the edit panel,
            // and any positive Count enables it, whatever Selected holds.
            if (Count <= 0)
            {
                SEMIdeaEdit.IsEnabled = false;
            }
            else
            {
                SEMIdeaEdit.IsEnabled = true;
            }
        }

        #region 热键处理
        private void btn_add_idea_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // A null sender makes the shared handler take its non-menu branch, so a hotkey use
                // is tracked like a toolbar click. The other hotkey handlers below pass null the
                // same way.
                btn_add_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_BatchAdd_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_BatchAdd_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_Restore_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_DeleReAdd_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_DeleReAdd_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_Delete_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_Delete_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_copy_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_copy_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_Paste_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_Paste_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_Cut_new_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                btn_Cut_new_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void btn_SelectAll_New_Click_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_SEMIdea.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        #endregion


        Command iniCommand()
        {
            // Selects every display column of BSEMIdea from the editor table. The inner joins keep
            // only ideas that have a matching plan, plan editor row, group, group editor row and
            // account.
            Command command = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Select(BSEMIdea.DisplayColumn.Values.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId, IdeaList.IdeaId));
            command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
            command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
            command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
            command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
            command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // The report statistics table is left-joined, so ideas without statistics still
            // appear, with empty report values.
            command.LeftJoin(IdeaList, IdeaReportConvertStatis, new ColumnPair(IdeaList.IdeaId, IdeaReportConvertStatis.IdeaId));
            return command;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                List<ExGridDataColumn> columns = CreateColumns(out int splitNum);
                // The default order is the editor tag column, descending.
                ExGridDataSort sort = new ExGridDataSort(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // splitNum is the count CreateColumns derived from its fixed columns; the other
                // numbers pass to the grid unchanged.
                JwDataGrid_SEMIdea.InitDataGrid(SearchCache, columns, sort, splitNum, 100, 50, 2000);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("MainSEMIdea.InitDataGrid error=====", e);
            }
        }

        private void InitSearchColumnTypes()
        {
            try
            {
                // Rebuilds the static search list from BIdea.DisplayColumn. Only columns for which
                // SetColumnFilter returns a search type are added.
                SearchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType searchColumnType;
                    SetColumnFilter(item.Value, out exGridDataColumn, out searchColumnType);
                    if (searchColumnType != null)
                    {
                        SearchColumnTypes.Add(searchColumnType);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("searchInit error", e);
            }
        }

        #region 新建、删除、复制、粘贴等操作

        private void btn_upload_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CheckOperate gates each editing action. When it returns false, the handler
                // returns without showing anything itself.
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                if (JwDataGrid_SEMIdea.SelectedCount == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                // This check only picks which tracking code is sent. The upload is the same from
                // the menu and from the button.
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "上传");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1001000L, "上传", "推广想法");
                }
                // GetSelectedIdDic is passed as a delegate, so the selection is read whenever the
                // window calls it.
                UploadWindow uploadWindow = new UploadWindow(GetSelectedIdDic, ELocalMateriayType.SEMIdea, false);
                ShellWindow.PopupShowDialog("上传", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_upload_new_Click error ===", ex);
            }
        }

        private void btn_BatchDelPara_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                // The selected count, the selection helper and the current indexes go straight to
                // EditManager.DeletePara, together with the BSEMIdea action it applies.
                EditManager.DeletePara(GetSelectedCount(), GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), UpdateSemdeaEditData, BSEMIdea.DeletePara);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_BatchDelPara_new_Click error ===", ex);
            }
        }

        private void btn_BatchAddPara_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1012000L, "批量添加参数", "推广想法");
                string title = "批量添加参数";
                ModuleUrlParam module = new ModuleUrlParam();
                // Parameters are applied only when the dialog returns true. The dialog's result
                // data is the parameter set handed to BSEMIdea.AddPara, and the grid is refreshed
                // afterwards.
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelectedCount(), GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), UpdateSemdeaEditData, module.Result.Data, BSEMIdea.AddPara);
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1012001L, "批量添加参数确定", "推广想法");
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_BatchAddPara_new_Click error ===", ex);
            }
        }

        private void btn_SetTrackUrl_new_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btn_BatchAdd_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1004000L, "批量新建", "推广想法");
                // Configures the batch module for ideas placed under plans, in the normal
                // batch-add mode.
                module.SetType(ELocalMateriayType.SEMIdea, EExBatchTreeType.Plan, EPlanBatchAddType.Normal, true);
                if (ShellWindow.PopupShowDialog("批量新建推广想法", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1004001L, "批量新建确定", "推广想法");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_BatchAdd_new_Click error ===", ex);
            }
        }

        private void btn_wordEdit_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                // Each word-edit mode the dialog offers maps to the BSEMIdea method that performs
                // it. The dialog picks one by its EWordEditType.
                Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>> editActions = new Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>>()
                {
                    { EWordEditType.Common, BSEMIdea.WordEditCommon },
                    { EWordEditType.Replace, BSEMIdea.WordEditReplace },
                    { EWordEditType.Insert, BSEMIdea.WordEditInsert },
                    { EWordEditType.Delete, BSEMIdea.WordEditDelete }
                };
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1010000L, "高级编辑", "推广想法");
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.SEMIdea, _Count, GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), editActions, UpdateSemdeaEditData, WordEditModel);
                ShellWindow.PopupShowDialog("文字编辑", module, Window.GetWindow(this));
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1010001L, "高级编辑确定", "推广想法");
                // Settings from this run are kept for the next dialog only when the dialog
                // returned data.
                if (module.Result.Data != null)
                {
                    WordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_wordEdit_new_Click error ===", ex);
            }
        }

        private void btn_url_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择要编辑的推广想法", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1010000L, "高级编辑", "推广想法");
                // Unlike word edit, URL edit takes a single BSEMIdea.UrlEdit action rather than
                // one per mode.
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.SEMIdea, _Count, GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), BSEMIdea.UrlEdit, UpdateSemdeaEditData, URLEditModel);
                ShellWindow.PopupShowDialog("URL编辑", module, Window.GetWindow(this));
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1010001L, "高级编辑确定", "推广想法");
                if (module.Result.Data != null)
                {
                    URLEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_url_new_Click error ===", ex);
            }
        }

        private void btn_Cut_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "剪切");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1007000L, "剪切", "推广想法");
                }
                // Cut and copy share this CopyManager call with the same copy columns and
                // BSEMIdea.Copy; only the CopyCutPasteType differs.
                CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, _Count, BSEMIdea.mCopyColumn, ELocalMateriayType.SEMIdea, CopyCutPasteType.Cut, BSEMIdea.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_Cut_new_Click error ===", ex);
            }
        }

        private void btn_Paste_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                // Paste silently does nothing unless the last copy or cut was of ideas.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.SEMIdea)
                {
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "粘贴");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1008000L, "粘贴", "推广想法");
                }
                ModuleBatchCopy module = new ModuleBatchCopy();
                module.setmdeliveryMode(1);
                // Paste targets are chosen at plan level for idea data.
                module.SetType(ELocalMateriayType.SEMIdea, ELocalMateriayType.Plan);
                // PasteSubmit performs the paste when the popup is submitted. RefreshData follows
                // only when the dialog returns true.
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PasteSubmit);
                if (ShellWindow.PopupShowDialog("粘贴", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1008001L, "粘贴确定", "推广想法");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_Paste_new_Click error ===", ex);
            }
        }

        private IResult PasteSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // The handler is attached only to a ModuleBatchCopy in btn_Paste_new_Click, so the
            // popup passed in is that module.
            ModuleBatchCopy module = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> targets = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            // Sources are the copied selection from the clipboard model, grouped by account index
            // via Convert. Targets come from the module's result.
            Dictionary<long, List<long>> sources = Convert(model.Indexs);
            PasteManager.PasteIdea("粘贴推广想法", sources, targets, model, BSEMIdea.Paste);
            // Returning the module's own result lets the popup act on the outcome of the submit.
            return module.Result;
        }

        private void btn_copy_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "复制");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1006000L, "复制", "推广想法");
                }
                CopyManager.CopyMateriay(GetSelectedSearchKeys, Convert, _Count, BSEMIdea.mCopyColumn, ELocalMateriayType.SEMIdea, CopyCutPasteType.Copy, BSEMIdea.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_copy_new_Click error ===", ex);
            }
        }

        private void btn_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "恢复");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1009000L, "恢复", "推广想法");
                }
                // Restore receives the selection helper, the grid, the current indexes and the
                // count, and runs BSEMIdea.RestoreIdea through RestoreManager.
                RestoreManager.Restore_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), _Count, ELocalMateriayType.SEMIdea, BSEMIdea.RestoreIdea);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_Restore_Click error ===", ex);
            }
        }

        private void btn_DeleReAdd_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "删除重加");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1005001L, "删除重加", "推广想法");
                }
                // Delete-and-re-add follows the same pattern as plain delete below; only the
                // DeleteManager method and the BSEMIdea action differ.
                DeleteManager.DeleReAdd_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), _Count, ELocalMateriayType.SEMIdea, BSEMIdea.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_DeleReAdd_new_Click error ===", ex);
            }
        }

        private void btn_Delete_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = JwDataGrid_SEMIdea.SelectedCount;
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "删除");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1005000L, "删除", "推广想法");
                }
                DeleteManager.Delete_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_SEMIdea, GetIndexs(ToDataCondition), _Count, ELocalMateriayType.SEMIdea, BSEMIdea.DeleteIdea);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_Delete_new_Click error ===", ex);
            }
        }

        private void btn_add_new_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1003000L, "新建", "推广想法");
                SEMIdeaAddControl addControl = new SEMIdeaAddControl();
                // The grid is refreshed only when the add dialog returns true.
                if (ShellWindow.PopupShowDialog("新建推广想法", addControl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1003001L, "新建确定", "推广想法");
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_add_new_Click error ===", ex);
            }
        }

        private void btn_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!GlobalConfigManager.CheckOperate())
                {
                    return;
                }
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    MessageBoxX.Show("请选择推广想法", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1014000L, "快捷菜单", "导出");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1002000L, "导出", "推广想法");
                }
                // The dialog opens in the last export folder. It suggests a file name that
                // FileHelper builds from that folder, the base name and the csv extension.
                string exportPath = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = exportPath;
                dialog.FileName = FileHelper.FileAttachNum_FileName(exportPath, "推广想法列表", "csv");
                dialog.DefaultExt = "csv";
                dialog.Filter = "CSV文件|*.csv";
                dialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool, and only an explicit false cancels the
                // export.
                if (dialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(dialog.FileName);
                // The chosen folder is saved, so the next export starts there.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = dialog.FileName;
                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_SEMIdea.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in columns)
                {
                    // Only visible columns are exported, leaving out the editor tag and local
                    // status columns. Names are compared in lower case.
                    if (column.Visibility == Visibility.Visible
                        && !column.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag.Name.ToLower())
                        && !column.Column.Name.ToLower().Equals(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(column);
                    }
                }
                string _title = "推广想法列表";
                // The export runs under RunProgress. _Count is the selected count captured here
                // and becomes the progress total.
                GlobalConfigManager.RunProgress(_title, "正在导出推广想法", progress => ExportSelected(progress, _Count, _FileName, _ColumnsList, _title), null, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("btn_Export_Click error ===", ex);
            }
        }

        private void ExportSelected(CustomProgress progress, int _Count, string _FileName, List<ExGridDataColumn> _ColumnsList, string _title)
        {
            // The progress total is the count captured at click time, while the rows come from the
            // grid's selected keys read during the export. success and index rise together, once
            // per written row.
            int total = _Count;
            int success = 0;
            progress.ReportProgress(0, total);
            int index = 0;
            // FileMode.Create overwrites an existing file, and the text is written with the
            // platform's default encoding.
            using (FileStream stream = new FileStream(_FileName, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
            using (CsvWriter csv = new CsvWriter(writer, CSVConfig.GetConfig(",")))
            {
                // With no columns, the method returns inside the using blocks. That leaves an
                // empty file and skips the result dialog and the tracking call.
                if (_ColumnsList == null || _ColumnsList.Count == 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in _ColumnsList)
                {
                    // The header row holds one title per exported column, with report prefixes
                    // ignored.
                    csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.SEMIdea, column));
                }
                csv.NextRecord();
                foreach (DataReaderItem row in JwDataGrid_SEMIdea.GetDataRow(JwDataGrid_SEMIdea.GetSelectedKeys().ToArray()))
                {
                    index++;
                    success++;
                    foreach (ExGridDataColumn column in _ColumnsList)
                    {
                        // Null cells are written as empty fields. Other values are formatted by
                        // GetIdeaContent for their SQL column.
                        object value = row[column.Column];
                        if (value == null)
                        {
                            csv.WriteField(string.Empty);
                        }
                        else
                        {
                            string content = AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, value);
                            csv.WriteField(content);
                        }
                    }
                    progress.ReportProgress(index, total, success);
                    csv.NextRecord();
                }
            }
            // Failures are counted as total minus success. For example, 10 selected rows that are
            // all written report 10 succeeded and 0 failed; if only 8 rows come back, 2 are
            // reported as failed.
            progress.ShowExportResult(success, total - success, _FileName, _title, "导出完成");
            TrackingManager.ClickAsync(ETrackCode.BussinessOper, 1002003L, "导出完成", "推广想法");
        }

        #endregion

        #region 值显示模版

        object GetCellValue(Column column, object value)
        {
            try
            {
                // A null value displays as an empty string for every column.
                if (value == null)
                {
                    return "";
                }
                // Cases match on the lower-cased column name. Names without a case fall through to
                // the type-based formatting in default.
                switch (column.Name.ToLower())
                {
                    case "accountname":
                    case "plansetname":
                    case "groupname":
                        return value.ToString();
                    // Zero means no tag and returns null. Any other number shows its ETagType
                    // description.
                    case "tag":
                        int createStyle = MyConvert.ToInt(value);
                        if (createStyle == 0)
                        {
                            return null;
                        }
                        return ((ETagType)createStyle).ToDesc();
                    // Uses the same ETagType mapping as tag, and zero again returns null.
                    case "cfc":
                        int status = MyConvert.ToInt(value);
                        if (status == 0)
                        {
                            return null;
                        }
                        return ((ETagType)status).ToDesc();
                    case "status":
                        return ((EIdeaStatus)MyConvert.ToInt(value)).ToDesc();
                    case "paused":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "localstatus":
                        return ((EShowMode)MyConvert.ToInt(value)).ToDesc();
                    case "accountrejectnum":
                    case "planrejectnum":
                    case "grouprejectnum":
                        return value.ToString();
                    default:
                        // A DateTime value that converts to 0 shows as empty. Other DateTime
                        // values fall through and are returned unchanged.
                        if (column.Type == DataType.DateTime)
                        {
                            if (MyConvert.ToInt(value) == 0)
                            {
                                return "";
                            }
                        }
                        if (column.Type == DataType.Double)
                        {
                            double tmp = MyConvert.ToDouble(value);
                            if (tmp == 0)
                            {
                                return "";
                            }
                            // Titles containing 点击率 or 转化率 are shown as percentages. For example,
                            // 0.05 under such a title goes to DoublePercent, under any other
                            // double title it goes to Double, and 0 shows as empty.
                            if (column.Title.IndexOf("点击率") >= 0 || column.Title.IndexOf("转化率") >= 0)
                            {
                                return DisplayHelper.DoublePercent(tmp);
                            }

                            return DisplayHelper.Double(tmp);
                        }

                        return value;
                }
            }
            catch (Exception ex)
            {
                // On any error the raw value is shown.
                LogHelper.Log.Error("APUSUSEIdeaControl.GetCellValue error =====", ex);
                return value;
            }
        }

        string GetPercentText(object Status)
        {
            // Formats with two decimals, culture grouping and a percent sign. For example, 12.345
            // becomes 12.35% under a culture that uses '.' as the decimal separator.
            return MyConvert.ToDouble(Status, 0).ToString("N2") + "%";
        }

        #endregion

        #region 基础方法

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_SEMIdea.ToRefreshData();
        }

        void UpdateSemdeaEditData()
        {
            // Refreshes the grid first, then reloads the edit panel for the current selection. The
            // edit modules receive this method as their completion callback.
            FreshChontrol();
            List<string> keys = JwDataGrid_SEMIdea.GetSelectedKeysList();
            SEMIdeaEdit.LoadData(keys);
        }

        SearchIndex[] GetIndexs(ExGridDataCondition DataCondition)
        {
            try
            {
                // Storing the condition lets toolbar actions, which pass ToDataCondition back in,
                // rebuild the same indexes the grid last loaded with.
                this.ToDataCondition = DataCondition;

                List<SearchIndex> indexs = new List<SearchIndex>();
                // One SearchIndex is made per left-tree item, addressed by that item's account
                // database index.
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);

                    // The grid's where clause is copied, so the And calls below do not change the
                    // condition object itself.
                    if (ToDataCondition != null && ToDataCondition.Where != null)
                        index.Where = ToDataCondition.Where.Copy();

                    WhereBuilder whereBuilder = null;
                    // Plan ids and first-level ids are joined with Or. For example, Ids [5,6] and
                    // FirstLevelIds [9] with grid filter W give W And (PlanId in 5,6 Or GroupId
                    // 9), followed by the style condition below.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        whereBuilder = IdeaList.PlanId == item.Ids.ToArray();

                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (whereBuilder == null)
                        {
                            whereBuilder = IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            whereBuilder.Or(IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (index.Where == null)
                    {
                        index.Where = whereBuilder;
                    }
                    else
                    {
                        index.Where.And(whereBuilder);
                    }

                    // Every index is also restricted to SEMIdeaEditor.Style == 10000, so rows with
                    // any other style never appear in this view.
                    if (index.Where == null)
                    {
                        index.Where = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Style == 10000;
                    }
                    else
                    {
                        index.Where.And(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Style == 10000);
                    }
                    indexs.Add(index);
                    // Each index's database is passed to DBKeyHelper.ReportStatis together with
                    // the statistics table.
                    DBKeyHelper.ReportStatis(IdeaReportConvertStatis, index.Index);
                }

                // A null condition throws here, after the loop, and the catch then returns null
                // instead of indexes.
                SearchCache.Sort = DataCondition.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("推广计划====getIndexs", ex);
                return null;
            }
        }

        IdeaItem[] GetIdeaItems(SearchCache searchCache)
        {
            try
            {
                // Exceptions while reading the cache are logged and turned into a null result.
                return searchCache.GetIndexs<IdeaItem>();
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("推广计划====加载基本录数据Click", e);
                return null;
            }
        }

        List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> selectIndexs = new List<SelectedIndex<long>>();
            try
            {
                // Groups the selection by DBIndex.Plat and then by account id. For example, keys
                // (1,10,100), (1,10,101) and (1,20,200) become two SelectedIndex entries:
                // (1,10,[100,101]) and (1,20,[200]).
                Dictionary<int, Dictionary<long, List<long>>> dictionary = GroupSelectedKeys(JwDataGrid_SEMIdea.GetSelectedKeys());
                foreach (var item in dictionary)
                {
                    foreach (var ids in item.Value)
                    {
                        selectIndexs.Add(new SelectedIndex<long>(item.Key, ids.Key, ids.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SEMIdeaControl.GetSelectedKey Click===", ex);
            }
            return selectIndexs;
        }

        ConcurrentDictionary<long, List<long>> GetSelectedGroupIds()
        {
            ConcurrentDictionary<long, List<long>> keys = new ConcurrentDictionary<long, List<long>>();
            try
            {
                // Any exception in the loop happens before the concurrent dictionary is filled, so
                // the caller then gets an empty result.
                var selectKeys = JwDataGrid_SEMIdea.GetSelectedKeys();
                Dictionary<long, HashSet<long>> groupDic = new Dictionary<long, HashSet<long>>();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    return keys;
                }

                for (int i = 0; i < selectKeys.Count; i++)
                {
                    if (!groupDic.ContainsKey(selectKeys[i].DBIndex.ID))
                    {
                        groupDic[selectKeys[i].DBIndex.ID] = new HashSet<long>();
                    }
                    // Group ids are read from the joined GroupEditor.GroupId column and
                    // deduplicated per account by the HashSet. The unboxing cast needs the stored
                    // value to be a boxed long.
                    groupDic[selectKeys[i].DBIndex.ID].Add((long)selectKeys[i][GroupEditor.GroupId]);
                }

                foreach (var item in groupDic)
                {
                    keys.TryAdd(item.Key, item.Value.ToList());
                }

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SEMIdeaControl.GetSelectedGroupIds", ex);
            }
            return keys;
        }

        ConcurrentDictionary<long, List<long>> GetSelectedPlanIds()
        {
            ConcurrentDictionary<long, List<long>> keys = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var selectKeys = JwDataGrid_SEMIdea.GetSelectedKeys();
                Dictionary<long, HashSet<long>> groupDic = new Dictionary<long, HashSet<long>>();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    return keys;
                }

                for (int i = 0; i < selectKeys.Count; i++)
                {
                    if (!groupDic.ContainsKey(selectKeys[i].DBIndex.ID))
                    {
                        groupDic[selectKeys[i].DBIndex.ID] = new HashSet<long>();
                    }
                    // Same shape as GetSelectedGroupIds, but it collects PlanEditor.PlanId for
                    // each account, deduplicated by the HashSet.
                    groupDic[selectKeys[i].DBIndex.ID].Add((long)selectKeys[i][PlanEditor.PlanId]);
                }

                foreach (var item in groupDic)
                {
                    keys.TryAdd(item.Key, item.Value.ToList());
                }

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SEMIdeaControl.GetSelectedPlanIds", ex);
            }
            return keys;
        }

        Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> searchKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> keyData = new Dictionary<int, Dictionary<long, List<long>>>();
            // A null list throws at ToArray, while an empty selection returns an empty dictionary.
            SearchKey[] keys = searchKeys.ToArray();
            if (keys == null || keys.Length == 0)
            {
                return keyData;
            }

            foreach (var key in keys)
            {
                int xk = key.DBIndex.Plat;
                long accountId = key.DBIndex.ID;
                // The idea id is the first key part. Duplicates are kept, because each account's
                // ids are held in a List.
                long ideaId = MyConvert.ToLong(key.Key[0]);
                if (!keyData.ContainsKey(xk))
                {
                    keyData[xk] = new Dictionary<long, List<long>>();
                }
                if (!keyData[xk].ContainsKey(accountId))
                {
                    keyData[xk][accountId] = new List<long>();
                }
                keyData[xk][accountId].Add(ideaId);
            }
            return keyData;
        }

        private void JwDataGrid_SEMIdea_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                // Errors from the edit panel's load are logged and not rethrown, so a failed load
                // does not affect the grid's selection.
                SEMIdeaEdit.LoadData(obj);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("IdeaControl.DataSelectedChanged error=====", e);
            }
        }

        int GetSelectedCount()
        {
            return JwDataGrid_SEMIdea.SelectedCount;
        }

        SEMIdeaItem GetSelectedItem()
        {
            List<SearchKey> keys = JwDataGrid_SEMIdea.GetSelectedKeys();
            // Returns an item only when exactly one row is selected. It returns null when that key
            // is not a SEMIdeaItem.
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as SEMIdeaItem;
        }

        List<SEMIdeaItem> GetSelectedItems()
        {
            List<SearchKey> keys = JwDataGrid_SEMIdea.GetSelectedKeys();
            List<SEMIdeaItem> items = new List<SEMIdeaItem>();
            if (keys == null || keys.Count == 0)
            {
                // An empty selection returns null, not an empty list. Keys that are not a
                // SEMIdeaItem become null entries.
                return null;
            }

            foreach (var key in keys)
            {
                items.Add(key as SEMIdeaItem);
            }

            return items;
        }

        List<SearchKey> GetSelectedSearchKeys()
        {
            return JwDataGrid_SEMIdea.GetSelectedKeys();
        }

        Dictionary<long, List<long>> GetSelectedIdDic()
        {
            List<SearchKey> keys = new List<SearchKey>();
            // The selection is read through InvokeHelper.Invoke at Normal dispatcher priority, and
            // Convert then reads the keys assigned there. If the lambda never runs, keys stays
            // empty and so does the result.
            InvokeHelper.Invoke(() => { keys = JwDataGrid_SEMIdea.GetSelectedKeys(); }, null, true, DispatcherPriority.Normal);

            return this.Convert(keys);
        }
        Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> idDic = new Dictionary<long, List<long>>();
            // Groups the first key parts by DBIndex.ID and keeps duplicates. For example, keys
            // (10,100), (10,101) and (20,200) give {10:[100,101], 20:[200]}. A null list throws,
            // and a first key part that is not a boxed long fails the cast.
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!idDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    idDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                idDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return idDic;
        }



        internal void ResetColumns()
        {
            try
            {
                // Rebuilds the columns from the saved configuration, which also replaces the
                // static search column list, then reloads the data.
                List<ExGridDataColumn> columns = CreateColumns(out int splitNum);

                JwDataGrid_SEMIdea.ResetColumn(SearchCache, columns, splitNum);

                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("MainSEMIdea.ResetColumn Click=====", ex);
            }
        }

        private SearchIndex[] JwDataGrid_SEMIdea_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetIndexs(condition);
        }

        private IJwDataGridItem[] JwDataGrid_SEMIdea_LoadData(ExGridDataCondition condition)
        {
            // Loads SEMIdeaItem rows from the cache for the indexes GetIndexs builds from this
            // condition.
            IJwDataGridItem[] items = SearchCache.GetIndexs<SEMIdeaItem>(GetIndexs(condition));
            return items;
        }

        #endregion


        /// <summary>
        /// 系统统一关闭方法
        /// </summary>
        void FreshChontrol()
        {
            JwDataGrid_SEMIdea.FreshChontrol();
        }

        private void JwDataGrid_SEMIdea_TrackingTextSearch(object obj)
        {
            // Sends a fixed search-filter tracking event; the argument is not read.
            TrackingManager.ClickAsync(ETrackCode.SearchFilter, 2001001L, SearchFilterEnum.KeyWordColumnSearch.ToDesc(), OperMenuEnum.ConvertYesNoTrack.ToDesc());
        }

        private void JwDataGrid_SEMIdea_TrackingSortChanged(object obj)
        {
            // A sort argument that is not a JwDataGridColumnSort leaves the column name empty in
            // the tracked label.
            string columnName = string.Empty;
            JwDataGridColumnSort sortInfo = obj as JwDataGridColumnSort;
            if (sortInfo != null)
            {
                columnName = sortInfo.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.SearchFilter, 2003001L, SearchFilterEnum.ColumnSort.ToDesc() + columnName + "】", OperMenuEnum.ConvertYesNoTrack.ToDesc());
        }

        private void JwDataGrid_SEMIdea_TrackingFilter(object obj)
        {
            // Filter events whose argument is not an ExGridDataColumn are not tracked.
            ExGridDataColumn filterColumn = obj as ExGridDataColumn;
            if (filterColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.SearchFilter, 2002001L, SearchFilterEnum.ColumnFilter.ToDesc() + filterColumn.ColumnName + "】", OperMenuEnum.ConvertYesNoTrack.ToDesc());
            }
        }







        #region 高级查询

        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            // The template comes from the clicked Border's Tag. Any other sender or tag does
            // nothing.
            Border but = sender as Border;
            if (but != null)
            {
                item = but.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }

            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(item.Conditions);
            // A template that produces no where clauses is not applied, so SetFilterCustomWhere is
            // not called.
            if (advSearchWhere.WhereCount <= 0)
                return;

            // The custom filter is set under the key AdvSearch and labelled with the template
            // name.
            JwDataGrid_SEMIdea.SetFilterCustomWhere("AdvSearch", item.TemplateName, advSearchWhere);
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Conditions are joined with And, and conditions whose FilterValue yields no clauses
            // are skipped. A null or empty list returns an empty builder.
            WhereBuilder result = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return result;
            }

            foreach (var conditionItem in conditions)
            {
                string name = conditionItem.Column.Name.ToString().ToLower();

                // String columns using NotContain or NotEqual are rewritten in place into Contain
                // or Equal, with a single empty text and value, before FilterValue builds the
                // clause. This call therefore changes the template's own condition objects.
                if (conditionItem.Column.Type == Data.V3.DataType.String)
                {
                    if (conditionItem.Filter.FilterSign == Prilarix.Control.EFilterSign.NotContain || conditionItem.Filter.FilterSign == Prilarix.Control.EFilterSign.NotEqual)
                    {
                        if (conditionItem.Filter.FilterSign == Prilarix.Control.EFilterSign.NotContain)
                        {
                            conditionItem.Filter.FilterSign = Prilarix.Control.EFilterSign.Contain;
                            conditionItem.Filter.TextList = new List<string> { "" };
                            conditionItem.Filter.ValueList = new List<object> { "" };
                        }
                        if (conditionItem.Filter.FilterSign == Prilarix.Control.EFilterSign.NotEqual)
                        {
                            conditionItem.Filter.FilterSign = Prilarix.Control.EFilterSign.Equal;
                            conditionItem.Filter.TextList = new List<string> { "" };
                            conditionItem.Filter.ValueList = new List<object> { "" };
                        }

                        WhereBuilder wcf = Prilarix.ExControl.AdvSearchManager.FilterValue(conditionItem.Column, conditionItem.Filter);
                        if (wcf.WhereCount > 0)
                        {
                            result.And(wcf);
                        }
                        // The continue skips the general path below, so each such condition is
                        // added only once.
                        continue;
                    }
                }

                // Every other condition, string or not, goes straight to FilterValue.
                WhereBuilder wc = Prilarix.ExControl.AdvSearchManager.FilterValue(conditionItem.Column, conditionItem.Filter);
                if (wc.WhereCount > 0)
                {
                    result.And(wc);
                }
            }
            return result;
        }

        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button but = sender as Button;
                if (but == null)
                {
                    return;
                }

                MAdvSearchTemplateItem item = but.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                ModuleAdvSearch window = new ModuleAdvSearch();
                // Opens the dialog with the existing template for editing, with RefreshAdvSearch
                // as its callback.
                window.IniAdvSearch(AdvSearchCacheKey, SearchColumnTypes, RefreshAdvSearch, item);
                ShellWindow.PopupShowDialog("高级检索", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(AdvSearchCacheKey + "_AdvSearch_ButtonEditClick", ex);
            }
        }

        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button but = sender as Button;
                if (but == null)
                {
                    return;
                }

                MAdvSearchTemplateItem item = but.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                if (JwMessageBox.Show("是否要删除高级查询模版【" + item.TemplateName + "】？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage rather than taken from the combo box,
                    // and the match is made by UUID. If no template matches, the unchanged list is
                    // saved anyway.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchCacheKey, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem removeItem = null;

                    foreach (MAdvSearchTemplateItem temItem in templates)
                    {
                        if (item.UUID == temItem.UUID)
                        {
                            removeItem = temItem;
                            break;
                        }
                    }
                    if (removeItem != null)
                        templates.Remove(removeItem);

                    AdvSearchManager.SaveTemplates(AdvSearchCacheKey, DataCache.UserId, templates);

                    RefreshAdvSearchList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(AdvSearchCacheKey + "_AdvSearch_ButtonDeleteClick", ex);
            }
        }

        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch window = new ModuleAdvSearch();
                // A null template opens the dialog to create a new one.
                window.IniAdvSearch(AdvSearchCacheKey, SearchColumnTypes, RefreshAdvSearch, null);
                ShellWindow.PopupShowDialog("高级检索", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(AdvSearchCacheKey + "_AdvSearch_ButtonAddClick", ex);
            }
        }

        private void RefreshAdvSearch(MAdvSearchTemplateItem item)
        {
            // The list is reloaded first. When the callback carries a template, it is applied and
            // the grid is refreshed even if its where clause is empty, unlike the mouse-down path.
            RefreshAdvSearchList();

            if (item == null)
            {
                return;
            }

            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(item.Conditions);

            JwDataGrid_SEMIdea.SetFilterCustomWhere("AdvSearch", item.TemplateName, advSearchWhere);

            RefreshData();
        }

        private void RefreshAdvSearchList()
        {
            // Template loading runs on a thread pool worker, so the UI is not blocked while
            // templates are read.
            ThreadPoolHelper.Work(new Action(searchInit), "");
        }

        private void searchInit()
        {
            // Runs off the UI thread, so the combo box is touched only inside BeginInvoke. The
            // list is assigned asynchronously and may arrive after this method returns.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchCacheKey, DataCache.UserId, DataBase);

            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true, DispatcherPriority.Normal);
        }
        #endregion

        #region 其他模块调用方法
        internal void LoadPlanId(KeyValueItem query)
        {
            try
            {

                // The plan id comes from the item's Tag. Zero or negative values add no filter.
                long id = MyConvert.ToLong(query.Tag);
                if (id > 0)
                {
                    string name = query.Key;
                    //记录附加条件
                    WhereBuilder whereBuilder = new WhereBuilder();
                    whereBuilder.And(PlanList.PlanId == id);

                    // The attached filter's key is the template key plus _planid, shown as 筛选 with
                    // the plan name, and it restricts rows to that PlanList.PlanId.
                    JwDataGrid_SEMIdea.SetFilterAttach(AdvSearchCacheKey + "_planid", "筛选", name, whereBuilder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("MainSEMIdea.LoadPlanId", ex);
            }
        }

        #endregion


    }

    public partial class SEMIdeaControl
    {
        /// <summary>
        /// Builds the local-status filter from a filter item. With two selected values it matches
        /// both status groups. With one value, 0 selects rows that have a status or a non-zero
        /// RepeatTag, and 1 selects rows with no status and a zero or null RepeatTag. The column
        /// argument is not read; SEMIdeaEditor.LocalStatus is used instead.
        /// </summary>
        Data.V3.WhereBuilder LocalStatusFilter(Data.V3.SqlColumn column, MSearchFilterItem searchFilterItem)
        {
            MSearchFilterItem filterItem = searchFilterItem;

            Data.V3.WhereBuilder filter = new Data.V3.WhereBuilder();
            Data.V3.WhereBuilder wb = new Data.V3.WhereBuilder();
            Data.V3.WhereBuilder WB1 = new Data.V3.WhereBuilder();
            var valueStatus = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus;
            try
            {
                // filter2 starts at 0, so a null ValueList, or one with zero or more than two
                // values, takes the 0 branch below. A single value other than 0 or 1 leaves the
                // filter empty.
                int? filter2 = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    // With both values selected, the filter is 'has status' Or 'no status'.
                    // filter2 is then set to null, so neither branch below adds to it.
                    WB1 = (valueStatus != "" & valueStatus != "NULL" & valueStatus != new Data.V3.Value(null));
                    wb = (valueStatus == "" | valueStatus == "NULL" | valueStatus == new Data.V3.Value(null));
                    filter = WB1 | wb;
                    filter2 = null;
                }
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    filter2 = MyConvert.ToInt(filterItem.ValueList[0]);
                }
                if (filter2 == 0)
                {
                    // For value 0, a row matches when its status is not empty, not the text NULL
                    // and not null, Or its RepeatTag is neither 0 nor null.
                    filter.And(valueStatus != "" & valueStatus != "NULL" & valueStatus != new Data.V3.Value(null));
                    filter.Or(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag != 0 & Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag != new Data.V3.Value(null));
                }
                if (filter2 == 1)
                {
                    // For value 1, a row matches when its status is empty, the text NULL or null,
                    // And its RepeatTag is 0 or null.
                    filter.And(valueStatus == "" | valueStatus == "NULL" | valueStatus == new Data.V3.Value(null));
                    filter.And(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag == 0 | Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag == new Data.V3.Value(null));
                }
                return filter;
            }
            catch (Exception ex)
            {
                // On error the partly built filter is returned. A null filter item ends here with
                // an empty filter.
                LogHelper.Log.Error("AddCreativeStyle", ex);
                return filter;
            }
        }

        List<ExGridDataColumn> CreateColumns(out int Splitnum)
        {
            int sptNum;
            List<ExColumnConfigModel> columnConfigs = ColumnConfigHelper.GetColumnConfig(ConfigEnumList, out sptNum);

            List<ExGridDataColumn> jwColumns = new List<ExGridDataColumn>();
            // Reset here, so the advanced-search column list always matches the grid columns built
            // by the latest call.
            SearchColumnTypes = new List<MSearchColumnType>();

            ExGridDataColumn statusColumn;
            MSearchColumnType statusSearchType;
            // The local status and editor tag columns go at positions 0 and 1, ahead of the
            // configured columns, and their search types are added first.
            SetColumnFilter(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus, out statusColumn, out statusSearchType);
            if (statusColumn != null)
            {
                jwColumns.Insert(0, statusColumn);
            }
            if (statusSearchType != null)
            {
                SearchColumnTypes.Add(statusSearchType);
            }
            ExGridDataColumn tagColumn;
            MSearchColumnType tagSearchType;
            SetColumnFilter(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag, out tagColumn, out tagSearchType);
            if (tagColumn != null)
            {
                jwColumns.Insert(1, tagColumn);
            }
            if (tagSearchType != null)
            {
                SearchColumnTypes.Add(tagSearchType);
            }

            // Starts at 3 and adds one for each configured column marked IsFixed. For example, two
            // fixed columns give a split count of 5.
            int splitNum = 3;
            foreach (ExColumnConfigModel columnConfigModel in columnConfigs)
            {
                Data.V3.SqlColumn dataColumn = null;

                // Configured names are looked up in lower case in BSEMIdea.DisplayColumn. Names
                // not found there are skipped, so they neither appear nor count as fixed.
                bool boolfordata = BSEMIdea.DisplayColumn.TryGetValue(columnConfigModel.ColumnName.ToLower(), out dataColumn);
                if (!boolfordata)
                {
                    continue;
                }

                ExGridDataColumn exGridDataColumn2;
                MSearchColumnType mSearchColumnType;
                SetColumnFilter(dataColumn, out exGridDataColumn2, out mSearchColumnType);
                if (exGridDataColumn2 != null)
                {
                    // The configured width overrides the width SetColumnFilter gave the column.
                    exGridDataColumn2.Width = columnConfigModel.Width;
                    jwColumns.Add(exGridDataColumn2);
                }
                if (mSearchColumnType != null)
                {
                    SearchColumnTypes.Add(mSearchColumnType);
                }
                if (columnConfigModel.IsFixed)
                {
                    splitNum++;
                }

            }

            Splitnum = splitNum;
            return jwColumns;
        }

        ///设置字段过滤类型
        void SetColumnFilter(SqlColumn column, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchColumnType)
        {

            // Both outputs start null, so a case that sets nothing, such as location_id, leaves
            // the column out of the grid and out of advanced search.
            try
            {
                exGridDataColumn = null;
                searchColumnType = null;
                // Cases match the lower-cased column name, and unlisted names get the numeric
                // filter in default.
                switch (column.Name.ToString().ToLower())
                {
                    case "location_id":
                        break;
                    case "ts":
                        {
                            DataTemplate _tempalte = null;
                            // The cell template is read from this control's XAML resources through
                            // InvokeHelper.Invoke. These template columns are 30 wide and get no
                            // search type, and ts uses LocalStatusCustomFilter for its enum
                            // filter.
                            InvokeHelper.Invoke(() => { _tempalte = (Resources["JwDataGridTemplateColumn1"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                            exGridDataColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, LocalStatusCustomFilter), null, 30);
                            break;
                        }
                    case "cfc":
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() => { _tempalte = (Resources["JwDataGridTemplateColumn2"] as DataGridTemplateColumn).CellTemplate; }, null, true, DispatcherPriority.Normal);
                            // cfc uses the tag enum list, with no custom where builder.
                            exGridDataColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    case "accountacceptnum":
                    case "accountrejectnum":
                    case "planacceptnum":
                    case "plansetname":
                    case "groupacceptnum":
                    case "groupname":
                    case "ideaacceptnum":
                    case "grouprejectnum":
                    case "planrejectnum":
                        {
                            // These columns get a text filter both in the grid and in advanced
                            // search.
                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.TEXT);
                            break;
                        }
                    case "accountname":
                    case "ideaname":
                        {
                            exGridDataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.TEXT);
                            break;
                        }
                    case "title":
                        {
                            // Title adds the Title template type on top of the same text filter.
                            exGridDataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Title);
                            searchColumnType = new MSearchColumnType(column, FilterEnum.TEXT);
                            break;
                        }
                    case "paused":
                        {
                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause, null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.Pause);
                            break;
                        }
                    case "localstatus":
                        {
                            //账户状态
                            List<MEnumFilterItem> conversionTrackings = new List<MEnumFilterItem>();
                            // The grid filter offers 正常 with value 1 and 已删除 with value 2, while
                            // the search type gets no value list here.
                            conversionTrackings.Add(new MEnumFilterItem { Text = "正常", Value = 1L });
                            conversionTrackings.Add(new MEnumFilterItem { Text = "已删除", Value = 2L });

                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, conversionTrackings, null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM);
                            break;
                        }
                    case "createstyle":
                        {
                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStyle, null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.CreativeStyle);
                            break;
                        }
                    case "status":
                        {
                            // IdeaStatus is a method call, so the status list is fetched twice:
                            // once for the grid filter and once for the search type.
                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.IdeaStatus());
                            break;
                        }
                    case "cs":
                        {
                            exGridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType, null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.ObjectiveType);
                            break;
                        }

                    default:
                        {
                            string title = column.Title;
                            // The name's suffix decides the unit added to the title: _cnt adds
                            // (次), and a name ending in ent or _pay adds (元). The check is
                            // case-sensitive on the original name, and the same title is used in
                            // the grid and in search.
                            if (column.Name.EndsWith("_cnt"))
                            {
                                title += "(次)";
                            }
                            else if (column.Name.EndsWith("ent"))
                            {
                                title += "(元)";
                            }
                            else if (column.Name.EndsWith("_pay"))
                            {
                                title += "(元)";
                            }

                            exGridDataColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.DIGIT, null, title);
                            break;
                        }
                }

            }
            catch (Exception exception)
            {
                // Any failure yields no column and no search type, so callers skip this column.
                exGridDataColumn = null;
                searchColumnType = null;
                LogHelper.Log.Error("推广计划的PreviewColumns内部", exception);
            }
        }

        Data.V3.WhereBuilder LocalStatusCustomFilter(Data.V3.SqlColumn a, MSearchFilter b)
        {
            // Takes the filter item out of the search filter and delegates to LocalStatusFilter; a
            // null b throws here.
            MSearchFilterItem searchFilterItem = b.FilterItem;

            return LocalStatusFilter(a, searchFilterItem);
        }
    }
}
