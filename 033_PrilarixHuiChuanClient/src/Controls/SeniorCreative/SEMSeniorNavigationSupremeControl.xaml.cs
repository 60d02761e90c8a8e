/*
 * Drives a WPF grid page that lists SEM senior navigation editor rows joined to their idea, plan,
 * group, account and report data, and routes each toolbar button and hotkey to a batch operation
 * on the selected rows. The constructor builds a SearchCache from GetCommand, and Init then wires
 * the buttons, grid callbacks, advanced search templates, the AutoEdit panel and the hotkeys. On
 * each load, GetSearchIndexs turns the selected tree items and the grid condition into one
 * SearchIndex per account. Selected keys flow into AutoEdit, and its edits flow back through the
 * lazily built editValues map.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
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
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// SEMSeniorNavigationSupremeControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSeniorNavigationSupremeControl : MainControlContent
    {
        #region 常规属性
        /// <summary>
        /// Column groups handed to ColumnConfigHelper.GetColumnConfig, which returns the configured
        /// columns with name, width and fixed flag. A column from these groups is shown only if its
        /// lowercased name exists in BSEMSeniorNavigationSupreme.DisplayColumn, because
        /// GetListDataGridColumns skips any name it cannot find there.
        /// </summary>
        private static List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.SEMSeniorNavigationSupreme,
            ColumnConfigEnum.ShowMode,
            ColumnConfigEnum.BasicUrl,
            ColumnConfigEnum.TagType,
            ColumnConfigEnum.Tag,
            ColumnConfigEnum.Url,
            ColumnConfigEnum.Cost,
            ColumnConfigEnum.Convert,
        };

        /// <summary>
        /// Search types offered by the advanced search dialog, rebuilt from scratch each time
        /// GetListDataGridColumns runs and read by the add and edit template handlers. Being
        /// static, one list is shared by every instance of this control and holds whatever the last
        /// column build produced.
        /// </summary>
        private static List<MSearchColumnType> _SearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Module key used to load, save and attach advanced search templates and filters; the
        /// constructor assigns it before Init, because Init calls IniAdvSearch, which reads it on a
        /// worker thread.
        /// </summary>
        private readonly string ModuleName;
        #endregion

        #region 常规成员
        /// <summary>
        /// Cache behind the grid, created in the constructor from GetCommand and keyed by IdeaId
        /// and AccountId; GetSearchIndexs overwrites its Sort with the grid's sort on every call.
        /// </summary>
        private SearchCache dataCache;

        /// <summary>
        /// Maps each AutoEdit control name to the editor column it edits. It stays null until
        /// AutoEdit_Changed or AutoEdit_SetEditValue calls GetEditValues, so
        /// AutoEdit_DicValueChanged drops changes that arrive before either of those has run.
        /// </summary>
        private Dictionary<string, SqlColumn> editValues;

        #region 快捷键
        /// <summary>
        /// One routed command per hotkey; Init binds each one to its command binding and key
        /// gesture only when HotkeyManager returns a key for that action, so an unconfigured hotkey
        /// leaves its command unbound.
        /// </summary>
        private RoutedCommand SelectAllCmd = new RoutedCommand();
        private RoutedCommand NewCmd = new RoutedCommand();
        private RoutedCommand DeleteCmd = new RoutedCommand();
        private RoutedCommand RestoreCmd = new RoutedCommand();
        private RoutedCommand DeleReAddCmd = new RoutedCommand();
        private RoutedCommand CopyCmd = new RoutedCommand();
        private RoutedCommand CutCmd = new RoutedCommand();
        private RoutedCommand PasteCmd = new RoutedCommand();
        private RoutedCommand BatechAddCmd = new RoutedCommand();
        #endregion

        #region 快速编辑值
        /// <summary>
        /// Last settings returned by the text edit and URL edit dialogs, passed back into the next
        /// dialog of the same kind; each is replaced only when its dialog returns non-null data.
        /// </summary>
        private WordEditModel WordEditModelValue;
        private URLEditModel URLEditModelValue;
        #endregion
        #endregion

        #region 构造函数 方法
        public SEMSeniorNavigationSupremeControl()
        {
            // ModuleName must be set first, because Init, called below, starts IniAdvSearch, which
            // loads the templates stored under this module name.
            ModuleName = Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Module_SEMSeniorNavigationSupreme_ADD;
            InitializeComponent();
            // IdeaId and AccountId are the cache's key columns; GroupKeysByPlat and Convert later
            // read the first key value and the DBIndex of each selected SearchKey.
            dataCache = new SearchCache(GetCommand(),
                new Column[]
                {
                    HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId,
                    Prilarix.Data.V3.HuiChuan.Account.AccountId,
                });
            Init();
        }

        /// <summary>
        /// 事件添加
        /// </summary>
        private void Init()
        {
            #region 事件添加  - 按钮
            // Buttons and hotkeys share these handlers. The hotkey handlers below call them with a
            // null sender and null arguments, so none of them may read either parameter.
            Button_Add.Click += Add;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += Button_Delete_Click;
            JwButtonBoxItem_DeleAndAdd.Click += Button_DeleReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_TextEdit.Click += Button_WordEdit_Click;
            JwButtonBoxItem_UrlEdit.Click += Button_UrlEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_AddPara.Click += Button_AddPara_Click;
            JwButtonBoxItem_DeletePara.Click += Button_DeletePara_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;

            #endregion
            #region 事件添加 - DataGrid
            // The grid pulls its data through these two callbacks: GetSearchIndex builds the
            // per-account conditions and LoadData fetches the items, and each of them calls
            // GetSearchIndexs with the grid's condition.
            JwDataGrid_SEMSeniorNavigationSupreme.GetSearchIndex = DataGrid_GetSearchIndex;
            JwDataGrid_SEMSeniorNavigationSupreme.LoadData = DataGrid_LoadData;
            JwDataGrid_SEMSeniorNavigationSupreme.SearchWatermark = "请输入推广单元ID查询";
            JwDataGrid_SEMSeniorNavigationSupreme.SearchUnique = "SEMSeniorCustomComponentSupreme" + 307.ToString();
            // Selection changes feed the selected keys to AutoEdit, header changes persist the
            // column layout, and the three tracking events only report usage.
            JwDataGrid_SEMSeniorNavigationSupreme.SelectedKeysChanged += DataGrid_SelectedKeysChanged;
            JwDataGrid_SEMSeniorNavigationSupreme.ColumnHeaderChanged += DataGrid_ColumnHeaderChanged;
            JwDataGrid_SEMSeniorNavigationSupreme.TrackingFilterEvent += DataGrid_TrackingFilter;
            JwDataGrid_SEMSeniorNavigationSupreme.TrackingSortChangedEvent += DataGrid_TrackingSort;
            JwDataGrid_SEMSeniorNavigationSupreme.TrackingTextSearchEvent += DataGrid_TrackingTextSearch;
            #endregion

            #region 事件添加 - 搜索
            // Templates are shown and selected by their TemplateName; the handlers below read the
            // clicked template from the Tag of the sender element.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            IniAdvSearch();
            #endregion

            #region 事件添加 - 组件
            // AutoEdit is the property panel for the selected rows. ChangedEvent and
            // DicValueChanged write edits back, SetEditValue asks for one row's values, and
            // GetSize supplies the panel size. It is first loaded with null, before the grid has
            // any selection.
            AutoEdit.SetControl(ELocalMateriayType.SEMSeniorNavigationSupreme);
            AutoEdit.ChangedEvent += AutoEdit_Changed;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            AutoEdit.GetSize += GetSize;
            AutoEdit.LoadData(null);
            #endregion
            #region 事件添加 - 快捷键
            // Each block looks up the user's hotkey for one action and, only when one is
            // configured, binds the command, its Executed handler, the key and its modifiers. The
            // Loading hotkey is bound to restore, and the Delete hotkey to DeleteKey_Executed.
            var temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.SelectAll]);
            if (temp != null)
            {
                this.SelectAllCpt.Command = SelectAllCmd;
                this.SelectAllCpt.Executed += SelectAllKey_Executed;
                this.SelectAllKey.Key = temp.Key;
                this.SelectAllKey.Modifiers = temp.Modifier;
                this.SelectAllKey.Command = this.SelectAllCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.New]);
            if (temp != null)
            {
                this.NewCpt.Command = NewCmd;
                this.NewCpt.Executed += AddKey_Executed;
                this.NewKey.Key = temp.Key;
                this.NewKey.Modifiers = temp.Modifier;
                this.NewKey.Command = this.NewCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.Loading]);
            if (temp != null)
            {
                this.LoadingCpt.Command = RestoreCmd;
                this.LoadingCpt.Executed += RestoreKey_Executed;
                this.LoadingKey.Key = temp.Key;
                this.LoadingKey.Modifiers = temp.Modifier;
                this.LoadingKey.Command = this.LoadingCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.DeleReAdd]);
            if (temp != null)
            {
                this.DeleReAddCpt.Command = DeleReAddCmd;
                this.DeleReAddCpt.Executed += DeleReAddKey_Executed;
                this.DeleReAddKey.Key = temp.Key;
                this.DeleReAddKey.Modifiers = temp.Modifier;
                this.DeleReAddKey.Command = this.DeleReAddCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.Delete]);
            if (temp != null)
            {
                this.DeleteCpt.Command = DeleteCmd;
                this.DeleteCpt.Executed += DeleteKey_Executed;
                this.DeleteKey.Key = temp.Key;
                this.DeleteKey.Modifiers = temp.Modifier;
                this.DeleteKey.Command = this.DeleteCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.Paste]);
            if (temp != null)
            {
                this.PasteCpt.Command = PasteCmd;
                this.PasteCpt.Executed += PasteKey_Executed;
                this.PasteKey.Key = temp.Key;
                this.PasteKey.Modifiers = temp.Modifier;
                this.PasteKey.Command = this.PasteCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.Cut]);
            if (temp != null)
            {
                this.CutCpt.Command = CutCmd;
                this.CutCpt.Executed += CutKey_Executed;
                this.CutKey.Key = temp.Key;
                this.CutKey.Modifiers = temp.Modifier;
                this.CutKey.Command = this.CutCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.Copy]);
            if (temp != null)
            {
                this.CopyCpt.Command = CopyCmd;
                this.CopyCpt.Executed += CopyKey_Executed;
                this.CopyKey.Key = temp.Key;
                this.CopyKey.Modifiers = temp.Modifier;
                this.CopyKey.Command = this.CopyCpt.Command;
            }
            temp = HotkeyManager.GetHotkey(CommonKeys.KeyName[CommonKeys.BatchAdd]);
            if (temp != null)
            {
                this.BatchAddCpt.Command = BatechAddCmd;
                this.BatchAddCpt.Executed += AddBatchKey_Executed;
                this.BatchAddKey.Key = temp.Key;
                this.BatchAddKey.Modifiers = temp.Modifier;
                this.BatchAddKey.Command = this.BatchAddCpt.Command;
            }
            #endregion
        }

        /// <summary>
        /// 重制列显示
        /// </summary>
        private void DataGrid_ColumnHeaderChanged()
        {
            try
            {
                // Saves the current grid columns under the SEMSeniorNavigationSupreme config key;
                // on failure the error is logged and the layout is not saved.
                ColumnHeaderHelper.Save(ColumnConfigEnum.SEMSeniorNavigationSupreme, JwDataGrid_SEMSeniorNavigationSupreme.Columns);
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }


        #region 快捷键
        /// <summary>
        /// 新建
        /// </summary>
        private void AddKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Reuses the button handler with null arguments. Each hotkey handler below follows
                // the same pattern, wrapped in a try so that an error is logged instead of
                // escaping command routing.
                Add(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }


        /// <summary>
        /// 批量添加
        /// </summary>
        private void AddBatchKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        /// <summary>
        /// 删除并新增
        /// </summary>
        private void DeleReAddKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_DeleReAdd_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        /// <summary>
        /// 复制
        /// </summary>
        private void CopyKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        /// <summary>
        /// 剪切
        /// </summary>
        private void CutKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Delete_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void PasteKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }


        /// <summary>
        /// 还原
        /// </summary>
        private void RestoreKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        /// <summary>
        /// 全选
        /// </summary>
        private void SelectAllKey_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Select-all acts on the grid directly, without going through a button handler.
                JwDataGrid_SEMSeniorNavigationSupreme.SelectAll();
            }
            catch (Exception ex)
            { HLogger.Error(ex); }
        }
        #endregion



        #endregion
        #region DDD

        /// <summary>
        /// 获取执行命令
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // Builds the grid query from the display columns of the editor table, inner joined
            // through idea, plan, plan editor, group, group editor and account, so a row appears
            // only when every link exists. Report statistics are left joined on IdeaId, so rows
            // without statistics still appear, with empty report values.
            Command hcommand = HuiChuan.SEMSeniorNavigationSupremeEditor.Select(Bll.BSEMSeniorNavigationSupreme.DisplayColumn.Values.ToArray());
            hcommand.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            hcommand.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            hcommand.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            hcommand.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            hcommand.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            hcommand.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            hcommand.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return hcommand;
        }

        #endregion

        #region 刷新列头
        /// <summary>
        /// 初始化DataGrid的列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int index; List<ExGridDataColumn> datacoludata = GetListDataGridColumns(out index);
                // Initial setup sorts by EditorTag descending by default; index is the
                // frozen-column count produced by GetListDataGridColumns.
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_SEMSeniorNavigationSupreme.InitDataGrid(dataCache, datacoludata, sort, index, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMCustomUrlEditorControl error", ex);
            }
        }

        /// <summary>
        /// 重置DataGrid的列
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                int index; List<ExGridDataColumn> datacoludata = GetListDataGridColumns(out index);
                // Unlike InitGridColoumn, this swaps rebuilt columns into the existing grid and
                // then calls RefreshData to reload the rows.
                JwDataGrid_SEMSeniorNavigationSupreme.ResetColumn(dataCache, datacoludata, index);
                RefreshData();
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }

        /// <summary>
        /// 获取DataGrid列
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetListDataGridColumns(out int index)
        {
            //获取数据库固定列
            List<ExColumnConfigModel> ComType = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out index);
            //添加字段
            List<ExGridDataColumn> LDataCol = new List<ExGridDataColumn>();
            // Replaces the shared search type list. The two leading columns below add no search
            // type, because their col outputs are not stored.
            _SearchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn column = null;
            MSearchColumnType col;
            // LocalStatus goes first and EditorTag second, ahead of every configured column,
            // whatever the user's configuration says.
            GetConfig((SqlColumn)HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus, out column, out col);
            if (column != null)
            {
                LDataCol.Insert(0, column);
            }
            GetConfig((SqlColumn)HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag, out column, out col);
            if (column != null)
            {
                LDataCol.Insert(1, column);
            }
            // The frozen count is set to 3 here, replacing the value GetColumnConfig reported, and
            // then rises by one for each configured fixed column found in DisplayColumn. Example:
            // two fixed configured columns give 5.
            index = 3;
            //获取配置的字段
            foreach (var cpt in ComType)
            {
                // Names are lowercased to match the DisplayColumn keys. A configured name with no
                // entry is skipped entirely, adding no column, no search type and no frozen count.
                // A found column takes its width from the configuration.
                if (Bll.BSEMSeniorNavigationSupreme.DisplayColumn.TryGetValue(cpt.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    GetConfig(sqlColumn, out column, out col);
                    if (column != null)
                    {
                        column.Width = cpt.Width;
                        LDataCol.Add(column);
                    }
                    if (col != null)
                    {
                        _SearchColumnTypes.Add(col);
                    }
                    if (cpt.IsFixed)
                    {
                        index++;
                    }
                }
            }
            return LDataCol;
        }




        /// <summary>
        /// 生成列格式
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="column"></param>
        /// <param name="col"></param>
        private void GetConfig(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType col)
        {
            try
            {
                // Both outputs start null, so unmatched paths and the catch leave the caller with
                // nothing to add; the caller checks each output for null.
                column = null;
                col = null;
                // Cases match on the lowercased column name, and any name not listed falls through
                // to the default numeric column.
                string name = sqlColumn.Name.ToLower();
                switch (name)
                {
                    case "localstatus":
                        {
                            DataTemplate template = null;
                            // Cell templates come from this control's resources and are looked up
                            // through InvokeHelper.Invoke on the dispatcher. The status column
                            // filters through FilterValue below and offers
                            // CommonFilterHelper.ErrorFilter as its choices.
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["LocalStatusTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            string columnName = sqlColumn.Name;
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.IEnumrator, CommonFilterHelper.ErrorFilter, FilterValue);
                            column = new ExGridDataColumn(columnName, sqlColumn, template, false, true, filter, null, 30, null, null);
                        }
                        break;
                    case "tagtype": //标签类型
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (Resources["EditorTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, null, true, DispatcherPriority.Normal);
                            string columnName = sqlColumn.Name;
                            // tagtype uses the editor tag template with the tag choices and no
                            // custom filter method; like localstatus, it gets no advanced search
                            // type.
                            ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.IEnumrator, CommonFilterHelper.TagFilter, null);
                            column = new ExGridDataColumn(columnName, sqlColumn, template, false, true, filter, null, 30, null, null);
                        }
                        break;
                    case "os": //操作系统
                    case "url": //Url
                    case "platform": //投放平台
                    case "basicurl": //基础链接
                    case "descriptionone": //描述一
                    case "ideatitle": //创意标题
                    case "descriptiontwo": //描述二
                        // Plain text columns get a text filter in the grid and a string condition
                        // in advanced search.
                        column = new ExGridDataColumn(
                            sqlColumn,
                            false,
                            true,
                            new ExGridDataFilterText(),
                            null, null, null, null, ExTemplateType.Text);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.String, null, "", "", true);
                        break;
                    case "nullreason"://无词原因
                        // Same as the text group except for the true second argument and the
                        // Template2 cell type.
                        column = new ExGridDataColumn(
                            sqlColumn,
                            true,
                            true,
                            new ExGridDataFilterText(),
                            null, null, null, null, ExTemplateType.Template2);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.String, null, "", "", true);
                        break;
                    case "pausedescription": //暂停原因
                        column = new ExGridDataColumn(
                            sqlColumn,
                            false,
                            true,
                            new ExGridDataFilterEnum(EnumFilterManager.Pause, null),
                            null, null, null, null, ExTemplateType.Text);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        break;
                    case "showmode": //展现方式
                        {
                            // Display mode is filtered by a fixed two-item list, 是 as 1 and 否 as
                            // 2, and the same list backs the advanced search enum; export maps the
                            // stored number through EShowMode instead.
                            List<MEnumFilterItem> flist = new List<MEnumFilterItem>();
                            flist.Add(new MEnumFilterItem() { Text = "是", Value = 1 });
                            flist.Add(new MEnumFilterItem() { Text = "否", Value = 2 });

                            column = new ExGridDataColumn(
                                sqlColumn,
                                false,
                                true,
                                new ExGridDataFilter(JwDataGridFilterType.IEnumrator, flist), null, null, null, null, ExTemplateType.Text);
                            col = new MSearchColumnType(sqlColumn,
                                FilterEnum.Enum, flist, "", "", true);
                        }
                        break;
                    case "status": //暂停状态
                        // EnumFilterManager.IdeaStatus() is called twice, once for the grid filter
                        // and once for the search type.
                        column = new ExGridDataColumn(
                            sqlColumn,
                            false,
                            true,
                            new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus(), null),
                            null, null, null, null, ExTemplateType.Text);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.Enum, EnumFilterManager.IdeaStatus(), "", "", true);
                        break;
                    case "achievementrate": //计划达成率
                        column = new ExGridDataColumn(
                            sqlColumn,
                            true,
                            true,
                            new ExGridDataFilterText(),
                            null, null, null, null, ExTemplateType.Text);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.String, null, "", "", true);
                        break;
                    case "repeteindex": //重复Tag
                        {
                            // The four template-only columns get no filter and no search type, so
                            // they cannot be used in advanced search.
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["RepeteIndexTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null, null, null, null, null);
                            col = null;
                        }
                        break;
                    case "adtyperepeat": //创意类型是否重复
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["AdTypeRepeatTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null, null, null, null, null);
                            col = null;
                        }
                        break;
                    case "descriptiontworepeat": //描述二无重复
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["DescriptionTwoRepeatTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null, null, null, null, null);
                            col = null;
                        }
                        break;
                    case "repetitiveanalysis": //重复URL
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(() =>
                            {
                                dataTemplate = (Resources["RepetitiveAnalysisTemplate"] as DataGridTemplateColumn).CellTemplate;
                            }, this, true, DispatcherPriority.Normal);
                            column = new ExGridDataColumn(sqlColumn, dataTemplate, false, true, null, null, null, null, null);
                            col = null;
                        }
                        break;
                    case "constructionstatus": //推广状态
                    case "bestweekexposure": //账户结构最佳周（曝光展现）
                    case "bestweekentertainment": //账户结构最佳周（娱乐）
                    case "convertcost": //转化成本
                    case "namecategory": //语种名称
                    case "repeatcompareuri": //对比二<<=>>
                    case "repeatcompareattac": //对比二(附件)
                    case "repeatcompareplat": //对比二(平台)
                    case "plancombine": // 计划组合
                    case "repeatcompareuriright": // 对比二(右侧)
                    case "qualitydegree": //质量度
                    case "genuineidearepeatability": //是否为重复创意
                        // Text-style columns get a grid text filter and a string search condition,
                        // even names such as convertcost and qualitydegree.
                        column = new ExGridDataColumn(
                            sqlColumn,
                            false,
                            true,
                            new ExGridDataFilterText(),
                            null, null, null, null, ExTemplateType.Text);
                        col = new MSearchColumnType(sqlColumn,
                            FilterEnum.String, null, "", "", true);
                        break;
                    default:
                        {
                            // Any other column is treated as numeric, with a digit filter. Report
                            // window columns get a title suffix: a name ending in
                            // report_starttime_20 does not end in report_starttime, so it fails
                            // the first test and gets 报表开始20后. The suffixed title serves both as
                            // the grid header and as the search title.
                            string title = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("report_starttime"))
                            {
                                title += "(报表开始)";
                            }
                            else if (sqlColumn.Name.EndsWith("report_endtime"))
                            {
                                title += "(报表结束)";
                            }
                            else if (sqlColumn.Name.EndsWith("report_starttime_20"))
                            {
                                title += "(报表开始20后)";
                            }
                            column = new ExGridDataColumn(sqlColumn, title, false, true,
                                new ExGridDataFilterDigit(), null);
                            col = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null,
                                title, "", true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On error both outputs are null, so the column is dropped from the grid and from
                // advanced search without a visible message.
                column = null;
                col = null;
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }
        #endregion

        #region 过滤方法
        /// <summary>
        /// 过滤方法
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterValue(SqlColumn column, MSearchFilter filter)
        {
            // Custom filter for the status column, built only from LocalStatus whichever column is
            // passed in. A status counts as empty when it is "", the text null, or a database
            // null.
            WhereBuilder WhereResult = new WhereBuilder();
            WhereBuilder NowWhere = new WhereBuilder();
            WhereBuilder ChangeWhere = new WhereBuilder();
            try
            {
                Column Column = column.Column;
                MSearchFilterItem mfilter = filter.FilterItem;

                int? num = 0;
                // Two selected values mean both states were chosen. The result is non-empty OR
                // empty, which matches every row, and num is set to null so that the checks below
                // leave the result alone.
                if (mfilter.ValueList != null && mfilter.ValueList.Count == 2)
                {
                    NowWhere = ((HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != ""
                        & HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != "null"
                        & HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != (string)null));

                    ChangeWhere = ((HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == ""
                        | HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == "null"
                        | HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == (string)null));

                    WhereResult = NowWhere | ChangeWhere;
                    num = null;
                }
                // A single selected value is parsed as an integer, with 0 as the fallback. "0"
                // keeps rows whose status is set, "1" keeps rows whose status is empty, and any
                // other number leaves an empty builder. With no value list, num stays 0 and the
                // non-empty condition applies.
                if (mfilter.ValueList != null && mfilter.ValueList.Count == 1)
                {
                    num = MyConvert.ToInt(mfilter.ValueList[0], 0);
                }

                if (num == 0 && num != null)
                {
                    WhereResult = ((HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != ""
                        & HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != "null"
                        & HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus != (string)null));
                }
                if (num == 1 && num != null)
                {
                    WhereResult = ((HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == ""
                        | HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == "null"
                        | HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus == (string)null));
                }
                return WhereResult;
            }
            catch (Exception ex)
            {
                HLogger.Error("Error SEMSeniorNavigationSupremeControl_autoInfo_SelectionChanged", ex);
                // On error, whatever WhereResult holds at that point is returned, which may be an
                // empty builder.
                return WhereResult;
            }
        }
        #endregion

        #region TreeBox选择事件 高级筛选 顶部更新

        /// <summary>
        /// 获取查找条件
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition a)
        {
            try
            {
                List<SearchIndex> result = new List<SearchIndex>();
                // One SearchIndex per selected tree item, pointing at that item's account
                // database. Example: Ids [1,2], FirstLevelIds [9] and a grid condition C give
                // (PlanId in 1,2 OR GroupId in 9) AND C. With no ids, Where starts from a copy of
                // C; with no ids and no C, it stays null.
                foreach (var item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        index.Where = HuiChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(HuiChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (a != null && a.Where != null)
                    {
                        if (index.Where == null)
                        {
                            index.Where = a.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(a.Where);
                        }
                    }
                    result.Add(index);
                    // ReportStatis is called with the report statistics table and each account
                    // index once that index has been added.
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, index.Index);
                }
                // The grid's sort is pushed into the shared cache on each call, so the next
                // GetIndexs uses the latest sort.
                dataCache.Sort = a.Sort;
                return result.ToArray();
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
                // Any failure is logged and yields null instead of an array.
                return null;
            }
        }

        /// <summary>
        /// 获取查找条件
        /// </summary>
        private SearchIndex[] DataGrid_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexs(condition);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private IJwDataGridItem[] DataGrid_LoadData(ExGridDataCondition condition)
        {
            // Fetches SEMSeniorNavigationSupremeItem rows from the cache for the indexes built
            // from the same condition.
            IJwDataGridItem[] items = dataCache.GetIndexs<SEMSeniorNavigationSupremeItem>(GetSearchIndexs(condition));
            return items;
        }

        #endregion

        #region 数据显示改变
        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="a"></param>
        private void DataGrid_SelectedKeysChanged(List<string> a)
        {
            // The panel is reloaded with the new selection's keys on every change.
            this.AutoEdit.LoadData(a);
        }

        /// <summary>
        /// 获取选中数据
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                // Flattens the plat, account and id grouping into one SelectedIndex per account.
                // Example: keys (plat 1, account 10, id 5), (1, 10, 6) and (2, 20, 7) give (1, 10,
                // [5, 6]) and (2, 20, [7]). Errors are logged, and whatever has been collected so
                // far is returned.
                foreach (var item in GroupKeysByPlat(JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeys()))
                {
                    foreach (var item2 in item.Value)
                    {
                        result.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorCustomComponentSupremeControl error", ex); }
            return result;
        }

        /// <summary>
        /// Groups keys by DBIndex.Plat and then by DBIndex.ID. Each id is the first key value cast
        /// to string and parsed to long with 0 as the fallback. Empty input yields an empty
        /// dictionary, and a repeated key adds its id twice.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupKeysByPlat(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keyArr = keys.ToArray();
            if (keyArr == null || keyArr.Length == 0)
                return result;
            foreach (var item in keyArr)
            {
                int plat = item.DBIndex.Plat;
                long accId = item.DBIndex.ID;
                long id = MyConvert.ToLong((string)item.Key[0], 0);
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(accId))
                {
                    result[plat][accId] = new List<long>();
                }
                result[plat][accId].Add(id);
            }
            return result;
        }
        #endregion

        #region 获取编辑信息
        private int GetSelectedCount()
        {
            return JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeys();
        }
        /// <summary>
        /// Passed as a delegate to the batch managers, so it may run after the click handler has
        /// returned. The keys are read through InvokeHelper.Invoke so that the grid is touched on
        /// the dispatcher, and they are then grouped by Convert.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedIds()
        {
            List<SearchKey> Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                Keys = JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(Keys);
        }

        /// <summary>
        /// Groups keys by DBIndex.ID alone, ignoring the platform, and unboxes the first key value
        /// as a long. Example: keys (account 10, 5), (10, 6) and (20, 7) give {10: [5, 6], 20:
        /// [7]}. Copy, cut and paste also use it.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> Keys = new Dictionary<long, List<long>>();

            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!Keys.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    Keys[aKeys[i].DBIndex.ID] = new List<long>();
                }
                Keys[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return Keys;
        }
        #endregion

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Reloads rows through the grid; RestoreManager, the property panel edits and paste
            // completion all call this.
            JwDataGrid_SEMSeniorNavigationSupreme.ToRefreshData();
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        private void FreshControl()
        {
            JwDataGrid_SEMSeniorNavigationSupreme.FreshChontrol();
        }

        /// <summary>
        /// 刷新控件并重新加载编辑区
        /// </summary>
        private void RefreshAndReload()
        {
            // Also reloads AutoEdit with the current selection, so the panel shows the values just
            // written; the edit dialogs receive this method as their completion callback.
            FreshControl();
            this.AutoEdit.LoadData(JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeysList());
        }

        #region 新建事件
        private void Add(object sender, RoutedEventArgs e)
        {
            try
            {
                // AutoAdd calls this function with the binder id, cascade flag, entered values
                // keyed by column name, and a progress object. Names are matched exactly against
                // the editor table's columns, unknown names are logged and skipped, and the
                // remaining values go to AddNew.
                AutoAdd AAdd = new AutoAdd(ELocalMateriayType.SEMSeniorNavigationSupreme, (ebinderId, bCascade, aEntitys, aProgress) =>
                {
                    Dictionary<SqlColumn, object> cValues = new Dictionary<SqlColumn, object>();
                    var columns = HuiChuan.SEMSeniorNavigationSupremeEditor.GetColumns().ToList();
                    foreach (var item in aEntitys.Keys)
                    {
                        var column = columns.Find(a => a.Name.Equals(item));
                        if (column is null)
                        {
                            HLogger.Error("SEMSeniorCustomComponentSupremeControl error" + item + "不存在");
                            continue;
                        }
                        cValues[(SqlColumn)column] = aEntitys[item];
                    }
                    return Bll.BSEMSeniorNavigationSupreme.AddNew(ebinderId, bCascade, cValues, aProgress);
                });
                // The click is tracked before the dialog opens, and the grid is refreshed only
                // when the dialog returns true.
                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1003000, "新建", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                AAdd.GetSize += GetSize;
                if (ShellWindow.PopupShowDialog(Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEMSeniorNavigationSupreme) + "-批量添加", AAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }

        /// <summary>
        /// 编辑区尺寸
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                // Returns a single size equal to the requested width and height; AutoEdit and
                // AutoAdd both use it.
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
                return null;
            }
        }
        #endregion
        #region 批量添加
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add requires the permission check to pass. The dialog opens for idea-level
                // trees in normal mode, and no refresh follows it here.
                if (!ColumnHeaderHelper.CheckPermission())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1004000, "批量添加", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                ModuleBatchAddAction BatchAdd = new ModuleBatchAddAction();
                BatchAdd.SetType(ELocalMateriayType.SEMSeniorNavigationSupreme, EExBatchTreeType.Idea, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog("SEM高级战略导航-批量添加", BatchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region 导出事件
        /// <summary>
        /// 导出Excel
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetExportValue is passed to the export helper as the formatter for cell values.
                ExportHelper.Export(JwDataGrid_SEMSeniorNavigationSupreme, "SEM高级战略导航", GetExportValue);
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }

        }

        private object GetExportValue(DataReaderItem item, SqlColumn cloumn)
        {
            try
            {
                // Values are read as strings, and a null or empty value exports as --. The column
                // name is lowercased, falling back to AsName when Name is empty.
                string aValue = (string)item[cloumn];
                if (aValue == null || string.IsNullOrEmpty(aValue))
                {
                    return "--";
                }
                string columnName = cloumn.Name?.ToLower();
                if (string.IsNullOrEmpty(columnName))
                {
                    columnName = cloumn.AsName.ToLower();
                }
                switch (columnName)
                {
                    case "tagtype": //标签类型
                        // Tag type 0 exports as null; any other number exports as the description
                        // of the matching ETagType.
                        int type = MyConvert.ToInt(aValue, 0);
                        if (type == 0)
                        {
                            return null;
                        }
                        return ((ETagType)type).ToDesc();
                    case "status": //推广状态
                        return ((EIdeaStatus)MyConvert.ToInt(aValue, 0)).ToDesc();
                    case "pausedescription": //暂停原因
                        return CommonTypeManager.GetPauseDesc(aValue);
                    case "showmode": //展现方式
                        return ((EShowMode)MyConvert.ToInt(aValue, 0)).ToDesc();
                    case "nullreason"://无词原因
                    case "achievementrate": //计划达成率
                    case "convertcost": //转化成本
                        // These numeric columns go through GetNumContent, and the text columns
                        // below export as stored.
                        return ExportHelper.GetNumContent(aValue);
                    case "basicurl": //基础链接
                    case "ideatitle": //创意标题
                    case "url": //Url
                    case "namecategory": //语种名称
                    case "plancombine": // 计划组合
                        return aValue.ToString();
                    default:
                        break;
                }
                // For columns not listed above, a Boolean or Decimal that parses to 0 exports as
                // --. A Decimal whose title contains 费比 or 成本 goes through DoublePercent, for
                // example 0.25, and other decimals through Double. Everything else exports
                // unchanged.
                if (cloumn.Column.Type == DataType.Boolean && MyConvert.ToInt(aValue, 0) == 0)
                {
                    return "--";
                }
                if (cloumn.Column.Type == DataType.Decimal)
                {
                    double doubleValue = MyConvert.ToDouble(aValue, 0);
                    if (doubleValue == 0)
                    {
                        return "--";
                    }
                    if (cloumn.Title.IndexOf("费比") >= 0 || cloumn.Title.IndexOf("成本") >= 0)
                    {
                        return DisplayHelper.DoublePercent(doubleValue);
                    }
                    return DisplayHelper.Double(doubleValue);
                }
                return aValue;
            }
            catch (Exception ex)
            {
                HLogger.Error("HTMLEditControl error", ex);
                // On any exception the cell receives 0.
                return 0;
            }
        }
        #endregion
        #region 批量删除
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Delete, delete-and-re-add, restore, copy, cut and upload all stop with a warning
                // when nothing is selected.
                int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1005000, "删除", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                // The id delegate and the selected count go to DeleteManager together with the Bll
                // delete method.
                DeleteManager.Delete(GetSelectedIds, SelectedCount, ELocalMateriayType.SEMSeniorNavigationSupreme, Bll.BSEMSeniorNavigationSupreme.DeleteSEMSeniorNavigationSupreme);
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region 删除并新增
        /// <summary>
        /// 批量删除并新增
        /// </summary>
        private void Button_DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1005001, "删除并新增", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                // Same flow as delete, but through DeleteManager.DeleReAdd with the
                // delete-and-re-add Bll method.
                DeleteManager.DeleReAdd(GetSelectedIds, SelectedCount, ELocalMateriayType.SEMSeniorNavigationSupreme, Bll.BSEMSeniorNavigationSupreme.DeleteReAddSEMSeniorNavigationSupreme);
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion

        #region 批量还原
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
            if (SelectedCount == 0)
            {
                MessageHelper.Warning("列表里未选择任何数据!", "", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1009000, "还原", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
            // RefreshData is passed to RestoreManager as its completion callback.
            RestoreManager.Restore(GetSelectedIds, SelectedCount, ELocalMateriayType.SEMSeniorNavigationSupreme, Bll.BSEMSeniorNavigationSupreme.ResotreSEMSeniorNavigationSupreme, RefreshData);
        }
        #endregion
        #region 批量复制
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1006000, "复制", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                // Copy and cut differ only in the CopyCutPasteType; both pass the key reader,
                // Convert, the copy column set and the Bll copy method to CopyManager.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, SelectedCount, Bll.BSEMSeniorNavigationSupreme.mCopyColumn, ELocalMateriayType.SEMSeniorNavigationSupreme, CopyCutPasteType.Copy, Bll.BSEMSeniorNavigationSupreme.Copy);
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region 批量粘贴
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CopyCutPasteModel cModel = CopyCutPasteHelper.GetModel();
                // Paste proceeds only when the stored clipboard model was copied from this
                // material type, and otherwise returns silently. The paste click is tracked only
                // when the model holds keys, but the dialog opens either way.
                if (cModel.DataType != ELocalMateriayType.SEMSeniorNavigationSupreme)
                    return;

                if (cModel.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1008000, "粘贴", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                }

                ModuleBatchCopy BatchCopy = new ModuleBatchCopy();
                // The dialog targets ideas, and submitting runs BatchCopy_ClickSubmit. When the
                // dialog returns true the grid is refreshed, and the confirm click is tracked only
                // on success.
                BatchCopy.setmdeliveryMode(1);
                BatchCopy.SetType(ELocalMateriayType.SEMSeniorNavigationSupreme, ELocalMateriayType.Idea);
                BatchCopy.ClickSubmit += BatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("SEM高级战略导航-批量粘贴", BatchCopy, Window.GetWindow(this)))
                {
                    if (BatchCopy.Result.State == ResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1008001, "确定", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }

        private IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType bType, UserControlPopup aControl)
        {
            ModuleBatchCopy m = aControl as ModuleBatchCopy;
            // Target indexes come from the dialog's result data, and source keys come from the
            // clipboard model, grouped by account through Convert. The dialog's own result is
            // returned as the submit result.
            Dictionary<long, Dictionary<long, List<long>>> Indexs = m.Result.Data;
            CopyCutPasteModel cModel = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> aKeys = Convert(cModel.Indexs);
            PasteManager.PasteIdea("SEM高级战略导航-批量粘贴", aKeys, Indexs, cModel, Bll.BSEMSeniorNavigationSupreme.Paste);
            return m.Result;
        }
        #endregion
        #region 批量剪切
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
            if (SelectedCount == 0)
            {
                MessageHelper.Warning("列表里未选择任何数据!", "", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1007000, "剪切", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
            CopyManager.CopyMateriay(GetSelectedKeys, Convert, SelectedCount, Bll.BSEMSeniorNavigationSupreme.mCopyColumn, ELocalMateriayType.SEMSeniorNavigationSupreme, CopyCutPasteType.Cut, Bll.BSEMSeniorNavigationSupreme.Copy);
        }
        #endregion
        #region 批量文本编辑

        private void Button_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int SelectedCount = GetSelectedCount();
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1010000, "高级编辑", "批量编辑-SEM高级战略单元");

                // Gives ModuleWordEdit the Bll method for each text edit mode, so every mode
                // writes through this module's business layer.
                var dicDo = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.WEject ,Bll.BSEMSeniorNavigationSupreme.WordEditCommon},
                    { EWordEditType.WInsert ,Bll.BSEMSeniorNavigationSupreme.WordEditInsert},
                    { EWordEditType.WRemove ,Bll.BSEMSeniorNavigationSupreme.WordEditDelete},
                    { EWordEditType.WReplace ,Bll.BSEMSeniorNavigationSupreme.WordEditReplace },
                };

                // The previous dialog model is passed in, RefreshAndReload serves as the
                // completion callback, and a non-null new model is kept for next time.
                ModuleWordEdit WordEdit = new ModuleWordEdit(ELocalMateriayType.SEMSeniorNavigationSupreme, SelectedCount, GetSelectedIds, dicDo, RefreshAndReload, WordEditModelValue);
                ShellWindow.PopupShowDialog("批量文本编辑", WordEdit, Window.GetWindow(this));
                if (WordEdit.Result.Data != null)
                    WordEditModelValue = WordEdit.Result.Data;
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region URL编辑
        /// <summary>
        /// 批量URL编辑
        /// </summary>
        private void Button_UrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int SelectedCount = GetSelectedCount();
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何投放单元数据!", "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1010000, "高级编辑", "批量URL编辑-SEM高级战略单元");
                // Same pattern for URL edits, with the single UrlEdit Bll method and the URL
                // dialog's saved model.
                ModuleURLEdit URLEdit = new ModuleURLEdit(ELocalMateriayType.SEMSeniorNavigationSupreme, SelectedCount, GetSelectedIds, Bll.BSEMSeniorNavigationSupreme.UrlEdit, RefreshAndReload, URLEditModelValue);
                ShellWindow.PopupShowDialog("批量URL编辑", URLEdit, Window.GetWindow(this));
                if (URLEdit.Result.Data != null)
                    URLEditModelValue = URLEdit.Result.Data;
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region 批量添加参数
        /// <summary>
        /// 批量添加参数事件
        /// </summary>
        private void Button_AddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adding parameters requires permission and a selection. AddPara runs only if the
                // parameter dialog returns true, using the dialog's data, and the grid is
                // refreshed afterwards.
                if (!ColumnHeaderHelper.CheckPermission())
                {
                    return;
                }
                if (GetSelectedCount() < 1)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1012000, "添加参数", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                String mTitle = "添加参数";
                ModuleUrlParam control = new ModuleUrlParam();
                if (ShellWindow.PopupShowDialog(mTitle, control, Window.GetWindow(this)))
                {
                    EditManager.AddPara(GetSelectedCount(), GetSelectedIds, RefreshAndReload, control.Result.Data, Bll.BSEMSeniorNavigationSupreme.AddPara);
                    if (control.Result.State == ResultState.Success)
                    {
                        TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1012002, "添加", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                    }
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error" + "批量添加参数事件", ex);
            }
        }

        /// <summary>
        /// 批量删除参数事件
        /// </summary>
        private void Button_DeletePara_Click(object sender, RoutedEventArgs e)
        {
            if (GetSelectedCount() == 0)
            {
                MessageHelper.Warning("列表里未选择任何数据!", "", false);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1012001, "删除参数", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
            // Deleting parameters checks only the selection and calls EditManager.DeletePara, with
            // RefreshAndReload as its callback.
            EditManager.DeletePara(GetSelectedCount(), GetSelectedIds, RefreshAndReload, Bll.BSEMSeniorNavigationSupreme.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1012002, "添加", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
        }
        #endregion
        #region 文件拖动上传
        /// <summary>
        /// 文件拖动上传
        /// </summary>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int SelectedCount = JwDataGrid_SEMSeniorNavigationSupreme.SelectedCount;
                if (SelectedCount == 0)
                {
                    MessageHelper.Warning("列表里未选择任何数据!", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1001000, "上传", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Section_SEMSeniorNavigationSupreme);
                // The upload window receives the id delegate and reads the selected ids itself.
                UploadWindow uploadWindow = new UploadWindow(GetSelectedIds, ELocalMateriayType.SEMSeniorNavigationSupreme, false);
                ShellWindow.PopupShowDialog("文件拖动上传", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            { HLogger.Error("SEMSeniorNavigationSupremeControl error", ex); }
        }
        #endregion
        #region 更新属性
        /// <summary>
        /// 更新属性值
        /// </summary>
        private void AutoEdit_DicValueChanged(String bindName, Dictionary<long, string> aValues)
        {
            try
            {
                // Per-row values keyed by id. They are ignored when the control map has not been
                // built yet or when there are no values or no binding name. The binding name is
                // turned into the map key by ControlHelper.GetName, and unknown names are logged
                // and dropped.
                if (editValues == null || aValues == null || aValues.Count == 0 || string.IsNullOrEmpty(bindName))
                {
                    return;
                }
                string cName = ControlHelper.GetName(bindName);
                if (!editValues.TryGetValue(cName, out SqlColumn sqlColumn))
                {
                    HLogger.Error("SEMSeniorNavigationSupreme error 不存在：" + cName + "控件");
                    return;
                }

                // EditBatchMethod receives the column, the values, delegates for the selected
                // count, indexes and keys, RefreshData as its callback and UpdataEditor as the
                // write method.
                EditManager.EditBatchMethod(sqlColumn.Column, aValues, GetSelectedCount, GetSelectedIndexs, () => { RefreshData(); },
                    Bll.BSEMSeniorNavigationSupreme.UpdataEditor, JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }

        /// <summary>
        /// 更新属性
        /// </summary>
        private void AutoEdit_Changed(String bindName, JwReturnData aValue)
        {
            try
            {
                // Builds the control map on first use. Unchanged values are ignored, and an empty
                // value is ignored when more than one row is selected, so a blank field is written
                // only when at most one row is selected.
                if (editValues == null)
                {
                    GetEditValues();
                }
                if (!aValue.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(aValue.Value) && GetSelectedCount() > 1)
                {
                    return;
                }
                string cName = ControlHelper.GetName(bindName);
                if (!editValues.TryGetValue(cName, out SqlColumn sqlColumn))
                {
                    HLogger.Error("SEMSeniorNavigationSupreme error 不存在：" + cName + "控件");
                    return;
                }
                EditManager.EditorMethod(sqlColumn.Column, aValue.Value, GetSelectedCount, GetSelectedIndexs, () => { RefreshData(); },
                    Bll.BSEMSeniorNavigationSupreme.UpdataEditor, JwDataGrid_SEMSeniorNavigationSupreme.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }

        private void GetEditValues()
        {
            try
            {
                // Matches AutoEdit control names exactly against the editor table's columns,
                // skipping unmatched controls without logging. The dictionary is assigned before
                // the loop, so an exception partway through leaves a partly filled map.
                List<string> autoCtrls = AutoEdit.Controls();
                editValues = new Dictionary<string, SqlColumn>();
                var columns = HuiChuan.SEMSeniorNavigationSupremeEditor.GetColumns().ToList();
                foreach (var item in autoCtrls)
                {
                    var column = columns.Find(a => a.Name.Equals(item));
                    if (column is null)
                    {
                        continue;
                    }
                    editValues[item] = (SqlColumn)column;
                }
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }
        #endregion

        #region 文件属性和高级筛选
        /// <summary>
        /// 文件属性编辑
        /// </summary>
        /// <param name="materialViewIdeasId"></param>
        private void AutoEdit_SetEditValue(String materialViewIdeasId)
        {
            try
            {
                if (editValues == null)
                {
                    GetEditValues();
                }
                // Queries the mapped columns plus RepeatTag and LocalStatus for one row. The id
                // has the form account_idea: "12_345" reads idea 345 from account 12's database,
                // and any other number of parts returns without changing the panel. If the read
                // gives no rows or more than one, the panel is cleared.
                var columns = editValues.Values.ToList();
                columns.Add((SqlColumn)HuiChuan.SEMSeniorNavigationSupremeEditor.RepeatTag);
                columns.Add((SqlColumn)HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus);
                Command command = HuiChuan.SEMSeniorNavigationSupremeEditor.Select(columns.ToArray());
                string[] ids = materialViewIdeasId.Split('_');
                if (ids == null || ids.Length != 2)
                {
                    return;
                }
                long aId = MyConvert.ToLong(ids[0], 0);
                long eId = MyConvert.ToLong(ids[1], 0);
                command.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == eId;
                var res = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aId));
                if (res.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var result = res.Read().First();
                List<string> data = new List<string>();
                // Values are collected in the order editValues is enumerated. The State column
                // shows the EIdeaStatus description, or -- when null; the other columns are cast
                // to string. RepeatTag and LocalStatus then go to SetError.
                foreach (var item in editValues.Values)
                {
                    if (item.Column.Name.Equals(HuiChuan.SEMSeniorNavigationSupremeEditor.State.Name))
                    {
                        object tmp = result[item.Column];
                        data.Add(tmp == null ? "--" : ((EIdeaStatus)MyConvert.ToInt(tmp, 0)).ToDesc());
                    }
                    else
                    {
                        data.Add((string)result[item.Column]);
                    }
                }
                AutoEdit.SetValues(data);
                AutoEdit.SetError((long?)result[HuiChuan.SEMSeniorNavigationSupremeEditor.RepeatTag], (string)result[HuiChuan.SEMSeniorNavigationSupremeEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl error", ex);
            }
        }

        /// <summary>
        /// 获取高级搜索的条件
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the filter of each condition that yields at least one clause. Null or
            // empty input gives an empty builder, and conditions that yield nothing are dropped.
            WhereBuilder result = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
                return result;

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder temp = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (temp.WhereCount > 0)
                    result.And(temp);
            }

            return result;
        }
        #region 高级搜索
        /// <summary>
        /// 高级搜索 选择事件
        /// </summary>
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // A clicked template is applied only when it yields at least one clause; the filter is
            // attached under the SEMSeniorNavigationSupreme key with the template name.
            MAdvSearchTemplateItem advTemplate = null;
            if (sender is Border b)
            {
                advTemplate = b.Tag as MAdvSearchTemplateItem;
            }
            if (advTemplate == null)
                return;
            WhereBuilder where = GetAdvSearchWhere(advTemplate.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_SEMSeniorNavigationSupreme.SetFilterCustomWhere("SEMSeniorNavigationSupreme", advTemplate.TemplateName, where);
        }
        /// <summary>
        /// 添加高级查找
        /// </summary>
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch m = new ModuleAdvSearch();
                // The dialog receives the module name, the current search column types and
                // AdvSearch_Selected as its callback; null here means a new template, while the
                // edit handler passes the existing one.
                m.IniAdvSearch(ModuleName, _SearchColumnTypes, AdvSearch_Selected, null);
                ShellWindow.PopupShowDialog("高级搜索", m, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                HLogger.Error(ModuleName + "AdvAdd", ex);
            }
        }

        /// <summary>
        /// 删除高级查找
        /// </summary>
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                if (b == null)
                    return;
                MAdvSearchTemplateItem item = b.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                if (JwMessageBox.Show("是否确认删除\"" + item.TemplateName + "\"模板?", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Deletion reloads all of this user's templates, removes the one with the same
                    // UUID, saves the list and reloads the combo box; if none matches, the
                    // unchanged list is saved.
                    MSearchTemplates alltemplates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem find = null;
                    foreach (MAdvSearchTemplateItem item2 in alltemplates)
                    {
                        if (item.UUID == item2.UUID)
                        {
                            find = item2;
                            break;
                        }
                    }
                    if (find != null)
                        alltemplates.Remove(find);
                    AdvSearchManager.SaveTemplates(ModuleName, DataCache.UserId, alltemplates);
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                HLogger.Error(ModuleName + "DeleteAdvSearch", ex);
            }
        }

        /// <summary>
        /// 编辑高级查找
        /// </summary>
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                if (b == null)
                    return;
                MAdvSearchTemplateItem item = b.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;
                ModuleAdvSearch m = new ModuleAdvSearch();
                m.IniAdvSearch(ModuleName, _SearchColumnTypes, AdvSearch_Selected, item);
                ShellWindow.PopupShowDialog("高级搜索", m, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                HLogger.Error(ModuleName + "EditAdvSearch", ex);
            }
        }
        #endregion

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void IniAdvSearch()
        {
            // Templates load on a worker thread, and ItemsSource is set through BeginInvoke
            // because WPF controls may only be touched on their dispatcher thread.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(ModuleName, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, DispatcherPriority.Normal);
            }, "");
        }



        /// <summary>
        /// 选择高级查找 Where
        /// </summary>
        private void AdvSearch_Selected(MAdvSearchTemplateItem selectedItem)
        {
            // The template list is reloaded first so that it reflects any saved template. A chosen
            // template is applied even if it yields no clauses, and the grid is then refreshed.
            IniAdvSearch();
            if (selectedItem == null)
                return;
            WhereBuilder where = GetAdvSearchWhere(selectedItem.Conditions);
            JwDataGrid_SEMSeniorNavigationSupreme.SetFilterCustomWhere("SEMSeniorNavigationSupreme", selectedItem.TemplateName, where);
            RefreshData();
        }
        #endregion

        #region 选择某个ID的值
        internal void SetFilterById(KeyValueItem a)
        {
            try
            {
                // The Tag is parsed as a plan id, and only a positive id attaches a PlanId filter,
                // shown with the item's Key as its text under the backid attachment.
                long aId = MyConvert.ToLong(a.Tag, 0);
                if (aId > 0)
                {
                    string value = a.Key;
                    WhereBuilder Where = new WhereBuilder();
                    Where.And(HuiChuan.PlanList.PlanId == aId);
                    JwDataGrid_SEMSeniorNavigationSupreme.SetFilterAttach(ModuleName + "SEMSeniorNavigationSupreme", "backid", value, Where);
                }
            }
            catch (Exception ex)
            {
                HLogger.Error("SEMSeniorNavigationSupremeControl_autoInfo_Opened", ex);
            }
        }
        #endregion
        private void DataGrid_TrackingSort(object a)
        {
            // The sort and filter tracking handlers add the column name to the tracked text only
            // when the argument has the expected type; the text search handler ignores its
            // argument.
            string columnname = string.Empty;
            JwDataGridColumnSort column = a as JwDataGridColumnSort;
            if (column != null)
            {
                columnname = column.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.GridClick, 2003001, "SEM战略-推广下拉单元页面-列排序" + columnname + "列", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Grid_List);
        }

        private void DataGrid_TrackingFilter(object a)
        {
            ExGridDataColumn column = a as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.GridClick, 2002001, "SEM战略-推广下拉单元页面-筛选" + column.ColumnName + "列", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Grid_List);
            }
        }

        private void DataGrid_TrackingTextSearch(object a)
        {
            TrackingManager.ClickAsync(ETrackCode.GridClick, 2001001, "SEM战略-推广下拉单元页面-搜索单元ID", Prilarix.HuiChuan.Client.Controls.Modules.Module_Type.Grid_List);
        }
    }
}
