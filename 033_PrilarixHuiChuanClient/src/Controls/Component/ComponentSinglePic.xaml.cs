/*
 * Shows single-picture component rows from the component editor table, joined to the component
 * list, account and report-statistics tables, in a data grid. It lets the user filter, search,
 * save advanced-search templates and run batch actions on the selected rows. The constructor
 * builds a SearchCache from GetSelect, and LoadedCompleted wires the buttons, the grid callbacks
 * and the AutoEdit side panel. The grid fetches rows through GetSearchIndex and SearchData, one
 * database index per left-tree account. Selected keys are turned by Convert into a map from
 * database index id to component ids, and that map goes to the BComponentSinglePic actions.
 * InitGridColoumn builds both the grid columns and the static allSearchColumn list that the
 * advanced-search dialogs use, while displayEventColumn maps AutoEdit control names back to editor
 * columns.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Text;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using CsvHelper;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Microsoft.Win32;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentSinglePic.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentSinglePic : MainControlContent
    {
        #region 变量

        /// <summary>
        /// 列名,显示的列名
        /// </summary>
        private static readonly List<ColumnConfigEnum> SelectColumnsName = new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.SinglePicSearchBar,
                ColumnConfigEnum.ColCreativeName,
                ColumnConfigEnum.ColSupplierTags,
                ColumnConfigEnum.ColComponentStatus,
                ColumnConfigEnum.ColComponentBindType,
                ColumnConfigEnum.ColPause,
                ColumnConfigEnum.ColComponentImprShow,
                ColumnConfigEnum.ColImprShowRatio
            };

        #region 高级搜索

        /// <summary>
        /// 搜索条件
        /// </summary>
        private static List<MSearchColumnType> allSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// 搜索中的虚拟值
        /// </summary>
        private readonly string ADVSEARCH_Id = LanguageChange.Get(@"ComponentSinglePic.ADVSEARCH_Id");

        #endregion 高级搜索

        /// <summary>
        /// 显示的列名
        /// </summary>
        private Dictionary<string, SqlColumn> displayEventColumn;

        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache _Search;

        /// <summary>
        /// 当前查询条件
        /// </summary>
        private ExGridDataCondition condition;

        /// <summary>
        /// Material type handed to the tracking calls, dialogs and managers in this control;
        /// LoadedCompleted also passes it to AutoEdit.SetControl to choose the side-panel layout.
        /// </summary>
        private ELocalMateriayType LocalMateriayType = ELocalMateriayType.Component;

        #endregion 变量

        #region 合并列

        /// <summary>
        /// 初始化datagrid选择框列
        /// </summary>
        public void InitGridColoumn()
        {
            // Any failure while building the columns is logged and swallowed, so the grid is then
            // left without a column definition rather than the exception reaching the caller.
            try
            {
                // Comes back from GetGridColumn as 3 plus one for each configured column marked
                // IsFixed.
                int fixedColumnCount;
                List<ExGridDataColumn> datacolumns = GetGridColumn(out fixedColumnCount);

                // 排序
                ExGridDataSort sort = new ExGridDataSort(Data.V3.HuiChuan.ComponentSinglePicEditor.EditorTag, ListSortDirection.Descending);

                // 列定义
                this.JwDataGrid_Content.InitDataGrid(this._Search, datacolumns, sort, fixedColumnCount, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                // Only logged; no message is shown to the user.
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.147"), ex);
            }
        }

        /// <summary>
        /// 获取datagrid显示列
        /// </summary>
        private List<ExGridDataColumn> GetGridColumn(out int fixedColumnCount)
        {
            // 加载模板
            List<ExColumnConfigModel> list = ColumnConfigHelper.GetColumnConfig(SelectColumnsName, out fixedColumnCount);

            // datagrid列
            List<ExGridDataColumn> gridColumnList = new List<ExGridDataColumn>();

            //加载高级搜索列
            allSearchColumn = new List<MSearchColumnType>();

            // 新建状态列
            ExGridDataColumn statusColumn; MSearchColumnType searchColumn;
            // allSearchColumn is static and was just replaced with a new list, so this rebuild
            // also changes the search columns seen by every other instance of this control. The
            // status column is placed at index 0 and contributes no search entry.
            this.InitGridColoumn(Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus, out statusColumn, out searchColumn);
            if (statusColumn != null) gridColumnList.Insert(0, statusColumn);
            if (searchColumn != null) allSearchColumn.Add(searchColumn);

            // 新建"选择”列
            ExGridDataColumn tagNameColumn; MSearchColumnType tagNambrilaViaColumn;
            // The tag column is inserted at index 1. That index is only valid because the status
            // column already sits at index 0; if statusColumn came back null, Insert(1, …) on an
            // empty list would throw ArgumentOutOfRangeException.
            this.InitGridColoumn(Data.V3.HuiChuan.ComponentSinglePicEditor.EditorTag, out tagNameColumn, out tagNambrilaViaColumn);
            if (tagNameColumn != null) gridColumnList.Insert(1, tagNameColumn);
            if (tagNambrilaViaColumn != null) allSearchColumn.Add(tagNambrilaViaColumn);

            // 固定列
            fixedColumnCount = 3;

            // 列
            foreach (ExColumnConfigModel item in list)
            {
                // fixedColumnCount was reset to 3 just above, which drops the value the config
                // helper returned. Each IsFixed item below adds one, so two fixed configured
                // columns give 5.
                SqlColumn _Column;
                // The lookup uses the lower-cased config name. Configured columns with no entry in
                // BComponentSinglePic.DisplayColumn produce neither a grid column nor a search
                // entry.
                if (!Bll.BComponentSinglePic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out _Column))
                {
                    continue;
                }

                // 新建要显示的列
                ExGridDataColumn newColumn; MSearchColumnType searchColumn2;
                this.InitGridColoumn(_Column, out newColumn, out searchColumn2);
                if (newColumn != null)
                {
                    // The saved width from the column configuration replaces whatever width
                    // InitGridColoumn set.
                    newColumn.Width = item.Width;
                    gridColumnList.Add(newColumn);
                }
                // The search entry is added even when the column itself is hidden in
                // configuration, as long as InitGridColoumn produced one.
                if (searchColumn2 != null) allSearchColumn.Add(searchColumn2);

                // Fixed columns are counted only for config entries that resolved to a column;
                // skipped entries never reach this check.
                if (item.IsFixed)
                {
                    fixedColumnCount++;
                }
            }

            return gridColumnList;
        }

        /// <summary>
        /// Turns one SqlColumn into a grid column and an optional advanced-search entry, picking
        /// the filter type from the column name. Both outputs stay null for failed lookups, and the
        /// status and tag columns produce no search entry.
        /// </summary>
        private void InitGridColoumn(SqlColumn column, out ExGridDataColumn newColumn, out MSearchColumnType searchColumn_newColumn)
        {
            try
            {
                newColumn = null;
                searchColumn_newColumn = null;

                // The switch compares the lower-cased name, so a case only matches when its
                // Data.Constant value is lower-case itself.
                string name = column.Name.ToLower();
                switch (name)
                {
                    case Data.Constant.LocalStatus:
                        {
                            // The template is read inside InvokeHelper.Invoke, and the captured
                            // variable is used right after the call, so the lookup must have
                            // finished when Invoke returns.
                            System.Windows.DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                // The resource key is itself localised. If the resource is missing
                                // or is not a DataGridTemplateColumn, .CellTemplate throws, and
                                // the catch block below returns both outputs as null.
                                _tempalte = (this.Resources[LanguageChange.Get(@"DataTemplate_LocalStatus")] as DataGridTemplateColumn).CellTemplate;
                            });
                            // The status column filters through this class's ErrorFilter delegate.
                            // It produces no search entry, so it never appears in the
                            // advanced-search dialog.
                            newColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.IdeaEnumFilter, CommonFilterHelper.ErrorFilter, this.ErrorFilter), null, 30);
                            break;
                        }
                    case Data.Constant.TagName:
                        {
                            System.Windows.DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(() =>
                            {
                                _tempalte = (this.Resources[LanguageChange.Get(@"DataTemplate_TagName")] as DataGridTemplateColumn).CellTemplate;
                            });
                            // The tag column uses CommonFilterHelper.TagFilter with no custom
                            // where-builder delegate, and it also adds no search entry.
                            newColumn = new ExGridDataColumn(column.Name, column, _tempalte, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.IdeaEnumFilter, CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    // These four columns share a free-text grid filter and a search entry of type
                    // FilterEnum.Error.
                    case Data.Constant.SupplierName:
                    case Data.Constant.WxMpNickName:
                    case Data.Constant.WxMpAppId:
                    case Data.Constant.Id:
                        {
                            newColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterText());

                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Error);
                            break;
                        }
                    // The same as the text group above except for the first boolean argument,
                    // which is true here.
                    case Data.Constant.ComponentName:
                        {
                            newColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText());

                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Error);
                            break;
                        }

                    // A text-filtered column drawn with the LinkEnable template.
                    case Data.Constant.EnableRow:
                        {
                            newColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText(), null, null, null, null, ExTemplateType.LinkEnable);
                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Error);
                            break;
                        }
                    // Enum columns: the grid filter and the search entry are built from the same
                    // value source, so both offer the same choices.
                    case Data.Constant.ComponentLevel:
                        {
                            newColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Level, EnumFilterManager.BindLevel());
                            break;
                        }
                    // EnumFilterManager.Pause is read as a member here, whereas the level and
                    // status sources are method calls.
                    case Data.Constant.Pause:
                        {
                            newColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Level, EnumFilterManager.Pause);
                            break;
                        }
                    case Data.Constant.ComponentStatus:
                        {
                            newColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Level, EnumFilterManager.ComponentStatus());
                            break;
                        }
                    // Every name not listed above is treated as numeric, with a digit filter and
                    // an Integral search entry.
                    default:
                        {
                            // The title gets a localised suffix chosen by the end of the name,
                            // checked in the order Num, Money, Ratio, and the first match wins.
                            // These tests use the original-case Name, unlike the switch. A name
                            // matching none of the three keeps its plain title.
                            string _default = column.Title;
                            // 如果是以数字结尾，特殊处理
                            if (column.Name.EndsWith(Data.Constant.Num))
                            {
                                _default += LanguageChange.Get(@"Numbers");
                            }
                            else if (column.Name.EndsWith(Data.Constant.Money))
                            {
                                _default += LanguageChange.Get(@"DefaultBid");
                            }
                            else if (column.Name.EndsWith(Data.Constant.Ratio))
                            {
                                _default += LanguageChange.Get(@"Ratio_");
                            }
                            newColumn = new ExGridDataColumn(column, _default, false, true,
                                new ExGridDataFilterDigit());
                            searchColumn_newColumn = new MSearchColumnType(column, FilterEnum.Integral, null, _default);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Both out parameters are assigned again because C# requires them to be definitely
                // assigned on the catch path too. A null pair tells the callers to skip this
                // column.
                newColumn = null;
                searchColumn_newColumn = null;
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.148"), ex);
            }
        }

        /// <summary>
        /// 错误过滤
        /// </summary>
        /// <returns></returns>
        private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilter aFilter)
        {
            // Adapter for the grid filter delegate: it unwraps the single filter item and
            // delegates to the overload below.
            MSearchFilterItem aFilterItem = aFilter.FilterItem;
            var result = ErrorFilter(column, aFilterItem);
            return result;
        }

        /// <summary>
        /// 错误过滤
        /// </summary>
        /// <returns></returns>
        private WhereBuilder ErrorFilter(SqlColumn column, MSearchFilterItem aFilterItem)
        {
            // where starts empty. The branches below either replace it (two selected values) or
            // AND one status test into it.
            WhereBuilder where = new WhereBuilder();
            WhereBuilder where1 = new WhereBuilder();
            WhereBuilder where2 = new WhereBuilder();
            try
            {
                // errorType decides which status test is applied. It starts at 0, so a null or
                // empty ValueList, or one with three or more values, falls through to the "not in
                // error" filter.
                int? errorType = 0;
                // 出错
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 2)
                {
                    // A rowis "not in error" when LocalStatus is neither LocalAdd nor PhotoError
                    // and is not null.
                    where1 = Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != Data.Constant.LocalAdd
                        & Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != Data.Constant.PhotoError
                        & Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != new Value(null);
                    // A row is "in error" when LocalStatus is LocalAdd, PhotoError or null, the
                    // exact complement of the test above.
                    where2 = Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == Data.Constant.LocalAdd
                        | Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == Data.Constant.PhotoError
                        | Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == new Value(null);
                    where = where1 | where2;

                    // With both choices ticked, where becomes "not in error OR in error". Setting
                    // errorType to null then skips both branches below.
                    errorType = null;
                }

                // 没有出错
                if (aFilterItem.ValueList != null && aFilterItem.ValueList.Count == 1)
                {
                    // A single value is parsed with ToInt(0): "0" selects the non-error rows and
                    // "1" the error rows. Any other number, such as 2, matches neither branch and
                    // leaves where empty. Unparsable text becomes 0.
                    errorType = aFilterItem.ValueList[0].ToInt(0);
                }
                if (errorType == 0)
                {
                    where.And(Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != Data.Constant.LocalAdd
                    & Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != Data.Constant.PhotoError
                    & Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus != new Value(null)
                    );
                }
                if (errorType == 1)
                {
                    where.And(Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == Data.Constant.LocalAdd
                    | Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == Data.Constant.PhotoError
                    | Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus == new Value(null)
                    );
                }

                // With two values the result is the complement pair from above. With one value, or
                // a fallback to 0, it is a single AND-ed status test.
                return where;
            }
            catch (Exception ex)
            {
                // On failure the partly built where is still returned, so the caller always gets a
                // WhereBuilder.
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), ex);
                return where;
            }
        }
        #endregion 合并列


        #region 高级搜索

        /// <summary>
        /// Replaces the static allSearchColumn with entries built from Bll.BIdea.DisplayColumn,
        /// running each column through InitGridColoumn. The grid columns that come back are thrown
        /// away; only the search entries are kept.
        /// </summary>
        private void InitAdvSearch()
        {
            try
            {
                // 加载搜索项
                allSearchColumn = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in Bll.BIdea.DisplayColumn)
                {
                    ExGridDataColumn _gridColumn; MSearchColumnType _searchColumn;
                    this.InitGridColoumn(item.Value, out _gridColumn, out _searchColumn);
                    if (_searchColumn != null)
                    {
                        allSearchColumn.Add(_searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves allSearchColumn holding only the entries added
                // so far.
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.149"), ex);
            }
        }

        #endregion 高级搜索

        #region 构造

        /// <summary>
        /// The controls declared in XAML exist only after InitializeComponent, which is why
        /// LoadedCompleted, which attaches to them, runs last.
        /// </summary>
        public ComponentSinglePic()
        {
            InitializeComponent();
            // GetSearchIndex builds one search index per tree item, so until items are added here
            // the grid query targets no database.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache pairs the joined select with ComponentID and Account.AccountId as its key
            // columns.
            this._Search = new SearchCache(this.GetSelect(), new Column[] { Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId });
            this.LoadedCompleted();
        }

        /// <summary>
        /// Connects every toolbar button, grid callback, advanced-search combo event and AutoEdit
        /// event to its handler, then starts the asynchronous template load and the first empty
        /// AutoEdit load.
        /// </summary>
        private void LoadedCompleted()
        {
            // The Add button opens the new-material dialog in Repety.
            this.Button_Add.Click += Repety;
            this.Button_Export.Click += Button_Export_Click;
            this.Button_DataDeleteWithRealse.Click += Button_DelDataWithRealse_Click;
            this.Button_DataDelete.Click += Button_Delete_Click;
            this.Button_Restore.Click += Button_Xiu_Click;
            this.Button_Cut.Click += Button_Cut_Click;
            this.Button_Copy.Click += Button_Copy_Click;
            this.Button_Paste.Click += Button_Paste_Click;
            // The ChangeRealease button opens the same word-edit dialog as
            // Button_DataDelete_Click.
            this.Button_ChangeRealease.Click += Button_DataDelete_Click;
            this.Button_AddBatch.Click += Button_AddBatch_Click;
            this.JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid calls back into GetSearchIndex for the per-database queries and into
            // SearchData to load rows.
            this.JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Content.LoadData = SearchData;
            this.JwDataGrid_Content.SearchWatermark = LanguageChange.Get(@"MySearch_Keyword");
            // The search key is a localised prefix with a fixed number appended.
            this.JwDataGrid_Content.SearchUnique = LanguageChange.Get(@"ContribuCreativeSetting.Unique") + 307.ToString();
            // Selection changes reload AutoEdit through whichever FreshJwAutoEdit overload matches
            // the event's delegate type.
            this.JwDataGrid_Content.SelectedKeysChanged += FreshJwAutoEdit;
            //埋点
            this.JwDataGrid_Content.TrackingFilterEvent += TrackingFilterEvent;
            this.JwDataGrid_Content.TrackingSortChangedEvent += TrackingSortChangedEvent;
            this.JwDataGrid_Content.TrackingTextSearchEvent += TrackingTextSearchEvent;

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = LanguageChange.Get(@"ComponentSinglePic.SelectedValuePath");
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = LanguageChange.Get(@"ComponentSinglePic.DisplayMemberPath");
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_ConditionSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_ConditionSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_ConditionSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_ConditionSearch_ButtonEditClick;

            // Runs on the thread pool, so the template list may still be empty just after
            // construction.
            this.BuildSearchTemplates();

            this.AutoEdit.SetControl(LocalMateriayType);
            this.AutoEdit.ChangedEvent += ChangedEvent;
            this.AutoEdit.GetSize += GetSize;
            this.AutoEdit.DicValueChanged += DicValueChanged;
            this.AutoEdit.SetEditValue += SetEditValue;
            this.AutoEdit.JwButtonClick += JwButtonClick;
            // null means nothing is selected yet, so the panel starts with no row data.
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Builds the shared row query: editor columns from BComponentSinglePic.DisplayColumn,
        /// joined to the component list and account tables, plus optional report statistics.
        /// </summary>
        private Prilarix.Data.V3.Command GetSelect()
        {
            Prilarix.Data.V3.Command getSelectCommand = Data.V3.HuiChuan.ComponentSinglePicEditor.Select(Bll.BComponentSinglePic.DisplayColumn.Values.ToArray());
            // These inner joins drop editor rows that have no matching component or account row.
            getSelectCommand.InnerJoin(Data.V3.HuiChuan.ComponentList, new ColumnPair(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentID, Data.V3.HuiChuan.ComponentList.ComponentId));
            getSelectCommand.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            // A left join, so components without report statistics still appear, with empty
            // statistic columns.
            getSelectCommand.LeftJoin(Data.V3.HuiChuan.ComponentReportStatis, new ColumnPair(Data.V3.HuiChuan.ComponentList.ComponentId, Data.V3.HuiChuan.ComponentReportStatis.ComponentId));
            getSelectCommand.GetSqlText(DBKeyHelper.GetDBIndex(210812805L));
            return getSelectCommand;
        }

        #endregion 构造

        #region 自动保存

        /// <summary>
        /// Opens the bind-type editor for the current selection. It passes the selection count, the
        /// id map callback, the refresh callback and BComponentSinglePic.UpdateBindType as the save
        /// action.
        /// </summary>
        private void JwButtonClick(string name)
        {
            try
            {
                CommandManager.EditManager.ShowEditBindType(
                    s_GetSelectedIndex(),
                    LocalMateriayType,
                    FreshJwAutoEdit,
                    Window.GetWindow(this),
                    s_GetIds,
                    BComponentSinglePic.UpdateBindType);
            }
            catch (Exception e)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.150"), e);
            }
        }

        /// <summary>
        /// 编辑区尺寸
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            // The catch returns null, so AutoEdit must cope with having no size list.
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"GetSizeFailed") + ex.Message);
                return null;
            }
        }

        #endregion

        #region 删除,数据操作,修改,剪切,复制,粘贴,操作按钮

        /// <summary>
        /// Opens the upload window for the selected rows. Like the other toolbar handlers, it sends
        /// the tracking click first, then checks login, then checks that something is selected.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //埋点
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1001000, LanguageChange.Get(@"TrackName_ImagesUpload"), this.LocalMateriayType.GetAttachBinderData());

                //如果没有登录，就登录
                if (!PathHelper.LoginBefore())
                {
                    // The tracking click above has already been sent even when login is refused
                    // here.
                    return;
                }


                // Uploading needs at least one selected row; with none the user gets a warning and
                // nothing opens.
                if (this.JwDataGrid_Content.SelectedCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                //打开上传窗体
                UploadWindow upload = new UploadWindow(s_GetIds, this.LocalMateriayType, false);
                ShellWindow.PopupShowDialog(LanguageChange.Get(@"UploadImageTitle"), upload, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }
        
        /// <summary>
        /// 批量添加
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // Batch add does not look at the grid selection; the dialog works from the account
            // tree.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1004000, LanguageChange.Get(@"Tracking_1033010200"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                // The dialog is set up for this material type, with an account-level batch tree
                // and the KeywordPackage add type.
                ModuleBatchAddAction content = new ModuleBatchAddAction();

                content.SetType(this.LocalMateriayType, EExBatchTreeType.Account, EPlanBatchAddType.KeywordPackage,true);
                ShellWindow.PopupShowDialog(LanguageChange.Get(@"BatchAddNew"), content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), ex);
            }
        }
        /// <summary>
        /// 数据操作
        /// </summary>
        private void Button_DataDelete_Click(object sender, RoutedEventArgs e)
        {
            // Opens the word-edit dialog for the selected rows, with a table that maps each edit
            // type to its BComponentSinglePic operation.
            try
            {
                // The tracking text for this action is prefixed with the ComponentName constant.
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1010000, LanguageChange.Get(@"TrackName_DataDelete"), Data.Constant.ComponentName + this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                // ModuleWordEdit picks one of these four handlers according to the edit type the
                // user chooses. Each handler gets a Progress, a long, a list of ids and an extra
                // argument.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    {EWordEditType.CommonText,BComponentSinglePic.WordEditCommon},
                    {EWordEditType.Replace,BComponentSinglePic.WordEditReplace},
                    {EWordEditType.Insert,BComponentSinglePic.WordEditInsert},
                    {EWordEditType.Delete,BComponentSinglePic.WordEditDelete}
                };


                // FreshJwAutoEdit is the callback that reloads the grid and side panel after the
                // edit.
                ModuleWordEdit content = new ModuleWordEdit(this.LocalMateriayType, dataCount, s_GetIds, dic, FreshJwAutoEdit, null);
                ShellWindow.PopupShowDialog(LanguageChange.Get(@"Notes.Client.6.156"), content, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Cut and Copy differ only in the CopyCutPasteType argument.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1007000, LanguageChange.Get(@"TrackName_Cut"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                // f_getSelect supplies the raw selected keys and Convert groups them by database
                // index before BComponentSinglePic.Copy stores them.
                CommandManager.CopyManager.CopyMateriay(f_getSelect, Convert, dataCount, BComponentSinglePic.mCopyColumn, this.LocalMateriayType, CopyCutPasteType.Cut, BComponentSinglePic.Copy);
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            // Pastes the stored clipboard rows into targets chosen in ModuleBatchCopy, refreshing
            // the grid only when the dialog reports success.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1008000, LanguageChange.Get(@"TrackName_Paste"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                // If the clipboard holds another material type, the paste is dropped without any
                // message.
                if (CopyCutPasteHelper.GetModel().DataType != this.LocalMateriayType)
                {
                    return;
                }

                ModuleBatchCopy content = new ModuleBatchCopy();
                content.setmdeliveryMode(1);
                // The target tree in the paste dialog is account-level.
                content.SetType(this.LocalMateriayType, ELocalMateriayType.Account);
                content.ClickSubmit += PasteSubmit;
                // PopupShowDialog returns true only on confirmation, so a cancelled paste neither
                // refreshes nor sends the success tracking event.
                if (ShellWindow.PopupShowDialog(LanguageChange.Get(@"PasteWord"), content, Window.GetWindow(this)))
                {
                    this.RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1008001, LanguageChange.Get(@"TrackName_PasteSuccess"), this.LocalMateriayType.GetAttachBinderData());
                }
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 粘贴确定
        /// </summary>
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleBatchCopy batchCopy = (ModuleBatchCopy)popup;
            // Only the outer keys of this nested map are used below, as the paste targets; the
            // inner dictionaries are ignored.
            Dictionary<long, Dictionary<long, List<long>>> targetDic = batchCopy.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The stored clipboard keys are regrouped by database index, so every target gets the
            // same source map.
            Dictionary<long, List<long>> sourceDic = Convert(data.Indexs);
            string title = LanguageChange.Get(@"PasteWord");
            Progress pasteProgress = new Progress(title, null);
            // The total is source rows times targets: 3 copied rows pasted into 2 targets gives 6
            // steps.
            pasteProgress.TotalValue = data.Indexs.Count * targetDic.Keys.Count;
            pasteProgress.SetValue(0d);
            // Each target becomes its own Progress step that calls BComponentSinglePic.Paste with
            // the shared pasteProgress.
            IResult result = CustomProgress.RunProgressList<long>(targetDic.Keys.ToList(), item => new Progress()
            {
                StartRunFunction = (p, parent) =>
                {
                    BComponentSinglePic.Paste(item, data.EditType, sourceDic, pasteProgress);
                    // Each step reports Completed no matter what happened inside Paste; only an
                    // exception changes the result.
                    return ProgressState.Completed;
                }
            }, title, string.Empty);
            // On success the dialog's own result is returned, so the popup sees what the user
            // picked; otherwise the progress run's result is passed back.
            if (result.State == ResultState.Success)
            {
                return batchCopy.Result;
            }
            return result;
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            // The same flow as Button_Cut_Click, with CopyCutPasteType.Copy.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1006000, LanguageChange.Get(@"TrackName_Copy"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                CommandManager.CopyManager.CopyMateriay(f_getSelect, Convert, dataCount, BComponentSinglePic.mCopyColumn, this.LocalMateriayType, CopyCutPasteType.Copy, BComponentSinglePic.Copy);
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void Button_Xiu_Click(object sender, RoutedEventArgs e)
        {
            // Hands the selected ids to RestoreManager, with BComponentSinglePic.Restore as the
            // action and RefreshData to run afterwards.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1009000, LanguageChange.Get(@"Tracking_1034010900"),
                    this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }


                RestoreManager.Restore(s_GetIds, dataCount, this.LocalMateriayType, BComponentSinglePic.Restore, RefreshData);
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 删除后再添加
        /// </summary>
        private void Button_DelDataWithRealse_Click(object sender, RoutedEventArgs e)
        {
            // Runs DeleteManager.DeleReAdd over the selected ids, with
            // BComponentSinglePic.DeleteReAdd as the action.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1005001, LanguageChange.Get(@"Tracking_1032010500"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }
                CommandManager.DeleteManager.DeleReAdd(s_GetIds, dataCount, this.LocalMateriayType, BComponentSinglePic.DeleteReAdd);
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 单纯的删除
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Runs DeleteManager.Delete over the selected ids, with BComponentSinglePic.Delete as
            // the action. No refresh callback is passed here.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1005000, LanguageChange.Get(@"Tracking_1032010400"), this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                CommandManager.DeleteManager.Delete(s_GetIds, dataCount, this.LocalMateriayType, BComponentSinglePic.Delete);
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// 添加新素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Repety(object sender, RoutedEventArgs e)
        {
            // Opens ComponentAutoAdd, which saves each new row through mUpdatedataTable, and
            // refreshes the grid when the dialog returns true.
            try
            {

                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 1003000, LanguageChange.Get(@"Tracking_1033010300"),
                    this.LocalMateriayType.GetAttachBinderData());

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                ComponentAutoAdd componentAutoAdd = new ComponentAutoAdd(this.LocalMateriayType, this.mUpdatedataTable);
                // The dialog title is the material type's display text followed by the localised
                // "add material" text.
                if (ShellWindow.PopupShowDialog(this.LocalMateriayType.GetAttachBinderData() + LanguageChange.Get(@"AddMaterial"), componentAutoAdd, Window.GetWindow(this)))
                {
                    this.FreshControl();
                }
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"ErrorWord"), er);
            }
        }

        /// <summary>
        /// Turns the dialog's name/value pairs into editor columns, adds the bind level and
        /// bindings for addtype, and inserts the row into database index vIndex through
        /// BComponentSinglePic.AddNew.
        /// </summary>
        private bool mUpdatedataTable(long vIndex, Dictionary<long, List<long>> data, Dictionary<string, object> aValues, int addtype)
        {
            Dictionary<SqlColumn, object> columnValueDic = new Dictionary<SqlColumn, object>();
            List<Column> columList = Data.V3.HuiChuan.ComponentSinglePicEditor.GetColumns().ToList();
            foreach (string item in aValues.Keys)
            {
                // Names are matched exactly and case-sensitively against the editor table columns.
                Column _column = columList.Find(t => t.Name.Equals(item));
                if (_column is null)
                {
                    // Unknown names are logged and skipped, so the row is saved without them.
                    LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.157") + item + LanguageChange.Get(@"NotExistWord"));
                    continue;
                }
                columnValueDic[(SqlColumn)_column] = aValues[item];
            }
            // addtype 0 binds to the account itself, 1 to the plans in data's keys, and 2 to the
            // flattened units in data's values. Any other value adds no level or bindings.
            switch (addtype)
            {
                case 0:
                    {
                        // Dictionary.Add throws ArgumentException if aValues already supplied
                        // ComponentLevel or ComponentBindings, because the loop above stored them
                        // under the same key.
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentLevel, (int)EComponentBindLevel.Account);
                        // At account level the bindings value is vIndex itself, not a JSON list.
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings, vIndex);
                        break;
                    }
                case 1:
                    {
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentLevel, (int)EComponentBindLevel.Plan);
                        // At plan level the bindings are the JSON of data's keys; {5:[…], 6:[…]}
                        // stores the list 5,6.
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings, MyJson.SerializeObject(data.Keys.ToList()));
                        break;
                    }
                case 2:
                    {
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentLevel, (int)EComponentBindLevel.Device);
                        List<long> unitcount = new List<long>();
                        // At device level every value list is concatenated in dictionary order,
                        // skipping nulls: {5:[1,2], 6:null, 7:[3]} stores the list 1,2,3.
                        // Duplicate ids are kept.
                        foreach (List<long> item in data.Values)
                        {
                            if (item != null)
                            {
                                unitcount.AddRange(item);
                            }
                        }
                        columnValueDic.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings, MyJson.SerializeObject(unitcount));
                        break;
                    }
            }
            // The insert's success flag goes back to ComponentAutoAdd.
            return BComponentSinglePic.AddNew(vIndex, columnValueDic);
        }

        /// <summary>
        /// 导出本地素材
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Writes the visible columns of the selected rows to a CSV file the user picks, inside
            // a progress window.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.CommonId, 1002000, LanguageChange.Get(@"Tracking_1032010200"), LanguageChange.Get(@"Callback_3"));

                if (!PathHelper.LoginBefore())
                {
                    return;
                }

                int dataCount = this.JwDataGrid_Content.SelectedCount;
                if (dataCount == 0)
                {
                    ShellWindow.MessageShow(LanguageChange.Get(@"UnSelectedDataWarn"), LanguageChange.Get(@"WarnWord"));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.CommonId, 1012000, LanguageChange.Get(@"Tracking_1032010200"), LanguageChange.Get(@"Callback_0"));


                // The dialog opens in the last used export folder and suggests a numbered file
                // name with the CSV extension.
                string savePath = AppConfig.Method.GetExportPathEvent();
                string _fileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    InitialDirectory = savePath,
                    FileName = FileHelper.FileAttachNum_FileName(savePath, LanguageChange.Get(@"LocalImagesExportWord"),
                    ComboBoxItemEnum.CsvFile.GetAttachBinderData()),
                    DefaultExt = ComboBoxItemEnum.CsvFile.GetAttachBinderData(),
                    Filter = ComboBoxItemEnum.CsvFileFilterWord.GetAttachBinderData(),
                    RestoreDirectory = true,
                };

                // Cancelling the dialog ends the export before anything is written.
                if (saveFileDialog.ShowDialog() == false)
                    return;
                FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                // The chosen folder is saved as the next default export path.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _fileName = saveFileDialog.FileName;

                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> allgridcolumns = this.JwDataGrid_Content.GetJwColumns();
                if (allgridcolumns == null && allgridcolumns.Count <= 0)
                {
                    return;
                }

                foreach (var item in allgridcolumns)
                {
                    // Hidden columns and the tag and status columns are left out; names are
                    // compared in lower case.
                    if (item.Visibility == Visibility.Visible && !(item.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentSinglePicEditor.EditorTag.Name.ToLower())) && 
                        !(item.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus.Name.ToLower())))
                    {
                        columnsList.Add(item);
                    }
                }

                string title = LanguageChange.Get(@"LocalImagesExportWord");

                // The file work runs in the progress callback, which reads the column list and
                // file name captured above.
                CustomProgress.CreateCustomProgress(title, LanguageChange.Get(@"ExportAccountData"), progress =>
                {
                    // The total shown in the progress bar is the selection count taken before the
                    // dialog opened.
                    int dataCanImportCount = dataCount;
                    int error = 0;
                    progress.ReportProgress(0, dataCanImportCount);
                    int index = 0;

                    // FileMode.Create replaces an existing file. The writer uses Encoding.Default
                    // and a separator taken from the localised settings.
                    using (FileStream fs = new FileStream(_fileName, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(fs, Encoding.Default))
                    using (CsvWriter csvWriter = new CsvWriter(writer, CSVConfig.GetConfig(LanguageChange.Get(@"CsvSeparator"))))
                    {
                        // Returning here happens after the file has been created, so an empty file
                        // is left behind and ReportFinished is never called.
                        if (columnsList == null || columnsList.Count == 0)
                        {
                            return;
                        }
                        //写入列名
                        foreach (ExGridDataColumn item in columnsList)
                        {
                            // Header cells use the export title for each column, ignoring report
                            // columns.
                            csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Component, item));
                        }
                        csvWriter.NextRecord();

                        //写入数据
                        foreach (var item in this.JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                        {
                            // index and error both go up once per written row, and both are passed
                            // to ReportProgress.
                            index++;
                            error++;
                            foreach (ExGridDataColumn column in columnsList)
                            {
                                // A null cell becomes an empty field; any other value is formatted
                                // for its SqlColumn by AccountExportHelper.GetIdeaContent.
                                object obj = item[column.Column];
                                if (obj == null)
                                {
                                    csvWriter.WriteField(string.Empty);
                                }
                                else
                                {
                                    string value = AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, obj);
                                    csvWriter.WriteField(value);
                                }
                            }
                            progress.ReportProgress(index, dataCanImportCount, error);
                            csvWriter.NextRecord();
                        }
                    }

                    // Receives error and dataCanImportCount minus error, which are the written-row
                    // count and the selection count minus that number.
                    progress.ReportFinished(error, dataCanImportCount - error, _fileName, title, LanguageChange.Get(@"ExportEnd"));
                    TrackingManager.ClickAsync(ETrackCode.CommonId, 1012001, LanguageChange.Get(@"Tracking_1032010201"), LanguageChange.Get(@"Callback_0"));
                });

            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.158"), ex);
            }
        }
        #endregion 删除,数据操作,修改,剪切,复制,粘贴,操作按钮

        #region 刷新
        /// <summary>
        /// Triggers the grid's own reload, which calls back into GetSearchIndex and SearchData.
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Content.ToRefreshData();
        }
        #endregion 刷新

        #region 方法扩展

        /// <summary>
        /// 刷新
        /// </summary>
        private void FreshJwAutoEdit()
        {
            this.FreshControl();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition aCondition)
        {
            try
            {
                condition = aCondition;
                var searchIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter _filter in this.SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    // The database index comes from the account id.
                    searchIndex.Index = DBKeyHelper.GetDBIndex(_filter.accId);
                    // With no condition or no where clause the index is added unfiltered.
                    if (condition != null && condition.Where != null)
                    {
                        searchIndex.Where = condition.Where;
                    }
                    searchIndexs.Add(searchIndex);

                    //将账户对应的库加入统计
                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.ComponentReportStatis, searchIndex.Index);
                }
                // A null aCondition reaches this line and throws; the catch then logs and returns
                // null.
                this._Search.Sort = aCondition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"QryDataFailedWord"), er);
            }
            // Only reached after an exception; SearchData then hands null to the search cache.
            return null;
        }

        /// <summary>
        /// The grid's load callback: it runs the cached select over every index from GetSearchIndex
        /// and wraps each row as a ComponentSinglePicItem.
        /// </summary>
        private IJwDataGridItem[] SearchData(ExGridDataCondition text)
        {
            IJwDataGridItem[] items = this._Search.GetIndexs<ComponentSinglePicItem>(GetSearchIndex(text));
            return items;
        }
        /// <summary>
        /// 获取选中行
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedAll()
        {
            List<SelectedIndex<long>> selectedAll = new List<SelectedIndex<long>>();
            try
            {
                List<SearchKey> selectedKeys = this.JwDataGrid_Content.GetSelectedKeys();
                var dbIndexList = Convert(selectedKeys);
                foreach (var item in dbIndexList)
                {
                    selectedAll.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.159"), er);
            }
            return selectedAll;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void FreshJwAutoEdit(List<string> keyList)
        {
            try
            {
                this.AutoEdit.LoadData(keyList);
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.160"), ex);
            }
        }
        /// <summary>
        /// 获取选中的数量
        /// </summary>
        private int s_GetSelectedIndex()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Returns the selected item only when exactly one row is selected. The as cast yields null
        /// if the key is not a ComponentSinglePicItem.
        /// </summary>
        private ComponentSinglePicItem f_getSelectedEventItem()
        {
            List<SearchKey> searchKeys = this.JwDataGrid_Content.GetSelectedKeys();
            if (searchKeys == null || searchKeys.Count != 1)
            {
                return null;
            }
            return searchKeys[0] as ComponentSinglePicItem;
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is selected. Keys of another type
        /// become null entries.
        /// </summary>
        private List<ComponentSinglePicItem> FGetSelect()
        {
            List<SearchKey> searchKeys = this.JwDataGrid_Content.GetSelectedKeys();
            List<ComponentSinglePicItem> items = new List<ComponentSinglePicItem>();
            if (searchKeys == null || searchKeys.Count == 0)
            {
                return null;
            }
            foreach (var item in searchKeys)
            {
                items.Add(item as ComponentSinglePicItem);
            }
            return items;
        }


        /// <summary>
        /// Raw selected keys, passed as the selection source to the copy manager.
        /// </summary>
        private List<SearchKey> f_getSelect()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }
        /// <summary>
        /// 获取选中的ID
        /// </summary>
        private Dictionary<long, List<long>> s_GetIds()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = this.JwDataGrid_Content.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// 获取选中的ID
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                //如果没有对应的库
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add(aKeys[i].Key[0].ToLong());
            }

            return dic;
        }

        /// <summary>
        /// Rebuilds the columns, which also resets the static search columns, and then reloads, for
        /// use after the column configuration changes.
        /// </summary>
        internal void SetDataChangeTableColumns()
        {
            try
            {
                int fixedColumnCount;
                List<ExGridDataColumn> gridColumnList = this.GetGridColumn(out fixedColumnCount);
                this.JwDataGrid_Content.ResetColumn(this._Search, gridColumnList, fixedColumnCount);
                this.RefreshData();
            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.161"), er);
            }
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void FreshControl()
        {
            // Redraws the grid without running a new query; RefreshData is the method that
            // reloads.
            this.JwDataGrid_Content.FreshChontrol();
        }


        #region 埋点
        /// <summary>
        /// 模糊搜索埋点
        /// </summary>
        private void TrackingTextSearchEvent(object obj)
        {
            // Sends a tracking event for a text search in the grid.
            TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 2001001, LanguageChange.Get(@"Tracking_2033010101"), LanguageChange.Get(@"Callback_3"));
        }

        /// <summary>
        /// 排序埋点
        /// </summary>
        private void TrackingSortChangedEvent(object obj)
        {
            // If obj is not a JwDataGridColumnSort, the event is still sent with an empty column
            // name.
            string sortColumnName = string.Empty;
            JwDataGridColumnSort dataGridColumnSort = obj as JwDataGridColumnSort;
            if (!dataGridColumnSort.IsNull())
            {
                sortColumnName = dataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 2003001, LanguageChange.Get(@"Tracking_2033010301") + sortColumnName + LanguageChange.Get(@"Tracking_2034010401"), LanguageChange.Get(@"Callback_3"));
        }

        /// <summary>
        /// 过滤埋点
        /// </summary>
        private void TrackingFilterEvent(object obj)
        {
            // Unlike the sort handler, nothing is sent when obj is not an ExGridDataColumn.
            ExGridDataColumn _datagridView_Content_TrackingColumn = obj as ExGridDataColumn;
            if (!_datagridView_Content_TrackingColumn.IsNull())
            {
                TrackingManager.ClickAsync(ETrackCode.CreativeManagerId, 2002001, LanguageChange.Get(@"Tracking_2033010201") + _datagridView_Content_TrackingColumn.ColumnName + LanguageChange.Get(@"Tracking_2034010401"), LanguageChange.Get(@"Callback_3"));
            }
        }
        #endregion 埋点
        #region 列(高级搜索)

        /// <summary>
        /// 选中某个搜索条件时响应
        /// </summary>
        private void JwComboBoxSearch_ConditionSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (!border.IsNull())
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item.IsNull())
            {
                return;
            }

            WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
            // A template that yields no conditions leaves the current filter unchanged.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Unlike ModuleAdvSearch_OKClick, this path does not call RefreshData itself.
            this.JwDataGrid_Content.SetFilterCustomWhere(LanguageChange.Get(@"AdvSearchFilter"), item.TemplateName, where);

        }

        /// <summary>
        /// 获取条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var condition in conditions)
            {
                string name = condition.Column.Name.ToString().ToLower();
                if (condition.Column.Type == DataType.Text)
                {
                    // For text columns, "contains or empty" is rewritten to "equals empty" and
                    // "not contains or not empty" to "not equal to empty", each with one empty
                    // value.
                    if (condition.Filter.FilterSign == EFilterSign.IncludeAndNull || condition.Filter.FilterSign == EFilterSign.NotIncludeOrNotNull)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.IncludeAndNull)
                        {
                            // The rewrite changes the condition object itself, so the template
                            // passed in keeps the new sign and values after this call.
                            condition.Filter.FilterSign = EFilterSign.Equal;
                            condition.Filter.TextList = new List<string>() { string.Empty };
                            condition.Filter.ValueList = new List<object>() { string.Empty };
                        }
                        if (condition.Filter.FilterSign == EFilterSign.NotIncludeOrNotNull)
                        {
                            condition.Filter.FilterSign = EFilterSign.NotEqual;
                            condition.Filter.TextList = new List<string>() { string.Empty };
                            condition.Filter.ValueList = new List<object>() { string.Empty };
                        }
                        // Rewritten conditions are added here and skip the general path below, so
                        // they are never applied twice.
                        WhereBuilder tempwhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                        if (tempwhere.WhereCount <= 0)
                        {
                            continue;
                        }
                        where.And(tempwhere);
                        continue;
                    }
                }
                // Every other condition, including text ones with other signs, goes straight
                // through AdvSearchManager.FilterValue.
                WhereBuilder tempwhere1 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (tempwhere1.WhereCount > 0)
                {
                    where.And(tempwhere1);
                }
            }
            return where;
        }

        /// <summary>
        /// 钩子编辑按钮
        /// </summary>
        private void JwComboBoxSearch_ConditionSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button.IsNull())
                {
                    return;
                }
                item = button.Tag as MAdvSearchTemplateItem;
                if (item.IsNull())
                {
                    return;
                }

                ModuleAdvSearch mAdvSearch = new ModuleAdvSearch();
                // ModuleAdvSearch_OKClick runs when the user confirms, reloading the templates and
                // applying the edited one.
                mAdvSearch.IniAdvSearch(ADVSEARCH_Id, allSearchColumn, ModuleAdvSearch_OKClick, item);
                ShellWindow.PopupShowDialog(LanguageChange.Get(@"AdvSearch"), mAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(ADVSEARCH_Id + LanguageChange.Get(@"Notes.Client.6.164"), ex);
            }
        }

        /// <summary>
        /// 点击了删除按钮
        /// </summary>
        private void JwComboBoxSearch_ConditionSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button.IsNull())
                {
                    return;
                }
                item = button.Tag as MAdvSearchTemplateItem;
                if (item.IsNull())
                {
                    return;
                }

                if (JwMessageBox.Show(LanguageChange.Get(@"Notes.Client.6.165") + item.TemplateName + LanguageChange.Get(@"Notes.Client.6.166"), LanguageChange.Get(@"WarnWord"), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is read from storage again instead of using the combo items, so the
                    // delete works on the latest saved set.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ADVSEARCH_Id, DataCache.UserId, Data.V3.HuiChuan.DataBase);

                    MAdvSearchTemplateItem search = null;
                    foreach (MAdvSearchTemplateItem searchItem in templates)
                    {
                        // Templates are matched by UUID, not by name.
                        if (item.UUID == searchItem.UUID)
                        {
                            search = searchItem;
                            break;
                        }
                    }
                    //先移除
                    if (search != null)
                    {
                        templates.Remove(search);
                    }

                    //保存
                    AdvSearchManager.SaveTemplates(ADVSEARCH_Id, DataCache.UserId, templates);

                    //刷新搜索模板
                    BuildSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(ADVSEARCH_Id + LanguageChange.Get(@"Notes.Client.6.167"), ex);
            }
        }

        /// <summary>
        /// 钩子添加按钮
        /// </summary>
        private void JwComboBoxSearch_ConditionSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch mAdvSearch = new ModuleAdvSearch();
                mAdvSearch.IniAdvSearch(ADVSEARCH_Id, allSearchColumn, ModuleAdvSearch_OKClick, null);
                ShellWindow.PopupShowDialog(LanguageChange.Get(@"AdvSearch"), mAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(ADVSEARCH_Id + LanguageChange.Get(@"Notes.Client.6.168"), ex);
            }
        }

        /// <summary>
        /// 高级搜索确定之后执行的操作
        /// </summary>
        /// <param name="item">模板</param>
        private void ModuleAdvSearch_OKClick(MAdvSearchTemplateItem item)
        {
            BuildSearchTemplates();

            if (item.IsNull())
            {
                return;
            }

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);

            this.JwDataGrid_Content.SetFilterCustomWhere(LanguageChange.Get(@"AdvSearchFilter"), item.TemplateName, where);
            this.RefreshData();
        }

        /// <summary>
        /// 生成搜索模板函数
        /// </summary>
        private void BuildSearchTemplates()
        {
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ADVSEARCH_Id, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;

                }, this);
            });
        }
        #endregion 列(高级搜索)

        /// <summary>
        /// Applies a quick-view filter from a key/value item. Tag is parsed as a long, and the
        /// filter compares PlanList.PlanId with it.
        /// </summary>
        internal void ChangedEvent(KeyValueItem obj)
        {
            try
            {
                long accId = MyConvert.ToLong(obj.Tag, 0);
                // A missing, zero or unparsable Tag ignores the event.
                if (accId > 0)
                {
                    // Key is only used as the filter's display text.
                    string plan = obj.Key;

                    WhereBuilder where = new WhereBuilder();
                    where.And(Data.V3.HuiChuan.PlanList.PlanId == accId);
                    this.JwDataGrid_Content.SetFilterAttach(ADVSEARCH_Id + LanguageChange.Get(@"QuickViewWord"), LanguageChange.Get(@"ByPlanWord"), plan, where);
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.169"), ex);
            }
        }

        /// <summary>
        /// Loads one editor row into AutoEdit. name has the form "dbindex_componentId", so "3_1001"
        /// reads component 1001 from database index 3.
        /// </summary>
        private void SetEditValue(string name)
        {
            try
            {
                // The column map is built on first use from AutoEdit's control names.
                if (this.displayEventColumn == null)
                {
                    this.GetColumnDic();
                }

                List<SqlColumn> columns = this.displayEventColumn.Values.ToList();

                // LocalStatus and ComponentBindings are selected as well, because the level text
                // and the error display below read them.
                columns.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus);
                columns.Add(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings);

                Command command = Data.V3.HuiChuan.ComponentSinglePicEditor.Select(columns.ToArray());
                string[] temp = name.Split('_');
                // Any name that does not split into exactly two parts is ignored without clearing
                // the panel.
                if (temp == null || temp.Length != 2)
                {
                    return;
                }
                long dbindex = MyConvert.ToLong(temp[0], 0);
                long reportID = MyConvert.ToLong(temp[1], 0);
                command.WhereBuilder = Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentID == reportID;
                DataReader reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbindex));
                // Zero rows or more than one row clears the panel instead of showing partial data.
                if (reader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }

                DataReaderItem _DataReaderItem = reader.Read().First();

                // Values are added in the same order as displayEventColumn.Values, which is the
                // order AutoEdit receives them in.
                List<string> values = new List<string>();
                foreach (var columnType in this.displayEventColumn.Values)
                {
                    if (columnType.Column.Name.Equals(Data.V3.HuiChuan.ComponentSinglePicEditor.Status.Name))
                    {
                        object objStatus = _DataReaderItem[columnType.Column];
                        // A null status shows the "unset" text; otherwise the number is shown as
                        // its EComponentStatus display text.
                        values.Add(objStatus == null ? LanguageChange.Get(@"StatsIsUnSet") : ((EComponentStatus)objStatus.ToInt()).GetAttachBinderData());
                    }
                    else if (columnType.Column.Name.Equals(Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentLevel.Name))
                    {
                        // Level 0 has its own text and Account shows its label. Any other level
                        // counts the JSON bindings list: three ids at plan level format the count
                        // 3 with the plan label, and an empty list shows the no-binding text.
                        int componentLevel = (int)_DataReaderItem[columnType.Column];
                        if (componentLevel == 0)
                        {
                            values.Add(LanguageChange.Get(@"Notes.Client.6.170"));
                        }
                        else if (componentLevel == ((int)EComponentBindLevel.Account))
                        {
                            values.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        }
                        else
                        {
                            List<long> temp1 = MyJson.Deserialize((string)_DataReaderItem[Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings], new List<long>());
                            if (temp1.Count == 0)
                            {
                                values.Add(LanguageChange.Get(@"WuBangDingWord"));
                            }
                            else
                            {
                                values.Add(string.Format(LanguageChange.Get(@"Notes.Client.6.172"), temp1.Count, ((EComponentBindLevel)componentLevel).GetAttachBinderData()));
                            }
                        }
                    }
                    else
                    {
                        // Every other column is cast to string. A non-string value throws
                        // InvalidCastException, which the catch logs, and the panel is not
                        // updated.
                        values.Add((string)_DataReaderItem[columnType.Column]);
                    }
                }

                this.AutoEdit.UpdateLoadData(values);
                // The row's LocalStatus is passed to AutoEdit.SetError at position 0.
                this.AutoEdit.SetError(0, (string)_DataReaderItem[Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus]);
            }

            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.176"), ex);
            }

        }
        /// <summary>
        /// Applies per-row values from AutoEdit to one column through EditBatchMethod. Nothing
        /// happens if the column map has not been built yet, because this handler does not build
        /// it.
        /// </summary>
        private void DicValueChanged(string arg1, Dictionary<long, string> value)
        {
            try
            {
                if (this.displayEventColumn == null || value == null || value.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }
                // ControlHelper.GetName turns the control's name into the key used in
                // displayEventColumn.
                string strFlag = ControlHelper.GetName(arg1);
                SqlColumn column;
                if (!this.displayEventColumn.TryGetValue(strFlag, out column))
                {
                    LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.176") + strFlag + LanguageChange.Get(@"NotExistWord"));
                    return;
                }
                // Edits go through BComponentSinglePic.UpdataEditor for every selected row,
                // grouped by GetSelectedAll, and FreshJwAutoEdit reloads afterwards.
                CommandManager.EditManager.EditBatchMethod(column.Column, value, s_GetSelectedIndex, GetSelectedAll, FreshJwAutoEdit, BComponentSinglePic.UpdataEditor);

            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.177"), ex);
            }
        }

        /// <summary>
        /// Writes a single value from AutoEdit to the selected rows through EditorMethod, building
        /// the column map first if needed.
        /// </summary>
        private void ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                if (this.displayEventColumn == null)
                {
                    this.GetColumnDic();
                }
                // Events that report no change are dropped before any lookup.
                if (!arg2.IsChanged)
                {
                    return;
                }


                // An empty value is applied only when at most one row is selected, so clearing a
                // field never spreads to a multi-row selection.
                if (string.IsNullOrEmpty(arg2.Value))
                {
                    if (s_GetSelectedIndex() > 1)
                    {
                        return;
                    }
                }

                string strFlag = ControlHelper.GetName(arg1);
                SqlColumn column;
                if (!this.displayEventColumn.TryGetValue(strFlag, out column))
                {
                    LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.176") + strFlag + LanguageChange.Get(@"NotExistWord"));
                    return;
                }
                // The same save and refresh path as DicValueChanged, but with one value for every
                // selected row.
                CommandManager.EditManager.EditorMethod(column.Column, arg2.Value, s_GetSelectedIndex, GetSelectedAll, FreshJwAutoEdit, BComponentSinglePic.UpdataEditor);

            }
            catch (Exception er)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.178"), er);
            }
        }

        /// <summary>
        /// Maps each AutoEdit control name to the editor column with the same exact name; controls
        /// with no matching column are left out.
        /// </summary>
        private void GetColumnDic()
        {
            try
            {
                List<string> allControl = this.AutoEdit.GetAllControl();

                // The map is assigned before it is filled, so an exception partway through leaves
                // a non-null, partly filled map that the lazy builders will not rebuild.
                this.displayEventColumn = new Dictionary<string, SqlColumn>();
                List<Column> columList = Data.V3.HuiChuan.ComponentSinglePicEditor.GetColumns().ToList();
                foreach (var _Control in allControl)
                {
                    Column _column = columList.Find(t => t.Name.Equals(_Control));
                    if (_column is not null)
                    {
                        this.displayEventColumn[_Control] = (SqlColumn)_column;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Log.Error(LanguageChange.Get(@"Notes.Client.6.179"), ex);
            }
        }

        #endregion 方法扩展
    }
}
