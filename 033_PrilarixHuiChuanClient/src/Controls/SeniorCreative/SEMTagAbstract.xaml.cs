/*
 * Runs the SEM tag abstract list screen, which combines a data grid fed by a SearchCache, an
 * auto-edit side panel, toolbar actions and a box of saved advanced-search templates. The cache's
 * query joins the tag-abstract editor table to the idea, plan, group, account and report tables.
 * The constructor builds the cache, and init then wires the buttons, the grid delegates, the
 * auto-edit events and any configured hotkeys. Grid columns are created later by InitGridColoumn
 * or ResetGridColumn, and both also refill the static search-column template that the
 * advanced-search dialog uses. When the grid asks for data, GetSearchIndex turns the left-tree
 * selection and the grid's where and sort into one SearchIndex per tree entry. Edit, delete, copy
 * and similar actions pass OnFuncKeys or Convert to the shared CommandManager classes, which call
 * back into NewRefresh, FreshControl or RefreshData.
 */
#region

using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;

using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.ExControl.Models;
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.HuiChuan;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using InvokeHelper = Prilarix.Control.InvokeHelper;
#endregion

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    ///     SEMTagAbstract.xaml 的交互逻辑
    /// </summary>
    public partial class SEMTagAbstract : MainControlContent
    {
        #region 私有成员

        /// <summary>
        /// 列表对应的设置类型
        /// </summary>
        private static readonly List<ColumnConfigEnum> mGridConfigTypes = new List<ColumnConfigEnum>() { ColumnConfigEnum.关键词_SEM标签摘要 ,
             ColumnConfigEnum.关键词_SEM标签摘要状态,
            ColumnConfigEnum.关键词_SEM标签摘要醒目词,
            ColumnConfigEnum.关键词_SEM标签摘要短标签,
            ColumnConfigEnum.关键词_SEM标签摘要中终标签,
            ColumnConfigEnum.关键词_SEM标签摘要中始标签,
            ColumnConfigEnum.关键词_SEM标签摘要长终标签,
            ColumnConfigEnum.关键词_SEM标签摘要长始标签
            };

        /// <summary>
        /// 搜索列
        /// </summary>
        private static List<MSearchColumnType> mSearchColumnTemplate = new List<MSearchColumnType>();

        /// <summary>
        /// 搜索模板类型UUID
        /// </summary>
        private readonly string mSearchUUID = "SeniorSemTagAbstract";

        /// <summary>
        /// 数据缓存
        /// </summary>
        private SearchCache mSearchCache;
        /// <summary>
        /// Maps each auto-edit editor tag name to the editor-table column of the same name. It is
        /// built lazily by generateSqlColumnList on the first value load or the first single-value
        /// edit. All three auto-edit handlers read it to turn a control name into the column to
        /// query or update.
        /// </summary>
        private Dictionary<string, SqlColumn> mSqlColumns;

        /// <summary>
        /// Last settings returned by the text-edit and URL-edit dialogs. Each one is passed into
        /// the next dialog of its kind and is replaced only when that dialog returns non-null data,
        /// so a null result keeps the earlier settings.
        /// </summary>
        private WordEditModel wordEditModel;
        private URLEditModel urlEditModel;

        /// <summary>
        /// One RoutedCommand per shortcut. In init each is attached to its command binding and key
        /// binding only when HotkeyManager returns a model for the hotkey name that block reads, so
        /// a hotkey that is not configured leaves its command unbound and its key inactive.
        /// </summary>
        private RoutedCommand cmdAdd = new RoutedCommand();
        private RoutedCommand cmdAddBatch = new RoutedCommand();
        private RoutedCommand cmdDeleteReAdd = new RoutedCommand();
        private RoutedCommand cmdCopy = new RoutedCommand();
        private RoutedCommand cmdCut = new RoutedCommand();
        private RoutedCommand cmdDel = new RoutedCommand();
        private RoutedCommand cmdPaste = new RoutedCommand();
        private RoutedCommand cmdRestore = new RoutedCommand();
        private RoutedCommand cmdSelectAll = new RoutedCommand();
        #endregion

        /// <summary>
        /// 左侧树选中的筛选项
        /// </summary>
        public List<MLeftTreeFilter> SelectTreeItems { get; set; } = new List<MLeftTreeFilter>();

        #region 窗口初始化调用方法

        /// <summary>
        /// Builds the grid's columns and binds them to the search cache, with a default descending
        /// sort on the editor tag column. The out value from generateColoumn is passed on as the
        /// fixed-column count. A failure is logged, and the grid is then left without initialized
        /// columns.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int defatultWith;
                List<ExGridDataColumn> list = generateColoumn(out defatultWith);

                ExGridDataSort sort = new ExGridDataSort(SEMTagAbstractEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                JwDataGrid_SEMTagAbstract.InitDataGrid(mSearchCache, list, sort, defatultWith, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                jw_do.LogError("初始化列表失败", ex);
            }
        }

        /// <summary>
        /// Builds the grid column list and, as a side effect, replaces the static search-column
        /// template with the search types of the configured columns only. GenerateColumn also
        /// returns search types for the status and tag columns, but this method discards them. The
        /// out value counts fixed columns: it starts at 3 and grows by one for each configured
        /// column that is both found in BSEMTagAbstract.DisplayColumn and marked IsFixed, so two
        /// such columns give 5.
        /// </summary>
        private List<ExGridDataColumn> generateColoumn(out int coilixndex)
        {
            int fixIndex;
            List<ExColumnConfigModel> gjzList = ColumnConfigHelper.GetColumnConfig(mGridConfigTypes, out fixIndex);

            List<ExGridDataColumn> result = new List<ExGridDataColumn>();

            // The template field is static, so this assignment replaces the list for every
            // instance of this control, not just this one.
            mSearchColumnTemplate = new List<MSearchColumnType>();

            ExGridDataColumn statusColumn;
            MSearchColumnType statText;
            GenerateColumn(SEMTagAbstractEditor.LocalStatus, out statusColumn, out statText);
            // The status column goes at position 0 and the tag column at position 1, ahead of the
            // configured columns. If the status column fails to build, the tag column then ends up
            // at index 0.
            if (statusColumn != null)
            {
                result.Insert(0, statusColumn);
            }

            ExGridDataColumn tagColumn;
            MSearchColumnType tagText;
            GenerateColumn(SEMTagAbstractEditor.EditorTag, out tagColumn, out tagText);
            if (tagColumn != null)
            {
                result.Insert(result.Count > 0 ? 1 : 0, tagColumn);
            }

            // 固定列 归档 备注3个
            coilixndex = 3;

            foreach (ExColumnConfigModel item in gjzList)
            {
                SqlColumn sqlColumn;
                // Configured names are matched in lowercase against DisplayColumn. A configured
                // column with no entry there is skipped entirely: it is not shown, not searchable
                // and not counted as fixed.
                if (BSEMTagAbstract.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn col;
                    MSearchColumnType mSearchColumn;
                    GenerateColumn(sqlColumn, out col, out mSearchColumn);
                    if (col != null)
                    {
                        // The saved width from the column config overrides whatever width
                        // GenerateColumn gave the column.
                        col.Width = item.Width;
                        result.Add(col);
                    }
                    // The search type is kept even when the grid column came back null, so a
                    // column can be searchable without being shown.
                    if (mSearchColumn != null)
                    {
                        mSearchColumnTemplate.Add(mSearchColumn);
                    }

                    // 固定列 归档 备注3个
                    if (item.IsFixed)
                    {
                        coilixndex++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Chooses the grid column and its search type from the column's lowercase name.
        /// Template-backed columns take their cell template from this control's resources,
        /// text-like columns get text filters with Like search, and enumerated columns get
        /// multi-select filters with the matching item list. Every other name is treated as numeric
        /// and gets a digit filter. Any exception, such as a missing resource, sets both outputs to
        /// null and is logged, so callers check each output for null.
        /// </summary>
        private void GenerateColumn(SqlColumn column, out ExGridDataColumn col, out MSearchColumnType searchColumn)
        {
            try
            {
                // Both outputs are cleared first, and the catch block sets them again, because an
                // out parameter must be assigned on every path, including the one that throws.
                col = null;
                searchColumn = null;
                string key = column.Name.ToLower();
                switch (key)
                {
                    case "mark_seage":
                        {
                            DataTemplate _tempalte = null;
                            // The template is fetched inside InvokeHelper.Invoke and captured into
                            // the local variable before the column is built. If the resource is
                            // absent or is not a DataGridTemplateColumn, the CellTemplate access
                            // throws and the catch below nulls both outputs.
                            InvokeHelper.Invoke(() => {
                                _tempalte = (this.Resources["SeniorCreativeROW"] as DataGridTemplateColumn).CellTemplate;
                            });
                            // This column's multi-select filter routes the chosen items through
                            // OnDataGridTextSearch, which turns them into where clauses on the
                            // local status field instead of a plain value match.
                            col = new ExGridDataColumn(column.Name,
                                column,
                                _tempalte,
                                false, true,
                                new ExGridDataFilter(JwDataGridFilterType.MultiSelect, CommonFilterHelper.ErrorFilter, OnDataGridTextSearch),
                                null,
                                30, null, null);

                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect, null, "", "", true);
                            break;
                        }
                    case "tag":
                        {
                            DataTemplate _tempalte = null;
                            // Follows the same resource pattern as the status column, but uses the
                            // icon template and the tag filter from CommonFilterHelper, with no
                            // custom where callback.
                            InvokeHelper.Invoke(() => {
                                _tempalte = (this.Resources["SeniorCreativeIcon"] as DataGridTemplateColumn).CellTemplate;
                            });
                            col = new ExGridDataColumn(column.Name,
                                column,
                                _tempalte,
                            false, true,
                            new ExGridDataFilter(JwDataGridFilterType.MultiSelect, CommonFilterHelper.TagFilter),
                            null,
                            30, null, null);
                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect, null, "", "", true);
                            break;
                        }
                    // Query count and local memo share one plain text column, a text filter and a
                    // Like search.
                    case "querycount":
                    case "localmemo":
                        {
                            col = new ExGridDataColumn(column,
                                false, true,
                                new ExGridDataFilterText());

                            searchColumn = new MSearchColumnType(column, FilterEnum.Like);
                            break;
                        }
                    // Differs from the query count case only in the first boolean passed to
                    // ExGridDataColumn.
                    case "querycount7":
                        {
                            col = new ExGridDataColumn(column,
                                true, true,
                                new ExGridDataFilterText());

                            searchColumn = new MSearchColumnType(column, FilterEnum.Like);
                            break;
                        }
                    case "pause":
                        {
                            // The grid filter and the search type both use the pause enum list, so
                            // the advanced-search dialog offers the same choices as the column
                            // filter.
                            col = new ExGridDataColumn(column,
                                false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.Pause), null,
                                null, null, null);
                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect, EnumFilterManager.Pause);
                            break;
                        }
                    case "showmode":
                        {
                            // Show mode uses a two-item list built inline, with values 1 and 2,
                            // and that same list feeds both the grid filter and the search type.
                            List<MEnumFilterItem> filterItems = new List<MEnumFilterItem>();
                            filterItems.Add(new MEnumFilterItem { Text = "不计报表", Value = 1 });
                            filterItems.Add(new MEnumFilterItem { Text = "计入报表", Value = 2 });

                            col = new ExGridDataColumn(column,
                                false, true,
                                new ExGridDataFilter(JwDataGridFilterType.MultiSelect, filterItems), null,
                                null, null, null);
                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect, filterItems);
                            break;
                        }
                    case "ideastatus":
                        {
                            // EnumFilterManager.IdeaStatus() is called once for the grid filter
                            // and once more for the search type, so the two get separate lists
                            // with the same source.
                            col = new ExGridDataColumn(column,
                                false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus()), null,
                                null, null, null);

                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect,
                                EnumFilterManager.IdeaStatus());
                            break;
                        }
                    case "eid":
                        {
                            // The ID column is the only column here created with
                            // ExTemplateType.Copy, and it is searched with Like.
                            col = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText(), null,
                                null, null, null, ExTemplateType.Copy);
                            searchColumn = new MSearchColumnType(column, FilterEnum.Like);
                            break;
                        }
                    case "urltype":
                        {
                            col = new ExGridDataColumn(column,
                                false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                            searchColumn = new MSearchColumnType(column, FilterEnum.MultiSelect, EnumFilterManager.ObjectiveType);
                            break;
                        }
                    default:
                        {
                            //为了统一列数据类型依据设置规则来筛选
                            string name = column.Title;
                            // The display name gets a unit suffix from the raw column name's
                            // ending, checked in the order pv, show, click, with case-sensitive
                            // EndsWith on the name's original case. A column titled T whose name
                            // ends in click is shown as T(点击), and a name with none of these
                            // endings keeps its bare title.
                            if (column.Name.EndsWith("pv"))
                            {
                                name += "(PV)";
                            }
                            else if (column.Name.EndsWith("show"))
                            {
                                name += "(展现)";
                            }
                            else if (column.Name.EndsWith("click"))
                            {
                                name += "(点击)";
                            }
                            // The suffixed name is used both as the grid header and as the search
                            // column's display text, so the two views label the column alike.
                            col = new ExGridDataColumn(column, name,
                                false, true,
                                new ExGridDataFilterDigit());

                            searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, name);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                col = null;
                searchColumn = null;
                jw_do.LogError("GenerateColumn 错误", ex);
            }
        }

        /// <summary>
        /// Turns the status column's multi-select filter into a where clause. With exactly two
        /// selected values it ORs a non-empty group local status with an empty one, then sets
        /// resultType to null so neither later branch overrides that clause. With one value, the
        /// value is parsed as an int: 0 keeps rows whose editor local status is not empty, not the
        /// text null and not a null value, and 1 keeps rows where it is any of those three. With a
        /// null list or any other count, resultType stays 0 and the non-empty rule applies.
        /// </summary>
        private WhereBuilder OnDataGridTextSearch(SqlColumn key, MSearchFilter value)
        {
            WhereBuilder where = new WhereBuilder();

            WhereBuilder ideaCheckOrWordCheckOrPlanCheckOr = new WhereBuilder();
            WhereBuilder tmpWhere2 = new WhereBuilder();
            try
            {
                var tmpColumn = key.Column;
                MSearchFilterItem filteritem = value.FilterItem;
                int? resultType = 0;
                if (filteritem.ValueList != null && filteritem.ValueList.Count == 2)
                {
                    // The two-value clauses use GroupEditor.LocalStatus, which the query reaches
                    // through its inner join on the group editor table.
                    ideaCheckOrWordCheckOrPlanCheckOr =
                        (GroupEditor.LocalStatus != ""
                        & GroupEditor.LocalStatus != "null"
                        & GroupEditor.LocalStatus != new Value(null)
                        );

                    tmpWhere2 =
                        (
                        (GroupEditor.LocalStatus == "")
                        | (GroupEditor.LocalStatus == "null")
                        | (GroupEditor.LocalStatus == new Value(null))
                        );

                    where = ideaCheckOrWordCheckOrPlanCheckOr | tmpWhere2;

                    resultType = null;
                }

                if (filteritem.ValueList != null && filteritem.ValueList.Count == 1)
                {
                    // A single value other than 0 or 1 matches neither branch below, so the empty
                    // builder created at the top is returned.
                    resultType = filteritem.ValueList[0].ToInt(0);

                }

                if (resultType == 0)
                {
                    where = SEMTagAbstractEditor.LocalStatus != ""
                        & SEMTagAbstractEditor.LocalStatus != "null"
                        & SEMTagAbstractEditor.LocalStatus != new Value(null)
                        ;
                }
                if (resultType == 1)
                {
                    where = (SEMTagAbstractEditor.LocalStatus == "")
                        | (SEMTagAbstractEditor.LocalStatus == "null")
                        | (SEMTagAbstractEditor.LocalStatus == new Value(null))
                        ;
                }
            }
            catch (Exception ex)
            {
                // Any error is logged, and whatever where had been built so far is returned, which
                // may be the empty builder.
                jw_do.LogError("OnDataGridTextSearch 1 error", ex);
            }

            return where;
        }

        /// <summary>
        /// 生成创意搜索列模板
        /// </summary>
        private void GeneratbrilaViaColumnTemplate()
        {
            try
            {
                // Rebuilds the static search-column template from BIdea.DisplayColumn instead of
                // the configured grid columns, replacing whatever generateColoumn stored. The grid
                // columns built along the way are discarded, and only non-null search types are
                // kept.
                mSearchColumnTemplate = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn col;
                    MSearchColumnType searchColumn;
                    GenerateColumn(item.Value, out col, out searchColumn);
                    if (searchColumn != null)
                    {
                        mSearchColumnTemplate.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("生成搜索列模板失败", ex);
            }
        }
        #endregion

        #region Windows事件方法
        /// <summary>
        /// InitializeComponent must run first because init attaches handlers to named controls from
        /// the XAML. The search cache is built from the full display query in GenerateCommand
        /// together with the idea ID and account ID columns. Grid columns are not created here.
        /// </summary>
        public SEMTagAbstract()
        {
            this.InitializeComponent();
            //创建搜索类
            mSearchCache = new SearchCache(GenerateCommand(), new Column[] { SEMTagAbstractEditor.IdeaId , HuiChuan.Account.AccountId});
            init();
        }

        /// <summary>
        /// 窗口初始化事件
        /// </summary>
        private void init()
        {
            //数据表格添加和修改事件添加方法
            Button_Add.Click += OnbtnAdd_Click;
            Button_Export.Click += OnbtnExport_Click;
            this.ButtonItem_Delete.Click += OnbtnDelete_Click;
            this.ButtonItem_DeleteReAdd.Click += OnbtnDeleteReAdd_Click;
            this.Button_Restore.Click += OnbtnRestore_Click;
            this.Button_Copy.Click += OnbtnCopy_Click;
            this.Button_Paste.Click += OnbtnPaste_Click;
            this.Button_Cut.Click += OnbtnCut_Click;
            this.ButtonItem_WordEdit.Click += OnbtnWordEdit_Click;
            this.ButtonItem_UrlEdit.Click += OnbtnUrlEdit_Click;
            this.Button_AddBatch.Click += OnbtnAddBatch_Click;
            Button_SetTrackUrl.Click += OnbtnSetTrackUrl_Click;
            this.ButtonItem_AddPara.Click += OnbtnAddPara_Click;
            this.ButtonItem_DeletePara.Click += OnbtnDeletePara_Click;
            this.JwButtonBoxItem_Upload.Click += OnbtnUpload_Click;
            // The grid pulls its data through these two delegates. GetSearchIndex turns the grid's
            // current condition into per-account search indexes, and LoadData passes those indexes
            // to the search cache to fetch SEMTagAbstractItem rows.
            this.JwDataGrid_SEMTagAbstract.GetSearchIndex = delegate (ExGridDataCondition condition) { return this.GetSearchIndex(condition); };
            this.JwDataGrid_SEMTagAbstract.LoadData = delegate (ExGridDataCondition condition) { return this.mSearchCache.GetIndexs<SEMTagAbstractItem>(this.GetSearchIndex(condition)); };
            JwDataGrid_SEMTagAbstract.SearchWatermark = "创意Id、SEM标签";
            // The unique search key is the template UUID with 307 appended, giving
            // SeniorSemTagAbstract307.
            JwDataGrid_SEMTagAbstract.SearchUnique = mSearchUUID + 307.ToString();
            // A selection change reloads the auto-edit panel, and a column header change saves the
            // column layout. The three tracking events only report usage.
            JwDataGrid_SEMTagAbstract.SelectedKeysChanged += JwDataGrid_SelectedKeysChanged;
            JwDataGrid_SEMTagAbstract.ColumnHeaderChanged += JwDataGrid_SEMTagAbstract_ColumnHeaderChanged;//列头修改事件
            JwDataGrid_SEMTagAbstract.TrackingFilterEvent += OnJwDataGrid_TrackingFilterEvent;
            JwDataGrid_SEMTagAbstract.TrackingSortChangedEvent += OnJwDataGrid_TrackingSortChangedEvent;
            JwDataGrid_SEMTagAbstract.TrackingTextSearchEvent += OnJwDataGrid_TrackingTextSearchEvent;
            // Templates in the advanced-search box are both shown and selected by their
            // TemplateName property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(ADSearch_OnItemBorderMouseDown);//双击进行自定义搜索
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(ADSearch_OnButtonAddClick);//高级搜素添加
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(ADSearch_OnButtonDeleteClick);//高级搜索移除
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(ADSearch_OnButtonEditClick);//高级搜索编辑
            // CollectionTemplate fills the template box in the background, so the box may still be
            // empty when init returns.
            CollectionTemplate();
            // The auto-edit panel is set to the SEM tag abstract type before its events are
            // attached. It is then loaded with null, so it starts with no record shown.
            AutoEdit.SetControl(ELocalMateriayType.SEM标签摘要);
            AutoEdit.ChangedEvent += new Action<string, JwReturnData>(OnAutoEdit_ChangedEvent);//值修改
            AutoEdit.DicValueChanged += new Action<string, Dictionary<long, string>>(autoEdit_DicValueChanged);//批量修改
            AutoEdit.SetEditValue += new Action<string>(AutoEdit_SetEditValue);
            AutoEdit.LoadData(null);
            //创建快捷键
            HotkeyModel model = null;
            // Each hotkey block reads one named entry from HotkeyManager. Only when that entry
            // exists does the block link the RoutedCommand, the Executed handler, and the key and
            // modifiers into the matching command binding and key binding.
            model = HotkeyManager.GetHotkey("CutHotkey");
            if (model != null)
            {
                this.cbSelectAll.Command = this.cmdSelectAll;
                this.cbSelectAll.Executed += this.OnSelectAll_Executed;
                this.kmSelectAll.Key = model.Key;
                this.kmSelectAll.Modifiers = model.Modifier;
                this.kmSelectAll.Command = this.cbSelectAll.Command;
            }

            model = HotkeyManager.GetHotkey("AddHotkey");
            if (model != null)
            {
                this.cbAdd.Command = this.cmdAdd;
                this.cbAdd.Executed += this.OnAdd_Executed;
                this.kmAdd.Key = model.Key;
                this.kmAdd.Modifiers = model.Modifier;
                this.kmAdd.Command = this.cbAdd.Command;
            }

            model = HotkeyManager.GetHotkey("FreshHotkey");
            if (model != null)
            {
                this.cbAddBatch.Command = this.cmdAddBatch;
                this.cbAddBatch.Executed += this.OnAddBatch_Executed;
                this.kmAddBatch.Key = model.Key;
                this.kmAddBatch.Modifiers = model.Modifier;
                this.kmAddBatch.Command = this.cbAddBatch.Command;
            }

            model = HotkeyManager.GetHotkey("WordEditHotkey");
            if (model != null)
            {
                this.cbDeleteReAdd.Command = this.cmdDeleteReAdd;
                this.cbDeleteReAdd.Executed += this.OnDeleteReAdd_Executed;
                this.kmDeleteReAdd.Key = model.Key;
                this.kmDeleteReAdd.Modifiers = model.Modifier;
                this.kmDeleteReAdd.Command = this.cbDeleteReAdd.Command;
            }

            model = HotkeyManager.GetHotkey("DeleteHotkey");
            if (model != null)
            {
                this.cbDelete.Command = this.cmdDel;
                this.cbDelete.Executed += this.OnDelete_Executed;
                this.kmDelete.Key = model.Key;
                this.kmDelete.Modifiers = model.Modifier;
                this.kmDelete.Command = this.cbDelete.Command;
            }

            model = HotkeyManager.GetHotkey("RestoreHotkey");
            if (model != null)
            {
                this.cbRestore.Command = this.cmdRestore;
                this.cbRestore.Executed += this.OnRestore_Executed;
                this.kmRestore.Key = model.Key;
                this.kmRestore.Modifiers = model.Modifier;
                this.kmRestore.Command = this.cbRestore.Command;
            }

            model = HotkeyManager.GetHotkey("CopyHotkey");
            if (model != null)
            {
                this.cbCopy.Command = this.cmdCopy;
                this.cbCopy.Executed += this.OnCopy_Executed;
                this.kmCopy.Key = model.Key;
                this.kmCopy.Modifiers = model.Modifier;
                this.kmCopy.Command = this.cbCopy.Command;
            }

            model = HotkeyManager.GetHotkey("PasteHotkey");
            if (model != null)
            {
                this.cbPaste.Command = this.cmdPaste;
                this.cbPaste.Executed += this.OnPase_Executed;
                this.kmPaste.Key = model.Key;
                this.kmPaste.Modifiers = model.Modifier;
                this.kmPaste.Command = this.cbPaste.Command;
            }

            model = HotkeyManager.GetHotkey("CutHotkey");
            if (model != null)
            {
                this.cbCut.Command = this.cmdCut;
                this.cbCut.Executed += this.OnCut_Executed;
                this.kmCut.Key = model.Key;
                this.kmCut.Modifiers = model.Modifier;
                this.kmCut.Command = this.cbCut.Command;
            }
        }

        #region 列设置刷新

        private void JwDataGrid_SEMTagAbstract_ColumnHeaderChanged()
        {
            try
            {
                // Saves the grid's current column layout under the first config type only,
                // ColumnConfigEnum.关键词_SEM标签摘要, even though the columns were built from all eight
                // types.
                ColumnConfigHelper.SaveViewGridColumns(ColumnConfigEnum.关键词_SEM标签摘要, this.JwDataGrid_SEMTagAbstract.Columns);//列数据保存
            }
            catch (Exception ex)
            {
                jw_do.LogError("自定义头列错误", ex);
            }
        }

        /// <summary>
        /// 重新生成列表列
        /// </summary>
        internal void ResetGridColumn()
        {
            try
            {
                // Recomputes the columns from the current config, which also replaces the static
                // search template. It then swaps the new columns into the grid with the new fixed
                // count and reloads the data.
                int fixCount;
                List<ExGridDataColumn> list = generateColoumn(out fixCount);
                JwDataGrid_SEMTagAbstract.ResetColumn(mSearchCache, list, fixCount);
                RefreshData();
            }
            catch (Exception ex)
            {
                jw_do.LogError("重置列表列失败", ex);
            }
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 上传按钮事件
        /// </summary>
        private void OnbtnUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upload requires at least one selected row. The upload window receives OnFuncKeys
                // so it can read the selection as account-to-ID lists, and it opens modally over
                // this control's window.
                if (JwDataGrid_SEMTagAbstract.SelectedCount == 0)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }

                //跟踪
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1001000, "点击打开上传创意模块", "列表界面");

                UploadWindow window = new UploadWindow(OnFuncKeys, ELocalMateriayType.SEM标签摘要, false);

                ShellWindow.PopupShowDialog("上传创意", window, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                jw_do.LogError("创意上传失败", ex);
            }
        }

        /// <summary>
        /// 删除URL参数
        /// </summary>
        private void OnbtnDeletePara_Click(object sender, RoutedEventArgs e)
        {
            // SelectedCount is read once for the guard and again for the count passed to the edit
            // manager. Completion tracking is sent directly after DeletePara returns.
            if (SelectedCount() == 0)
            {
                JwMessageBox.Show("请先选择记录！", "提示");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.上传模块, 1012001, "点击删除URL参数", "列表界面");
            CommandManager.EditManager.DeletePara(SelectedCount(), OnFuncKeys, NewRefresh, BSEMTagAbstract.DeletePara);
            TrackingManager.ClickAsync(ETrackCode.上传模块, 1012002, "URL参数设置完成", "列表界面");
        }

        /// <summary>
        /// 添加URL参数
        /// </summary>
        private void OnbtnAddPara_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CheckOperate runs before the selection check. When it fails, the handler returns
                // without showing a message of its own.
                if (!ColumnConfigHelper.CheckOperate())
                {
                    return;
                }
                if (SelectedCount() < 1)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1012000, "点击设置URL参数", "列表界面");
                string title = "设置URL参数";
                ModuleUrlParam module = new ModuleUrlParam();
                // The parameter is applied only when the dialog returns true. Completion tracking
                // needs the dialog result's State to be 0, but the grid and the auto-edit area
                // refresh in either case.
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    CommandManager.EditManager.AddPara(SelectedCount(), OnFuncKeys, NewRefresh, module.Result.Data, BSEMTagAbstract.AddPara);
                    if (module.Result.State == 0)
                    {
                        TrackingManager.ClickAsync(ETrackCode.上传模块, 1012002, "URL参数设置完成", "列表界面");
                    }
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("设置URL参数失败", ex);
            }
        }

        /// <summary>
        /// 设置监控URL
        /// </summary>
        private void OnbtnSetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        private void OnbtnAddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Batch add needs no selection. The module is set to the SEM tag abstract type
                // with a plan-level tree and the default add mode.
                if (!ColumnConfigHelper.CheckOperate())
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1004000, "点击批量添加", "列表界面");
                ModuleBatchAddAction module = new ModuleBatchAddAction();
                module.SetType(ELocalMateriayType.SEM标签摘要, EExBatchTreeType.Plan, EPlanBatchAddType.Default, true);
                ShellWindow.PopupShowDialog("批量添加SEM标签摘要", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                jw_do.LogError("批量添加失败", ex);
            }
        }

        /// <summary>
        /// 文字编辑
        /// </summary>
        private void OnbtnWordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1010000, "点击高级编辑", "文字编辑");
                // Each text-edit mode maps to the BSEMTagAbstract method that performs it.
                // ModuleWordEdit receives this table, the selection count, OnFuncKeys, NewRefresh
                // as the after-edit callback and the last saved settings.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> editActions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common, BSEMTagAbstract.WordEditCommon },
                    { EWordEditType.Replace, BSEMTagAbstract.WordEditReplace },
                    { EWordEditType.Insert, BSEMTagAbstract.WordEditInsert },
                    { EWordEditType.Delete, BSEMTagAbstract.WordEditDelete }
                };
                ModuleWordEdit module = new ModuleWordEdit(ELocalMateriayType.SEM标签摘要, count, OnFuncKeys, editActions, NewRefresh, wordEditModel);
                ShellWindow.PopupShowDialog("文字编辑", module, Window.GetWindow(this));
                // Settings are stored only when the dialog returns data, so a null result keeps
                // the previous settings for the next text edit.
                if (module.Result.Data != null)
                {
                    wordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("文字编辑失败", ex);
            }
        }

        /// <summary>
        /// URL编辑
        /// </summary>
        private void OnbtnUrlEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = SelectedCount();
                if (count == 0)
                {
                    JwMessageBox.Show("请先选择需要修改的记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1010000, "点击高级编辑", "URL编辑");
                // Follows the same pattern as text edit, but with the single action
                // BSEMTagAbstract.UrlEdit and the URL settings held in urlEditModel.
                ModuleURLEdit module = new ModuleURLEdit(ELocalMateriayType.SEM标签摘要, count, OnFuncKeys, BSEMTagAbstract.UrlEdit, NewRefresh, urlEditModel);
                ShellWindow.PopupShowDialog("URL编辑", module, Window.GetWindow(this));
                if (module.Result.Data != null)
                {
                    urlEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("URL编辑失败", ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void OnbtnCut_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMTagAbstract.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.Show("请先选择记录！", "提示");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.上传模块, 1007000, "点击剪切", "列表界面");
            // Cut and copy make the same CopyMateriay call and differ only in the
            // CopyCutPasteType. GetSelectedKeys and Convert let the manager read and group the
            // selection itself, and mCopyColumn lists the columns that are carried over.
            CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMTagAbstract.mCopyColumn, ELocalMateriayType.SEM标签摘要, CopyCutPasteType.Cut, BSEMTagAbstract.Copy);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void OnbtnPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Paste acts only on clipboard content of this same type, and any other type
                // returns silently. The click is tracked only when the stored model holds at least
                // one index.
                CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.SEM标签摘要)
                {
                    return;
                }
                if (model.Indexs.Count > 0)
                {
                    TrackingManager.ClickAsync(ETrackCode.上传模块, 1008000, "点击粘贴", "列表界面");
                }
                ModuleBatchCopy module = new ModuleBatchCopy();
                // The batch-copy module is set to paste SEM tag abstracts into ideas.
                // OnPasteSubmit performs the actual paste when the module's submit fires.
                module.setmdeliveryMode(1);
                module.SetType(ELocalMateriayType.SEM标签摘要, ELocalMateriayType.创意);
                module.ClickSubmit += OnPasteSubmit;
                if (ShellWindow.PopupShowDialog("粘贴SEM标签摘要", module, Window.GetWindow(this)))
                {
                    // After the dialog returns true the grid reloads. Completion tracking
                    // additionally needs the result's State to be 0.
                    if (module.Result.State == 0)
                    {
                        TrackingManager.ClickAsync(ETrackCode.上传模块, 1008001, "粘贴完成", "列表界面");
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("粘贴失败", ex);
            }
        }

        /// <summary>
        /// 粘贴确认
        /// </summary>
        private IResult OnPasteSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            // Reads the target map chosen in the dialog and rebuilds the source map from the
            // clipboard model's indexes through Convert, then pastes through PasteManager. The
            // module's Result object is what the popup gets back. The cast assumes the popup is a
            // ModuleBatchCopy.
            ModuleBatchCopy module = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> targets = module.Result.Data;
            CopyCutPasteModel model = CopyCutPasteHelper.GetModel();
            Dictionary<long, List<long>> sources = Convert(model.Indexs);
            CommandManager.PasteManager.PasteIdea("粘贴SEM标签摘要", sources, targets, model, BSEMTagAbstract.Paste);
            return module.Result;
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void OnbtnCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMTagAbstract.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1006000, "点击复制", "列表界面");
                CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BSEMTagAbstract.mCopyColumn, ELocalMateriayType.SEM标签摘要, CopyCutPasteType.Copy, BSEMTagAbstract.Copy);
            }
            catch (Exception ex)
            {
                jw_do.LogError("复制失败", ex);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void OnbtnRestore_Click(object sender, RoutedEventArgs e)
        {
            int count = JwDataGrid_SEMTagAbstract.SelectedCount;
            if (count == 0)
            {
                JwMessageBox.Show("请先选择记录！", "提示");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.上传模块, 1009000, "点击还原", "列表界面");
            // Restore passes RefreshData as its completion callback, while delete and
            // delete-rebuild pass no refresh callback to DeleteManager.
            CommandManager.RestoreManager.Restore(OnFuncKeys, count, ELocalMateriayType.SEM标签摘要, BSEMTagAbstract.RestoreSEMTagAbstract, RefreshData);
        }

        /// <summary>
        /// 删除重建
        /// </summary>
        private void OnbtnDeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMTagAbstract.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1005001, "点击删除重建", "列表界面");
                // The delete-rebuild and delete handlers both give DeleteManager OnFuncKeys, the
                // count, the type and the matching BSEMTagAbstract method.
                CommandManager.DeleteManager.DeleReAdd(OnFuncKeys, count, ELocalMateriayType.SEM标签摘要, BSEMTagAbstract.DeleteReAddIdea);
            }
            catch (Exception ex)
            {
                jw_do.LogError("删除重建失败", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void OnbtnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_SEMTagAbstract.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请先选择记录！", "提示");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1005000, "点击删除", "列表界面");
                CommandManager.DeleteManager.Delete(OnFuncKeys, count, ELocalMateriayType.SEM标签摘要, BSEMTagAbstract.DeleteIdea);
            }
            catch (Exception ex)
            {
                jw_do.LogError("删除失败", ex);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void OnbtnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.上传模块, 1003000, "点击添加", "列表界面");
                // Add needs no selection. AutoAdd calls AddNew to store the entries, and the list
                // refreshes only when the dialog returns true. The title is the text from
                // GetAttachBinderData for the type followed by 添加.
                AutoAdd autoAdd = new AutoAdd(ELocalMateriayType.SEM标签摘要, AddNew);
                if (ShellWindow.PopupShowDialog(EnumExtensions.GetAttachBinderData(ELocalMateriayType.SEM标签摘要) + "添加", autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("添加失败", ex);
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        private bool AddNew(long accountId, Dictionary<long, List<long>> keys, Dictionary<string, object> values, Progress progress)
        {
            // Translates the dialog's name-to-value map into editor-table columns by exact,
            // case-sensitive name match. Names with no column are logged and dropped, and the rest
            // go to BSEMTagAbstract.AddNew with the account, keys and progress. If the values hold
            // A and B and only A is an editor column, only A is saved and B is logged.
            Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
            List<Column> cols = SEMTagAbstractEditor.GetColumns().ToList();
            foreach (string item in values.Keys)
            {
                Column col = cols.Find(a => a.Name.Equals(item));
                if (col is null)
                {
                    jw_do.LogError("添加时未找到列：" + item + "");
                }
                else
                {
                    columnValues[col] = values[item];
                }
            }
            return BSEMTagAbstract.AddNew(accountId, keys, columnValues, progress);
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void OnbtnExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's rows under the SEM tag abstract name, with ExportCellTemplate
                // formatting each cell.
                ExportHelper.Export(JwDataGrid_SEMTagAbstract, "SEM标签摘要", ExportCellTemplate);
            }
            catch (Exception ex)
            {
                jw_do.LogError("导出失败", ex);
            }
        }
        #endregion

        /// <summary>
        /// 生成查询命令
        /// </summary>
        private Command GenerateCommand()
        {

            // Selects all display columns from the editor table and joins outward: the idea, its
            // plan and plan editor, the plan's group and group editor, and the group's account.
            // All of these are inner joins, so a tag abstract row appears only when each of those
            // rows exists. Report statistics are a left join from the idea list, so rows without
            // statistics still appear.
            Command command = SEMTagAbstractEditor.Select(BSEMTagAbstract.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEMTagAbstractEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId));
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId));
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis,
                new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        //刷新主界面
        public override void RefreshData()
        {
            // Reloads the grid. Restore, paste, column reset and saved advanced searches call
            // this.
            JwDataGrid_SEMTagAbstract.ToRefreshData();
        }

        #endregion

        #region 列表Grid中数据响应事件
        private void JwDataGrid_SelectedKeysChanged(List<String> item)
        {
            try
            {
                // Passes the grid's selected key strings to the auto-edit panel each time the
                // selection changes.
                AutoEdit.LoadData(item);
            }
            catch (Exception ex)
            {
                jw_do.LogError("创意选择刷新列表数据", ex);
            }
        }

        private void OnJwDataGrid_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.列表操作, 2001001, "列表搜索", "SEM标签摘要");
        }

        private void OnJwDataGrid_TrackingSortChangedEvent(object obj)
        {
            // The column name stays empty when the event object is not a JwDataGridColumnSort, and
            // the sort is tracked anyway.
            string columnName = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                columnName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.列表操作, 2003001, "列表排序【" + columnName + "】", "SEM标签摘要");
        }

        private void OnJwDataGrid_TrackingFilterEvent(object obj)
        {
            ExGridDataColumn column = obj as ExGridDataColumn;
            // A filter change is tracked only when the event carries an ExGridDataColumn.
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.列表操作, 2002001, "列表筛选【" + column.ColumnName + "】", "SEM标签摘要");
            }
        }

        #endregion

        #region 高级搜索

        private void ADSearch_OnItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // Applies a saved template when its item border is clicked. The template comes from
            // the border's Tag, and nothing happens when that Tag is missing or its conditions
            // yield no clause.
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
            JwDataGrid_SEMTagAbstract.SetFilterCustomWhere("高级搜索", item.TemplateName, where);
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the where that AdvSearchManager.FilterValue builds for each condition,
            // skipping any that yield no clause. Null or empty input returns an empty builder. For
            // conditions A, an empty one and B, the result is A and B.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder itemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }

        private void ADSearch_OnButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template to edit comes from the clicked button's Tag. The dialog receives
                // the UUID, the current static search template and OnAdvSearchSaved, so saving
                // re-lists the templates and applies the edited one.
                Button button = sender as Button;
                MAdvSearchTemplateItem item = button == null ? null : button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(mSearchUUID, mSearchColumnTemplate, OnAdvSearchSaved, item);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                jw_do.LogError(mSearchUUID + "高级搜索编辑失败", ex);
            }
        }

        private void ADSearch_OnButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item = button == null ? null : button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                // After confirmation, the stored templates are reloaded, the first one whose UUID
                // matches the clicked item is removed, and the list is saved back and the box
                // refreshed. The list is saved even when no match is found.
                if (JwMessageBox.Show("确定删除搜索模板【" + item.TemplateName + "】吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mSearchUUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (MAdvSearchTemplateItem template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            removeItem = template;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(mSearchUUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    CollectionTemplate();
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError(mSearchUUID + "高级搜索删除失败", ex);
            }
        }

        private void ADSearch_OnButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the same dialog as edit, but starting from no template item.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(mSearchUUID, mSearchColumnTemplate, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                jw_do.LogError(mSearchUUID + "高级搜索添加失败", ex);
            }
        }

        private void OnAdvSearchSaved(MAdvSearchTemplateItem item)
        {
            // Always re-lists the templates. When a template is passed, its conditions become the
            // grid's custom 高级搜索 filter under the template's name, and the data reloads.
            CollectionTemplate();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_SEMTagAbstract.SetFilterCustomWhere("高级搜索", item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        private void CollectionTemplate()
        {
            // Hands LoadSearchTemplates to ThreadPoolHelper.Work. The combo box is filled later,
            // when that method's BeginInvoke callback runs.
            ThreadPoolHelper.Work(LoadSearchTemplates, "");
        }

        private void LoadSearchTemplates()
        {
            // Templates are read for the current user under this template UUID from the HuiChuan
            // database, then assigned as the box's items through InvokeHelper.BeginInvoke.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(mSearchUUID, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() => {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }

        /// <summary>
        /// 按推广计划筛选
        /// </summary>
        internal void SetPlanFilter(KeyValueItem item)
        {
            try
            {
                // The plan ID is read from the item's Tag with 0 as the default, and only a
                // positive ID attaches a filter. The filter is registered under the UUID plus
                // PlanFilter, with the item's Key as its shown name, so an item whose Tag is 42
                // filters the grid to plan 42.
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string name = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HuiChuan.PlanList.PlanId == planId);
                    JwDataGrid_SEMTagAbstract.SetFilterAttach(mSearchUUID + "PlanFilter", "推广计划", name, where);
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("按推广计划筛选失败", ex);
            }
        }

        #endregion

        #region 响应辅助方法

        /// <summary>
        /// 编辑列表后刷新数据列表
        /// </summary>
        private void NewRefresh()
        {
            // Refreshes the same way FreshControl does, then reloads the auto-edit panel with the
            // current selection. The parameter, text, URL and batch-value edits receive this as
            // their after-edit callback.
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_SEMTagAbstract.GetSelectedKeysList());
        }

        /// <summary>
        /// 刷新列表与自动编辑区域
        /// </summary>
        private void FreshControl()
        {
            // Refreshes the grid and the auto-edit panel. Unlike NewRefresh, it does not pass the
            // selection to AutoEdit.LoadData.
            JwDataGrid_SEMTagAbstract.FreshChontrol();
            AutoEdit.Refrsh();
        }

        /// <summary>
        /// 从筛选条件获取
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per left-tree entry, so with no tree entries the result is an
            // empty array. Each index targets the entry's account database. Its where starts from
            // the entry's plan IDs, adds the group IDs with Or, then adds the grid's where with
            // And, or uses the grid's where alone when the tree gave none. For plans {1,2}, groups
            // {9} and grid where W, the steps are PlanId == {1,2}, then Or GroupId == {9}, then
            // And W.
            try
            {
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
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
                    if (condition != null && condition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            index.Where = condition.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(condition.Where);
                        }
                    }
                    indexs.Add(index);

                    DBKeyHelper.ReportStatis(IdeaReportStatis
                        , index.Index);
                }
                // The cache's sort is taken from the grid condition on every load. Any error is
                // logged and null is returned.
                mSearchCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                jw_do.LogError("筛选行业Index获取失败", ex);
                return null;
            }
        }

        private IdeaItem[] OnDataGridLoadData(SearchCache cache)
        {
            try
            {
                // Fetches IdeaItem rows from the given cache and returns null on failure, so any
                // caller must handle null.
                return cache.GetIndexs<IdeaItem>();
            }
            catch (Exception ex)
            {
                jw_do.LogError("刷新主界面列表失败", ex);
                return null;
            }
        }
        /// <summary>
        /// 自动编辑区域响应事件——修改主界面的TreeList部分数据
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> SelectlistDone()
        {
            // Flattens the grid selection into one SelectedIndex per database-and-account pair,
            // holding that pair's idea IDs. EditorMethod and EditBatchMethod receive it as a
            // delegate. Errors are logged, and the list as filled so far is returned.
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> selectSearchKeysDic = ConvertSearchKeyToDBIndexDictionay(JwDataGrid_SEMTagAbstract.GetSelectedKeys());
                foreach (var db in selectSearchKeysDic)
                {
                    foreach (var list in db.Value)
                    {
                        result.Add(new SelectedIndex<long>(db.Key, list.Key, list.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("SelectlistDone 异常", ex);
            }
            return result;
        }

        /// <summary>
        /// 将选择值SearchKey转换为数据库--ID--Key列表格式
        /// </summary>
        /// <param name="aSearchKeys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertSearchKeyToDBIndexDictionay(List<SearchKey> aSearchKeys)
        {
            // Groups search keys first by DBIndex.Plat, then by DBIndex.ID, collecting the first
            // key part as a long idea ID. Keys (Plat 1, ID 5, idea 10), (1, 5, 11) and (1, 7, 3)
            // give {1: {5: [10, 11], 7: [3]}}. Duplicate keys are kept, and an empty key list
            // returns an empty map.
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();

            var selectSearchKeysDic = aSearchKeys.ToArray();
            if (selectSearchKeysDic == null || selectSearchKeysDic.Length == 0)
            {
                return result;
            }
            foreach (var selectKey in selectSearchKeysDic)
            {
                var db = selectKey.DBIndex.Plat;
                var acc = selectKey.DBIndex.ID;

                var ideaId = selectKey.Key[0].ToLong(0);
                if (!result.ContainsKey(db))
                {
                    result[db] = new Dictionary<long, List<long>>();
                }

                if (!result[db].ContainsKey(acc))
                {
                    result[db][acc] = new List<long>();
                }

                result[db][acc].Add(ideaId);
            }
            return result;
        }

        /// <summary>
        /// 加载选中记录的值到自动编辑区域
        /// </summary>
        /// <param name="key">账户ID_创意ID</param>
        private void AutoEdit_SetEditValue(string key)
        {
            // Loads one record into the panel by selecting the editor columns plus RepeatTag and
            // LocalStatus by idea ID, from the database chosen by the account ID. The key must
            // split on underscore into exactly two parts: 12_345 reads idea 345 from account 12's
            // database, and any other shape returns without touching the panel.
            try
            {
                if (mSqlColumns == null)
                {
                    generateSqlColumnList();
                }
                List<SqlColumn> columns = mSqlColumns.Values.ToList();
                columns.Add(SEMTagAbstractEditor.RepeatTag);
                columns.Add(SEMTagAbstractEditor.LocalStatus);
                Command command = SEMTagAbstractEditor.Select(columns.ToArray());
                string[] keys = key.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }
                long accountId = MyConvert.ToLong(keys[0], 0);
                long ideaId = MyConvert.ToLong(keys[1], 0);
                command.WhereBuilder = SEMTagAbstractEditor.IdeaId == ideaId;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // Any result other than exactly one row clears the panel instead of showing
                // values.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem row = reader.Read().First();
                List<string> values = new List<string>();
                foreach (SqlColumn column in mSqlColumns.Values)
                {
                    // The state column shows the EIdeaStatus description, or -- when null. Every
                    // other column is cast to string. Values follow mSqlColumns order, which is
                    // the order ShowValues receives, and the repeat tag and local status then go
                    // to SetError.
                    if (column.Column.Name.Equals(SEMTagAbstractEditor.State.Name))
                    {
                        object state = row[column.Column];
                        values.Add(state == null ? "--" : CommonEnumExtensions.ToDesc((EIdeaStatus)MyConvert.ToInt(state, 0)));
                    }
                    else
                    {
                        values.Add((string)row[column.Column]);
                    }
                }
                AutoEdit.ShowValues(values);
                AutoEdit.SetError((long?)row[SEMTagAbstractEditor.RepeatTag], (string)row[SEMTagAbstractEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                jw_do.LogError("AutoEdit_SetEditValue 错误", ex);
            }
        }

        /// <summary>
        /// 值修改
        /// </summary>
        /// <param name="controlname"></param>
        /// <param name="returnValue"></param>
        private void OnAutoEdit_ChangedEvent(String controlname, JwReturnData returnValue)
        {
            // Applies one edited value from the panel to the selection. Unchanged values are
            // ignored, and an empty value is ignored when more than one row is selected, so
            // clearing a field takes effect only with at most one row selected.
            // ControlHelper.GetName reduces the control name to a column name, which is looked up
            // in mSqlColumns, and an unknown name is logged. The update goes through EditorMethod,
            // with FreshControl as its refresh.
            try
            {
                if (mSqlColumns == null)
                {
                    generateSqlColumnList();
                }
                if (!returnValue.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(returnValue.Value) && SelectedCount() > 1)
                {
                    return;
                }
                string name = ControlHelper.GetName(controlname);
                if (!mSqlColumns.TryGetValue(name, out SqlColumn column))
                {
                    jw_do.LogError("OnAutoEdit_ChangedEvent 处理异常 控件名称为：" + name + "");

                    return;
                }
                CommandManager.EditManager.EditorMethod(column.Column, returnValue.Value, SelectedCount, SelectlistDone, FreshControl, BSEMTagAbstract.UpdataEditor, JwDataGrid_SEMTagAbstract.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                jw_do.LogError("OnAutoEdit_ChangedEvent 错误", ex);
            }
        }
        /// <summary>
        /// 列修改
        /// </summary>
        /// <param name="controlname"></param>
        /// <param name="dicValue"></param>
        private void autoEdit_DicValueChanged(string controlname, Dictionary<long, string> dicValue)
        {
            try
            {
                // Applies values keyed by long to one control's column. Unlike the single-value
                // handler, this one does not build mSqlColumns, so it returns without effect until
                // one of the other two handlers has built it. It also returns on null or empty
                // input or a blank control name. It refreshes through NewRefresh.
                if (mSqlColumns == null || dicValue == null || dicValue.Count == 0 || string.IsNullOrEmpty(controlname))
                {
                    return;
                }
                string name = ControlHelper.GetName(controlname);
                if (!mSqlColumns.TryGetValue(name, out SqlColumn column))
                {
                    jw_do.LogError("OnAutoEdit_ChangedEvent 处理异常 控件名称为：" + name + "");
                    return;
                }
                CommandManager.EditManager.EditBatchMethod(column.Column, dicValue, SelectedCount, SelectlistDone, NewRefresh, BSEMTagAbstract.UpdataEditor, JwDataGrid_SEMTagAbstract.GetSelectedKeys);
            }
            catch (Exception ex)
            {
                jw_do.LogError("主列表自动编辑区域--日拓词形变化链接", ex);
            }
        }

        #endregion

        #region 常用辅助方法

        /// <summary>
        /// 生成自动编辑区域对应的列
        /// </summary>
        private void generateSqlColumnList()
        {
            try
            {
                // Rebuilds the map from the panel's editor tag names to editor-table columns with
                // the same name, skipping tags that have no matching column without logging them.
                // The map is created before the loop, so after an error it is non-null but may be
                // partial, and callers rebuild it only when it is null.
                List<string> items = this.AutoEdit.GetSameEditorTag();
                mSqlColumns = new Dictionary<string, SqlColumn>();

                List<Column> cols = SEMTagAbstractEditor.GetColumns().ToList();
                foreach (var item in items)
                {
                    Column col = cols.Find(a => a.Name.Equals(item));
                    if (col is not null)
                    {
                        mSqlColumns[item] = col;
                    }
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("SEMTagAbstract 自动编辑区域刷新异常", ex);
            }
        }

        /// <summary>
        /// 获取创意数量
        /// </summary>
        private int SelectedCount()
        {
            return JwDataGrid_SEMTagAbstract.SelectedCount;
        }

        /// <summary>
        /// 获取单个选中记录
        /// </summary>
        private SEMTagAbstractItem GetSelectedItem()
        {
            // Returns null unless exactly one key is selected, and also when that single key is
            // not a SEMTagAbstractItem.
            List<SearchKey> keys = JwDataGrid_SEMTagAbstract.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as SEMTagAbstractItem;
        }

        /// <summary>
        /// 获取选中记录列表
        /// </summary>
        private List<SEMTagAbstractItem> GetSelectedItems()
        {
            // Returns null rather than an empty list when nothing is selected. Any key of another
            // type becomes a null entry in the result.
            List<SearchKey> keys = JwDataGrid_SEMTagAbstract.GetSelectedKeys();
            List<SEMTagAbstractItem> result = new List<SEMTagAbstractItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (SearchKey key in keys)
            {
                result.Add(key as SEMTagAbstractItem);
            }
            return result;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_SEMTagAbstract.GetSelectedKeys();
        }

        /// <summary>
        /// 获取选中记录 账户--ID列表
        /// </summary>
        private Dictionary<long, List<long>> OnFuncKeys()
        {
            // Reads the selection inside InvokeHelper.Invoke and groups it with Convert. Managers
            // receive this method as a delegate, so the selection is read each time they invoke it
            // rather than when the action started.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() => {
                keys = JwDataGrid_SEMTagAbstract.GetSelectedKeys();
            });
            return Convert(keys);
        }

        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups selected keys by DBIndex.ID, the account, and casts each key's first part to
            // long. Keys (5, 10), (5, 11) and (7, 3) give {5: [10, 11], 7: [3]}, and an empty list
            // gives an empty map.
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }
                result[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return result;
        }

        /// <summary>
        /// 格式化导出模板
        /// </summary>
        private object ExportCellTemplate(DataReaderItem item, SqlColumn sqlColumn)
        {
            // Turns one exported cell into display text, choosing the case by the column's
            // lowercase Name or, when that is blank, by its AsName. Empty values become --.
            // Enum-coded columns show their description, except that a tag of 0 exports as null,
            // and URL type columns go through GetNumContent. Any error is logged and the cell
            // exports as the number 0.
            try
            {
                var value = (string)item[sqlColumn];
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return "--";
                }

                string key = sqlColumn.Name?.ToLower();
                if (string.IsNullOrEmpty(key))
                {
                    key = sqlColumn.AsName.ToLower();
                }
                switch (key)
                {
                    case "tag":
                        {
                            int tag = value.ToInt(0);
                            if (tag == 0)
                            {
                                return null;
                            }
                            return CommonEnumExtensions.ToDesc((ETagType)tag);
                        }
                    case "ideastatus":
                        {
                            return ((EIdeaStatus)value.ToInt(0)).ToDesc();
                        }
                    case "pause":
                        {
                            return SDK.CommonTypeManager.GetPauseDesc(value);
                        }
                    case "showmode":
                        {
                            return ((EShowMode)value.ToInt(0)).ToDesc();
                        }
                    case "urltype":
                    case "urltypemobile":
                        {
                            return ExportHelper.GetNumContent(value);
                        }
                    case "eid":
                        {
                            return value.ToString();
                        }
                    default:
                        {
                            // In the default case an integer 0 and a double 0 both show as --.
                            // Doubles whose title contains 率 or 价格 use DoublePercent, other
                            // doubles use Double, and all remaining values are exported as the raw
                            // string.
                            if (sqlColumn.Column.Type == DataType.Int && value.ToInt(0) == 0)
                            {
                                return "--";
                            }
                            if (sqlColumn.Column.Type == DataType.Double)
                            {
                                if (value.ToDouble(0) == 0)
                                {
                                    return "--";
                                }
                                if (sqlColumn.Title.IndexOf("率") >= 0 || sqlColumn.Title.IndexOf("价格") >= 0)
                                {
                                    return ((Double?)value.ToDouble(0)).DoublePercent();
                                }
                                return ((Double?)value.ToDouble(0)).Double();
                            }
                            return value;
                        }
                }
            }
            catch (Exception ex)
            {
                jw_do.LogError("ExportCellTemplate", ex);
                return 0;
            }
        }
        /// <summary>
        /// 格式化添加显示类型
        /// </summary>
        private string SEMTagFormat(object value)
        {
            // Formats a number with two decimals and a percent sign, so 3.14159 becomes 3.14%. The
            // value is not multiplied by 100 first.
            return value.ToDouble(0).ToString("0.00") + "%";
        }

        /// <summary>
        /// 添加快捷键调用
        /// </summary>
        private void OnAdd_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
               // The hotkey handlers forward to the button handlers with a null sender and null
               // arguments. None of those handlers read either one, so their own selection checks
               // and tracking still run.
               OnbtnAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 添加快捷批量添加键盘事件
        /// </summary>
        private void OnAddBatch_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnAddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 复制快捷键调用
        /// </summary>
        private void OnCopy_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnCopy_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 删除重建快捷键调用
        /// </summary>
        private void OnDeleteReAdd_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnDeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 删除快捷键调用
        /// </summary>
        private void OnDelete_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnDelete_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 还原快捷键调用
        /// </summary>
        private void OnRestore_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnRestore_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 粘贴快捷键调用
        /// </summary>
        private void OnPase_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnPaste_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }

        /// <summary>
        /// 剪切快捷键调用
        /// </summary>
        private void OnCut_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OnbtnCut_Click(null, null);
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }
        private void OnSelectAll_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Select-all acts on the grid directly instead of going through a button handler.
                this.JwDataGrid_SEMTagAbstract.SelectAll();
            }
            catch (Exception ex)
            {
                jw_do.LogError(ex);
            }
        }
        #endregion
    }
}
