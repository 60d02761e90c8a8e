/*
 * Shows the idea rows of the tree items selected in the host in a data grid, and turns toolbar
 * buttons, context-menu items and configurable hotkeys into add, copy, cut, paste, delete,
 * restore, upload, URL, word, tracking-parameter and CSV export operations on the selected rows.
 * The constructor wires the handlers, builds a SearchCache over a joined idea, group, plan,
 * account and report query, and then builds the columns from the saved column configuration. Each
 * grid load calls back into GetSearchCommandCheck, which turns the grid condition and each tree
 * item into one per-account SearchIndex and stores the condition in GridParam. Operations on the
 * selection read GridParam again through GetExSelectedKey, which switches from a list of chosen
 * ids to a list of excluded ids once the grid holds at least MaxDisplay rows and select-all is on.
 * Advanced-search templates and a per-account tab name cache are loaded lazily and kept in fields
 * shared by these paths.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using static QuaveNor.Ellanix.V4.Account;
using CsvHelper.Configuration;
using System.Globalization;
using System.IO;
using CsvHelper;
using System.Text;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using SEM = Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;
using TrackingHandler = Prilarix.Control.TrackingHandler;
using EditorHelper = Prilarix.Editor.BaiduSEM.Client.Bll.EditorHelper;
using PlatformConverter = Prilarix.Editor.SogouSEM.Client.Converter.PlatformConverter;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 创意管理
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Key under which the advanced-search templates of this control are loaded, saved and
        /// edited through AdvSearchManager and ModuleAdvSearch; it is also prefixed to some log
        /// messages. Templates saved under a different key are not loaded here.
        /// </summary>
        readonly string controlGuid = "IDEA_CONTROL_GUID";
        /// <summary>
        /// Column configuration groups passed to ColumnConfigHelper.GetColumnConfig; the returned
        /// entries decide which columns appear, their order, their width and whether they count as
        /// fixed. Saving the layout in HandleDisplayColumns uses only IdeaManage_All.
        /// </summary>
        static readonly List<ColumnConfigEnum> _ColumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.IdeaManage_All,
            ColumnConfigEnum.IdeaManage_Note,
            ColumnConfigEnum.IdeaManage_Convert,
            ColumnConfigEnum.IdeaManage_Tab,
            ColumnConfigEnum.IdeaManage_Device,
        };
        /// <summary>
        /// Lower-cased names of four rate columns of the report table. In the default branch of
        /// GetExColumn a column whose lower-cased name is in this list gets the advanced-search
        /// width group "report"; every other default column gets an empty group.
        /// </summary>
        static List<string> ReportField = new List<string> { SEM.Sem.IdeaReportConvertStatis.CTR.Name.ToLower(), SEM.Sem.IdeaReportConvertStatis.ITR.Name.ToLower(), SEM.Sem.IdeaReportConvertStatis.CAR.Name.ToLower(), SEM.Sem.IdeaReportConvertStatis.WSR.Name.ToLower() };
        /// <summary>
        /// Created once in the constructor from GetCommand with AccountId and IdeaId as key
        /// columns; the grid loads rows through it and GetSearchCommandCheck sets its sort on every
        /// search. GetIdsDic and GetSelectedDic read the idea id from the second key part.
        /// </summary>
        SearchCache SearchCache;
        /// <summary>
        /// Last condition the grid passed to GetSearchCommandCheck. GetExSelectedKey rebuilds the
        /// per-account indexes from it, so operations on a select-all selection follow the filter
        /// that was active on the last load.
        /// </summary>
        ExGridDataCondition GridParam;
        /// <summary>
        /// Set by the host to return the accounts in scope. GetExSelectedKey calls it directly to
        /// fill Accs, while the editor's getSelectAccount callback calls it through ?. and returns
        /// null when it is unset or throws.
        /// </summary>
        public System.Func<List<AccItem>> GetSelectAccount;
        /// <summary>
        /// Filled by LoadTabNames during export: account id maps to a dictionary from tab id to tab
        /// name, which GetExportValue uses to turn the localtabsid JSON into names. An account
        /// already present is not read again, so later exports by this instance reuse the names
        /// read first.
        /// </summary>
        Dictionary<long, Dictionary<int, string>> SelectTabDateDic = new Dictionary<long, Dictionary<int, string>>();//Key:accId, Key:TabId,用于导出

        /// <summary>
        /// 批量修改出价
        /// </summary>
        MEditPriceItem BatchestaCostPrice;

        #region 绑定处理器列表(和菜单)

        /// <summary> 复制 </summary>
        readonly RoutedCommand CopyRoutedCommand = new RoutedCommand();
        /// <summary> 粘贴 </summary>
        readonly RoutedCommand PasteRoutedCommand = new RoutedCommand();
        /// <summary> 剪切 </summary>
        readonly RoutedCommand CutRoutedCommand = new RoutedCommand();
        /// <summary> 恢复 </summary>
        readonly RoutedCommand RestoreRoutedCommand = new RoutedCommand();
        /// <summary> 添加 </summary>
        readonly RoutedCommand AddRoutedCommand = new RoutedCommand();
        /// <summary> 批量添加 </summary>
        readonly RoutedCommand AddBatchRoutedCommand = new RoutedCommand();
        /// <summary> 删除 </summary>
        readonly RoutedCommand DeleteCommand = new RoutedCommand();
        /// <summary> 删除并重新添加 </summary>
        readonly RoutedCommand DeleteReAddCommand = new RoutedCommand();

        #endregion

        #region 绑定处理器列表(键盘)

        /// <summary> 全选 </summary>
        readonly RoutedCommand AllSelectCommand = new RoutedCommand();

        #endregion
        #region DataGrid的管理
        /// <summary>
        /// 修改URL
        /// </summary>
        URLEditModel EditURLItem;
        /// <summary>
        /// 词根重命名
        /// </summary>
        WordEditModel EditWordItem;
        /// <summary>
        /// 列表搜索筛选
        /// </summary>
        static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();
        /// <summary>
        /// Account whose tabs are currently loaded as the filter options of the tab column; 0 means
        /// none. GetSearchCommandCheck compares the single selected tree item's account with it so
        /// the tab list is read only when that account changes, and resets it to 0 when zero or
        /// several items are selected.
        /// </summary>
        long IdeaControl_DisplayColumns_SelectTabAccId = 0;
        /// <summary>
        /// 加载顶部行和列
        /// </summary>
        void ResetColumnForSearch()
        {
            // The constructor calls this after SearchCache is created, because InitDataGrid
            // receives the cache together with the columns and the frozen count; errors are only
            // logged.
            try
            {
                int frozenColumns;//冻结列的久
                List<ExGridDataColumn> columns = GetIdeaControlColumns(out frozenColumns);
                // Rows start sorted by the tag column, descending; ResetColumn later passes no
                // sort at all.
                ExGridDataSort sort = new ExGridDataSort(SEM.Sem.IdeaEditor.Tag, ListSortDirection.Descending);
                JwDataGrid_Idea.InitDataGrid(SearchCache, columns, sort, frozenColumns, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_012}", ex);
            }
        }
        /// <summary>
        /// 获取列表显示的列
        /// </summary>
        /// <returns></returns>
        List<ExGridDataColumn> GetIdeaControlColumns(out int frozenColumns)
        {
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            frozenColumns = 0;

            try
            {
                // The frozen count from the configuration is not used; frozenColumns is recomputed
                // below from the IsFixed flags of the entries that match a known column. On any
                // exception the method returns an empty list and frozenColumns stays 0.
                var displayList = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnums, out int configFrozenColumns);

                List<ExGridDataColumn> resultList = new List<ExGridDataColumn>();
                // AdvSearchColumns is static, so this reset and refill is seen by every
                // IdeaControl instance and by the advanced-search dialogs opened afterwards. Only
                // configured columns that yield a search definition are added; the status and tag
                // columns inserted below never are.
                AdvSearchColumns = new List<MSearchColumnType>();
                // The local status column goes first and the tag column second, ahead of all
                // configured columns, whatever their order in the configuration.
                var statusModel = GetExColumn((SqlColumn)SEM.Sem.IdeaEditor.LocalStatus, out var statusSearchColumn);
                if (statusModel != null)
                {
                    resultList.Insert(0, statusModel);//添加状态列
                }

                if (BIdea.DisplayColumn.TryGetValue("tag", out var status))
                {
                    var model = GetExColumn(status, out var advSearchColumn);
                    if (model != null)
                    {
                        resultList.Insert(1, model);//添加标记列
                    }
                }

                // Starts at 3 and adds one for each configured entry that matches a known column
                // and is marked IsFixed, even when GetExColumn returned null for it. Example: a
                // configuration with two fixed known columns and one fixed unknown name gives 3 +
                // 2 = 5 frozen columns.
                int fixedColCount = 3;
                foreach (var item in displayList)
                {
                    // Configuration names are lower-cased to match the keys of
                    // BIdea.DisplayColumn; a name without a match is skipped and adds no column,
                    // no search entry and no fixed count.
                    if (BIdea.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var field))
                    {
                        var model = GetExColumn(field, out var advSearchColumn);
                        if (model != null)
                        {
                            // The saved width replaces the width set by GetExColumn; only the
                            // status and tag columns inserted above keep their own width of 30.
                            model.Width = item.Width;
                            resultList.Add(model);
                        }
                        if (advSearchColumn != null)
                        {
                            AdvSearchColumns.Add(advSearchColumn);
                        }
                        if (item.IsFixed)
                        {
                            fixedColCount++;
                        }
                    }
                }
                frozenColumns = fixedColCount;
                list = resultList;
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_143}", ex);
                return list;
            }
        }
        ExGridDataColumn GetExColumn(SqlColumn column, out MSearchColumnType advSearchColumn)
        {
            ExGridDataColumn GridDataColumn = null;
            advSearchColumn = null;

            // The branch is chosen by the alias when the column has one and by the name otherwise,
            // while the suffix checks in the default branch look at the name only. A null return
            // leaves the column out of the grid; a null advSearchColumn keeps it out of advanced
            // search, which is the case for tag, localstatus and localtabsid.
            string title = column.Name;
            if (!string.IsNullOrEmpty(column.AsName)) { title = column.AsName; }//可根据别名过滤
            try
            {
                switch (title)
                {
                    case "tag":
                        DataTemplate tempalte = null;
                        // Each template branch copies CellTemplate out of a DataGridTemplateColumn
                        // resource through InvokeHelper.Invoke; the template is used on the next
                        // statement, so this relies on the invoke having finished when it returns.
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            tempalte = (this.Resources["GridDataColumn_Tag"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                        }), null);

                        GridDataColumn = new ExGridDataColumn(column,
                                                            tempalte,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, CommonFilterHelper.TagFilter, null),
                                                            width: 30);
                        advSearchColumn = null;
                        break;
                    case "localstatus":
                        DataTemplate tempDataTemplate = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            tempDataTemplate = (this.Resources["GridDataColumn_LocalStatus"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                        }), null);

                        // The status column's multiple-choice filter is translated by
                        // ErrorFilterHandle instead of a plain value match, so its two options
                        // mean problem rows and clean rows.
                        GridDataColumn = new ExGridDataColumn(column,
                                                            tempDataTemplate,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, CommonFilterHelper.ErrorFilter, (obj, item) => ErrorFilterHandle(obj, item)),
                                                            width: 30);
                        advSearchColumn = null;
                        break;
                    case "style":
                        // Style and layer columns need the option lists from CommonFilterHelper;
                        // if a list is missing the error is logged and the column is dropped from
                        // both the grid and advanced search. Both use FilterTabOrLayerHandle,
                        // which maps the chosen option texts back to codes.
                        List<MEnumFilterItem> styleList = CommonFilterHelper.GetFilter(SDK.EMaterialType.Tab);
                        if (styleList == null)
                        {
                            LogHelper.Log.Error($"tabName获取失败！");
                            return null;
                        }
                        DataTemplate webReqTemplate = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            webReqTemplate = (this.Resources["GridDataColumn_TemplateSwitch"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                        }), null);

                        GridDataColumn = new ExGridDataColumn(column,
                                                            webReqTemplate,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, styleList, (obj, item) => FilterTabOrLayerHandle(obj, item)));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.multiple, styleList, "", "", true);
                        break;
                    case "localtabsid":
                        DataTemplate SearchColumnTabTemplate = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            SearchColumnTabTemplate = (this.Resources["GridDataColumn_TabsList"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                        }), null);

                        // The tab column is titled Display.Sem.Idea_Tab, the title
                        // GetSearchCommandCheck searches for; its filter starts with no options,
                        // which GetSearchCommandCheck fills from the tabs of a single selected
                        // account, and the chosen values are matched by FilterHandle.
                        GridDataColumn = new ExGridDataColumn(title,
                                                            column,
                                                            Display.Sem.Idea_Tab,
                                                            SearchColumnTabTemplate,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, null, (obj, item) => FilterHandle(obj, item)));
                        advSearchColumn = null;
                        break;
                    case "layerid":
                        DataTemplate SearchColumnLayerTemplate = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            SearchColumnLayerTemplate = (this.Resources["GridDataColumn_LayerList"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                        }), null);
                        var layerList = CommonFilterHelper.GetFilter(SDK.EMaterialType.Layer);
                        if (layerList == null)
                        {
                            LogHelper.Log.Error($"layerName获取失败！");
                            advSearchColumn = null;
                            return null;
                        }

                        GridDataColumn = new ExGridDataColumn(title,
                                                            column,
                                                            Display.Sem.Global.Layer,
                                                            SearchColumnLayerTemplate,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, layerList, (obj, item) => FilterTabOrLayerHandle(obj, item)));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.multiple, layerList, "", "", true);
                        break;
                    // The convert column is displayed through the PlatformConverter alias and is
                    // offered in advanced search as free input.
                    case "convert":
                        GridDataColumn = new ExGridDataColumn(column,
                                                            true,
                                                            true,
                                                            null,
                                                            new PlatformConverter());
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.input);
                        break;
                    // ctr and displaypos get the Space filter type instead of Normal, and both are
                    // free input in advanced search.
                    case "ctr":
                        GridDataColumn = new ExGridDataColumn(column,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Space));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.input);
                        break;
                    case "displaypos":
                        GridDataColumn = new ExGridDataColumn(column,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Space));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.input);
                        break;
                    case "ideastatstatus":
                        // The status filter offers exactly two options, with values 0 and 1; the
                        // same list backs the grid filter and the advanced-search choice.
                        var ideaStatstatusList = new List<MEnumFilterItem>();
                        ideaStatstatusList.Add(new MEnumFilterItem { Text = Display.Sem.Idea_Status_2, Value = 0 });
                        ideaStatstatusList.Add(new MEnumFilterItem { Text = Display.Sem.Idea_Status_16, Value = 1 });
                        GridDataColumn = new ExGridDataColumn(column,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Multiple, ideaStatstatusList));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.multiple, ideaStatstatusList, "", "", true);
                        break;
                    default:
                        // Every other column keeps its own title, with a suffix appended when the
                        // name ends with rank, rate or cost, checked in that order. Example: a
                        // column named clickcost gets the IdeaControl_GetExColumn_Id_0003 text
                        // appended, and the suffixed title is used both in the grid and in
                        // advanced search.
                        string displayTitle = column.Title;
                        if (column.Name.EndsWith("rank"))
                        {
                            displayTitle += Display.Sem.IdeaControl_GetExColumn_Id_0001;
                        }
                        else if (column.Name.EndsWith("rate"))
                        {
                            displayTitle += Display.Sem.IdeaControl_GetExColumn_Id_0002;
                        }
                        else if (column.Name.EndsWith("cost"))
                        {
                            displayTitle += Display.Sem.IdeaControl_GetExColumn_Id_0003;
                        }

                        string itemWidthGroup = "";
                        if (ReportField.Contains(column.Name.ToLower()))
                        {
                            itemWidthGroup = "report";
                        }
                        GridDataColumn = new ExGridDataColumn(column,
                                                            displayTitle,
                                                            false,
                                                            true,
                                                            new ExGridDataFilter(JwDataGridFilterType.Normal));
                        advSearchColumn = new MSearchColumnType(column, FilterEnum.normal, null, displayTitle, itemWidthGroup, false);
                        break;
                }
                return GridDataColumn;
            }
            catch (Exception ex)
            {
                // On error the method returns whatever column had been built before the failure,
                // and advSearchColumn keeps the value it held at that point.
                LogHelper.Log.Error($"{Display.Sem.PG_User_144}", ex);
                return GridDataColumn;
            }
        }

        WhereBuilder FilterHandle(SqlColumn column, MSearchFilter item)
        {
            // Filter handler of the tab column. Each non-null chosen value is converted to an int,
            // 0 for anything that does not convert, and turned into a quoted text literal before
            // being combined with the column; e.g. values 3, "7" and null become '3' and '7'. An
            // exception is logged and yields the empty builder.
            var where = new WhereBuilder();

            try
            {
                Column field = column.Column;
                MSearchFilterItem searchItem = item.FilterItem;
                List<int> values = new List<int>();
                foreach (object value in searchItem.ValueList)
                {
                    if (value == null) { continue; }
                    values.Add(MyConvert.ToInt(value, 0));
                }
                List<Value> vss = new List<Value>();
                foreach (int v in values)
                {
                    vss.Add("'" + v.ToString() + "'");
                }
                where.And(field * vss.ToArray());
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_145}", ex);
                return where;
            }
        }

        WhereBuilder ErrorFilterHandle(SqlColumn column, MSearchFilter item)
        {
            // Filter handler of the local status column. Choosing both options returns null, so no
            // condition is added. A first value of 0, or no value, selects rows with a non-empty
            // local status or a non-zero repeat tag; any other first value selects rows with an
            // empty, "null" or missing local status and a zero or missing repeat tag. Example:
            // values {1} give the second set.
            var where = new WhereBuilder();

            try
            {
                Column field = column.Column;
                MSearchFilterItem searchItem = item.FilterItem;
                if (searchItem.ValueList != null && searchItem.ValueList.Count == 2)
                {
                    return null;//同时应用
                }
                int status = 0; //默认点击问题按钮所有状态都显示出来
                if (searchItem.ValueList != null && searchItem.ValueList.Count > 0)
                {
                    status = MyConvert.ToInt(searchItem.ValueList[0], 0);
                }
                if (status == 0)
                {
                    where = (SEM.Sem.IdeaEditor.LocalStatus != "" & SEM.Sem.IdeaEditor.LocalStatus != "null" & SEM.Sem.IdeaEditor.LocalStatus != new Value(null));
                    where.Or(SEM.Sem.IdeaEditor.RepeatTag != 0 & SEM.Sem.IdeaEditor.RepeatTag != new Value(null));
                }
                else
                {
                    where.And(SEM.Sem.IdeaEditor.LocalStatus == "" | SEM.Sem.IdeaEditor.LocalStatus == "null" | SEM.Sem.IdeaEditor.LocalStatus == new Value(null));
                    where.And(SEM.Sem.IdeaEditor.RepeatTag == 0 | SEM.Sem.IdeaEditor.RepeatTag == new Value(null));
                }

                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_146}", ex);
                return where;
            }
        }

        #region refurbish
        WhereBuilder FilterTabOrLayerHandle(SqlColumn column, MSearchFilter item)
        {
            // Filter handler of the style and layer columns. Each chosen option is looked up by
            // its text, so TextList needs at least as many entries as ValueList; when GetCode
            // returns codes all of them are used, otherwise the option's own value is converted, 0
            // if it does not convert. Example: one text resolving to codes {4, 5} plus one
            // unresolved option 8 gives 4, 5, 8.
            var where = new WhereBuilder();
            try
            {
                var field = column.Column;
                MSearchFilterItem searchItem = item.FilterItem;
                var values = new List<long>();
                for (var i = 0; i < searchItem.ValueList.Count; i++)
                {
                    var text = searchItem.TextList[i];
                    // Text is resolved against the layer material type for the layerid column,
                    // and against the tab material type otherwise.
                    var codes = CommonFilterHelper.GetCode((string.IsNullOrEmpty(column.AsName) ? column.Name : column.AsName) == "layerid" ? SDK.EMaterialType.Layer : SDK.EMaterialType.Tab, text);
                    if (codes != null)
                    {
                        values.AddRange(codes);
                    }
                    else
                    {
                        values.Add(MyConvert.ToInt(searchItem.ValueList[i], 0));
                    }
                }
                // When nothing was collected the list becomes the single id 999999, so the IN or
                // NOT IN below always has at least one element.
                if (values.Count <= 0)
                {
                    values = new List<long> { 999999 };
                }
                // NotIn, NotPlural and IsNot join NotEQ on the negative branch; any other sign
                // returns the builder with nothing added.
                switch (searchItem.FilterSign)
                {
                    // EQ and In map to IN. NotEQ maps to NOT IN.
                    case EFilterSign.EQ:
                    case EFilterSign.In:
                        var intRk1 = new List<Value>();
                        foreach (var iRk1 in values)
                        {
                            intRk1.Add(new Value(iRk1));
                        }
                        where.And(field == intRk1.ToArray());
                        break;
                    case EFilterSign.NotEQ:
                    case EFilterSign.NotIn:
                    case EFilterSign.NotPlural:
                    case EFilterSign.IsNot:
                        var intRk2 = new List<Value>();
                        foreach (var iRk2 in values)
                        {
                            intRk2.Add(new Value(iRk2));
                        }
                        where.And(field != intRk2.ToArray());
                        break;
                    default:
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.IdeaControl_FilterTabOrLayerHandle}", ex);
                return where;
            }
        }

        #endregion

        /// <summary>
        /// 重新加载列
        /// </summary>
        internal void ResetColumn()
        {
            // Rebuilds the columns from the current configuration without setting a sort, then
            // reloads the data so the rows are read with the new column set.
            try
            {
                int frozenColumns;
                List<ExGridDataColumn> columns = GetIdeaControlColumns(out frozenColumns);
                JwDataGrid_Idea.ResetColumn(SearchCache, columns, null, frozenColumns);
                JwDataGrid_Idea.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("重新加载创意列失败", ex);
            }
        }
        #endregion
        public IdeaControl()
        {
            InitializeComponent();
            // The grid callbacks wired here touch SearchCache only when data loads, which happens
            // once InitDataGrid runs below with the cache already created; ResetColumnForSearch
            // must stay after the cache is built.
            Window1_Loaded();

            SearchCache = new SearchCache(GetCommand(), new Column[] { SEM.Sem.Account.AccountId, SEM.Sem.IdeaList.IdeaId });
            SearchCache.IsOpenNewConnGetCount = true;//单个账户下的计划、元素、关键词数据量大.提前另起链接获取count,提高查询速度
            ResetColumnForSearch();
        }

        #region 绑定处理器

        /// <summary>
        /// Called from the constructor rather than from a Loaded event. It wires toolbar buttons,
        /// grid callbacks, the side editor's selection callbacks, the advanced-search combo box,
        /// context-menu items and hotkeys; the button, the menu item and the hotkey of one action
        /// all call the same click handler, so selection checks and limits live only there.
        /// </summary>
        void Window1_Loaded()
        {
            this.JwButtonBoxItem_Upload.Click += new RoutedEventHandler(JwButtonBoxItemItem_Upload_Click);
            this.Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            this.Button_Export.Click += new RoutedEventHandler(JwButtonBoxItemItem_Export_Click);
            this.JwButtonBoxItem_Delete.Click += new RoutedEventHandler(JwButtonBoxItem_Delete_Click);
            this.JwButtonBoxItem_DeleteReAdd.Click += new RoutedEventHandler(JwButtonBoxItem_DeleteReAdd_Click);
            this.Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            this.Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            this.Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            this.Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            this.JwButtonBoxItem_EditWord.Click += new RoutedEventHandler(Button_EditWord_Click);
            this.Button_AddBatch.Click += new RoutedEventHandler(Button_AddBatch_Click);
            this.Button_SetTrackUrl.Click += new RoutedEventHandler(Button_SetTrackUrl_Click);
            this.JwButtonBoxItem_AddParam.Click += new RoutedEventHandler(Button_AddParam_Click);
            this.JwButtonBoxItem_ClearParam.Click += new RoutedEventHandler(Button_ClearParam_Click);
            this.JwButtonBoxItem_EditURL.Click += new RoutedEventHandler(Button_EditURL_Click);

            JwDataGrid_Idea.SelectionChanged += new SelectionChangedEventHandler(JwDataGrid_Idea_SelectionChanged);
            JwDataGrid_Idea.SelectedCountChanged += new Action<int, int>(JwDataGrid_Idea_SelectedCountChanged);
            // The grid pulls rows through IA_LoadData and the per-account indexes through
            // IA_GetSearchIndex; both route through GetSearchCommandCheck.
            JwDataGrid_Idea.LoadData += new ExGridData.LoadDataDelegate(IA_LoadData);
            JwDataGrid_Idea.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(IA_GetSearchIndex);
            JwDataGrid_Idea.SearchWatermark = Display.Sem.IdeaControl_Id_0003;
            JwDataGrid_Idea.SearchUnique = Display.Sem.IdeaControl_Id_0004 + 154;
            JwDataGrid_Idea.ColumnHeaderChanged += new Action(JwDataGrid_Idea_ColumnHeaderChanged);
            JwDataGrid_Idea.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Idea_TrackingFilterEvent);
            JwDataGrid_Idea.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Idea_TrackingSortChangedEvent);
            JwDataGrid_Idea.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Idea_TrackingTextSearchEvent);

            // The side editor stays disabled until a row is selected; SelectionChanged enables it
            // and SelectedCountChanged disables it again when the count drops to zero.
            IdeaEdit.IsEnabled = false;
            IdeaEdit.GetSelectedKey += () =>
            {
                var selects = new List<SelectedIndex<long>>();
                try
                {
                    List<SearchKey> keys = new List<SearchKey>();
                    List<SearchKey> notKeys = new List<SearchKey>();
                    // Mirrors GetExSelectedKey: at or above MaxDisplay rows with select-all not
                    // false, the grid reports the rows left unselected, and those ids are what get
                    // grouped by account below. Otherwise the explicitly selected keys are used.
                    if (JwDataGrid_Idea.TotalCount >= JwDataGrid_Idea.MaxDisplay && JwDataGrid_Idea.IsSelectedAll != false)
                    {
                        notKeys = JwDataGrid_Idea.GetExceptSelectedKeys();
                    }
                    else
                    {
                        keys = JwDataGrid_Idea.GetSelectedKeys();
                    }
                    Dictionary<long, List<long>> planList = new Dictionary<long, List<long>>();
                    if (keys != null && keys.Count > 0)
                    {
                        planList = GetIdsDic(keys);
                    }
                    else
                    {
                        planList = GetIdsDic(notKeys);
                    }
                    foreach (var item in planList.Keys)
                    {
                        // Each account becomes one SelectedIndex with 0 as the first and last
                        // argument and that account's idea ids as the list; an empty selection
                        // yields an empty list.
                        selects.Add(new SelectedIndex<long>(0, item, planList[item], 0));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error($"{Display.Sem.PG_User_164}", ex);
                }
                return selects;
            };
            IdeaEdit.GetSelectedCount += GetSelectedCount;
            IdeaEdit.RefreshGrid += RefreshGrid;
            IdeaEdit.GetSelectedKeypraent += () =>
            {
                List<SelectedIndex<long>> selects = new List<SelectedIndex<long>>();
                try
                {
                    // Groups the explicitly selected keys by platform and account with
                    // CreateSelectedIds; each SelectedIndex then carries the platform, the account
                    // and that account's alternating plan and group ids. Except-selection is not
                    // considered here.
                    var selectIds = CreateSelectedIds(JwDataGrid_Idea.GetSelectedKeys());
                    foreach (var item in selectIds)
                    {
                        foreach (var sItem in item.Value)
                        {
                            selects.Add(new SelectedIndex<long>(item.Key, sItem.Key, sItem.Value, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error($"{Display.Sem.IdeaControl_Id_0005}", ex);
                }
                return selects;
            };
            // Returns null both when the host has not set GetSelectAccount and when it throws.
            IdeaEdit.getSelectAccount += () =>
            {
                try
                {
                    return this.GetSelectAccount?.Invoke();
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error($"{ Display.Sem.PG_User_153}", ex);
                    return null;
                }
            };

            // The method itself is handed over, so the editor computes the selection when it acts,
            // not when it is wired.
            IdeaEdit.GetExSelectedKey += GetExSelectedKey;
            // Templates are shown and selected by TemplateName, so two templates with the same
            // name look identical in the box; editing and deleting take the template object from
            // the button's Tag instead.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_AddButtonClicked);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_DeleTemplateBtnClicked);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_EditTemplateClicked);

            // Starts loading templates on a worker; the combo box is filled later through
            // BeginInvoke.
            GetAdvSearchTemplates();

            this.Menu_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            this.Menu_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            this.Menu_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            this.Menu_Delete.Click += new RoutedEventHandler(JwButtonBoxItem_Delete_Click);
            this.Menu_DeleteReAdd.Click += new RoutedEventHandler(JwButtonBoxItem_DeleteReAdd_Click);
            this.Menu_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            this.Menu_Upload.Click += new RoutedEventHandler(JwButtonBoxItemItem_Upload_Click);
            this.Menu_Export.Click += JwButtonBoxItemItem_Export_Click;
            this.Menu_SelectAll.Click += new RoutedEventHandler(Menu_SelectAll_Click);
            this.Menu_CopyName.Click += new RoutedEventHandler(Menu_CopyName_Click);

            //ctrl+A全选
            HotkeyModel hotkeyItem = null;
            // Each block binds a command only when HotkeyManager has a hotkey under that name;
            // without one the CommandBinding and KeyBinding stay unset and only the button and
            // menu paths remain. The KeyBinding reuses the CommandBinding's command, so the
            // CommandBinding must be set first.
            hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_AllSelect");
            if (hotkeyItem != null)
            {
                AllSelectCommand_CommandBinding.Command = AllSelectCommand;
                AllSelectCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(AllSelectCommand_Executed);
                AllSelectCommand_KeyBinding.Key = hotkeyItem.Key;
                AllSelectCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                AllSelectCommand_KeyBinding.Command = AllSelectCommand_CommandBinding.Command;
            }

            //复制
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Copy");
                if (hotkeyItem != null)
                {
                    CopyRoutedCommand_CommandBinding.Command = CopyRoutedCommand;
                    CopyRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(CopyRoutedCommand_Executed);
                    CopyRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    CopyRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    CopyRoutedCommand_KeyBinding.Command = CopyRoutedCommand_CommandBinding.Command;
                }
            }
            //粘贴
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Paste");
                if (hotkeyItem != null)
                {
                    PasteRoutedCommand_CommandBinding.Command = PasteRoutedCommand;
                    PasteRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(PasteRoutedCommand_Executed);
                    PasteRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    PasteRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    PasteRoutedCommand_KeyBinding.Command = PasteRoutedCommand_CommandBinding.Command;
                }
            }
            //剪切
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Cut");
                if (hotkeyItem != null)
                {
                    CutRoutedCommand_CommandBinding.Command = CutRoutedCommand;
                    CutRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(CutRoutedCommand_Executed);
                    CutRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    CutRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    CutRoutedCommand_KeyBinding.Command = CutRoutedCommand_CommandBinding.Command;
                }
            }
            //恢复
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Restore");
                if (hotkeyItem != null)
                {
                    RestoreRoutedCommand_CommandBinding.Command = RestoreRoutedCommand;
                    RestoreRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(RestoreRoutedCommand_Executed);
                    RestoreRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    RestoreRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    RestoreRoutedCommand_KeyBinding.Command = RestoreRoutedCommand_CommandBinding.Command;
                }
            }

            //添加
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Add");
                if (hotkeyItem != null)
                {
                    AddRoutedCommand_CommandBinding.Command = AddRoutedCommand;
                    AddRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(AddRoutedCommand_Executed);
                    AddRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    AddRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    AddRoutedCommand_KeyBinding.Command = AddRoutedCommand_CommandBinding.Command;
                }
            }
            //批量添加
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_AddBatch");
                if (hotkeyItem != null)
                {
                    AddBatchRoutedCommand_CommandBinding.Command = AddBatchRoutedCommand;
                    AddBatchRoutedCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(AddBatchRoutedCommand_Executed);
                    AddBatchRoutedCommand_KeyBinding.Key = hotkeyItem.Key;
                    AddBatchRoutedCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    AddBatchRoutedCommand_KeyBinding.Command = AddBatchRoutedCommand_CommandBinding.Command;
                }
            }
            //删除并重新添加
            {
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_DeleteReAdd");
                if (hotkeyItem != null)
                {
                    DeleteReAddCommand_CommandBinding.Command = DeleteReAddCommand;
                    DeleteReAddCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(DeleteReAddCommand_Executed);
                    DeleteReAddCommand_KeyBinding.Key = hotkeyItem.Key;
                    DeleteReAddCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    DeleteReAddCommand_KeyBinding.Command = DeleteReAddCommand_CommandBinding.Command;
                }
            }

            //删除
            {
                // The Delete hotkey goes through the same confirmation prompt as the button, while
                // the DeleteReAdd hotkey, like its button, asks nothing.
                hotkeyItem = HotkeyManager.GetHotkey("IdeaControl_CommonCommand_Delete");
                if (hotkeyItem != null)
                {
                    DeleteCommand_CommandBinding.Command = DeleteCommand;
                    DeleteCommand_CommandBinding.Executed += new ExecutedRoutedEventHandler(DeleteCommand_Executed);
                    DeleteCommand_KeyBinding.Key = hotkeyItem.Key;
                    DeleteCommand_KeyBinding.Modifiers = hotkeyItem.Modifier;
                    DeleteCommand_KeyBinding.Command = DeleteCommand_CommandBinding.Command;
                }
            }
        }
        /// <summary>
        /// Every *_Executed handler forwards to the click handler with null sender and arguments
        /// and logs any exception. Button_Add_Click is the only forwarded handler that reads
        /// sender, and with null it opens IdeaAdd with a null target dictionary.
        /// </summary>
        private void AddRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Add_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        private void AddBatchRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_AddBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void DeleteReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_DeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem_Delete_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void CopyRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Copy_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void PasteRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Paste_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void CutRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Cut_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        private void RestoreRoutedCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Button_Restore_Click(null, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Select-all goes straight to the grid and needs no prior selection check.
        /// </summary>
        private void AllSelectCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Idea.SelectAll();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }
        #endregion

        #region 绑定OPZI菜单

        /// <summary>
        /// Same as the select-all hotkey, but without exception handling.
        /// </summary>
        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            JwDataGrid_Idea.SelectAll();
        }

        private void Menu_CopyName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // At most 5000 rows can be copied; exactly 5000 passes. The keys are fetched
                // through the lambda when CopyManager asks for them, and the call differs from
                // Button_Copy_Click only in the last argument, true here.
                int copyCount = JwDataGrid_Idea.SelectedCount;
                if (copyCount > 5000)
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0007, Display.Sem.Global_Title_0005);
                    return;
                }

                CopyManager.CopyIdea(() =>
                {
                    return JwDataGrid_Idea.GetSelectedKeys();
                }, (keys) => { return GetSelectedDic(keys); }, copyCount, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_140}", ex);
            }
        }

        #endregion 绑定OPZI菜单

        #region 按钮事件

        void JwButtonBoxItemItem_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // A selection is required before anything else, so the tracking event and the file
                // dialog appear only when rows are selected.
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000, "导出创意", BTracking.PageManageIdea);
                // The dialog starts in the last export folder with a name built by
                // FileHelper.FileAttachNum_FileName; the chosen folder is stored back as the next
                // default even if the export later writes nothing.
                string exportPath = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.InitialDirectory = exportPath;
                dialog.FileName = FileHelper.FileAttachNum_FileName(exportPath, "创意", ".csv");
                dialog.DefaultExt = ".csv";
                dialog.Filter = "CSV文件(*.csv)|*.csv";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                fileName = dialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                // Only visible columns are exported, in the grid's current order; the header and
                // every row use this same list so fields line up with titles.
                List<ExGridDataColumn> gridColumns = JwDataGrid_Idea.GetJwColumns();
                if (gridColumns == null || gridColumns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in gridColumns)
                {
                    if (column.Visibility == Visibility.Visible)
                    {
                        columnsList.Add(column);
                    }
                }
                string title = "创意";
                EditorHelper.ShowCustomProgress(title, "正在导出...", progress => ExportIdea(progress, fileName, columnsList, title), null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导出创意失败", ex);
            }
        }

        void ExportIdea(CustomProgress progress, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            // The total shown in the progress is the grid's selected count, read before any row is
            // written; success and failure in the final result come from the counters
            // WriteExportRow advances per row.
            int allCount = GetSelectedCount();
            int sucessCount = 0;
            progress.ReportProgress(0, allCount);
            int progressCount = 0;
            CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture);
            config.ReadingExceptionOccurred += CsvReadingExceptionOccurred;
            // FileMode.Create replaces an existing file of the same name. With no columns the
            // method returns inside the usings, so the file is left empty and no result is shown.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
            using (CsvWriter csvWriter = new CsvWriter(streamWriter, config))
            {
                if (columnsList == null || columnsList.Count == 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in columnsList)
                {
                    string columnTitle = column.ColumnTitle;
                    // When the column's table maps to a material type, ExportHelper supplies the
                    // header title instead of the grid title.
                    if (ExportHelper.TableNameTypes.TryGetValue(column.Column.Column.Table.GetTableName(), out ELocalMateriayType materiayType))
                    {
                        columnTitle = ExportHelper.GetTitle(materiayType, column.Column);
                    }
                    csvWriter.WriteField(columnTitle);
                }
                csvWriter.NextRecord();
                GetExSelectedModel selectModel = GetExSelectedKey();
                // An explicit, non-empty selection reads just the selected rows from the grid; any
                // other case, a select-all with or without exceptions or a selection without key
                // ids, re-runs the query per account index with the stored filter.
                if (selectModel.GetDic.Count > 0 && !selectModel.IsExceptSelected)
                {
                    foreach (DataReaderItem row in JwDataGrid_Idea.GetDataRow(JwDataGrid_Idea.GetSelectedKeys().ToArray()))
                    {
                        LoadTabNames((long)row[SEM.Sem.AccountEditor.AccountId]);
                        WriteExportRow(columnsList, row, csvWriter, ref progressCount, ref sucessCount);
                        progress.ReportProgress(progressCount, allCount, sucessCount);
                    }
                }
                else
                {
                    foreach (SearchIndex searchIndex in selectModel.mIndexs)
                    {
                        Command command = GetCommand();
                        // The DBIndex comes from the index id with platform 0, while the where
                        // comes from the matching SearchIndex; Find returns the first index with
                        // the same id, which is this one unless ids repeat.
                        DBIndex dbIndex = DBKeyHelper.GetTableIndex(0, searchIndex.Index.ID);
                        SearchIndex index = selectModel.mIndexs.Find(o => o.Index.ID == searchIndex.Index.ID);
                        // The index's builder is assigned, not copied, so the exclusion added
                        // below is also added to that SearchIndex inside selectModel.
                        command.WhereBuilder = index.Where;
                        if (selectModel.GetDic.Count > 0 && selectModel.IsExceptSelected && selectModel.GetDic.Keys.Contains(searchIndex.Index.ID))
                        {
                            // Only ideas excluded in this account are filtered out; accounts
                            // without exclusions export every matching row.
                            command.WhereBuilder.And(SEM.Sem.IdeaEditor.IdeaId != selectModel.GetDic[searchIndex.Index.ID].ToArray());
                        }
                        command.ExecuteDataReader(dbIndex, item =>
                        {
                            // Tab names of the row's account are cached before the row is written,
                            // because GetExportValue needs them for the tab column.
                            LoadTabNames((long)item[SEM.Sem.AccountEditor.AccountId]);
                            WriteExportRow(columnsList, item, csvWriter, ref progressCount, ref sucessCount);
                            progress.ReportProgress(progressCount, allCount, sucessCount);
                            return true;
                        }, 10000, true);
                    }
                }
            }
            // Shown after the usings close, so the file is complete when the result appears;
            // failures are counted as the total minus the successes.
            progress.ShowResult(sucessCount, allCount - sucessCount, fileName, title, "创意");
            TrackingManager.ClickAsync(ETrackCode.Export, 1012001, "导出创意完成", BTracking.PageManageIdea);
        }

        /// <summary>
        /// 缓存账户的选项卡名称
        /// </summary>
        void LoadTabNames(long accId)
        {
            // An empty entry is stored before the read and replaced afterwards, so the key exists
            // even when the read throws, and later calls for that account then return at once.
            if (SelectTabDateDic.ContainsKey(accId))
            {
                return;
            }
            Dictionary<int, string> tabNames = new Dictionary<int, string>();
            SelectTabDateDic[accId] = new Dictionary<int, string>();
            foreach (DataReaderItem tab in BIdea.GetSelectTab(accId).Read())
            {
                tabNames[(int)tab[SEM.Sem.TabsEditor.TabId]] = (string)tab[SEM.Sem.TabsEditor.TabName];
            }
            SelectTabDateDic[accId] = tabNames;
        }

        void WriteExportRow(List<ExGridDataColumn> columnsList, DataReaderItem row, CsvWriter csvWriter, ref int progressCount, ref int sucessCount)
        {
            try
            {
                // Both counters advance before any field is written, so a row that throws part way
                // is still counted as a success; the exception is logged and the next row is
                // processed.
                progressCount = progressCount + 1;
                sucessCount = sucessCount + 1;
                foreach (ExGridDataColumn column in columnsList)
                {
                    object value = row[column.Column.Column];
                    // Null cells become empty fields; other values are converted by GetExportValue
                    // with this row's account for the tab lookup.
                    if (value == null)
                    {
                        csvWriter.WriteField(string.Empty);
                    }
                    else
                    {
                        object displayValue = GetExportValue(column.Column.Column, value, SelectTabDateDic, (long)row[SEM.Sem.AccountEditor.AccountId]);
                        csvWriter.WriteField(displayValue);
                    }
                }
                csvWriter.NextRecord();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("写入导出行失败", ex);
            }
        }

        object GetExportValue(Column column, object value, Dictionary<long, Dictionary<int, string>> tabNames, long accId)
        {
            try
            {
                if (value == null)
                {
                    return "-";
                }
                // Chosen by the column's lower-cased name, not its alias. style maps the numeric
                // value to the status name for the tab material type on the PC device, or to -
                // when no status matches; ideastatstatus uses the pause description.
                switch (column.Name.ToLower())
                {
                    case "style":
                        int status = MyConvert.ToInt(value, 0);
                        var statusItem = SDK.SEM.StatusManager.GetStatus(EPlatform.Baidu, SDK.EMaterialType.Tab, status, SDK.EDevice.PC);
                        if (statusItem == null)
                        {
                            return "-";
                        }
                        return statusItem.Name;
                    case "ideastatstatus":
                        return SDK.CommonTypeManager.GetPauseDesc(value);
                    case "localtabsid":
                        // The cell holds a JSON list of tab ids; each is looked up in the cached
                        // names of the row's account and the names are written back as JSON.
                        // Example: [3,5] with names {3: A, 5: B} gives a JSON array of A and B. An
                        // id missing from the cache throws, and the catch returns the raw JSON.
                        List<string> names = new List<string>();
                        List<int> tabIds = MyJson.Deserialize<List<int>>(value);
                        for (int i = 0; i < tabIds.Count; i++)
                        {
                            names.Add(tabNames[accId][tabIds[i]]);
                        }
                        return MyJson.SerializeObjectIgnoreNull(names, "");
                    default:
                        // Doubles are formatted, as a percentage when the title contains 率 or %;
                        // e.g. a rate column holding 0.25 goes through
                        // DisplayHelper.DoublePercent. Every other value passes through unchanged.
                        if (column.Type == DataType.Double)
                        {
                            double number = MyConvert.ToDouble(value, 0d);
                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("%") >= 0)
                            {
                                return DisplayHelper.DoublePercent(number);
                            }
                            return DisplayHelper.Double(number);
                        }
                        return value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("转换导出值失败", ex);
                return value;
            }
        }

        bool CsvReadingExceptionOccurred(ReadingExceptionOccurredArgs args)
        {
            LogHelper.Log.Error(args.Exception.Message);
            return false;
        }

        void Button_ClearParam_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // The selection delegate, the count at click time and RefreshGrid as the
                // after-callback are handed to ParaEditManager, which applies the removal to
                // ideas.
                ParaEditManager.DeleteParameter(GetExSelectedKey, GetSelectedCount(), ELocalMateriayType.Idea, RefreshGrid, null);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("清除追踪参数失败", ex);
            }
        }

        void Button_AddParam_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                string title = "添加追踪参数";
                ModuleUrlParam urlParam = new ModuleUrlParam();
                // isAdded is set only by AddParameter through ref; when the dialog is cancelled it
                // stays false, so the TrackParaTip window is shown in that case too.
                bool isAdded = false;
                if (ShellWindow.PopupShowDialog(title, urlParam, Window.GetWindow(this)))
                {
                    ParaEditManager.AddParameter(GetExSelectedKey, GetSelectedCount(), ELocalMateriayType.Idea, RefreshGrid, urlParam.Result.Data, ref isAdded, null);
                    // FreshControl queues a grid refresh on the dispatcher once the parameters
                    // have been applied.
                    FreshControl();
                }
                if (!isAdded)
                {
                    new TrackParaTip
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("添加追踪参数失败", ex);
            }
        }

        void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e)
        {
        }

        void Button_EditURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // EditURLItem is handed in and replaced when the dialog returns data, so the next
                // opening starts from the last entered values; null data keeps the previous ones.
                ModuleURLEdit urlEdit = new ModuleURLEdit(ELocalMateriayType.Idea, GetExSelectedKey, RefreshGrid, GetSelectedCount(), EditURLItem);
                ShellWindow.PopupShowDialog("修改URL", urlEdit, Window.GetWindow(this));
                if (urlEdit.GetValue().Data != null)
                {
                    EditURLItem = urlEdit.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("修改URL失败", ex);
            }
        }

        void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs no selection; the batch dialog is set up for ideas under groups and does
                // the rest itself.
                ModuleBatchAdd batchAdd = new ModuleBatchAdd();
                batchAdd.SetType(ELocalMateriayType.Idea, EExBatchTreeType.Group, true);
                ShellWindow.PopupShowDialog("批量添加创意", batchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("批量添加创意失败", ex);
            }
        }

        void Button_EditWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // Works like the URL editor: the last word edit is kept in EditWordItem and
                // offered again next time.
                ModuleWordEdit wordEdit = new ModuleWordEdit(ELocalMateriayType.Idea, GetExSelectedKey, RefreshGrid, GetSelectedCount(), EditWordItem);
                ShellWindow.PopupShowDialog("修改词根", wordEdit, Window.GetWindow(this));
                if (wordEdit.GetValue().Data != null)
                {
                    EditWordItem = wordEdit.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("修改词根失败", ex);
            }
        }

        void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // Same 5000 limit as copying; the key and dictionary delegates are passed so
                // CutIdea reads the selection itself.
                int cutCount = JwDataGrid_Idea.SelectedCount;
                if (cutCount > 5000)
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0007, Display.Sem.Global_Title_0005);
                    return;
                }
                CopyManager.CutIdea(GetGridSelectedKeys, GetSelectedDic, cutCount);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("剪切创意失败", ex);
            }
        }

        void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens unless the stored copy or cut data holds ideas; the dialog then
                // picks targets at group level, and its submit button runs BatchCopy_ClickSubmit.
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Idea)
                {
                    return;
                }
                ModuleBatchCopy batchCopy = new ModuleBatchCopy();
                batchCopy.SetType(ELocalMateriayType.Idea, ELocalMateriayType.Group);
                batchCopy.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(BatchCopy_ClickSubmit);
                if (ShellWindow.PopupShowDialog("粘贴创意", batchCopy, Window.GetWindow(this)))
                {
                    // RefreshData runs as soon as the dialog closes with success, which can be
                    // before the paste queued by BatchCopy_ClickSubmit finishes; PasteIdea raises
                    // its own refresh at the end.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("粘贴创意失败", ex);
            }
        }

        IResult BatchCopy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            try
            {
                ModuleBatchCopy batchCopy = (ModuleBatchCopy)popup;
                // The popup result maps each target account to its chosen parents; the source ids
                // come from the stored copy data, not from the current grid selection. The paste
                // is queued on a pool thread and the dialog's result is returned at once.
                Dictionary<long, Dictionary<long, List<long>>> targetParent = batchCopy.Result.Data;
                CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
                Dictionary<long, List<long>> sourceDic = GetSelectedDic(data.Indexs);
                ThreadPoolHelper.Work(() => PasteIdea(targetParent, data, sourceDic), "");
                return batchCopy.Result;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("提交粘贴失败", ex);
                return null;
            }
        }

        void PasteIdea(Dictionary<long, Dictionary<long, List<long>>> targetParent, CopyCutPasteModel data, Dictionary<long, List<long>> sourceDic)
        {
            string title = "粘贴创意";
            Prilarix.Common.Progress pasteProgress = new Prilarix.Common.Progress(title, null);
            EditorHelper.ShowProgress(pasteProgress, title, "正在粘贴...", customProgress =>
            {
                int sourceCount = 0;
                foreach (List<long> ids in sourceDic.Values)
                {
                    sourceCount += ids.Count;
                }
                // The total is the number of source ideas times the number of target accounts;
                // e.g. sources {1: [a, b], 2: [c]} pasted into four accounts give 3 × 4 = 12.
                int totalCount = sourceCount * targetParent.Count;
                customProgress.ReportProgress(0, totalCount);
                pasteProgress.SetValue(0d);
                // Up to four target accounts are pasted at the same time; cancel is checked here
                // only before an account starts, and BIdea.Paste receives the progress object.
                // After a cancel the lambda returns without calling Complete.
                Parallel.ForEach(targetParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, accId =>
                {
                    if (pasteProgress.IsCancel)
                    {
                        return;
                    }
                    BIdea.Paste(pasteProgress, accId, targetParent[accId], data.EditType, sourceDic);
                });
                if (pasteProgress.IsCancel)
                {
                    return;
                }
                customProgress.Complete();
            }, null, 100);
            // The refresh for the target accounts is raised on the dispatcher after ShowProgress
            // returns, whether or not the paste was cancelled.
            InvokeHelper.Invoke(new Action(() => DeleteManager.Refresh?.Invoke(ELocalMateriayType.Idea, targetParent.Keys.ToList())), null);
        }

        void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                int copyCount = JwDataGrid_Idea.SelectedCount;
                if (copyCount > 5000)
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0007, Display.Sem.Global_Title_0005);
                    return;
                }
                // The false last argument is what separates this from the copy-name menu item.
                CopyManager.CopyIdea(GetGridSelectedKeys, GetSelectedDic, copyCount, false);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_140}", ex);
            }
        }

        void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                if (JwMessageBox.Show("确定要恢复选中的创意吗？", "恢复", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Unlike delete, which passes the selection delegate, restore passes a
                    // GetExSelectedKey result computed now, and reloads through RefreshData.
                    RestoreManager.RestoreIdea(GetExSelectedKey(), GetSelectedCount(), RefreshData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("恢复创意失败", ex);
            }
        }

        void JwButtonBoxItem_DeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // No confirmation is asked before delete and re-add; the count is read before the
                // operation starts.
                int count = GetSelectedCount();
                DeleteManager.DeleReAddIdea(GetExSelectedKey, count);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("删除并重新添加创意失败", ex);
            }
        }

        void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                // The count is read before the prompt and passed with the selection delegate, so
                // DeleteManager evaluates the selection itself.
                int count = GetSelectedCount();
                if (JwMessageBox.Show("确定要删除选中的创意吗？", Display.Sem.Global_Title_0005, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    DeleteManager.DeleteIdea(GetExSelectedKey, count);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("删除创意失败", ex);
            }
        }

        public void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A caller may pass a ConcurrentDictionary of target ids as sender to preset the
                // add dialog; the toolbar button and the hotkey pass a Button or null, which gives
                // null here.
                IdeaAdd ideaAdd = new IdeaAdd(sender as ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>);
                ideaAdd.Refresh += RefreshData;
                if (ShellWindow.PopupShowDialog("添加创意", ideaAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("添加创意失败", ex);
            }
        }

        void JwButtonBoxItemItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The upload precondition is checked before the selection; GetUploadDic covers
                // only explicitly selected rows, not a select-all with exceptions.
                if (!EditorHelper.CheckUpload())
                {
                    return;
                }
                if (!HasSelectedLine())
                {
                    JwMessageBox.Show(Display.Sem.IdeaControl_Id_0006, Display.Sem.Global_Title_0005);
                    return;
                }
                UploadWindow uploadWindow = new UploadWindow(GetUploadDic, ELocalMateriayType.Idea, false);
                ShellWindow.PopupShowDialog("上传创意", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("上传创意失败", ex);
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 刷新界面
        /// </summary>
        public override void RefreshData()
        {
            // Reloads the grid, then hands the current tree items to the side editor.
            JwDataGrid_Idea.ToRefreshData();
            IdeaEdit.SetAcc(SelectTreeItems);
        }

        void RefreshGrid()
        {
            // FreshControl only queues the grid refresh, so the side editor reloads the single
            // selected row before the grid itself refreshes; with several or no rows selected the
            // editor is not reloaded.
            FreshControl();
            if (JwDataGrid_Idea.SelectedOne)
            {
                IdeaEdit.LoadData(JwDataGrid_Idea.GetSelectedKeysList(), false);
            }
        }

        void FreshControl()
        {
            // BeginInvoke queues the refresh and returns at once; errors during the refresh are
            // logged.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                try
                {
                    JwDataGrid_Idea.FreshChontrol();
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("刷新创意列表失败", ex);
                }
            }), null);
        }

        int GetSelectedCount()
        {
            return JwDataGrid_Idea.SelectedCount;
        }

        List<SearchKey> GetGridSelectedKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }

        GetExSelectedModel GetExSelectedKey()
        {
            // Builds the selection in one of two modes. Below MaxDisplay rows, or when select-all
            // is false, GetDic lists the chosen idea ids per account; otherwise IsExceptSelected
            // is set and GetDic lists the excluded ones. Example: 300 rows under the limit with 3
            // ticked gives IsExceptSelected false and three ids.
            GetExSelectedModel modifySelectModel = new GetExSelectedModel();
            modifySelectModel.GetDic = new Dictionary<long, List<long>>();
            modifySelectModel.Accs = GetSelectAccount();
            try
            {
                List<SearchKey> keys = new List<SearchKey>();
                if ((JwDataGrid_Idea.TotalCount < JwDataGrid_Idea.MaxDisplay) || JwDataGrid_Idea.IsSelectedAll == false)
                {
                    modifySelectModel.IsExceptSelected = false;
                    keys = JwDataGrid_Idea.GetSelectedKeys();
                    // Both modes rebuild the per-account indexes from GridParam through
                    // GetSearchCommandCheck, which also sets SearchCache.Sort again; GetSelected
                    // then wraps each account's ids with platform 0.
                    modifySelectModel.mIndexs = GetSearchCommandCheck(GridParam).ToList();
                }
                else
                {
                    modifySelectModel.IsExceptSelected = true;
                    keys = JwDataGrid_Idea.GetExceptSelectedKeys();
                    modifySelectModel.mIndexs = GetSearchCommandCheck(GridParam).ToList();
                }
                if (keys != null && keys.Count > 0)
                {
                    modifySelectModel.GetDic = GetIdsDic(keys);
                }
                modifySelectModel.GetSelected = new List<SelectedIndex<long>>();
                foreach (var item in modifySelectModel.GetDic.Keys)
                {
                    modifySelectModel.GetSelected.Add(new SelectedIndex<long>(0, item, modifySelectModel.GetDic[item], 0));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the partly filled model is returned; GetDic is at least an
                // empty dictionary because it is set before the try.
                LogHelper.Log.Error($"{Display.Sem.PG_User_154}", ex);
            }
            return modifySelectModel;
        }

        /// <summary>
        /// 按平台、账户整理选中行的计划和单元
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> CreateSelectedIds(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keyArray = keys.ToArray();
            if (keyArray == null || keyArray.Length == 0)
            {
                return result;
            }
            // Each key adds its plan id and then its group id to its account's list, so lists
            // alternate plan and group and keep duplicates. Example: two keys of account 7 on
            // platform 1 give result[1][7] = [p1, g1, p2, g2].
            foreach (SearchKey key in keyArray)
            {
                long planId = (long)key.GetValue(SEM.Sem.IdeaList.PlanId);
                long groupId = (long)key.GetValue(SEM.Sem.IdeaList.GroupId);
                int plat = MyConvert.ToInt(key.DBIndex.Plat, 0);
                long accId = key.DBIndex.ID;
                if (!result.ContainsKey(plat))
                {
                    result[plat] = new Dictionary<long, List<long>>();
                }
                if (!result[plat].ContainsKey(accId))
                {
                    result[plat][accId] = new List<long>();
                }
                result[plat][accId].Add(planId);
                result[plat][accId].Add(groupId);
            }
            return result;
        }

        /// <summary>
        /// 按账户整理创意Id
        /// </summary>
        Dictionary<long, List<long>> GetIdsDic(List<SearchKey> keys)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            SearchKey[] keyArray = keys.ToArray();
            if (keyArray == null || keyArray.Length == 0)
            {
                return result;
            }
            foreach (SearchKey key in keyArray)
            {
                long accId = key.DBIndex.ID;
                // The second key part is cast to string and parsed, with 0 when parsing fails;
                // duplicate ids are kept.
                long ideaId = MyConvert.ToLong((string)key.Key[1], 0L);
                if (!result.ContainsKey(accId))
                {
                    result[accId] = new List<long>();
                }
                result[accId].Add(ideaId);
            }
            return result;
        }

        Dictionary<long, List<long>> GetSelectedDic(List<SearchKey> keys)
        {
            try
            {
                Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
                if (keys == null || keys.Count == 0)
                {
                    return result;
                }
                for (int i = 0; i < keys.Count; i++)
                {
                    if (!result.ContainsKey(keys[i].DBIndex.ID))
                    {
                        result[keys[i].DBIndex.ID] = new List<long>();
                    }
                    // Here the second key part is unboxed as long directly; any failure returns
                    // null, while no keys return an empty dictionary.
                    result[keys[i].DBIndex.ID].Add((long)keys[i].Key[1]);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("获取选中创意失败", ex);
                return null;
            }
        }

        Dictionary<long, List<long>> GetUploadDic()
        {
            try
            {
                List<SearchKey> keys = JwDataGrid_Idea.GetSelectedKeys();
                return GetSelectedDic(keys);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("获取上传创意失败", ex);
                return null;
            }
        }

        #endregion

        #region ExGridData的回调事件

        SearchIndex[] IA_GetSearchIndex(ExGridDataCondition condition)
        {
            return GetSearchCommandCheck(condition);
        }

        IdeaItem[] IA_LoadData(ExGridDataCondition condition)
        {
            // Both grid callbacks rebuild the indexes, so every load or index request also updates
            // GridParam and the cache sort.
            return SearchCache.GetIndexs<IdeaItem>(GetSearchCommandCheck(condition));
        }

        Command GetCommand()
        {
            // Selects every column known to BIdea.DisplayColumn. Inner joins keep only ideas whose
            // editor row, group, group editor, plan, plan editor and account all exist, while the
            // report table is left-joined so ideas without report data still appear.
            var command = SEM.Sem.IdeaList.Select(BIdea.DisplayColumn.Values.ToArray());

            command.InnerJoin(SEM.Sem.IdeaList, SEM.Sem.IdeaEditor, new ColumnPair(SEM.Sem.IdeaList.IdeaId, SEM.Sem.IdeaEditor.IdeaId));
            command.InnerJoin(SEM.Sem.IdeaList, SEM.Sem.GroupList, new ColumnPair(SEM.Sem.IdeaList.GroupId, SEM.Sem.GroupList.GroupId));
            command.InnerJoin(SEM.Sem.GroupList, SEM.Sem.PlanList, new ColumnPair(SEM.Sem.GroupList.PlanId, SEM.Sem.PlanList.PlanId));
            command.InnerJoin(SEM.Sem.GroupList, SEM.Sem.GroupEditor, new ColumnPair(SEM.Sem.GroupList.GroupId, SEM.Sem.GroupEditor.GroupId));
            command.InnerJoin(SEM.Sem.PlanList, SEM.Sem.PlanEditor, new ColumnPair(SEM.Sem.PlanList.PlanId, SEM.Sem.PlanEditor.PlanId));
            command.InnerJoin(SEM.Sem.PlanList, SEM.Sem.Account, new ColumnPair(SEM.Sem.PlanList.AccountId, SEM.Sem.Account.AccountId));
            command.LeftJoin(SEM.Sem.IdeaList, SEM.Sem.IdeaReportConvertStatis, new ColumnPair(SEM.Sem.IdeaList.IdeaId, SEM.Sem.IdeaReportConvertStatis.IdeaId));

            return command;
        }
        #endregion

        #region 搜索
        SearchIndex[] GetSearchCommandCheck(ExGridDataCondition condition)
        {
            try
            {
                #region 判断是否显示选项卡的列
                // The tab column is found by its title; with exactly one tree item its filter
                // lists that account's tabs, read only when the account changes. With any other
                // count the filter is switched off and the cached account reset to 0.
                DataGridColumn column = this.JwDataGrid_Idea.Columns.Find(o => (o as JwDataGridTemplateColumn)?.ColumnTitle == Display.Sem.Idea_Tab);
                if (column != null)
                {
                    if (SelectTreeItems.Count == 1)
                    {
                        long accId = SelectTreeItems[0].accId;
                        if (accId != IdeaControl_DisplayColumns_SelectTabAccId)
                        {
                            IdeaControl_DisplayColumns_SelectTabAccId = accId;

                            InvokeHelper.Invoke(new Action(() =>
                            {
                                BrushConverter converter = new BrushConverter();
                                // Each tab option carries an icon: the path draws a 10 by 10
                                // square filled with the tab's colour string, parsed by
                                // BrushConverter and scaled into a 15 by 15 Viewbox.
                                List<MEnumFilterItem> tabItems = BIdea.GetSelectTab(accId).Read().Select(item => new MEnumFilterItem
                                {
                                    Value = (long)item[SEM.Sem.TabsEditor.TabId],
                                    Text = (string)item[SEM.Sem.TabsEditor.TabName],
                                    LeftContent = new Viewbox
                                    {
                                        Width = 15d,
                                        Height = 15d,
                                        Child = new System.Windows.Shapes.Path
                                        {
                                            Fill = (Brush)converter.ConvertFromString((string)item[SEM.Sem.TabsEditor.tabColor]),
                                            Data = System.Windows.Media.Geometry.Parse("M0,0 H10 V10 H0 Z")
                                        }
                                    }
                                }).ToList();
                                JwDataGridTemplateColumn templateColumn = column as JwDataGridTemplateColumn;
                                templateColumn.FilterType = JwDataGridFilterType.Multiple;
                                templateColumn.FilterEnumSource = tabItems;
                            }), null);
                        }
                    }
                    else
                    {
                        IdeaControl_DisplayColumns_SelectTabAccId = 0;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            JwDataGridTemplateColumn templateColumn = column as JwDataGridTemplateColumn;
                            templateColumn.FilterType = JwDataGridFilterType.None;
                            templateColumn.FilterEnumSource = null;
                        }), null);
                    }
                }
                #endregion

                // The condition is stored before the indexes are built so GetExSelectedKey can
                // rebuild them later.
                GridParam = condition;
                var data = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var index = new SearchIndex();
                    index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    if (GridParam != null && GridParam.Where != null)
                    {
                        // Each account gets its own copy of the grid filter, so the scope added
                        // below does not change GridParam.
                        index.Where = GridParam.Where.Copy();
                    }
                    // The tree item's scope is its group ids or its plan ids, then ANDed with the
                    // filter. Example: Ids [10, 11] and PlanIds [5] give GroupId in (10, 11) or
                    // PlanId in (5).
                    WhereBuilder whelpe = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        whelpe = SEM.Sem.IdeaList.GroupId == item.Ids.ToArray();
                    }
                    if (item.PlanIds != null && item.PlanIds.Count > 0)
                    {
                        if (whelpe == null)
                        {
                            whelpe = SEM.Sem.IdeaList.PlanId == item.PlanIds.ToArray();
                        }
                        else
                        {
                            whelpe.Or(SEM.Sem.IdeaList.PlanId == item.PlanIds.ToArray());
                        }
                    }
                    if (index.Where == null)
                    {
                        index.Where = whelpe;
                    }
                    else
                    {
                        index.Where.And(whelpe);
                    }
                    data.Add(index);
                    DBKeyHelper.ReportStatis(SEM.Sem.IdeaReportConvertStatis, index.Index);
                }
                SearchCache.Sort = condition.Sort;
                return data.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_170}", ex);
                return null;
            }
        }
        #endregion

        #region 绑定事件

        void JwDataGrid_Idea_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // isMulti stays null with no selection, is false with one row, whose keys are
                // passed, and true with several rows, when no keys are passed; the editor is
                // enabled on the first selection but disabled only by SelectedCountChanged.
                bool? isMulti = null;
                List<string> keys = new List<string>();
                if (JwDataGrid_Idea.HasSelected)
                {
                    if (JwDataGrid_Idea.SelectedOne)
                    {
                        isMulti = false;
                        keys = JwDataGrid_Idea.GetSelectedKeysList();
                    }
                    else
                    {
                        isMulti = true;
                    }
                    if (!IdeaEdit.IsEnabled)
                    {
                        IdeaEdit.IsEnabled = true;
                    }
                }
                IdeaEdit.LoadData(keys, isMulti);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("加载创意编辑失败", ex);
            }
        }

        void JwDataGrid_Idea_SelectedCountChanged(int arg1, int arg2)
        {
            // A first argument of zero or less disables the editor and clears it with no keys and
            // a null mode.
            if (arg1 <= 0)
            {
                IdeaEdit.IsEnabled = false;
                IdeaEdit.LoadData(new List<string>(), null);
            }
            else
            {
                IdeaEdit.IsEnabled = true;
            }
        }

        void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            try
            {
                // The column layout is saved on a pool thread by HandleDisplayColumns, under
                // IdeaManage_All only.
                ThreadHelper.Pool(HandleDisplayColumns, "");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_011}", ex);
            }
        }

        void HandleDisplayColumns()
        {
            EditorHelper.ConfigColumn(ColumnConfigEnum.IdeaManage_All, JwDataGrid_Idea.Columns);
        }

        void JwDataGrid_Idea_TrackingTextSearchEvent(object obj)
        {
            // Text search, sort and filter changes each send a click event with their own code;
            // the sort event appends the column name when the argument is a JwDataGridColumnSort.
            TrackingManager.ClickAsync(ETrackCode.CommonHandle, 2001000, Display.Sem.IdeaControl_Search, BTracking.PageManageIdea);
        }

        void JwDataGrid_Idea_TrackingSortChangedEvent(object obj)
        {
            string columnSortName = string.Empty;
            JwDataGridColumnSort items = obj as JwDataGridColumnSort;
            if (items != null)
            {
                columnSortName = items.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.CommonHandle, 2005000, Display.Sem.IdeaControl_Sort + columnSortName, BTracking.PageManageIdea);
        }

        void JwDataGrid_Idea_TrackingFilterEvent(object obj)
        {
            // Filter events are tracked only when the argument is an ExGridDataColumn.
            ExGridDataColumn columnFilter = obj as ExGridDataColumn;
            if (columnFilter != null)
            {
                TrackingManager.ClickAsync(ETrackCode.CommonHandle, 2002000, Display.Sem.IdeaControl_FilterSearch + columnFilter.ColumnName, BTracking.PageManageIdea);
            }
        }
        #endregion

        #region 敏感词筛选
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem templateItem = null;

                // The clicked template comes from the Border's Tag. A template whose conditions
                // build no clause is ignored, so the current filter and rows stay as they are;
                // otherwise the clause is set as a custom filter labelled with the template name
                // and the data reloaded.
                Border but = sender as Border;
                if (but != null)
                {
                    templateItem = but.Tag as MAdvSearchTemplateItem;
                }
                if (templateItem == null) { return; }

                //高级筛选条件
                WhereBuilder advSearchWhere = GetAdvSearchWhere(templateItem.Conditions);
                if (advSearchWhere.WhereCount <= 0)
                    return;
                //设置筛选条件
                JwDataGrid_Idea.SetFilterCustomWhere(Display.Sem.Search_AdvSearch, templateItem.TemplateName, advSearchWhere);

                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_177}", ex);
            }
        }

        /// <summary>
        /// 获取高级搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            try
            {
                //高级筛选条件
                WhereBuilder where = new WhereBuilder();
                // Conditions are ANDed in order; no conditions give an empty builder, and an
                // exception gives null.
                if (conditions == null || conditions.Count <= 0)
                {
                    return where;
                }
                foreach (MAdvSearchColumnCondition item in conditions)
                {
                    // Columns are matched by lower-cased name: localstatus and titledes have fixed
                    // clauses, where titledes applies the value to the title and both descriptions
                    // with the ^ operator and ANDs the three; every other column goes through
                    // AdvSearchManager.FilterValue.
                    Column itemColumn = item.Column;
                    // A localstatus condition ignores its values and adds the same problem-row
                    // clause ErrorFilterHandle uses for status 0. Example: the built-in template
                    // on LocalStatus with values 0 and 1 takes this branch.
                    if (item.Column.Name.ToLower() == "localstatus")
                    {
                        where.And(SEM.Sem.IdeaEditor.LocalStatus != "" & SEM.Sem.IdeaEditor.LocalStatus != "null" & SEM.Sem.IdeaEditor.LocalStatus != new Value(null));
                        where.Or(SEM.Sem.IdeaEditor.RepeatTag != 0 & SEM.Sem.IdeaEditor.RepeatTag != new Value(null));
                    }
                    else if (item.Column.Name.ToLower() == "titledes")
                    {
                        where.And((SEM.Sem.IdeaEditor.Title ^ item.Value) & (SEM.Sem.IdeaEditor.Description1 ^ item.Value) & (SEM.Sem.IdeaEditor.Description2 ^ item.Value));
                    }
                    else
                    {
                        if (item.Column.Type == DataType.RK)
                        {
                            // For RK columns NotIs is rewritten to EQ and Is to IsNot, each
                            // against an empty value; the second check cannot undo the first
                            // because the sign is already EQ by then. The rewrite changes the
                            // template's own filter object, so a later pass sees EQ or IsNot and
                            // leaves it alone.
                            if (item.Filter.FilterSign == EFilterSign.NotIs || item.Filter.FilterSign == EFilterSign.Is)
                            {
                                if (item.Filter.FilterSign == EFilterSign.NotIs)
                                {
                                    item.Filter.FilterSign = EFilterSign.EQ;//等于
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object> { "" };
                                }
                                if (item.Filter.FilterSign == EFilterSign.Is)
                                {
                                    item.Filter.FilterSign = EFilterSign.IsNot;//不等于
                                    item.Filter.TextList = new List<string>() { "" };
                                    item.Filter.ValueList = new List<object> { "" };
                                }
                            }
                        }
                        WhereBuilder whereBuilder = AdvSearchManager.FilterValue(item.Column, item.Filter);
                        // Only clauses holding at least one condition are ANDed in.
                        if (whereBuilder.WhereCount > 0)
                        {
                            where.And(whereBuilder);
                        }
                    }
                }

                return where;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_181}", ex);
                return null;
            }
        }

        //AdvSearch
        void JwComboBoxSearch_AdvSearch_EditTemplateClicked(object sender, RoutedEventArgs e)
        {
            // Opens the advanced-search dialog on the template in the button's Tag, with the
            // shared AdvSearchColumns. Its callback reloads the template list even when nothing is
            // returned, then applies the returned template as the custom filter without the
            // empty-clause check that a click on a template does.
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem toEditTemplate = button.Tag as MAdvSearchTemplateItem;
                if (toEditTemplate == null)
                    return;

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(controlGuid, AdvSearchColumns, (newModel) =>
                {
                    try
                    {
                        GetAdvSearchTemplates();
                        if (newModel == null) { return; }
                        WhereBuilder advSearchWhere = GetAdvSearchWhere(newModel.Conditions);

                        JwDataGrid_Idea.SetFilterCustomWhere(Display.Sem.Search_AdvSearch, newModel.TemplateName, advSearchWhere);
                        RefreshData();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error($"{Display.Sem.PG_User_186}", ex);
                    }
                }, toEditTemplate);
                ShellWindow.PopupShowDialog(Display.Sem.AdvSearch_AdvSearch, advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(controlGuid + $"{ Display.Sem.PG_User_187}", ex);
            }
        }

        void JwComboBoxSearch_AdvSearch_DeleTemplateBtnClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem temp = button.Tag as MAdvSearchTemplateItem;
                if (temp == null)
                    return;

                if (JwMessageBox.Show(Display.Sem.AdvSearch_ConfirmDeleteTemplate + temp.TemplateName + "\"模板吗？", Display.Sem.Global_Title_0005, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are re-read from storage for this control and user, the one with
                    // the same UUID is removed, and the whole list is saved back even when no
                    // match was found. The four built-in templates are added only by
                    // LoadAdvSearchTemplates, with fresh UUIDs each time, so they reappear after
                    // the reload.
                    var toDelTemplates = AdvSearchManager.GetSearchTemplates(controlGuid, User.UserId, SEM.Sem.DataBase);
                    MAdvSearchTemplateItem deleteTemp = null;
                    foreach (MAdvSearchTemplateItem item in toDelTemplates)
                    {
                        if (temp.UUID == item.UUID)
                        {
                            deleteTemp = item;
                            break;
                        }
                    }

                    if (deleteTemp != null)
                    {
                        toDelTemplates.Remove(deleteTemp);
                    }
                    AdvSearchManager.SaveTemplates(controlGuid, User.UserId, toDelTemplates);
                    GetAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(controlGuid + $"{Display.Sem.PG_User_188}", ex);
            }
        }

        void JwComboBoxSearch_AdvSearch_AddButtonClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as editing, but with null passed as the template.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(controlGuid, AdvSearchColumns, (newModel) =>
                {
                    try
                    {
                        GetAdvSearchTemplates();
                        if (newModel == null) { return; }
                        WhereBuilder advSearchWhere = GetAdvSearchWhere(newModel.Conditions);
                        JwDataGrid_Idea.SetFilterCustomWhere(Display.Sem.Search_AdvSearch, newModel.TemplateName, advSearchWhere);
                        RefreshData();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error($"{Display.Sem.PG_User_189}", ex);
                    }
                }, null);
                ShellWindow.PopupShowDialog(Display.Sem.AdvSearch_AdvSearch, advSearch, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(controlGuid + $"{ Display.Sem.PG_User_190}", ex);
            }
        }

        void GetAdvSearchTemplates()
        {
            try
            {
                // Returns at once; the combo box is replaced later, so callers that apply a filter
                // right after still see the old list until the worker finishes.
                ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{Display.Sem.PG_User_192}", ex);
            }
        }

        void LoadAdvSearchTemplates()
        {
            MSearchTemplates templates = new MSearchTemplates();
            // Four built-in templates come first, each with one EQ condition and a UUID of sys
            // plus a new GUID, followed by the stored templates of this control and user. The
            // finished list replaces ItemsSource in one assignment on the dispatcher, so the box
            // never shows a half-built list.
            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "启用状态",
                UUID = "sys" + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                {
                    new MAdvSearchColumnCondition
                    {
                        Column = SEM.Sem.IdeaEditor.Pause,
                        Filter = new MSearchFilterItem(default(SearchColumnValueType)) { FilterSign = EFilterSign.EQ, ValueList = new List<object> { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "标记",
                UUID = "sys" + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                {
                    new MAdvSearchColumnCondition
                    {
                        Column = SEM.Sem.IdeaEditor.Tag,
                        Filter = new MSearchFilterItem(default(SearchColumnValueType)) { FilterSign = EFilterSign.EQ, ValueList = new List<object> { 1, 2, 3 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "问题创意",
                UUID = "sys" + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                {
                    new MAdvSearchColumnCondition
                    {
                        Column = SEM.Sem.IdeaEditor.LocalStatus,
                        Filter = new MSearchFilterItem(default(SearchColumnValueType)) { FilterSign = EFilterSign.EQ, ValueList = new List<object> { 0, 1 } }
                    }
                }
            });
            templates.Add(new MAdvSearchTemplateItem
            {
                TemplateName = "重复创意",
                UUID = "sys" + MyGuid.NewGuid(),
                Conditions = new List<MAdvSearchColumnCondition>
                {
                    new MAdvSearchColumnCondition
                    {
                        Column = SEM.Sem.IdeaEditor.RepeatTag,
                        Filter = new MSearchFilterItem(default(SearchColumnValueType)) { FilterSign = EFilterSign.EQ, ValueList = new List<object> { 0, 1 } }
                    }
                }
            });
            foreach (MAdvSearchTemplateItem item in AdvSearchManager.GetSearchTemplates(controlGuid, User.UserId, SEM.Sem.DataBase))
            {
                templates.Add(item);
            }
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this);
        }
        #endregion
        bool HasSelectedLine()
        {
            return JwDataGrid_Idea.HasSelected;
        }
    }
}
