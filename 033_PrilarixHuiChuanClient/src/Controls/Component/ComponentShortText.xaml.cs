/*
 * Backs a WPF grid page for component short-text records. It builds the grid's columns and
 * advanced-search fields from SQL column definitions, and it feeds the grid from a SearchCache
 * over a joined query. Each load starts from the accounts selected in the left tree
 * (SelectTreeItems): GetSearchIndex turns them into one SearchIndex per account, and mShortCache
 * turns those into ComponentShortTextItem rows. Selected rows are grouped by database index
 * (Convert, GetSelectedDic) and handed to the delete, restore, copy, paste, upload and edit
 * managers, together with callbacks such as AfterOpearte that refresh the grid. The side AutoEdit
 * panel shows one record through AutoEdit_SetEditValue and writes edits back through
 * AdvEditColumnDic, which maps its control names to SQL columns. Saved advanced-search templates
 * are loaded in the background and turned into WHERE clauses by GetAdvSearchWhere.
 */
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using Prilarix.LanmeNia;
    using System;
    using System.Collections.Generic;
    using Prilarix.HuiChuan.Client.Common;
    using System.Linq;
    using System.Text;
    using System.Windows.Controls;
    using System.IO;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Model;
    using Microsoft.Win32;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Models;
    using Prilarix.HuiChuan.Helper;
    using CsvHelper;
    using Prilarix.HuiChuan.Common;
    using System.Windows;
    using QuaveNor.Ellanix;
    using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.HuiChuan.Client.Controls.CommandManager;
    using Prilarix.HuiChuan.Client.Controls.Upload;
    using Prilarix.HuiChuan.Client.Controls.Modules;
    using QuaveNor.v3;
    using Prilarix.HuiChuan.Client.ImportExport.Export;
    using EditManager = Controls.CommandManager.EditManager;
    using System.Windows.Input;
    using static Prilarix.Data.V3.HuiChuan;
    using InvokeHelper = Prilarix.Control.InvokeHelper;
    using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
    using ShellWindow = Prilarix.HuiChuan.Client.Controls.ShellWindow;
    using IResult = Prilarix.HuiChuan.Client.Controls.IResult;
    using UserControlPopup = Prilarix.HuiChuan.Client.Controls.UserControlPopup;
    using ColumnConfigEnum = Prilarix.HuiChuan.ColumnConfigEnum;
    using Common = Prilarix.HuiChuan.Client.Common;

    /// <summary>
    /// ComponentShortText.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentShortText : MainControlContent
    {
        /// <summary>
        /// 显示的列字段
        /// </summary>
        static readonly List<ColumnConfigEnum> displayColumn = new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.操作,
                ColumnConfigEnum.账户,
                ColumnConfigEnum.计划,
                ColumnConfigEnum.关键词,
                ColumnConfigEnum.单元,
                ColumnConfigEnum.创意,
                ColumnConfigEnum.推广链接,
                ColumnConfigEnum.访问
            };

        /// <summary> /// 查询时使用的 搜索条件类型 /// </summary>
        private static List<MSearchColumnType> SearchColumnTypes = new List<MSearchColumnType> { };


        /// <summary>
        /// Key under which this page's advanced-search templates are loaded, saved and deleted, and
        /// the prefix of the advanced-search error log entries. It is set in the constructor before
        /// InitEvent runs, because InitEvent starts the template load that reads it.
        /// </summary>
        private readonly string AdvSearchPageName;
        private Dictionary<string, SqlColumn> AdvEditColumnDic;//高级编辑列名字段对应Dic 列名+sql字段 （通过列名获取Sql 字段
        /// <summary>
        /// Row source for the grid. The constructor builds it from initSqlComponents with
        /// ComponentID and AccountId as key columns, and GetSearchIndex writes the grid's current
        /// sort into it before each fetch.
        /// </summary>
        private SearchCache mShortCache;
        /// <summary>
        /// Last condition the grid passed to GetSearchIndex. Only its Where is used, and it is
        /// copied onto every account's SearchIndex.
        /// </summary>
        private ExGridDataCondition mFilter = null;
        /// <summary>
        /// Material type handed to every manager, dialog and tracking label on this page. It is
        /// also compared with the clipboard model's DataType before a paste is allowed.
        /// </summary>
        private ELocalMateriayType mType = ELocalMateriayType.ComponentShortText;

        /// <summary>
        /// Builds the column list and frozen count with initColoumn and hands them to the grid
        /// together with mShortCache and a default descending sort on EditorTag. Any exception is
        /// only logged, so the grid is then left without columns from this call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "InitGridColoumn")]
        public void InitGridColoumn()
        {
            try
            {
                //初始化 fgrid;
                var mcolumnlist = this.initColoumn(out int i);
                ExGridDataSort ExGridDataSort = new ExGridDataSort(ComponentShortLabelEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(mShortCache, mcolumnlist, ExGridDataSort, i);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本初始化表格：", ex);
            }
        }

        /// <summary>
        /// Produces the grid columns in display order and, as a side effect, replaces the static
        /// SearchColumnTypes with the search fields of the same columns. The configured columns
        /// from ColumnConfigHelper follow in config order, each with its configured width. Because
        /// SearchColumnTypes is static, all instances of this page share whichever list was built
        /// last, and the advanced-search dialogs read it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.Err_T")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "InitGridColoumn")]
        private List<ExGridDataColumn> initColoumn(out int frozen)
        {
            int currentFrozen = 0;
            List<ExColumnConfigModel> windowSize_model = Common.ColumnConfigHelper.GetColumnConfig(displayColumn, out currentFrozen);

            List<ExGridDataColumn> ComponentColumnsList = new List<ExGridDataColumn>();
            //状态
            SearchColumnTypes = new List<MSearchColumnType>();
            ExGridDataColumn column;
            MSearchColumnType searchlist;

            // LocalStatus is inserted at slot 0 and EditorTag at slot 1, ahead of every configured
            // column, whatever order the config gives. Convert returns no search field for
            // LocalStatus, so it is not offered in advanced search. A null column from Convert is
            // simply not inserted.
            Convert(ComponentShortLabelEditor.LocalStatus, out column, out searchlist);//组件项目状态
            if (column != null)
            {
                ComponentColumnsList.Insert(0, column);
            }
            if (searchlist != null)
            {
                SearchColumnTypes.Add(searchlist);
            }
            //状态
            Convert(ComponentShortLabelEditor.EditorTag, out column, out searchlist);
            if (column != null)
            {
                ComponentColumnsList.Insert(1, column);
            }
            if (searchlist != null)
            {
                SearchColumnTypes.Add(searchlist);
            }

            // The base frozen count of 3 covers the leading columns named here. Each configured
            // column marked IsFixed adds one, so two fixed configured columns give 5. Only config
            // entries found in DisplayColumn can add to it.
            frozen = 3;//操作 账户 计划

            foreach (var item in windowSize_model)
            {
                // The lookup uses the lower-cased config name, so only DisplayColumn keys in lower
                // case can match. A config entry with no match adds no column, no search field and
                // no frozen slot.
                if (BComponentShortLabel.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn mainColumns))
                {
                    Convert(mainColumns, out column, out searchlist);
                    if (column != null)
                    {
                        column.Width = item.Width;
                        ComponentColumnsList.Add(column);
                    }
                    if (searchlist != null)
                    {
                        SearchColumnTypes.Add(searchlist);
                    }
                    if (item.IsFixed)
                    {
                        frozen++;
                    }
                }
            }

            return ComponentColumnsList;
        }

        /// <summary>
        /// 列转字段
        /// </summary>
        /// <param name="a"></param>
        /// <param name="column"></param>
        /// <param name="searchcolumntype"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "InitGridColoumn")]
        void Convert(SqlColumn a, out ExGridDataColumn column, out MSearchColumnType searchcolumntype)
        {
            // Chooses the grid column kind and the advanced-search field type by switching on the
            // lower-cased column name. LocalStatus and run status get XAML cell templates and
            // custom filters but no search field. Text columns get a text filter, level,
            // availability and status get enum filters, and every other name is treated as a
            // numeric column. Both outputs are cleared first and again in the catch, so callers
            // only need to test each for null.
            try
            {
                column = null;
                searchcolumntype = null;

                string b = a.Name.ToLower();
                switch (b)
                {//创意状态
                    case "localstatus":
                        #region 状态
                        DataTemplate _tempalte = null;
                        // The cell template is read from this control's Resources inside
                        // InvokeHelper.Invoke, the same helper GetSelectedDic uses to read the
                        // grid selection.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (Resources["LocalStatus_Template"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The status column pairs the error filter list with FilterLocalStatus,
                        // which builds its WHERE clause, and is 30 wide.
                        column = new ExGridDataColumn(a.Name, a, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, FilterLocalStatus), null, 30);
                        break;
                    #endregion
                    //项目状态
                    case "runstatus_1":
                        #region 组件项目状态
                        DataTemplate _tempalte2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte2 = (Resources["StatusType_Template"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // The run-status column uses the tag filter list with no custom WHERE
                        // builder, is also 30 wide, and gets no search field.
                        column = new ExGridDataColumn(a.Name, a, _tempalte2, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter), null, 30);
                        #endregion
                        break;
                    case "account":
                    case "plan":
                    case "modulename":
                    case "componentname":
                    case "creative_title":
                    case "name":
                    case "url":
                        #region 账户计划关键词创意
                        // Plain text columns. Each one also becomes a text field in advanced
                        // search with its default title, because the title argument is empty.
                        column = new ExGridDataColumn(a, false, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Text, null, "", "", true);
                        break;
                    #endregion
                    case "mshow":
                    case "outlink":
                    case "link":
                    case "mobileurl":
                        // Same as the previous group except that the second constructor argument
                        // is true instead of false.
                        column = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Text, null, "", "", true);
                        break;
                    case "actcptext":
                        #region 活动文本
                        // Activity text is the only case here that passes
                        // ExTemplateType.WrapTextBox.
                        column = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.WrapTextBox);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Text, null, "", "", true);
                        break;
                    #endregion
                    case "componentlevel"://级别
                        #region 级别
                        // BindLevel and ComponentStatus are called once for the grid filter and
                        // once more for the search field. Pause is read as a member in both
                        // places.
                        column = new ExGridDataColumn(a, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.BindLevel(), "", "", true);
                        break;
                    #endregion
                    case "isavailable":
                        column = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        break;
                    case "status":
                        column = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.ComponentStatus(), "", "", true);
                        break;

                    default:
                        #region 数字
                        // Numeric fallback: the title gets a period suffix chosen by the end of
                        // the original Name. For example, a column named click_7 titled Clicks
                        // becomes Clicks（7天）. Names with none of the three endings keep the plain
                        // title. The suffix test is case-sensitive, unlike the lower-cased switch,
                        // and runstatus_1 never gets here because it has its own case.
                        string b1 = a.Title;
                        if (a.Name.EndsWith(@"_1"))
                        {
                            b1 += "（1天）";
                        }
                        else if (a.Name.EndsWith(@"_7"))
                        {
                            b1 += "（7天）";
                        }
                        else if (a.Name.EndsWith(@"_30"))
                        {
                            b1 += "（30天）";
                        }

                        // The suffixed title is used both as the grid header and as the search
                        // field's display text, so the two always agree.
                        column = new ExGridDataColumn(a, b1, false, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.None);
                        searchcolumntype = new MSearchColumnType(a, FilterEnum.Digit, null, b1, "", true);
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {//保证正常关闭
                // Resetting the outputs makes a failed conversion drop the column entirely rather
                // than pass on a partly built one.
                column = null;
                searchcolumntype = null;
                BaseLog.Error("组件短文本列转换：", ex);
            }
        }

        /// <summary>
        /// 筛选值 条件构造
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        WhereBuilder FilterLocalStatus(SqlColumn a, MSearchFilter b)
        {
            // Custom filter entry point registered on the LocalStatus column. It unwraps the
            // chosen filter item and defers to FilterLocalStatus2.
            var filteritem = b.FilterItem;
            return FilterLocalStatus2(a, filteritem);
        }

        /// <summary>
        /// Turns the status filter's ValueList into a WHERE clause, always on
        /// ComponentShortLabelEditor.LocalStatus rather than on the passed column. An empty string,
        /// the text NULL and a null value all count as no status. A single value parsed as 0 (0 is
        /// also the fallback given to MyConvert) selects rows with a status, and 1 selects rows
        /// without one. A null ValueList, an empty one or one with three or more values also ends
        /// at 0. A single value other than 0 or 1 returns an empty builder.
        /// </summary>
        WhereBuilder FilterLocalStatus2(SqlColumn a, MSearchFilterItem b)
        {
            WhereBuilder builder = new WhereBuilder();
            WhereBuilder builderN = new WhereBuilder();
            try
            {
                var _ColumnName = a.Column;
                int? _intType = 0;

                if (b.ValueList != null && b.ValueList.Count == 2)
                {
                    builderN = (ComponentShortLabelEditor.LocalStatus != ""
                                                &
                                            ComponentShortLabelEditor.LocalStatus != "NULL"
                                                &
                                            ComponentShortLabelEditor.LocalStatus != new Value(null));
                    builder = (ComponentShortLabelEditor.LocalStatus == ""
                                                |
                                            ComponentShortLabelEditor.LocalStatus == "NULL"
                                                |
                                            ComponentShortLabelEditor.LocalStatus == new Value(null));
                    // With two values both halves are ORed, so every row matches. Setting _intType
                    // to null keeps both single-value branches below from adding to it.
                    builder = builderN | builder;
                    _intType = null;
                }

                if (b.ValueList != null && b.ValueList.Count == 1)
                {
                    _intType = MyConvert.ToInt(b.ValueList[0], 0);
                }

                // In the single-value and fallback paths builder is still empty here, so And
                // leaves just this one condition.
                if (_intType == 0)
                {
                    builder.And(ComponentShortLabelEditor.LocalStatus != ""
                                        &
                                    ComponentShortLabelEditor.LocalStatus != "NULL"
                                        &
                                    ComponentShortLabelEditor.LocalStatus != new Value(null));
                }

                if (_intType == 1)
                {
                    builder.And(ComponentShortLabelEditor.LocalStatus == ""
                                                |
                                            ComponentShortLabelEditor.LocalStatus == "NULL"
                                                |
                                            ComponentShortLabelEditor.LocalStatus == new Value(null));
                }

                return builder;
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本状态筛选：", ex);
                return builder;
            }
        }

        /// <summary>
        /// 初始化高级查询
        /// </summary>
        void initSearchColumn()
        {
            // Rebuilds the static SearchColumnTypes from BIdea.DisplayColumn through the same
            // Convert. Only entries that yield a search field are kept, and the grid columns
            // produced along the way are discarded.
            try
            {
                SearchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchlist;
                    Convert(item.Value, out column, out searchlist);
                    if (searchlist != null)
                    {
                        SearchColumnTypes.Add(searchlist);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本初始化高级查询：", ex);
            }
        }
        /// <summary>
        /// InitializeComponent must run before InitEvent, which subscribes to the named XAML
        /// controls. The cache is built between them from the joined query, keyed by component id
        /// plus account id. SelectTreeItems starts empty, so GetSearchIndex produces no indexes
        /// until the tree selection is filled in.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentT")]
        public ComponentShortText()
        {
            AdvSearchPageName = @"ComponentShortText";
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            this.mShortCache = new SearchCache(this.initSqlComponents(), new Column[] { ComponentShortLabelEditor.ComponentID, Prilarix.Data.V3.HuiChuan.Account.AccountId });

            InitEvent();
        }

        /// <summary>
        /// Wires every toolbar button, the grid callbacks and the AutoEdit events, then starts the
        /// background template load and an initial AutoEdit load with no keys. GetSearchIndex and
        /// LoadData are assigned as delegates, so the grid runs every query through them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "BatchGenerateIdea.Execute.E_TC_870001")]
        private void InitEvent()
        {
            Button_Add.Click += Button_Add_Click;

            Button_Export.Click += Button_Export_Click;

            ButtonBoxItem_Delete.Click += ButtonBoxItem_Delete_Click;

            ButtonBoxItem_DeleteReAdd.Click += ButtonBoxItem_DeleteReAdd_Click;

            Button_Restore.Click += Button_Restore_Click;//还原

            Button_Copy.Click += Button_Copy_Click;

            Button_Paste.Click += Button_Paste_Click;

            Button_Cut.Click += Button_Cut_Click;//剪切

            ButtonBoxItem_WordEdit.Click += ButtonBoxItem_WordEdit_Click;//高级编辑

            Button_AddBatch.Click += Button_AddBatch_Click;

            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // Both grid delegates are assigned here. LoadData calls GetSearchIndex again itself,
            // so each load builds the indexes through it.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = LoadData;
            this.JwDataGrid_Content.SearchWatermark = "请输入关键词,创意，链接等";
            this.JwDataGrid_Content.SearchUnique = "ComponentShortText" + 307.ToString();

            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;


            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent; ;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Template loading starts here on a worker thread and fills the advanced-search combo
            // box when it finishes.
            this.InitCheckColumn();
            this.AutoEdit.SetControl(ELocalMateriayType.ComponentShortText);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Opens the bind-type editor for the current selection, with the selection dictionary
        /// passed as a delegate and AfterOpearte passed as the callback that refreshes the grid and
        /// the editor. Unlike the toolbar handlers, it does not check Runs.CanRun.
        /// </summary>
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                EditManager.ShowEditBindType(SelectedCount(), ELocalMateriayType.ComponentShortText, AfterOpearte, Window.GetWindow(this), GetSelectedDic, BComponentShortLabel.UpdateBindType);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本修改绑定类型：", ex);
            }
        }

        /// <summary>
        /// Builds the base query from the label editor's display columns. It inner-joins
        /// ComponentList on component id and Account on account id, so labels whose component or
        /// account row is missing are not listed. The report-statistics table is left-joined, so
        /// components without statistics still appear, with null figures.
        /// </summary>
        private Command initSqlComponents()
        {
            var nsql = ComponentShortLabelEditor.Select(BComponentShortLabel.DisplayColumn.Values.ToArray());
            nsql.InnerJoin(ComponentList, new ColumnPair(ComponentShortLabelEditor.ComponentID, ComponentList.ComponentId));
            nsql.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            nsql.LeftJoin(ComponentReportStatis, new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            var sqlString = nsql.GetSqlText(DBKeyHelper.GetDBIndex(210812805));

            return nsql;
        }

        /// <summary>
        /// Opens the import/export window for the selected rows. With nothing selected it shows an
        /// error and opens nothing. This handler and every other Click handler wired in InitEvent
        /// check Runs.CanRun first and return silently when it refuses.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogJwButtonBoxItem_UploadClickE")]
        void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking is sent before the CanRun and selection checks, so the click is
                // recorded even when the action is refused. The other handlers follow the same
                // order.
                TrackingManager.ClickAsync(ETrackCode.Component, 1001000, "打开导入导出", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    MessageHelper.Error("请选择要上传的数据!", "", false);
                    return;
                }
                UploadWindow frm = new UploadWindow(GetSelectedDic, mType, false);
                ShellWindow.PopupShowDialog("导入导出", frm, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本导入导出：", ex);
            }
        }

        /// <summary>
        /// Opens batch idea generation for the component tree. Unlike most actions here, it does
        /// not depend on the grid selection.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_BatchClickE")]
        void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1004000, "批量生成创意", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                ModuleBatchAddAction action = new ModuleBatchAddAction();
                action.SetType(mType, EExBatchTreeType.Component, EPlanBatchAddType.BatchGenerateIdea, true);
                ShellWindow.PopupShowDialog("批量生成创意", action, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量生成创意：", ex);
            }
        }

        /// <summary>
        /// Batch word edit. It maps each edit mode to its BComponentShortLabel worker and hands
        /// that map, the selection count, the selection delegate and AfterOpearte to
        /// ModuleWordEdit. Nothing opens when no row is selected.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogJwComboBoxButt")]
        void ButtonBoxItem_WordEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1010000, "批量编辑", "批量" + mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.Error("请选择要编辑的数据!", "", false);
                    return;
                }
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> actionDic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    { EWordEditType.Regular, BComponentShortLabel.WordEditCommon },
                    { EWordEditType.Replace, BComponentShortLabel.WordEditReplace },
                    { EWordEditType.Insert, BComponentShortLabel.WordEditInsert },
                    { EWordEditType.Delete, BComponentShortLabel.WordEditDelete },

                };
                ModuleWordEdit module = new ModuleWordEdit(mType, count, GetSelectedDic, actionDic, AfterOpearte, null);
                ShellWindow.PopupShowDialog("批量编辑", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量编辑：", ex);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_CopyClickE")]
        void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            // Cut and copy share one CopyManager call and differ only in CopyCutPasteType.
            // QueryItems supplies the raw selected keys, and Convert is passed along to group them
            // by database index.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1007000, "批量剪切", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.Error("请选择要剪切的数据!", "", false);
                    return;
                }
                CopyManager.CopyMateriay(QueryItems, Convert, count, BComponentShortLabel.mCopyColumn, mType, CopyCutPasteType.Cut, BComponentShortLabel.Copy);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量剪切：", ex);
            }
        }

        /// <summary>
        /// Pastes only when the clipboard model holds this page's material type; otherwise it
        /// returns without a message. The targets are chosen in ModuleBatchCopy, whose submit runs
        /// ModuleBatchCopy_ClickSubmit. The grid is refreshed and success is tracked only when the
        /// dialog returns true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_CopyClickE")]
        void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1008000, "批量粘贴", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                if (CopyCutPasteHelper.GetModel().DataType != mType)
                {
                    return;
                }
                ModuleBatchCopy moduleAuWCopy = new ModuleBatchCopy();
                moduleAuWCopy.setmdeliveryMode(1);
                moduleAuWCopy.SetType(this.mType, ELocalMateriayType.Account);
                moduleAuWCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("批量粘贴", moduleAuWCopy, Window.GetWindow(this)))
                {
                    this.RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Component, 1008001, "批量粘贴成功", this.mType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量粘贴：", ex);
            }
        }

        /// <summary>
        /// 粘贴确认
        /// </summary>
        IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            // Runs the paste once for each target key chosen in the dialog. Each run has its own
            // Progress, whose run function calls BComponentShortLabel.Paste with the clipboard's
            // edit type and the source records grouped by database index. All runs report into one
            // shared progress whose total is sources times targets: 4 copied records pasted into 3
            // targets give 12. On success the dialog's own result is returned; otherwise the run's
            // result is returned.
            ModuleBatchCopy moduleAuWCopy = (ModuleBatchCopy)b;
            var _TargetDic = moduleAuWCopy.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            var _SourceDic = this.Convert(data.Indexs);
            var _Progress = new Progress("批量粘贴");
            var count = data.Indexs.Count * _TargetDic.Keys.Count;
            _Progress.TotalValue = count;
            _Progress.SetValue(0);
            var result = Runs.Run<long>(_TargetDic.Keys.ToList(),
                item =>
                {
                    Progress progress = new Progress()
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            BComponentShortLabel.Paste(item, data.EditType, _SourceDic, _Progress);
                            // Success is returned as soon as Paste comes back without throwing.
                            return Prilarix.Common.ProgressState.Success;
                        }
                    };
                    return progress;
                }, "批量粘贴", "");
            if (result.State == IResultState.Success)
            {
                return moduleAuWCopy.Result;
            }
            return result;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_CopyClickE")]
        void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Same CopyManager call as cut, with CopyCutPasteType.Copy, so the paste later sees
            // the copy edit type.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1006000, "批量复制", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var count = SelectedCount();
                if (count == 0)
                {
                    MessageHelper.Error("请选择要复制的数据!", "", false);
                    return;
                }
                CopyManager.CopyMateriay(QueryItems, Convert, count, BComponentShortLabel.mCopyColumn, mType, CopyCutPasteType.Copy, BComponentShortLabel.Copy);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量复制：", ex);
            }
        }

        /// <summary>
        /// Restores the selected records and passes RefreshData so the grid can reload afterwards.
        /// The two delete handlers below pass no refresh callback.
        /// </summary>
        void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1009000, "批量还原", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var frm_deleteReAdd_count = SelectedCount();
                if (frm_deleteReAdd_count == 0)
                {
                    MessageHelper.Error("请选择要还原的数据!", "", false);
                    return;
                }
                RestoreManager.Restore(GetSelectedDic, frm_deleteReAdd_count, mType, BComponentShortLabel.Restore, this.RefreshData);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量还原：", ex);
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        void ButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            // The count is taken once here and passed along with GetSelectedDic, so the manager
            // reads the selection itself through that delegate.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1005000, "批量删除", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var frm_delete_count = SelectedCount();
                if (frm_delete_count == 0)
                {
                    MessageHelper.Error("请选择要删除的数据!", "", false);
                    return;
                }
                DeleteManager.Delete(GetSelectedDic, frm_delete_count, mType, BComponentShortLabel.Delete);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量删除：", ex);
            }
        }

        /// <summary>
        /// 删除 并添加按钮
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_DelReAddClickE")]
        void ButtonBoxItem_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            // Delete-and-re-add follows the same pattern as delete, with
            // BComponentShortLabel.DeleteReAdd as the worker.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1005001, "删除并添加", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                var frm_deleteReAdd_count = SelectedCount();
                if (frm_deleteReAdd_count == 0)
                {
                    MessageHelper.Error("请选择要删除的数据!", "", false);
                    return;
                }
                DeleteManager.DeleReAdd(GetSelectedDic, frm_deleteReAdd_count, mType, BComponentShortLabel.DeleteReAdd);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本删除并添加：", ex);
            }
        }


        /// <summary>
        /// 添加按钮 
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.DialogButton_AddClickE")]
        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Opens the manual-create dialog with ConvertCompBindLevel as its save routine. Only
            // the grid control is refreshed, and only when the dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Component, 1003000, "批量新建", mType.GetAttachBinderData());
                if (!Runs.CanRun())
                {
                    return;
                }
                ComponentAutoAdd frm = new ComponentAutoAdd(mType, this.ConvertCompBindLevel);
                if (ShellWindow.PopupShowDialog(mType.GetAttachBinderData() + "手动新建", frm, Window.GetWindow(this)))
                {
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本手动新建：", ex);
            }
        }

        /// <summary>
        /// Turns the dialog's name-keyed values into column-keyed values, adds the binding fields
        /// for the chosen level, and saves with BComponentShortLabel.AddNew. Names must match the
        /// editor's column names exactly; unknown names are logged and dropped. Level 0 stores
        /// ComponentLevel 1 with localId as the binding, level 1 stores 2 with the JSON list of
        /// bindLevel's keys, and level 2 stores 3 with its value lists flattened, skipping null
        /// lists. For {7:[1,2], 8:null}, level 1 stores [7,8] and level 2 stores [1,2]. Any other
        /// level adds neither column.
        /// </summary>
        bool ConvertCompBindLevel(long localId, Dictionary<long, List<long>> bindLevel, Dictionary<string, object> values, int level)
        {
            Dictionary<SqlColumn, object> a = new Dictionary<SqlColumn, object>();
            var keys = ComponentShortLabelEditor.GetColumns().ToList();
            foreach (var item in values.Keys)
            {
                var key = keys.Find(a1 => a1.Name.Equals(item));
                if (key is null)
                {
                    BaseLog.Error("未找到字段：" + item + "，添加到创意短文本");
                    continue;
                }
                a[(SqlColumn)key] = values[item];
            }
            switch (level)
            {
                case 0:
                    {
                        // Dictionary.Add throws on a key already present, so values must not carry
                        // ComponentLevel or ComponentBindings themselves.
                        a.Add(ComponentShortLabelEditor.ComponentLevel, 1);
                        a.Add(ComponentShortLabelEditor.ComponentBindings, localId);
                        break;
                    }
                case 1:
                    {
                        a.Add(ComponentShortLabelEditor.ComponentLevel, 2);
                        a.Add(ComponentShortLabelEditor.ComponentBindings, MyJson.SerializeObject(bindLevel.Keys.ToList()));
                        break;
                    }
                case 2:
                    {
                        a.Add(ComponentShortLabelEditor.ComponentLevel, 3);
                        List<long> list1 = new List<long>();
                        foreach (var item in bindLevel.Values)
                        {
                            if (item != null)
                            {
                                list1.AddRange(item);
                            }
                        }
                        a.Add(ComponentShortLabelEditor.ComponentBindings, MyJson.SerializeObject(list1));
                        break;
                    }
            }
            return BComponentShortLabel.AddNew(localId, a);
        }

        /// <summary>
        /// 导出 
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.WriteItem|Export_CL")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.WriteItem|Export_Nex")]
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Exports the selected rows to a CSV file the user picks. The dialog starts in the
            // last export folder, and the chosen folder is saved for next time. Only visible grid
            // columns are written, in grid order, leaving out EditorTag and LocalStatus. The
            // header row takes its titles from AccountExportHelper, each cell is formatted by
            // GetIdeaContent, and null cells are written as empty fields. Writing runs inside
            // Runs.RunProgress, which reports progress after each row.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Export, 1002000, "打开导出", "导出组件创意短文本");
                if (!Runs.CanRun())
                {
                    return;
                }
                var _Count = SelectedCount();
                if (_Count == 0)
                {
                    MessageHelper.Error("请选择要导出的数据!", "", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000, "打开导出", "导出配置");

                var _deletePath = AppConfig.Method.GetExportPathEvent();
                String _FileName = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = _deletePath;
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(_deletePath, "组件创意短文本", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV文件|*.csv";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo info = new FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(info.DirectoryName);
                _FileName = saveFileDialog.FileName;
                List<ExGridDataColumn> mColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> ColumnsList = JwDataGrid_Content.GetJwColumns();
                if (ColumnsList == null || ColumnsList.Count <= 0)
                {
                    return;
                }
                foreach (var mitem in ColumnsList)
                {
                    // Both names are lower-cased before comparing, so the exclusion does not
                    // depend on letter case.
                    if (mitem.Visibility == Visibility.Visible && !mitem.Column.Name.ToLower().Equals(ComponentShortLabelEditor.EditorTag.Name.ToLower()) && !mitem.Column.Name.ToLower().Equals(ComponentShortLabelEditor.LocalStatus.Name.ToLower()))
                    {
                        mColumnsList.Add(mitem);
                    }
                }
                //导出窗体显示
                string _title = "组件创意短文本";
                Runs.RunProgress(_title, "正在导出", progress =>
                {
                    int mConstCount = _Count;
                    int j = 0;
                    progress.ReportProgress(0, mConstCount);
                    int k = 0;
                    // FileMode.Create replaces an existing file of the same name, and the text is
                    // written with Encoding.Default.
                    using (System.IO.FileStream fs = new System.IO.FileStream(_FileName, System.IO.FileMode.Create))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.Default))
                        {
                            using (var mcsvWrite = new CsvWriter(sw, Common.CSVConfig.GetConfig("导出账户创意短文本")))
                            {
                                //标题
                                if (mColumnsList == null || mColumnsList.Count == 0)
                                {
                                    // Returning here leaves the progress lambda before ExportEnd,
                                    // so when every column is hidden or excluded the export ends
                                    // with no end report and no success tracking.
                                    return;
                                }
                                foreach (var item in mColumnsList)
                                {
                                    mcsvWrite.WriteField(AccountExportHelper.GetTitleIgnoreReport(mType, item));
                                }
                                mcsvWrite.NextRecord();
                                // Rows are fetched from the grid again inside the worker by the
                                // current selection keys, so j counts the rows actually written,
                                // not the count taken at click time.
                                var keys = JwDataGrid_Content.GetSelectedKeys();
                                var data = JwDataGrid_Content.GetDataRow(keys.ToArray());
                                foreach (var item in data)
                                {
                                    k++;
                                    j++;
                                    foreach (var mitem in mColumnsList)
                                    {
                                        var v = item[mitem.Column];
                                        if (v == null)
                                        {
                                            mcsvWrite.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            var val = AccountExportHelper.GetIdeaContent(mitem.Column.Column, v);
                                            mcsvWrite.WriteField(val);
                                        }
                                    }
                                    progress.ReportProgress(k, mConstCount, j);
                                    mcsvWrite.NextRecord();
                                }
                            }
                        }
                    }
                    // The second figure is the click-time count minus the rows written: 10
                    // selected and 8 rows returned report 8 and 2.
                    progress.ExportEnd(j, mConstCount - j, _FileName, _title, "");
                    //埋点相关
                    TrackingManager.ClickAsync(ETrackCode.Export, 1012001, "导出成功", "导出配置");
                }, null, 0);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本导出：", ex);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Re-queries the grid's data through its data delegates. RefreshControl, by contrast,
            // calls the grid's FreshChontrol.
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// 操作完成后 刷新并重新加载编辑数据
        /// </summary>
        void AfterOpearte()
        {
            // After an edit the grid control is refreshed and AutoEdit reloads for the
            // still-selected keys, so the editor shows the saved values.
            RefreshControl();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// Called for every load. It makes one SearchIndex per account selected in the left tree,
        /// each pointing at that account's database index and carrying the grid's WHERE when there
        /// is one. It also stores the condition in mFilter, calls DBKeyHelper.ReportStatis for each
        /// index, and copies the sort into mShortCache before returning. Errors are logged and give
        /// null.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                mFilter = condition;
                List<SearchIndex> View_ComponentList = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (mFilter != null && mFilter.Where != null)
                    {
                        index.Where = mFilter.Where;
                    }

                    View_ComponentList.Add(index);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }
                this.mShortCache.Sort = condition.Sort;
                return View_ComponentList.ToArray();
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本获取查询索引：", ex);
                return null;
            }
        }
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // The sort is written into the cache inside GetSearchIndex, so it is already in place
            // when GetIndexs runs with the indexes.
            var list = mShortCache.GetIndexs<ComponentShortTextItem>(GetSearchIndex(condition));
            return list;
        }
        /// <summary>
        /// 行选择结果
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentT")]
        private List<SelectedIndex<long>> GetSelectedKeys()
        {
            // Wraps each database index's id list as a SelectedIndex for the edit managers, with a
            // fixed constant as the first argument. On error the list built so far, possibly
            // empty, is returned.
            List<SelectedIndex<long>> _Selectedkeys = new List<SelectedIndex<long>>();
            try
            {
                var _dic = Convert(this.JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in _dic)
                {
                    _Selectedkeys.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本获取选中项：", ex);
            }
            return _Selectedkeys;
        }


        /// <summary>
        /// 选择产生事件
        /// </summary>
        /// <param name="obj"></param>
        void JwDataGrid_Content_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                // Every selection change reloads AutoEdit with the new keys.
                this.AutoEdit.LoadData(obj);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短句 选择改变：", ex);
            }
        }


        /// <summary>
        /// 选中数量
        /// </summary>
        /// <returns></returns>
        int SelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 当前选中条目
        /// </summary>
        /// <returns></returns>
        ComponentShortTextItem SelectedItem()
        {
            // Returns a row only when exactly one key is selected. No selection or several give
            // null, and so does a key that is not a ComponentShortTextItem.
            var keys = JwDataGrid_Content.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as ComponentShortTextItem;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:在超出范围之前释放对象")]
        List<ComponentShortTextItem> RowDatas()
        {
            // Returns null rather than an empty list when nothing is selected. Keys of another
            // type become null entries.
            var keys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentShortTextItem> list = new List<ComponentShortTextItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (var item in keys)
            {
                list.Add(item as ComponentShortTextItem);
            }
            return list;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:在超出范围之前释放对象")]
        List<SearchKey> QueryItems()
        {
            // Raw selection for CopyManager, read straight from the grid without InvokeHelper.
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// 选中项 转换为 DicKeyLists
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetSelectedDic()
        {
            // The selection is read inside InvokeHelper.Invoke and then grouped by database index.
            // This delegate is the one handed to the delete, restore, upload, word-edit and
            // bind-type dialogs.
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            });
            return Convert(_Keys);
        }

        /// <summary>
        /// 转换为 DicKeyLists
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by DBIndex.ID and keeps the first key value of each as a long, in
            // selection order. For example, (db 5, id 10), (db 5, id 11) and (db 6, id 20) give
            // {5:[10,11], 6:[20]}. An empty list gives an empty dictionary. The unboxing cast
            // requires the first key part to be a boxed long.
            Dictionary<long, List<long>> mListDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!mListDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    mListDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                mListDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return mListDic;
        }

        /// <summary>
        /// 修改完成后 更新列位置
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "IDE1006:命名样式", Justification = "<挂起>")]
        internal void RefreshColumns()
        {
            // Rebuilds the columns and frozen count after the column config changes, resets the
            // grid with them and reloads the data. This also rebuilds the static
            // SearchColumnTypes.
            try
            {
                var mcolumnlist = this.initColoumn(out int i);
                JwDataGrid_Content.ResetColumn(mShortCache, mcolumnlist, i);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本 修改完成后 更新列位置：", ex);
            }
        }

        /// <summary>
        /// 刷新表格控件
        /// </summary>
        void RefreshControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// The three grid tracking handlers only send a click event and change no state.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentShortTextE")]
private void JwDataGrid_Content_TrackingTextSearchEvent(object arg1)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Component, 2001001, "组件短文本快速搜索", "导出配置");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentShortTextE")]
private void JwDataGrid_Content_TrackingSortChangedEvent(object arg1)
        {
            // An argument that is null or not a JwDataGridColumnSort still sends the event, with
            // an empty column name.
            JwDataGridColumnSort sortChnged = arg1 as JwDataGridColumnSort;
            var name = String.Empty;
            if (sortChnged != null)
            {
                name = sortChnged.ColumnSortName;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Component, 2003001, @"组件短文本修改" + name + @"排序方式", "导出配置");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentShortTextE")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentShortTextE")]
        private void JwDataGrid_Content_TrackingFilterEvent(object arg1)
        {
            // Unlike the sort handler, this one sends nothing when the argument is not an
            // ExGridDataColumn.
            var column = arg1 as ExGridDataColumn;
            if (column != null)
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Component, 2002001,
                    "组件短文本筛选" + column.ColumnName + @"排序方式", "导出配置");
            }
        }

        /// <summary>
        /// Applies a saved template when its row is clicked; the template comes from the Border's
        /// Tag. A template whose conditions build no WHERE is ignored, and the grid filter is left
        /// as it was.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border)
            {
                item = (sender as Border).Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            WhereBuilder builder = GetAdvSearchWhere(item.Conditions);

            if (builder.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Content.SetFilterCustomWhere("高级筛选", item.TemplateName, builder);
        }

        /// <summary>
        /// 获取高级查询条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the WHERE that AdvSearchManager.FilterValue builds for each condition
            // and skips conditions that give none. Null or empty conditions give an empty builder.
            WhereBuilder builder = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return builder;
            }
            foreach (var mitem in conditions)
            {
                var key = mitem.Column.Name.ToString().ToLower();//字段名称
                WhereBuilder _WhereBuilder;
                // DateTime empty and not-empty signs are rewritten into the generic Empty and
                // NotEmpty, each with one empty-string value, before filtering. The rewrite
                // changes the condition's own Filter, so the template item keeps the generic sign
                // afterwards and a second pass takes the normal path.
                if ((mitem.Column.Type == DataType.DateTime) && (mitem.Filter.FilterSign == EFilterSign.EmptyDate || mitem.Filter.FilterSign == EFilterSign.NotEmptyDate))
                {

                    if (mitem.Filter.FilterSign == EFilterSign.EmptyDate)
                    {
                        mitem.Filter.FilterSign = EFilterSign.Empty;
                        mitem.Filter.TextList = new List<string>() { "" }; ;
                        mitem.Filter.ValueList = new List<object>() { "" };
                    }
                    if (mitem.Filter.FilterSign == EFilterSign.NotEmptyDate)
                    {
                        mitem.Filter.FilterSign = EFilterSign.NotEmpty;
                        mitem.Filter.TextList = new List<string>() { "" };
                        mitem.Filter.ValueList = new List<object>() { "" };
                    }

                    _WhereBuilder = AdvSearchManager.FilterValue(mitem.Column, mitem.Filter);
                    if (_WhereBuilder.WhereCount <= 0)
                    {
                        continue;
                    }
                    builder.And(_WhereBuilder);
                    continue;
                }

                _WhereBuilder = AdvSearchManager.FilterValue(mitem.Column, mitem.Filter);
                if (_WhereBuilder.WhereCount > 0)
                {
                    builder.And(_WhereBuilder);

                }
            }
            return builder;
        }

        /// <summary>
        /// Opens the advanced-search editor on the template from the button's Tag, with
        /// SaveCallback for the result; the add handler below does the same with no template. The
        /// available fields are the static SearchColumnTypes from the last initColoumn run, so they
        /// follow the grid's current columns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ToBeShortLabels")]
        void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                else
                {
                    return;
                }
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(AdvSearchPageName, SearchColumnTypes, SaveCallback, item);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BaseLog.Error(AdvSearchPageName + "#组件关键词页面高级搜索编辑点击：", ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ToBeShortLabels")]
        void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // The Tag item is used only for its UUID and name. After a Yes the stored templates
            // are reloaded, the one with the same UUID is removed, the list is saved back and the
            // combo box reloads. When no UUID matches, the unchanged list is still saved.
            try
            {
                MAdvSearchTemplateItem item;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                else
                {
                    return;
                }
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show("您确定要删除此单元高级搜索项目 [" + item.TemplateName + "] 吗？", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates items = AdvSearchManager.GetSearchTemplates(AdvSearchPageName, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var mitem in items)
                    {
                        if (item.UUID == mitem.UUID)
                        {
                            deleteItem = mitem;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        items.Remove(deleteItem);
                    }
                    AdvSearchManager.SaveTemplates(AdvSearchPageName, DataCache.UserId, items);
                    InitCheckColumn();
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error(AdvSearchPageName + "#组件关键词页面高级搜索编辑点击：", ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ToBeShortLabels")]
        void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(AdvSearchPageName, SearchColumnTypes, SaveCallback, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                BaseLog.Error(AdvSearchPageName + "#组件关键词页面高级搜索编辑点击：", ex);
            }
        }

        /// <summary>
        /// Called by the editor with the saved template. The combo list reloads in the background,
        /// then the template's WHERE is applied and the data refreshed. Unlike a click on the list,
        /// an empty WHERE is still set here. A null item only reloads the list.
        /// </summary>
        void SaveCallback(MAdvSearchTemplateItem item)
        {
            InitCheckColumn();
            if (item == null)
            {
                return;
            }
            WhereBuilder builder = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("高级筛选", item.TemplateName, builder);
            RefreshData();
        }

        void InitCheckColumn()
        {

            // Templates are fetched on a worker thread and assigned to the combo box through
            // InvokeHelper.BeginInvoke, so callers return before the list is replaced.
            ThreadPoolHelper.Work(new Action(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(AdvSearchPageName, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }), "");
        }

        /// <summary>
        /// Attaches a plan filter from a key-value item. Tag must parse to a positive plan id; 0,
        /// which is also MyConvert's fallback here, and negative values are ignored. Key is the
        /// label shown for the filter.
        /// </summary>
        internal void BatchAddUnit_ChangedEvent(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                var key = obj.Tag;
                long num = MyConvert.ToLong(key, 0);
                if (num > 0)
                {
                    var key1 = obj.Key;
                    WhereBuilder builder = new WhereBuilder();
                    builder.And(PlanList.PlanId == num);
                    this.JwDataGrid_Content.SetFilterAttach(AdvSearchPageName + "新批次编辑", "新批次编辑", key1, builder);
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("更改计划：", ex);
            }
        }

        /// <summary>
        /// Loads one record into AutoEdit from a key of the form dbIndex_itemId; 3_1024, for
        /// example, reads component 1024 from database index 3. A key that does not split into
        /// exactly two parts on '_' is ignored. The query selects the mapped edit columns plus
        /// LocalStatus and ComponentBindings, and the editor is cleared unless exactly one row
        /// comes back. Values are added in AdvEditColumnDic's order, which is built here on first
        /// use.
        /// </summary>
        private void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                if (AdvEditColumnDic == null)
                {
                    initAdvEditColumn();
                }

                var sqlColumns = AdvEditColumnDic.Values.ToList();
                sqlColumns.Add(ComponentShortLabelEditor.LocalStatus);
                sqlColumns.Add(ComponentShortLabelEditor.ComponentBindings);
                var command = ComponentShortLabelEditor.Select(sqlColumns.ToArray());
                var array = obj.Split('_');
                if (array == null || array.Length != 2) { return; }
                var DBIndex = MyConvert.ToLong(array[0], 0);
                var ItemId = MyConvert.ToLong(array[1], 0);
                command.WhereBuilder = ComponentShortLabelEditor.ComponentID == ItemId;
                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(DBIndex));
                if (reader.Read().Count() == 1)
                {
                    var item = reader.Read().First();
                    List<String> result = new List<string>();
                    foreach (var mitem in AdvEditColumnDic.Values)
                    {
                        // Status shows its enum label, or an empty string when the stored value is
                        // null.
                        if (mitem.Column.Name.Equals(ComponentShortLabelEditor.Status.Name))
                        {
                            //组件状态
                            var val = item[mitem.Column];
                            result.Add(val.Value == null ? "" : ((Prilarix.HuiChuan.Common.EComponentStatus)MyConvert.ToInt(val, 0)).GetAttachBinderData());
                        }
                        else if (mitem.Column.Name.Equals(ComponentShortLabelEditor.ComponentLevel.Name))
                        {
                            // Level 0 shows the new-component text and level 1 the account label.
                            // Higher levels count the ids in the ComponentBindings JSON, read with
                            // an empty list as the fallback. Level 2 with [4,9,12] shows a count
                            // of 3 with the level-2 label, and an empty list shows the unbound
                            // text. ConvertCompBindLevel writes levels 1 to 3, so its level-1
                            // records show the account label. The int cast needs a non-null level.
                            int _int = (int)item[mitem.Column];
                            if (_int == 0)
                            {
                                result.Add("新建组件");
                            }
                            else if (_int == 1)
                            {
                                result.Add(Prilarix.HuiChuan.Common.EComponentBindLevel.SearchAccount.GetAttachBinderData());
                            }
                            else
                            {
                                var _list = MyJson.Deserialize<List<long>>((string)item[ComponentShortLabelEditor.ComponentBindings], new List<long>());
                                if (_list.Count == 0)
                                {
                                    result.Add("未绑定");
                                }
                                else
                                {
                                    result.Add($"绑定{_list.Count}个{((Prilarix.HuiChuan.Common.EComponentBindLevel)_int).GetAttachBinderData()}");
                                }
                            }
                        }
                        else
                        {
                            // Every remaining mapped column is cast to string, so it must hold a
                            // string or null.
                            result.Add((string)item[mitem.Column]);
                        }
                    }
                    this.AutoEdit.SetEditValues(result);
                    // The record's LocalStatus text goes to AutoEdit's error display at position
                    // 0.
                    this.AutoEdit.SetError(0, (string)item[ComponentShortLabelEditor.LocalStatus]);
                }
                else
                {
                    this.AutoEdit.SetClear();
                }
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本加载编辑数据：", ex);
            }
        }



        /// <summary>
        /// Handles a long-to-string value map from AutoEdit. The control name is resolved through
        /// ControlHelper.GetName and AdvEditColumnDic, and the batch edit then runs with
        /// BComponentShortLabel.UpdataEditor and refreshes through AfterOpearte. This handler does
        /// not build AdvEditColumnDic itself, so it does nothing until SetEditValue or ChangedEvent
        /// has built it.
        /// </summary>
        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (AdvEditColumnDic == null || arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }
                var controlName = ControlHelper.GetName(arg1);
                SqlColumn sqlColumn;
                if (!AdvEditColumnDic.TryGetValue(controlName, out sqlColumn))
                {
                    BaseLog.Error("组件短文本未获取到Dic字段:" + controlName + "，添加到创意短文本");
                    return;
                }
                EditManager.EditBatchMethod(sqlColumn.Column, arg2, SelectedCount, GetSelectedKeys, AfterOpearte, BComponentShortLabel.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本批量修改：", ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.ApiDesignGuidelines.Usage", "RS0030:MarkedAPIRequiresTextTemplating", Justification = "<挂起>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:字面量应当表示为本地化的字符串", MessageId = "ComponentFrame2.ComponentShortTextE")]
        private void AutoEdit_ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                if (AdvEditColumnDic == null)
                {
                    initAdvEditColumn();
                }
                if (!arg2.IsChanged)
                {
                    return;
                }
                if (string.IsNullOrEmpty(arg2.Value) && SelectedCount() > 1)
                {
                    return;
                }
                var controlName = ControlHelper.GetName(arg1);
                SqlColumn sqlColumn;
                if (!AdvEditColumnDic.TryGetValue(controlName, out sqlColumn))
                {
                    BaseLog.Error("组件短文本未获取到Dic字段:" + controlName + "，添加到创意短文本");
                    return;
                }

                EditManager.EditorMethod(sqlColumn.Column, arg2.Value, SelectedCount, GetSelectedKeys, AfterOpearte, BComponentShortLabel.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                BaseLog.Error("组件短文本编辑发生变化：", ex);
            }
        }

        /// <summary>
        /// Maps each AutoEdit control name to the editor column with exactly the same name. Names
        /// with no such column are left out, so edits on them are logged and dropped by the
        /// handlers above. After an exception the dictionary keeps whatever it held so far, and it
        /// is not rebuilt later because it is no longer null.
        /// </summary>
        void initAdvEditColumn()
        {
            try
            {
                var a = this.AutoEdit.GetControList();
                AdvEditColumnDic = new Dictionary<string, SqlColumn>();
                var columns = ComponentShortLabelEditor.GetColumns().ToList();
                foreach (var item in a)
                {
                    var column = columns.Find(a1 => a1.Name.Equals(item));
                    if (column is not null)
                    {
                        AdvEditColumnDic[item] = (SqlColumn)column;
                    }
                }

            }
            catch (Exception ex)
            {
                BaseLog.Error("初始化高级编辑列：", ex);
            }
        }
    }
}
