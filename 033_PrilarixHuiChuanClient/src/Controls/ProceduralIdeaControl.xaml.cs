/*
 * Shows locally stored procedural idea records in a data grid, filtered by the accounts, plans and
 * groups chosen in the side tree, and runs batch actions on the checked rows: add, delete, delete
 * and re-add, cut, copy, paste, restore, upload, CSV export and smart export. The constructor
 * builds a SearchCache around a select that joins each idea row to its plan, group and account,
 * then builds the columns and wires every event. When the grid needs rows it calls GetSearchIndex
 * and LoadData, which turn SelectTreeItems and the grid's own condition into one search index per
 * account. Building the columns also refills the static list of advanced-search columns that the
 * template dialogs use. Checked rows are turned into account-to-idea-id dictionaries, and the
 * delete, copy, paste, restore and upload managers read them through deferred lambdas.
 */
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.ProceduralIdea;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Converter;
using static Prilarix.HuiChuan.Client.ImportExport.Export.AccountExport;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix.V4;
using CsvHelper;
using DbHuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ProceduralIdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class ProceduralIdeaControl : MainControlContent
    {
        #region 3012;推广列表pid读取字段
        /// <summary>
        /// 推广列表pid读取字段
        /// </summary>
        static readonly List<ColumnConfigEnum> IdeaPriceColumns = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.ProceduralIdea_01
        };
        #endregion 

        #region 搜索配置
        /// <summary>
        /// 高级搜索列SQL
        /// </summary>
        private static List<MSearchColumnType> _MSearchColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// 高级搜索模块ID
        /// </summary>
        private readonly string _SearchModuleId = nameof(ProceduralIdeaControl);
        #endregion 
        #region 属性
        /// <summary>
        /// 类型
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.Search;
        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// 设置页查询语句
        /// </summary>
        private ExGridDataCondition _dataSearchExGridDataCondition;
        #endregion

        #region 创建命令
        /// <summary>
        /// 全选
        /// </summary>
        private RoutedCommand CommandSelectAll = new RoutedCommand();
        /// <summary>
        /// 导出
        /// </summary>
        private RoutedCommand CommandExport = new RoutedCommand();
        /// <summary>
        /// 添加
        /// </summary>
        private RoutedCommand CommandADD = new RoutedCommand();
        /// <summary>
        /// 删除
        /// </summary>
        private RoutedCommand CommandDel = new RoutedCommand();
        /// <summary>
        /// 删除后重新添加
        /// </summary>
        private RoutedCommand CommandDeleteReAdd = new RoutedCommand();
        /// <summary>
        /// 恢复
        /// </summary>
        private RoutedCommand CommandRestore = new RoutedCommand();
        /// <summary>
        /// 剪切
        /// </summary>
        private RoutedCommand CommandCut = new RoutedCommand();
        /// <summary>
        /// 复制
        /// </summary>
        private RoutedCommand CommandCot = new RoutedCommand();
        /// <summary>
        /// 粘贴
        /// </summary>
        private RoutedCommand CommandParset = new RoutedCommand();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProceduralIdeaControl()
        {
            // InitializeComponent has to run first, because every later step reaches named XAML
            // elements such as JwDataGrid_Idea, the buttons and the hotkey bindings.
            InitializeComponent();
            // GetSearchIndex loops over this list to build one search index per account, so while
            // it stays empty a query produces no indexes and the grid gets no rows.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache has to exist before StartInitColumn, because InitDataGrid receives it. It
            // is built from GetSelectCommand, so any column that LoadData returns must be one that
            // command selects.
            _SearchCache = new SearchCache(GetSelectCommand(), new Column[] { DbHuiChuan.ProceduralIdeaEditor.PlanId, DbHuiChuan.Account.AccountId });
            // Columns are built before the events are wired, so the grid is configured before any
            // callback can fire. The same step fills the advanced-search column list that the
            // template dialogs use later.
            StartInitColumn();
            InitGrid();
        }
        #endregion

        /// <summary>
        /// Wires the toolbar buttons, the grid callbacks, the optional hotkeys, the edit-panel
        /// callbacks and the advanced-search combo box, and finishes by starting the background
        /// load of the saved search templates.
        /// </summary>
        private void InitGrid()
        {
            // The hotkey handlers call these click handlers with null sender and args, so none of
            // the handlers may read their parameters.
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            Button_DeleteIdea.Click += Button_DeleteIdea_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;
            Button_Cut.Click += Button_Cut_Click;
            Button_ExportSmart.Click += Button_ExportSmart_Click;

            // The grid asks for data through these two delegates. LoadData calls GetSearchIndex
            // itself, so both receive the same condition object.
            JwDataGrid_Idea.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Idea.LoadData = LoadData;
            //搜索水印
            JwDataGrid_Idea.SearchWatermark = "搜索（已选项目名称、创意名称）";
            JwDataGrid_Idea.SearchUnique = "z_1001";

            //勾选更改
            JwDataGrid_Idea.SelectedKeysChanged += JwDataGrid_Idea_SelectedKeysChanged;
            //筛选回调
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;
            //排序回调
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
            //搜索回调
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;
            //勾选选中行回调
            JwDataGrid_Idea.SelectedCountChanged += JwDataGrid_Idea_SelectedCountChanged;
            //列头变更回调
            JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;

            #region 快捷键
            {
                // One local serves every hotkey block. Each block binds only when HotkeyManager
                // returns a model, so a shortcut with no configuration leaves its CommandBinding
                // without a command or an Executed handler.
                HotkeyModel mHotkeyModel = null;

                #region 全选
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.SelectAll);
                if (mHotkeyModel != null)
                {
                    // The command goes on the binding first and the key gesture then points at
                    // that same command, so the key press is routed to CommandSelectAll_Executed
                    // through this binding.
                    CommandBinding_SelectAll.Command = CommandSelectAll;
                    CommandBinding_SelectAll.Executed += CommandSelectAll_Executed;

                    HotkeySelectAll.Key = mHotkeyModel.Key;
                    HotkeySelectAll.Modifiers = mHotkeyModel.Modifier;
                    HotkeySelectAll.Command = CommandBinding_SelectAll.Command;
                }
                #endregion

                #region 添加
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Add);
                if (mHotkeyModel != null)
                {
                    // Same pattern as select-all. A press of the configured key ends up in
                    // Button_Add_Click, through CommandADD_Executed.
                    CommandBinding_Add.Command = CommandADD;
                    CommandBinding_Add.Executed += CommandADD_Executed;

                    HotkeyADD.Key = mHotkeyModel.Key;
                    HotkeyADD.Modifiers = mHotkeyModel.Modifier;
                    HotkeyADD.Command = CommandBinding_Add.Command;
                }
                #endregion

                #region 删除后重新添加
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.DeleteReAdd);
                if (mHotkeyModel != null)
                {
                    // In this class, this hotkey is the only way to reach
                    // Button_DeleteReAdd_Click, because InitGrid wires no button to that handler.
                    CommandBinding_DeleteReAdd.Command = CommandDeleteReAdd;
                    CommandBinding_DeleteReAdd.Executed += CommandDeleteReAdd_Executed;

                    HotkeyDeleteReAdd.Key = mHotkeyModel.Key;
                    HotkeyDeleteReAdd.Modifiers = mHotkeyModel.Modifier;
                    HotkeyDeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
                }
                #endregion

                #region 删除
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Delete);
                if (mHotkeyModel != null)
                {
                    // The delete hotkey runs the same code as the delete button, including the
                    // empty-selection message box.
                    CommandBinding_Delete.Command = CommandDel;
                    CommandBinding_Delete.Executed += CommandDel_Executed;

                    HotkeyDel.Key = mHotkeyModel.Key;
                    HotkeyDel.Modifiers = mHotkeyModel.Modifier;
                    HotkeyDel.Command = CommandBinding_Delete.Command;
                }
                #endregion

                #region 恢复
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Restore);
                if (mHotkeyModel != null)
                {
                    // The restore hotkey goes through CommandRestore_Executed, whose try/catch is
                    // the only thing that logs errors from Button_Restore_Click, since that
                    // handler has no catch of its own.
                    CommandBinding_Restore.Command = CommandRestore;
                    CommandBinding_Restore.Executed += CommandRestore_Executed;

                    HotkeyRestore.Key = mHotkeyModel.Key;
                    HotkeyRestore.Modifiers = mHotkeyModel.Modifier;
                    HotkeyRestore.Command = CommandBinding_Restore.Command;
                }
                #endregion

                #region 复制
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Copy);
                if (mHotkeyModel != null)
                {
                    // The copy binding uses the CommandCot command and the HotkeyCopt gesture as
                    // named; any rename must keep the XAML and this code in step.
                    CommandBinding_Copy.Command = CommandCot;
                    CommandBinding_Copy.Executed += CommandCot_Executed;

                    HotkeyCopt.Key = mHotkeyModel.Key;
                    HotkeyCopt.Modifiers = mHotkeyModel.Modifier;
                    HotkeyCopt.Command = CommandBinding_Copy.Command;
                }
                #endregion

                #region 粘贴

                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Paste);
                if (mHotkeyModel != null)
                {
                    // The paste binding feeds Button_Paste_Click, which does nothing unless the
                    // clipboard model holds procedural idea data.
                    CommandBinding_Paste.Command = CommandParset;
                    CommandBinding_Paste.Executed += CommandParset_Executed;

                    HotkeyPaset.Key = mHotkeyModel.Key;
                    HotkeyPaset.Modifiers = mHotkeyModel.Modifier;
                    HotkeyPaset.Command = CommandBinding_Paste.Command;
                }
                #endregion

                #region 剪切
                mHotkeyModel = HotkeyManager.GetHotkey(HotkeyManager.Cut);
                if (mHotkeyModel != null)
                {
                    // The cut binding runs Button_Cut_Click, which checks CheckCanOperate before
                    // it looks at the selection.
                    CommandBinding_Cut.Command = CommandCut;
                    CommandBinding_Cut.Executed += CommandCut_Executed;

                    HotkeyCut.Key = mHotkeyModel.Key;
                    HotkeyCut.Modifiers = mHotkeyModel.Modifier;
                    HotkeyCut.Command = CommandBinding_Cut.Command;
                }
                #endregion

            }
            #endregion
            // The edit panel holds no selection of its own. It pulls the checked keys and the
            // checked count from the grid through these callbacks, and asks this control to
            // refresh the grid after edits.
            IdeaEdit.GetSelectedKey += IdeaEdit_GetSelectedKey;
            IdeaEdit.GetSelectedCount += IdeaEdit_GetSelectedCount;
            IdeaEdit.RefreshGrid += IdeaEdit_RefreshGrid;
            #region 搜索
            {
                //绑定搜索
                JwComboBoxSearch_AdvSearch.SelectedValuePath = "Tag";
                // Each template shows its TemplateName in the list. The click handlers below read
                // the template back from the Tag of the clicked element, not from SelectedValue.
                JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
                JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;

                //绑定事件
                JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
                JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
                JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

                // The load runs on a worker thread, so the combo box stays empty until the posted
                // assignment of ItemsSource runs.
                this.LoadAdvSearchTemplateByDatabase();
            }
            #endregion
        }

        #region 快捷键回调
        /// <summary>
        /// 全选快捷键
        /// </summary>
        private void CommandSelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Checks every row in the grid. As in each hotkey handler, an exception is logged
                // and not rethrown, so a failed shortcut never reaches the command system.
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 添加快捷键
        /// </summary>
        private void CommandADD_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The click handler has its own try/catch, so this outer catch only sees
                // exceptions thrown outside it.
                Button_Add_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 删除后重新添加快捷键
        /// </summary>
        private void CommandDeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The null arguments are fine because Button_DeleteReAdd_Click never reads sender
                // or e.
                Button_DeleteReAdd_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 复制快捷键
        /// </summary>
        private void CommandCot_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Copy through the hotkey behaves exactly like the toolbar copy button.
                Button_Copy_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 剪切快捷键
        /// </summary>
        private void CommandCut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Cut through the hotkey behaves exactly like the toolbar cut button.
                Button_Cut_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 删除快捷键
        /// </summary>
        private void CommandDel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Delete through the hotkey behaves exactly like the toolbar delete button.
                Button_DeleteIdea_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 粘贴快捷键
        /// </summary>
        private void CommandParset_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Paste through the hotkey opens the same batch-copy dialog as the toolbar button.
                Button_Paste_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }

        /// <summary>
        /// 恢复快捷键
        /// </summary>
        private void CommandRestore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Button_Restore_Click has no try/catch, so this is the catch that logs its
                // failures when the hotkey triggers it.
                Button_Restore_Click(null, null);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(error);
            }
        }
        #endregion

        #region 搜索数据

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per tree account. Each holds a copy of the grid's WHERE,
            // combined by AND with the tree filter. For example, an account with Ids [5,6] and
            // FirstLevelIds [9] gives (PlanId matching 5,6) OR (GroupId matching 9), joined to the
            // grid condition with AND.
            try
            {
                // The last condition is kept in the field, so other code in this control can see
                // the most recent grid query.
                _dataSearchExGridDataCondition = condition;

                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (var accModel in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();

                    // The database index comes from the account id alone, so each tree entry is
                    // queried against its own account's store.
                    index.Index = DBKeyHelper.GetDBIndex(accModel.accId);

                    if (_dataSearchExGridDataCondition != null && _dataSearchExGridDataCondition.Where != null)
                    {
                        // The condition is copied because index.Where.And changes it in place.
                        // Without the copy, each account's tree filter would be added to the
                        // shared grid condition and would pile up across accounts.
                        index.Where = _dataSearchExGridDataCondition.Where.Copy();
                    }

                    WhereBuilder Where = null;
                    if (accModel.Ids != null && accModel.Ids.Count > 0)
                    {
                        // The plan-id filter comes first. The group-id filter below is joined to
                        // it with OR, so a row matching either list is kept.
                        Where = new WhereBuilder(DbHuiChuan.PlanList.PlanId == accModel.Ids.ToArray());
                    }
                    if (accModel.FirstLevelIds != null && accModel.FirstLevelIds.Count > 0)
                    {
                        if (Where == null)
                        {
                            Where = new WhereBuilder(DbHuiChuan.PlanList.GroupId == accModel.FirstLevelIds.ToArray());
                        }
                        else
                        {
                            Where.Or(DbHuiChuan.PlanList.GroupId == accModel.FirstLevelIds.ToArray());
                        }
                    }
                    // With no grid condition, the tree filter alone becomes the WHERE. Otherwise
                    // it narrows the copied grid condition with AND.
                    if (index.Where == null)
                    {
                        index.Where = Where;
                    }
                    else
                    {
                        index.Where.And(Where);
                    }
                    indexs.Add(index);
                }
                // The sort is set once on the shared cache, not on each index, so every account's
                // results use the grid's current sort.
                this._SearchCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(Prilarix.HuiChuan.Client.LangModule.GlobalTag.GetIndexError, error);
                // Returns null when building fails, and LoadData passes that null straight into
                // GetIndexs.
                return default;
            }
        }

        /// <summary>
        /// 查询语句
        /// </summary>
        /// <returns></returns>
        private Command GetSelectCommand()
        {
            // Selects the display columns from the idea rows and joins outward: the plan by
            // PlanId, the group by the plan's GroupId, and the account by the group's AccountId.
            // Any column in BProceduralIdea.DisplayColumn can then be filtered or shown.
            Command command = DbHuiChuan.ProceduralIdeaEditor.Select(BProceduralIdea.DisplayColumn.Values.ToArray());
            command.InnerJoin(DbHuiChuan.GroupList, new ColumnPair[] { new ColumnPair(DbHuiChuan.PlanList.GroupId, DbHuiChuan.GroupList.GroupId) });
            command.InnerJoin(DbHuiChuan.PlanList, new ColumnPair[] { new ColumnPair(DbHuiChuan.ProceduralIdeaEditor.PlanId, DbHuiChuan.PlanList.PlanId) });
            command.InnerJoin(DbHuiChuan.Account, new ColumnPair[] { new ColumnPair(DbHuiChuan.GroupList.AccountId, DbHuiChuan.Account.AccountId) });
            return command;
        }

        #region 导出
        /// <summary>
        /// Exports the checked rows to a CSV file chosen by the user. Only the columns visible in
        /// the grid are written, and the writing runs inside a progress job.
        /// </summary>
        private void Button_Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1002000, "导出按钮点击", "");
                // The count is read on the UI thread before the dialog. The progress job later
                // uses it as the total.
                int count = this.JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.T2, 1012000, "导出按钮点击", "");

                string exportDir = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;

                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.InitialDirectory = exportDir;
                // The suggested file name is built in the last export directory from the given
                // base name and the csv extension.
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(exportDir, "智能推广文件", "csv");
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.Filter = "csv文件(*.csv)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                // Only Cancel stops the export; any other dialog result goes on with the chosen
                // file name.
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                var mfileInfo = new FileInfo(saveFileDialog.FileName);
                // The chosen folder is saved as the next export start directory before any data is
                // written, so it is kept even if the export fails later.
                AppConfig.Method.SetExportPathEvent(mfileInfo.DirectoryName);

                _FileName = saveFileDialog.FileName;

                int _Count = count;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var ExGridDataColumnS = JwDataGrid_Idea.GetJwColumns();

                // With no grid columns, the export stops here after the file was chosen, and no
                // file is created.
                if (ExGridDataColumnS == null || ExGridDataColumnS.Count <= 0)
                {
                    return;
                }

                // Hidden columns are dropped, so the CSV follows the grid's visible column order.
                foreach (var item in ExGridDataColumnS)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }
                }
                string title = "智能推广文件";

                // The lambda works only on the locals captured above (_FileName, _Count,
                // _ColumnsList, title), so it does not depend on dialog state.
                CommandManagerHuichuan.StartProgress(title, "导出文件", (progress) =>
                            {
                                int total = _Count;
                                int failed = 0;
                                progress.ReportProgress(0, total);
                                int current = 0;

                                {
                                    // For the three count columns, the header comes from the
                                    // matching content column, not from the count column itself. A
                                    // visible PicsCount column, for example, is titled using
                                    // PicContent through GetTitle.
                                    Dictionary<string, SqlColumn> keyValuePairs = new Dictionary<string, Prilarix.Data.V3.SqlColumn>() {
                    { DbHuiChuan.ProceduralIdeaEditor.PicsCount.Name, DbHuiChuan.ProceduralIdeaEditor.PicContent },
                    { DbHuiChuan.ProceduralIdeaEditor.ThreePicsCount.Name, DbHuiChuan.ProceduralIdeaEditor.ThreePicContent},
                    { DbHuiChuan.ProceduralIdeaEditor.VideosCount.Name, DbHuiChuan.ProceduralIdeaEditor.VideoContent  }
               };

                                    // FileMode.Create replaces any existing file with the same
                                    // name.
                                    using (var mstream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create))
                                    {
                                        using (var stream = new System.IO.StreamWriter(mstream, System.Text.Encoding.Default))
                                        {
                                            // CsvHelper's CsvWriter writes the fields. Its
                                            // settings come from CSVConfig for the given key.
                                            using (var csv = new CsvWriter(stream, CSVConfig.GetConfig("img_content")))
                                            {
                                                #region 写入表头
                                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                                {
                                                    return;
                                                }
                                                foreach (var item in _ColumnsList)
                                                {
                                                    // The dictionary is keyed by column name, so a count
                                                    // column matches only if its grid ColumnName equals
                                                    // the SqlColumn Name used as the key.
                                                    if (keyValuePairs.TryGetValue(item.ColumnName, out SqlColumn s))
                                                    {
                                                        csv.WriteField(AccountExportHelper.GetTitle(ELocalMateriayType.ProceduralIdea, s, aIsCheck: true));
                                                    }
                                                    else
                                                    {
                                                        csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.ProceduralIdea, item));
                                                    }
                                                }

                                                // Ends the header record, so the data rows start on
                                                // their own line.
                                                csv.NextRecord();
                                                #endregion
                                                // Rows are fetched for the checked keys at the
                                                // moment the job runs, so a selection changed after
                                                // the click changes what is written.
                                                foreach (var p in this.JwDataGrid_Idea.GetDataRow(this.JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                                                {
                                                    // Counts the rows processed so far, and is passed to
                                                    // ReportProgress against the total taken from the
                                                    // checked count.
                                                    current++;
                                                    failed++;
                                                    foreach (var item in _ColumnsList)
                                                    {
                                                        var val = p[item.Column];

                                                        // A null value is written as an empty field, so
                                                        // later columns keep their position in the record.
                                                        if (val == null)
                                                        {
                                                            csv.WriteField(string.Empty);
                                                        }
                                                        else
                                                        {
                                                            //遍历内部自定义处理的写入文件
                                                            string str = AccountExportHelper.GetProceduralIdeaContent(item.Column.Column, val, p);
                                                            // The whole row is passed along with the column and
                                                            // the value, so the helper can build the text for a
                                                            // field from other columns of the same row.
                                                            csv.WriteField(str);
                                                        }

                                                    }
                                                    progress.ReportProgress(current, total, failed);
                                                    // Each row is closed only after all visible columns
                                                    // are written, so every record has the same number
                                                    // of fields as the header.
                                                    csv.NextRecord();
                                                }
                                            }
                                        }
                                    }
                                    // This runs after the using blocks, so the writer, the stream
                                    // and the file are already flushed and closed when the result
                                    // and file name are reported.
                                    progress.SetResult(failed, total - failed, _FileName, title);

                                    TrackingManager.ClickAsync(ETrackCode.T2, 1012001, "自动跳过-智能推广 - 数据导出成功", "");
                                }
                            });
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("导出失败", error);
            }
        }

        /// <summary>
        /// 导出智能推广
        /// </summary>
        private void Button_ExportSmart_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Smart export is handed entirely to ExportHelper, which receives the grid itself
                // and reads whatever rows and columns it needs.
                ExportHelper.SmartFeedExport(ELocalMateriayType.ProceduralIdea, JwDataGrid_Idea, DbHuiChuan.ProceduralIdeaEditor);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("导出智能推广失败", error);
            }
        }
        #endregion

        

        /// <summary>
        /// Opens the create dialog as a modal popup owned by this window. Nothing here refreshes
        /// the grid after it closes.
        /// </summary>
        private void Button_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1003000, "添加按钮点击", "");

                ProceduralIdeaAdd ProceduralIdeaAdd = new ProceduralIdeaAdd();
                ShellWindow.PopupShowDialog("创建智能推广", ProceduralIdeaAdd, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("创建智能推广失败", error);
            }
        }
        #endregion

        #region 加载字段

        /// <summary>
        /// Builds the grid the first time, with the configured columns and a default descending
        /// sort on EditorTag. The numbers are passed through to InitDataGrid as given.
        /// </summary>
        private void StartInitColumn()
        {
            try
            {
                var columns = this.InitProceduralIdeaEditorColumns(out int FixedCount);
                var mSort = new ExGridDataSort(DbHuiChuan.ProceduralIdeaEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_Idea.InitDataGrid(_SearchCache, columns, mSort, FixedCount, 120, 50, 2000);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(Prilarix.HuiChuan.Client.LangModule.GlobalTag.GetIndexError, error);
            }
        }



        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="FixedCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> InitProceduralIdeaEditorColumns(out int FixedCount)
        {
            //读取配置字段
            List<ExColumnConfigModel> configColumns = ColumnConfigHelper.GetColumnConfig(IdeaPriceColumns, out FixedCount);

            List<ExGridDataColumn> columnList = new List<ExGridDataColumn>();
            // The advanced-search list is rebuilt on every column build. Because the field is
            // static, all instances share it, and each rebuild replaces what the others see.
            _MSearchColumnType = new List<MSearchColumnType>();

            //放入状态
            this.InitValueAndSearch(DbHuiChuan.ProceduralIdeaEditor.LocalStatus, out var idea, out var mState);
            // The status column always goes first when it could be built. Its search output is
            // never used, because the localstatus case produces no search column.
            if (idea != null)
            {
                columnList.Insert(0, idea);
            }
            //放入标签
            this.InitValueAndSearch(DbHuiChuan.ProceduralIdeaEditor.EditorTag, out var EditorTag, out var mSys);
            if (EditorTag != null)
            {
                // The tag column goes into position 1, straight after the status column and before
                // all configured columns.
                columnList.Insert(1, EditorTag);
            }

            //放入标签搜索字段
            if (mSys != null)
            {
                _MSearchColumnType.Add(mSys);
            }

            // The fixed count from GetColumnConfig is overwritten: it starts at 3 and grows by one
            // for each configured column marked IsFixed. Two fixed configured columns give 5.
            FixedCount = 3;
            foreach (var item in configColumns)
            {
                // Configured names are lowercased before the lookup. A configured column not found
                // in DisplayColumn is skipped entirely and does not count toward FixedCount.
                if (!BProceduralIdea.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var column))
                {
                    continue;
                }
                this.InitValueAndSearch(column, out var mColumn, out var mSearch);
                if (mColumn != null)
                {
                    // The saved width from the column configuration replaces whatever width
                    // InitValueAndSearch gave the column.
                    mColumn.Width = item.Width;
                    columnList.Add(mColumn);
                }
                if (mSearch != null)
                {
                    _MSearchColumnType.Add(mSearch);
                }
                // A fixed configured column adds to FixedCount even when InitValueAndSearch failed
                // and returned no column.
                if (item.IsFixed)
                {
                    FixedCount += 1;
                }
            }

            return columnList;
        }



        /// <summary>
        /// 通过公共字段初始化显示列和高级搜索列
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="mColumn">页面显示列</param>
        /// <param name="mSearch">高级搜索列</param>
        private void InitValueAndSearch(SqlColumn Column, out ExGridDataColumn mColumn, out MSearchColumnType mSearch)
        {
            // Chooses the kind of grid column, and optionally of search column, by the lowercased
            // SqlColumn name. Any name not listed becomes a numeric column. If anything throws,
            // both outputs are null, so the caller leaves the column out.
            try
            {
                mColumn = null;
                mSearch = null;

                switch (Column.Name.ToLower())
                {
                    case "localstatus":
                        {
                            #region 本地状态

                            DataTemplate _tempalte = null;
                            // The template is set inside InvokeHelper.Invoke and read right after,
                            // so this relies on Invoke running the action before it returns.
                            InvokeHelper.Invoke(() =>
                            {
                                // The as-cast gives null if the resource is missing or of another
                                // type. Reading CellTemplate then throws, the catch below nulls
                                // both outputs, and the status column is left out.
                                _tempalte = (this.Resources["LocalStatusTemplate"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });

                            // The status header filter uses the enum list from
                            // CommonFilterHelper.ErrorFilter. SetErrorFilterWhere turns the chosen
                            // entries into a WHERE on LocalStatus.
                            mColumn = new ExGridDataColumn
                            (Column.Name, Column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumHeaderFilter, CommonFilterHelper.ErrorFilter, this.SetErrorFilterWhere), null, 30);
                            break;
                            #endregion
                        }
                    case "editortag":
                        {
                            #region 标签

                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (this.Resources["MaterialTagTemplate"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });

                            // The tag column has an enum header filter with no custom WHERE
                            // callback, and no advanced-search entry, because mSearch stays null.
                            mColumn = new ExGridDataColumn(Column.Name, Column, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.EnumHeaderFilter, CommonFilterHelper.TagFilter), null, 30);
                            break;
                            #endregion
                        }
                    // The three media count columns get a numeric header filter and a numeric
                    // advanced-search entry.
                    case "picscount":
                    case "threepicscount"://图片
                    case "videoscount":   //视频
                        {
                            #region 数字类型

                            mColumn = new ExGridDataColumn(Column, false, true, new ExGridDataFilterDigit());
                            mSearch = new MSearchColumnType(Column, FilterEnum.digit, null, "", "", true);
                            break;
                            #endregion
                        }
                    // These columns are matched as text, both in the header filter and in advanced
                    // search, though some of them hold ids.
                    case "picname":
                    case "title":
                    case "message":     //创意描述
                    case "version":
                    case "planid":
                    case "groupid":
                        {
                            #region 文本类型

                            mColumn = new ExGridDataColumn(Column, false, true, new ExGridDataFilterText());
                            mSearch = new MSearchColumnType(Column, FilterEnum.text, null, "", "", true);
                            break;
                            #endregion
                        }
                    case "ideatplid":    //名称
                        {
                            #region 可编辑
                            // The only column here with the Name template type. It is editable,
                            // unlike the read-only text columns above.
                            mColumn = new ExGridDataColumn(Column, true, true, new ExGridDataFilterText(), default, default, default, default, ExTemplateType.Name);
                            mSearch = new MSearchColumnType(Column, FilterEnum.text, null, "", "", true);
                            break;
                            #endregion
                        }
                    case "adactive":
                        {
                            #region 可编辑文本

                            // Editable text column with a plain text filter.
                            mColumn = new ExGridDataColumn(Column, true, true, new ExGridDataFilterText());
                            mSearch = new MSearchColumnType(Column, FilterEnum.text, null, "", "", true);
                            break;
                            #endregion
                        }
                    case "pause":
                        {
                            #region 创意状态

                            // Pause and plan-state columns use fixed enum lists from
                            // EnumFilterManager, and the same list feeds their advanced-search
                            // entry.
                            mColumn = new ExGridDataColumn(Column, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            mSearch = new MSearchColumnType(Column, FilterEnum.enums, EnumFilterManager.Pause, "", "", true);
                            break;
                            #endregion
                        }
                    case "planstates":
                        {
                            #region 计划审核状态

                            mColumn = new ExGridDataColumn(Column, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanStates));
                            mSearch = new MSearchColumnType(Column, FilterEnum.enums, EnumFilterManager.PlanStates, "", "", true);
                            break;
                            #endregion
                        }
                    // Every other column is treated as a numeric metric. Its title gets a suffix
                    // from its name ending, checked in the order _change, _pct, _360; the first
                    // match wins, so only one suffix is added. A column named click_pct gets the
                    // share suffix.
                    default:
                        {
                            #region 默认配置
                            //添加文字提示结尾
                            string title = Column.Title;
                            if (Column.Name.EndsWith("_change"))
                            {
                                title += "（涨跌）";
                            }
                            else if (Column.Name.EndsWith("_pct"))
                            {
                                title += "（占比）";
                            }
                            else if (Column.Name.EndsWith("_360"))
                            {
                                title += "（360）";
                            }

                            // The suffixed title goes to both the grid column and the search
                            // entry, so headers and advanced-search labels match.
                            mColumn = new ExGridDataColumn(Column, title, false, true, new ExGridDataFilterDigit(), null);
                            mSearch = new MSearchColumnType(Column, FilterEnum.digit, null, title, "", true);
                            break;
                            #endregion
                        }
                } 
            }
            catch (Exception error)
            {
                // Both outputs are reset in the catch, because an exception can leave one of them
                // assigned and the other not.
                mColumn = null;
                mSearch = null;
                ShellWindow.LogControl.Error("初始化表格列失败", error);
            }
        }
        /// <summary>
        /// 替换搜索字段
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="mSearchFilter"></param>
        /// <returns></returns>
        private WhereBuilder SetErrorFilterWhere(SqlColumn Column, MSearchFilter mSearchFilter)
        {
            // Adapts the header filter callback to FilterValue, passing only the filter item that
            // holds the chosen values.
            var mSearchFilterItem = mSearchFilter.FilterItem;
            return FilterValue(Column, mSearchFilterItem);
        }

        /// <summary>
        /// 本地状态和失败原因关系
        /// </summary>
        /// <returns></returns>
        private WhereBuilder FilterValue(SqlColumn Column, MSearchFilterItem mSearchFilterItem)
        {
            // A LocalStatus that is empty, equal to SucessDesc or null counts as success; anything
            // else is an error. One chosen value parsed as 0 adds the error condition, and 1 adds
            // the success condition. Two chosen values join both halves with OR, so nothing is
            // excluded.
            WhereBuilder Where = new WhereBuilder();
            WhereBuilder whereSucess = new WhereBuilder();
            WhereBuilder whereError = new WhereBuilder();
            try
            {
                // The switch has only a default case, so every column passed in is filtered on
                // LocalStatus the same way.
                switch (Column.Column)
                {
                    default:
                        // value starts at 0. If ValueList is null, or holds neither one nor two
                        // entries, the error condition is still added below.
                        Int32? value = 0;
                        if (mSearchFilterItem.ValueList != null && mSearchFilterItem.ValueList.Count == 2)
                        {
                            whereSucess = (DbHuiChuan.ProceduralIdeaEditor.LocalStatus != "" & DbHuiChuan.ProceduralIdeaEditor.LocalStatus != ConstStatusDesc.SucessDesc & DbHuiChuan.ProceduralIdeaEditor.LocalStatus != new Value(null));
                            whereError = (DbHuiChuan.ProceduralIdeaEditor.LocalStatus == "" | DbHuiChuan.ProceduralIdeaEditor.LocalStatus == ConstStatusDesc.SucessDesc | DbHuiChuan.ProceduralIdeaEditor.LocalStatus == new Value(null));
                            Where = (whereSucess | whereError);
                            // Setting value to null skips both branches below, so only the OR
                            // built above remains.
                            value = null;
                        }
                        if (mSearchFilterItem.ValueList != null && mSearchFilterItem.ValueList.Count == 1)
                        {
                            // An entry that cannot be parsed becomes 0, which selects the error
                            // condition.
                            value = MyConvert.ToInt(mSearchFilterItem.ValueList[0], 0);
                        }
                        if (value == 0)
                        {
                            Where.And(DbHuiChuan.ProceduralIdeaEditor.LocalStatus != "" & DbHuiChuan.ProceduralIdeaEditor.LocalStatus != ConstStatusDesc.SucessDesc & DbHuiChuan.ProceduralIdeaEditor.LocalStatus != new Value(null));
                        }
                        if (value == 1)
                        {
                            Where.And(DbHuiChuan.ProceduralIdeaEditor.LocalStatus == "" | DbHuiChuan.ProceduralIdeaEditor.LocalStatus == ConstStatusDesc.SucessDesc | DbHuiChuan.ProceduralIdeaEditor.LocalStatus == new Value(null));
                        }
                        return Where;
                }
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("替换搜索字段", error);
                // On failure, whatever WHERE was built so far is returned, which may be the empty
                // builder.
                return Where;
            }
        }
        #endregion


        #region 获取表格数据
        /// <summary>
        /// 获取表格数据
        /// </summary>
        /// <param name="_dataSearchExGridDataCondition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition _dataSearchExGridDataCondition)
        {
            // The grid's load request becomes per-account indexes, and the shared cache
            // materialises them as ProceduralIdeaItem rows.
            var indexs = _SearchCache.GetIndexs<ProceduralIdeaItem>(GetSearchIndex(_dataSearchExGridDataCondition));
            return indexs;
        }


        /// <summary>
        /// ID获取SearchKey
        /// </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> IdeaEdit_GetSelectedKey()
        {
            // Flattens the nested platform, account and idea dictionary into one SelectedIndex per
            // account. Keys on platform 1 for account 10 with ideas 7 and 8 give a single entry
            // (1, 10, [7, 8]).
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> keys = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                var dics = GetKeyToDic(JwDataGrid_Idea.GetSelectedKeys());

                foreach (var item in dics)
                {
                    foreach (var itemIdea in item.Value)
                    {
                        keys.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(item.Key, itemIdea.Key, itemIdea.Value));
                    }
                }
            }
            catch (Exception error)
            {
                // Errors are logged and the keys gathered so far are returned, so the edit panel
                // may get a partial list.
                ShellWindow.LogControl.Error("ProceduralIdea_GetKeyLongArray", error);
            }
            return keys;
        }

        /// <summary>
        /// 数据类型转换
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> GetKeyToDic(List<SearchKey> Keys)
        {
            // Groups the keys by DBIndex.Plat, then by account id. Keys (1,10,"7"), (1,10,"8") and
            // (1,11,"9") give {1: {10: [7,8], 11: [9]}}. An empty key list gives an empty
            // dictionary.
            Dictionary<int, Dictionary<long, List<long>>> mKD = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] mKeys = Keys.ToArray();
            if (mKeys == null || mKeys.Length == 0)
            {
                return mKD;
            }

            foreach (var item in mKeys)
            {
                int _DB = item.DBIndex.Plat;
                long _AccountID = item.DBIndex.ID;
                // Here Key[0] has to be a string: the cast throws on any other type, and text that
                // does not parse gives idea id 0.
                long _IdeaID = MyConvert.ToLong((string)item.Key[0], 0);

                if (!mKD.ContainsKey(_DB))
                {
                    mKD[_DB] = new Dictionary<long, List<long>>();
                }
                if (!mKD[_DB].ContainsKey(_AccountID))
                {
                    mKD[_DB][_AccountID] = new List<long>();
                }
                mKD[_DB][_AccountID].Add(_IdeaID);
            }
            return mKD;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 刷新表格内容
        /// </summary>
        internal void ResetColumn()
        {
            // Rebuilds the columns from the saved configuration, so the advanced-search list is
            // rebuilt too, then swaps them into the grid and reloads the rows.
            try
            {
                var columns = this.InitProceduralIdeaEditorColumns(out int FixedCount);
                JwDataGrid_Idea.ResetColumn(_SearchCache, columns, FixedCount);
                this.RefreshData();
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("刷新表格内容", error);
            }
        }

        /// <summary>
        /// 刷新显示列
        /// </summary>
        private void FreshChontrol()
        {
            // Asks the grid to redraw its visible cells. The edit-panel refresh calls this before
            // reloading the selection.
            JwDataGrid_Idea.FreshChontrol();
        }

        /// <summary>
        /// 列头变更后保存列配置
        /// </summary>
        private void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            try
            {
                // Saves under ProceduralIdea_01, the same key that IdeaPriceColumns reads at
                // column build, so the header changes are used the next time the columns are
                // built.
                CommandManagerHuichuan.SaveColumnConfig(ColumnConfigEnum.ProceduralIdea_01, JwDataGrid_Idea.Columns);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("保存列配置失败", error);
            }
        }

        /// <summary>
        /// 按项目筛选
        /// </summary>
        /// <param name="planItem"></param>
        internal void SetPlanFilter(KeyValueItem planItem)
        {
            try
            {
                // A missing or unparsable Tag gives 0, and any non-positive id is ignored, so no
                // filter is attached.
                long planId = MyConvert.ToLong(planItem.Tag, 0);
                if (planId > 0)
                {
                    string planName = planItem.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(DbHuiChuan.PlanList.PlanId == new Value(planId));
                    // The filter matches on plan id, but the plan name from the item's Key is what
                    // the grid shows as the filter label.
                    JwDataGrid_Idea.SetFilterAttach(_SearchModuleId + "_PlanFilter", "项目", planName, where);
                }
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("按项目筛选失败", error);
            }
        }

        #endregion
        #region SEM 数据统计埋点

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Idea_TrackingTextSearchEvent(object obj)
        {
            // Sends only a usage tracking event. The search itself is done by the grid.
            TrackingManager.ClickAsync(ETrackCode.T1, 2001001, "搜索表格", "");
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Idea_TrackingSortChangedEvent(object obj)
        {
            string ColumnName = string.Empty;
            // The column name is filled only when the event object is a JwDataGridColumnSort; for
            // anything else the event is sent with an empty name.
            if (obj is Prilarix.Control.JwDataGridColumnSort sort)
            {
                ColumnName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.T1, 2003001, "表格排序 - " + ColumnName + "", "");
        }

        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Idea_TrackingFilterEvent(object obj)
        {
            // A filter event is tracked only when the object is an ExGridDataColumn; other objects
            // send nothing.
            if (obj is Prilarix.ExControl.ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.T1, 2002001, "筛选表格" + column.ColumnName + "", "");
            }
        }
        #endregion


        #region 删除
        /// <summary>
        /// 删除回调
        /// </summary>
        private void Button_DeleteIdea_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1005000, "点击鼠标批量删除", "");
                // Deleting checks for an empty selection but, unlike cut and delete-and-re-add,
                // never calls CheckCanOperate.
                int count = this.JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                // DeleteManager gets a lambda, not a dictionary, so the checked keys are read when
                // the manager calls it.
                DeleteManager.DeleteIdea(() => GetIdeaDictionary(), count, ELocalMateriayType.ProceduralIdea);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("删除失败", error);
            }
        }

        /// <summary>
        /// 删除后重新添加回调
        /// </summary>
        private void Button_DeleteReAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1005001, "删除后重新添加", "");
                // CheckCanOperate runs before the selection check, so a blocked operation returns
                // without showing the empty-selection message.
                if (!CommandManagerHuichuan.CheckCanOperate())
                {
                    return;
                }
                int count = this.JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                // The re-add step is BProceduralIdea.DeleteReAddIdea, so this handler only
                // supplies the selection and the count.
                DeleteManager.DeleReAdd(() => GetIdeaDictionary(), count, ELocalMateriayType.ProceduralIdea, BProceduralIdea.DeleteReAddIdea);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("删除后重新添加失败", error);
            }
        }

        /// <summary>
        /// 剪切回调
        /// </summary>
        private void Button_Cut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1007000, "鼠标点击剪切", "");
                if (!CommandManagerHuichuan.CheckCanOperate())
                {
                    return;
                }

                int count = this.JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    System.Windows.MessageBox.Show(LangModule.Common.TipCheckMetarialOne, LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                // CopyManager gets the raw keys and the Convert method separately. Convert
                // requires each Key[0] to hold a long.
                CopyManager.CutFeedIdea(() => GetIdeaSearchKey(), Convert, count, ELocalMateriayType.ProceduralIdea);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("剪切失败", error);
            }
        }

        /// <summary>
        /// 上传回调
        /// </summary>
        private void Button_Upload_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1001000, "上传按钮点击", "");

                if (this.JwDataGrid_Idea.SelectedCount == 0)
                {
                    System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }

                // The upload window reads the checked ideas through the lambda when it needs them,
                // not when it is opened.
                UploadWindow UploadWindow = new UploadWindow(() => GetIdeaDictionary(), ELocalMateriayType.ProceduralIdea, false);
                ShellWindow.PopupShowDialog("上传创意", UploadWindow, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("上传失败", error);
            }
        }

        /// <summary>
        /// 编辑区刷新表格回调
        /// </summary>
        private void IdeaEdit_RefreshGrid()
        {
            // The grid is refreshed first, and the edit panel then reloads from the checked keys,
            // so it shows the refreshed values.
            FreshChontrol();
            IdeaEdit.LoadData(this.JwDataGrid_Idea.GetSelectedKeysList());
        }
        /// <summary>
        /// 获取表格复选框数量
        /// </summary>
        /// <returns></returns>
        private int IdeaEdit_GetSelectedCount()
        {
            // Reports the grid's checked count to the edit panel.
            return this.JwDataGrid_Idea.SelectedCount;
        }
        #region 粘贴
        /// <summary>
        /// 粘贴回调
        /// </summary>
        private void Button_Paste_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1008000, "鼠标点击粘贴", "");

                // Paste only works on data copied from this idea view. For any other data type,
                // the click does nothing at all.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.ProceduralIdea)
                {
                    return;
                }

                ModuleBatchCopy ModuleBatchCopy = new ModuleBatchCopy();
                // The dialog is set up with the idea as the source type and the plan as the target
                // type. The mode value is passed as given.
                ModuleBatchCopy.setmdeliveryMode(2);
                ModuleBatchCopy.SetType(ELocalMateriayType.ProceduralIdea, ELocalMateriayType.Plan);
                ModuleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                // The grid reloads only when the dialog returns true; cancelling leaves it as it
                // was.
                bool? isShow = ShellWindow.PopupShowDialog("智能推广", ModuleBatchCopy, Window.GetWindow(this));
                if (isShow == true)
                {
                    RefreshData();
                }
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("粘贴失败", error);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="popup"></param>
        /// <returns></returns>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // Runs when the paste dialog is submitted. The target comes from the dialog result and
            // the source from the stored clipboard model, converted to an account-to-idea
            // dictionary.
            var mControl = (ModuleBatchCopy)popup;

            //获取目标账户
            var _ToAccount = mControl.Result.Data;

            //获取来源账户
            var _Model = CopyCutPasteHelper.GetModel();
            var _FromIndex = Convert(_Model.Indexs);

            PasteManager.PasteIdea("智能推广 - 粘贴项目", _FromIndex, _ToAccount, _Model, BProceduralIdea.Paste);
            // The dialog's own result is returned, so the popup decides from it whether to close.
            return mControl.Result;
        }

        #endregion 粘贴

        #region 复制
        /// <summary>
        /// 复制回调
        /// </summary>
        private void Button_Copy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.T2, 1006000, "鼠标点击复制", "");

                int count = this.JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                // Same arguments as cut. The managers differ only in whether the source rows are
                // kept.
                CopyManager.CopyFeedIdea(() => GetIdeaSearchKey(), Convert, count, ELocalMateriayType.ProceduralIdea);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("复制失败", error);
            }
        }
        /// <summary>
        /// 获取选择项目索引
        /// </summary>
        /// <returns></returns>
        private List<SearchKey> GetIdeaSearchKey()
        {
            // Unlike GetIdeaDictionary, this reads the grid directly, without InvokeHelper.
            return this.JwDataGrid_Idea.GetSelectedKeys();
        }
        #endregion 复制

        #region  恢复
        /// <summary>
        /// 恢复删除回调
        /// </summary>
        private void Button_Restore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // No try/catch here. An exception from a button click goes up to the caller, while a
            // hotkey call is caught in CommandRestore_Executed.
            TrackingManager.ClickAsync(ETrackCode.T2, 1009000, "点击回收站恢复项目", "");

            int count = this.JwDataGrid_Idea.SelectedCount;
            if (count == 0)
            {
                System.Windows.MessageBox.Show(Prilarix.HuiChuan.Client.LangModule.Common.TipCheckMetarialOne, Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return;
            }
            // RefreshData is passed as a callback, so the restore manager decides when the grid
            // reloads.
            RestoreManager.RestoreFeedIdea(() => GetIdeaDictionary(), count, RefreshData, ELocalMateriayType.ProceduralIdea);
        }
        #endregion  恢复删除

        #region 判断列表是否选中
        /// <summary>
        /// 获取判断列表是否选中
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetIdeaDictionary()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            // The selection is read inside InvokeHelper.Invoke and converted after it returns. If
            // the action did not run, Convert would get the empty list from the line above.
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Idea.GetSelectedKeys();
            });
            return Convert(_Keys);
        }
        /// <summary>
        /// 账号ID,创意ID 类型转换
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups idea ids by account id only, dropping the platform. Keys (acct 10, 7), (10,
            // 8) and (11, 9) give {10: [7,8], 11: [9]}. A duplicate key adds its id twice.
            Dictionary<long, List<long>> mKD = new Dictionary<long, List<long>>();

            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!mKD.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    mKD[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Key[0] is unboxed as a long, so this throws for string keys, unlike GetKeyToDic,
                // which expects strings.
                mKD[aKeys[i].DBIndex.ID].Add(System.Convert.ToInt64((long)aKeys[i].Key[0]));
            }
            return mKD;
        }

        #endregion 找到复选框选中的项

        #region 方法
        /// <summary>
        /// 刷新列表数据
        /// </summary>
        public override void RefreshData()
        {
            // Part of the shared content contract. Paste, restore, plan filtering and the
            // advanced-search callback all reload the grid through it.
            this.JwDataGrid_Idea.ToRefreshData();
        }
        #endregion


        #endregion
        #region 勾选后向编辑区发数据
        /// <summary>
        /// 向编辑区发数据
        /// </summary>
        private void JwDataGrid_Idea_SelectedKeysChanged(List<string> keyStr)
        {
            try
            {
                // Every change to the checked rows pushes the new key strings to the edit panel,
                // so it always shows the current selection.
                IdeaEdit.LoadData(keyStr);
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error("SelectedKeysChanged", error);
            }
        }

        /// <summary>
        /// 判断当前有无复选框选中
        /// </summary>
        private void JwDataGrid_Idea_SelectedCountChanged(int selectedCount, int allCount)
        {
            // The edit panel is disabled whenever nothing is checked, so it cannot act on an empty
            // selection.
            if (selectedCount <= 0)
            {
                IdeaEdit.IsEnabled = false;
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }
        #endregion

        #region 高级筛选
        /// <summary>
        /// Applying a saved template takes the template from the clicked border's Tag. A template
        /// whose conditions give no clauses changes nothing.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, System.Windows.RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;

            Border border = sender as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (templateItem == null)
            {
                return;
            }

            //设置搜索条件
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            //设置搜索条件名称和条件
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
        }
        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Joins every condition that produces at least one clause with AND. Empty ones are
            // skipped, so two conditions where one is empty give only the other's clause.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            //遍历搜索条件
            foreach (var con in conditions)
            {
                var _where = AdvSearchManager.FilterValue(con.Column, con.Filter);
                if (_where.WhereCount > 0)
                {
                    where.And(_where);
                }
            }

            return where;
        }

        /// <summary>
        /// 高级筛选编辑回调
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem mItem = null;

                Button button = sender as Button;
                if (button != null)
                {
                    // The template to edit comes from the button's Tag. Passing it to IniAdvSearch
                    // opens the dialog on that template, not on a new one.
                    mItem = button.Tag as MAdvSearchTemplateItem;
                }

                if (mItem == null)
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // The dialog gets the static search column list built with the grid columns, so
                // only columns with a search entry can be used in a template.
                moduleAdvSearch.IniAdvSearch(_SearchModuleId, _MSearchColumnType, AdvSearch_Callback, mItem);

                ShellWindow.PopupShowDialog("高级筛选编辑", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(_SearchModuleId + "高级筛选编辑回调", error);
            }
        }

        /// <summary>
        /// 高级筛选删除回调
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem mItem = null;

                Button button = sender as Button;
                if (button != null)
                {
                    mItem = button.Tag as MAdvSearchTemplateItem;
                }

                if (mItem == null)
                {
                    return;
                }

                // The template is removed only after the user answers Yes to the confirmation.
                if (Prilarix.Control.JwMessageBox.Show("确认删除搜索条件“" + mItem.TemplateName + "”吗？", Prilarix.HuiChuan.Client.LangModule.Common.TipTitle, JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    // The template list is read fresh from the database and matched by UUID,
                    // because the Tag item may not be the same object as the stored one.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_SearchModuleId, DataCache.UserId, DbHuiChuan.DataBase);

                    MAdvSearchTemplateItem item = null;
                    foreach (MAdvSearchTemplateItem ittemp in templates)
                    {
                        if (mItem.UUID == ittemp.UUID)
                        {
                            //当前集合中就是传入的项
                            item = ittemp;
                            break;
                        }
                    }

                    if (item != null)
                    {
                        templates.Remove(item);
                    }

                    // The list is saved even when no UUID matched, which writes back an unchanged
                    // list.
                    AdvSearchManager.SaveTemplates(_SearchModuleId, DataCache.UserId, templates);

                    //加载
                    LoadAdvSearchTemplateByDatabase();
                }
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(_SearchModuleId + "高级筛选删除回调", error);
            }
        }

        /// <summary>
        /// 高级筛选添加回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template tells the dialog to create a new template, not edit one.
                moduleAdvSearch.IniAdvSearch(_SearchModuleId, _MSearchColumnType, AdvSearch_Callback, null);

                ShellWindow.PopupShowDialog("高级筛选编辑", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception error)
            {
                ShellWindow.LogControl.Error(_SearchModuleId + "高级筛选添加回调", error);
            }
        }

        /// <summary>
        /// 高级筛选保存后回调
        /// </summary>
        /// <param name="templateItem"></param>
        private void AdvSearch_Callback(MAdvSearchTemplateItem templateItem)
        {
            // The list is reloaded first, so a saved template shows up even when none is passed
            // back. A passed template is applied right away, without the empty-WHERE check of the
            // item click, and the grid is reloaded.
            LoadAdvSearchTemplateByDatabase();
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 从数据库中加载搜索列表
        /// </summary>
        private void LoadAdvSearchTemplateByDatabase()
        {
            // Templates are fetched on a pool thread. Only the ItemsSource assignment is posted
            // back through InvokeHelper.BeginInvoke, so the combo box is set from the UI side and
            // the UI is not blocked by the query.
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_SearchModuleId, DataCache.UserId, DbHuiChuan.DataBase);

                //重新加载搜索条件
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }
        #endregion
    }
}
