using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using System.ComponentModel;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using HcDb = Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using ModuleSeniorUpdate = Prilarix.LanmeNia.Client.Controls.Modules.ModuleSeniorUpdate;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region 变量
        /// <summary>
        /// Column-configuration keys handed to ColumnConfigHelper.GetColumnConfig in CreateColumns.
        /// The list is static and read-only, so every instance asks for the same saved layout.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _SaveEnums = new List<ColumnConfigEnum>() { ColumnConfigEnum.Group, ColumnConfigEnum.DateTime, ColumnConfigEnum.Status, ColumnConfigEnum.Test, ColumnConfigEnum.Whole, ColumnConfigEnum.Tag, ColumnConfigEnum.AdGroupPause, ColumnConfigEnum.ExchangeCode, ColumnConfigEnum.Name, ColumnConfigEnum.Update };

        /// <summary>
        /// Built once in the constructor from the GetCommand query, keyed by GroupEditor.GroupId
        /// and the account id column. The grid loads its rows through it, and GetSearchSelectKeys
        /// overwrites its Sort on every data request.
        /// </summary>
        private SearchCache _SC;

        /// <summary>
        /// Searchable-column descriptors passed to ModuleAdvSearch. Because the field is static,
        /// each call to CreateColumns or InitJwDataGrid_static on any instance replaces the whole
        /// list, and whichever ran last decides what the advanced search dialog offers.
        /// </summary>
        private static List<MSearchColumnType> _ACCond = new List<MSearchColumnType>();

        /// <summary>
        /// Storage key under which advanced search templates are loaded and saved, also used as a
        /// prefix for log messages and for the name of the background work item.
        /// </summary>
        readonly string _Name = "搜索模块_组";

        /// <summary>
        /// 更新左侧树统计
        /// </summary>
        public event Action<List<QuaveNor.Model.SelectedIndex<long>>> ReloadTreeGroupEvent;

        /// <summary>
        /// 双击编辑
        /// </summary>
        public event Action<long, string> DoubleClickEvent;

        /// <summary>
        /// 高级查询
        /// </summary>
        ExGridDataCondition _BaseCondExGridDataCondition;

        #region 控件

        /// <summary>
        /// Each routed command is attached to its CommandBinding and KeyBinding in InitEvent only
        /// when HotkeyManager returns a hotkey for its name; otherwise the command is never bound.
        /// </summary>
        private readonly RoutedCommand _CommandDelete = new RoutedCommand();
        private readonly RoutedCommand _CommandInsert = new RoutedCommand();
        private readonly RoutedCommand _CommandPaste = new RoutedCommand();
        private readonly RoutedCommand _CommandRestore = new RoutedCommand();
        private readonly RoutedCommand _CommandDeleteReAdd = new RoutedCommand();
        private readonly RoutedCommand _CommandUpload = new RoutedCommand();
        private readonly RoutedCommand _CommandSelectAll = new RoutedCommand();
        private readonly RoutedCommand _CommandCopy = new RoutedCommand();
        private readonly RoutedCommand _CommandCut = new RoutedCommand();

        #endregion

        #region 元素操作菜单
        /// <summary>
        /// Settings returned by the last element-edit dialog, fed back into the next ModuleWordEdit
        /// so a repeat edit starts from the previous choices; it stays unchanged when a dialog
        /// returns no data.
        /// </summary>
        private WordEditModel _WordEditModel;
        #endregion

        #region 导出
        /// <summary>
        /// Export state is kept in fields because Button_Export_Click fills it on the UI thread and
        /// ExportExecute reads it later inside the progress window; all four must be set before
        /// ExportExecute starts.
        /// </summary>
        private int _Count;
        private string _FileName;
        private List<ExGridDataColumn> _ColumnsList;
        private string _title;
        #endregion
        #endregion

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public GroupControl()
        {
            // Created first so that SelectTreeItems is never null when GetSearchSelectKeys or the
            // add handler enumerates it.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // Must run before anything touches the named XAML elements (the grid, GroupEdit,
            // buttons, bindings) or the Resources templates that CreateColumn reads.
            InitializeComponent();

            // The cache must exist before InitStatic, because InitDataGrid receives it and loads
            // rows through the joined query from GetCommand.
            _SC = new SearchCache(GetCommand(), GroupEditor.GroupId, HcDb.Account.AccountId);

            // Columns are built and the grid initialized before InitEvent attaches the
            // data-loading delegates and selection handlers.
            InitStatic();

            //绑定事件

            InitEvent();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Builds the configured columns, sets the default sort to EditorTag descending and
        /// initializes the grid, then queues InitJwDataGrid_static on the thread pool. Any
        /// exception is logged, so the control is still constructed, but possibly with no grid
        /// columns.
        /// </summary>
        private void InitStatic()
        {
            try
            {
                // num comes back as the count of leading fixed columns, which InitDataGrid
                // receives.
                List<ExGridDataColumn> ex = CreateColumns(out int num);

                ExGridDataSort sort = new ExGridDataSort(GroupEditor.EditorTag, ListSortDirection.Descending);

                JwDataGrid_Group.InitDataGrid(_SC, ex, sort, num, 120, 50, 2000);

                // The background job later replaces _ACCond, which CreateColumns just built from
                // the configured columns, with entries for every display column, so advanced
                // search is not limited to the visible ones.
                ThreadPoolHelper.Work(InitJwDataGrid_static, _Name + "_静态数据阶段_获取DataGrid列");
            }
            catch (Exception ex)
            {
                MainLog.Error("InitStatic", ex);
            }
        }
        /// <summary>
        /// Builds grid columns in a fixed order: the local-status column first, the tag column
        /// second, then the saved configuration columns in their saved order and widths. num starts
        /// at 3 and adds one for each saved column that is both fixed and found in
        /// BGroup.DisplayColumn; for example, two fixed columns that are found give 5. As a side
        /// effect, _ACCond is rebuilt from the configured columns only.
        /// </summary>
        private List<ExGridDataColumn> CreateColumns(out int num)
        {
            int count;
            // Returns the saved column entries; each carries a column name, a width and a fixed
            // flag, which the loop below uses.
            var cols = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(_SaveEnums, out count);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Reset here so the advanced search list matches exactly the columns this call builds.
            _ACCond = new List<MSearchColumnType>();

            {
                // CreateColumn returns a grid column for the status column but no search
                // descriptor, because its switch case never assigns one, so mc is ignored.
                CreateColumn(GroupEditor.LocalStatus, out var ec, out var mc);

                if (ec != null)
                {
                    // The list is empty at this point, so index 0 makes the status column the
                    // first column.
                    columns.Insert(0, ec);
                }
            }

            {
                CreateColumn(GroupEditor.EditorTag, out var ec, out var mc);

                if (ec != null)
                {
                    // Index 1 places the tag column right after the status column; this depends on
                    // the status column having been inserted at index 0 first.
                    columns.Insert(1, ec);
                }
            }
            num = 3;

            foreach (var item in cols)
            {
                // Names are looked up in lower case. Saved entries that have no match in
                // DisplayColumn are skipped entirely and do not count toward num, even when they
                // are marked fixed.
                var found = Prilarix.HuiChuan.Bll.BGroup.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn);
                if (found)
                {
                    if (sqlColumn.Name.Equals(GroupEditor.Regions.Name))
                    {
                        // The title is changed before CreateColumn runs, so both the grid header
                        // and the advanced search entry pick up the new text.
                        sqlColumn.Title = "地域";
                    }

                    CreateColumn(sqlColumn, out var ec, out var mc);

                    if (ec != null)
                    {
                        // The saved width replaces the default width chosen inside CreateColumn.
                        ec.Width = item.Width;
                        columns.Add(ec);
                    }

                    if (mc != null)
                    {
                        _ACCond.Add(mc);
                    }

                    // Only fixed columns that were found are counted, so num matches the columns
                    // actually added in front of the scrolling area.
                    if (item.IsFixed)
                    {
                        num++;
                    }
                }
            }

            return columns;
        }
        /// <summary>
        /// Maps a column's lower-case name to a grid column and to an advanced search descriptor.
        /// aType stays null for columns not offered in advanced search: localstatus, exceptiontag,
        /// the id columns and deletedate. deletedate also yields no grid column, so it never
        /// appears. Any other name is treated as a numeric statistic. Any exception yields two
        /// nulls and a log entry, and callers then skip the column.
        /// </summary>
        private void CreateColumn(SqlColumn aColumn, out ExGridDataColumn ec, out MSearchColumnType aType)
        {
            try
            {
                // Both outputs start as null so that a case that breaks without assigning them
                // reports "not created"; C# also requires out parameters to be assigned on every
                // path.
                ec = null;
                aType = null;
                {
                    // The case labels are compared against ToLower of the column name, so
                    // DisplayColumn entries must match them after lower-casing.
                    switch (aColumn.Name.ToLower())
                    {
                        case "localstatus":
                            {
                                DataTemplate template = null;
                                // The template is read through InvokeHelper.Invoke because
                                // CreateColumn is also called from the thread pool by
                                // InitJwDataGrid_static, and the control's Resources belong to its
                                // UI dispatcher. If the resource is not a DataGridTemplateColumn,
                                // the as-cast gives null, the CellTemplate access throws, and the
                                // catch returns no column.
                                InvokeHelper.Invoke(() =>
                                {
                                    template = (this.Resources["LocalStatusTemplate"] as DataGridTemplateColumn).CellTemplate;
                                });
                                // An enum filter offering the error options from
                                // CommonFilterHelper; CreateCustWhere turns the chosen options
                                // into the local-status condition.
                                var filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, CreateCustWhere);
                                ec = new ExGridDataColumn(aColumn.Name, aColumn, template, false, true, filter, null, 30);
                                break;
                            }
                        case "exceptiontag":
                            {
                                DataTemplate template = null;
                                InvokeHelper.Invoke(() =>
                                {
                                    template = (this.Resources["EditorTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                                });
                                // The tag filter passes no custom where builder, unlike the status
                                // column, so filtering uses the grid's default handling of the
                                // enum options.
                                var filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                                ec = new ExGridDataColumn(aColumn.Name, aColumn, template, false, true, filter, null, 30);
                                break;
                            }
                        case "groupid":
                        case "accountid":
                        case "planid":
                            {
                                // Id columns are shown without a filter and are left out of
                                // advanced search.
                                ec = new ExGridDataColumn(aColumn, false, true);
                                break;
                            }
                        case "semanticconfig":
                        case "ector":
                        case "islock":
                        case "igniteswitch":
                        case "materiayid":
                            {
                                // These columns get a plain text filter and a text entry in
                                // advanced search.
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                                aType = new MSearchColumnType(aColumn, FilterEnum.Txt);
                                break;
                            }
                        case "regions":
                            {
                                // The text filter delegates to CreateRegionWhere, which turns
                                // region names typed by the user into region-code matches against
                                // the stored value.
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText(CreateRegionWhere));
                                aType = new MSearchColumnType(aColumn, FilterEnum.Txt);
                                break;
                            }
                        case "promotionset":
                        case "planningtarget":
                            {
                                // Numeric filter in the grid, matched by a numeric descriptor for
                                // advanced search.
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterDigit());
                                aType = new MSearchColumnType(aColumn, FilterEnum.Num);
                                break;
                            }
                        case "tag":
                        case "groupname":
                            {
                                // Unlike the other cases, the first flag is true here, and the
                                // column uses the Tag template type.
                                ec = new ExGridDataColumn(aColumn, 
                                                          true, 
                                                          true, 
                                                          new ExGridDataFilterText(),
                                                          null,null,null,null,
                                                          ExTemplateType.Tag);
                                aType = new MSearchColumnType(aColumn, FilterEnum.Txt);
                                break;
                            }
                        case "deletedate":
                            {
                                break;
                            }
                        case "pause":
                            {
                                // The grid filter and the advanced search entry share the same
                                // EnumFilterManager option list, so both offer identical choices;
                                // the same pattern holds for delivery mode and objective type
                                // below.
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                                aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.Pause);
                                break;
                            }
                        case "deliverymode":
                            {
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Deliverymode));
                                aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.Deliverymode);
                                break;
                            }
                        case "objectivetype":
                            {
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                                aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.ObjectiveType);
                                break;
                            }
                        case "bid"://出价
                            {
                                // The lambda captures aColumn, so CreateBidWhere receives both the
                                // display-map column and the grid's own column; in advanced
                                // search, bid is treated as text rather than as a number.
                                ec = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterDigit((column, condition) => CreateBidWhere(aColumn, column, condition)));
                                aType = new MSearchColumnType(aColumn, FilterEnum.Txt);
                                break;
                            }
                        default:
                            {
                                // Statistic columns get a unit suffix chosen from the end of the
                                // column name, checked as Pv, then Rate, then Cost, and only the
                                // first match applies. For example, a column named ClickPv with
                                // title T becomes T(次) and a name ending in Rate becomes T(%); any
                                // other name keeps its title unchanged.
                                string title = aColumn.Title;
                                if (aColumn.Name.EndsWith("Pv"))
                                {
                                    title += "(次)";
                                }
                                else if (aColumn.Name.EndsWith("Rate"))
                                {
                                    title += "(%)";
                                }
                                else if (aColumn.Name.EndsWith("Cost"))
                                {
                                    title += "(元)";
                                }
                                ec = new ExGridDataColumn(aColumn, title, false, true, new ExGridDataFilterDigit());
                                // The suffixed title is also passed to the descriptor, so advanced
                                // search shows the same header text as the grid.
                                aType = new MSearchColumnType(aColumn, FilterEnum.Num, null, title);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ec = null;
                aType = null;
                MainLog.Error("CreateColumn", ex);
            }
        }

        #region 自定义筛选
        /// <summary>
        /// 出价筛选
        /// </summary>
        private WhereBuilder CreateBidWhere(SqlColumn aColumn, SqlColumn column, MSearchFilter condition)
        {
            // Builds the bid condition on aColumn from the first filter value, or from all values
            // for In and NotIn. It returns null when no values were supplied, which callers read
            // as no filter. Less and LessEqual add bid > -1 to exclude -1, the value
            // GetRowNameContent shows as not set; after the switch, Greater and GreaterEqual
            // append an Or with the grid column equal to -1. For example, "< 2" gives bid < 2 and
            // bid > -1, while "> 2" gives bid > 2 followed by Or bid == -1.
            WhereBuilder where = new WhereBuilder();
            try
            {
                MSearchFilterItem item = condition.FilterItem;
                if (item == null || item.ValueList == null || item.ValueList.Count == 0)
                {
                    return null;
                }
                // Signs not listed here leave the builder empty, so no bid restriction is added.
                switch (item.FilterSign)
                {
                    case EFilterSign.In:
                        {
                            // For In, every filter value is wrapped and the array overload of ==
                            // is used; NotIn below uses the array overload of != the same way.
                            List<Value> values = new List<Value>();
                            foreach (var value in item.ValueList)
                            {
                                values.Add(new Value(value));
                            }
                            where.And(aColumn.Column == values.ToArray());
                            break;
                        }
                    case EFilterSign.NotIn:
                        {
                            List<Value> values = new List<Value>();
                            foreach (var value in item.ValueList)
                            {
                                values.Add(new Value(value));
                            }
                            where.And(aColumn.Column != values.ToArray());
                            break;
                        }
                    case EFilterSign.Greater:
                        where.And(aColumn.Column > new Value(item.ValueList[0]));
                        break;
                    case EFilterSign.Equal:
                        where.And(aColumn.Column == new Value(item.ValueList[0]));
                        break;
                    case EFilterSign.Less:
                        where.And(aColumn.Column < new Value(item.ValueList[0]));
                        where.And(aColumn.Column > -1);
                        break;
                    case EFilterSign.GreaterEqual:
                        where.And(aColumn.Column >= new Value(item.ValueList[0]));
                        break;
                    case EFilterSign.LessEqual:
                        where.And(aColumn.Column <= new Value(item.ValueList[0]));
                        where.And(aColumn.Column > -1);
                        break;
                    case EFilterSign.Between:
                        {
                            // The second value is optional: values [1, 3] give bid >= 1 and bid <=
                            // 3, while a single value [1] gives only bid >= 1. The initial 0 for
                            // end is replaced whenever a second value exists.
                            Value start = new Value(item.ValueList[0]);
                            Value end = 0;
                            if (item.ValueList.Count > 1)
                            {
                                end = new Value(item.ValueList[1]);
                                where.And(aColumn.Column >= start);
                                where.And(aColumn.Column <= end);
                            }
                            else
                            {
                                where.And(aColumn.Column >= start);
                            }
                            break;
                        }
                    case EFilterSign.NotEqual:
                        where.And(aColumn.Column != new Value(item.ValueList[0]));
                        break;
                }
            }
            catch (Exception)
            {
            }
            // This step runs after the switch and reads the sign again from condition.FilterItem.
            if (condition.FilterItem.FilterSign == EFilterSign.Greater || condition.FilterItem.FilterSign == EFilterSign.GreaterEqual)
            {
                where.Or(column.Column == -1);
            }
            return where;
        }

        /// <summary>
        /// Entry point for the grid's region text filter. It returns null when there is no value,
        /// and also on any exception after logging it; the actual matching is shared with advanced
        /// search through CreateRegionCustWhere.
        /// </summary>
        private WhereBuilder CreateRegionWhere(SqlColumn column, MSearchFilter condition)
        {
            try
            {
                Column aTable = column.Column;
                MSearchFilterItem item = condition.FilterItem;
                if (item == null || item.ValueList == null || item.ValueList.Count == 0)
                {
                    return null;
                }
                return CreateRegionCustWhere(aTable, item);
            }
            catch (Exception ex)
            {
                MainLog.Error("GroupControl_高级搜索_数值区域", ex);
                return null;
            }
        }

        /// <summary>
        /// Converts region names into codes and builds a match against the column, which holds the
        /// codes as JSON text. Names are resolved on one platform and mapped to codes on the
        /// EPlatform passed to GetCodeArray. The codes are sorted, then each sign builds its own
        /// clause. -1 acts as a marker for "no code", used when nothing resolves. Exceptions are
        /// logged and yield null.
        /// </summary>
        private WhereBuilder CreateRegionCustWhere(Column column, MSearchFilterItem item)
        {
            try
            {
                WhereBuilder where = new WhereBuilder();
                // Values may be non-string objects, so each is converted to text before the name
                // lookup.
                string[] text = item.ValueList.Select(a => a.ToString()).ToArray();
                List<int> regionid_vals = new List<int>();
                foreach (var region in text)
                {
                    // Names that do not resolve are skipped. For the containment signs (Contain,
                    // NotContain, In, NotIn) the parent region's code is added too, unless there
                    // is no parent or its code is -1; for example, one child region contributes
                    // its own code plus its parent's code.
                    var regionModel = RegionManager.GetRegionContainAreaName(region, EPlatform.XiaoLu);
                    if (regionModel != null)
                    {
                        regionid_vals.Add(regionModel.Code);
                        if (item.FilterSign == EFilterSign.Contain || item.FilterSign == EFilterSign.NotContain || item.FilterSign == EFilterSign.In || item.FilterSign == EFilterSign.NotIn)
                        {
                            if (regionModel.Parent != null && regionModel.Parent.Code != -1)
                            {
                                regionid_vals.Add(regionModel.Parent.Code);
                            }
                        }
                    }
                }
                List<int> codes = new List<int>();
                if (regionid_vals.Count > 0)
                {
                    // Codes are mapped to the BelnoDex platform's codes. A null result is treated
                    // the same as an empty one.
                    codes = RegionManager.GetCodeArray(EPlatform.BelnoDex, regionid_vals.ToArray())?.ToList();
                }
                if (codes == null || codes.Count <= 0)
                {
                    // With no codes at all, the list becomes [-1], so the cases below can tell
                    // that nothing resolved and check whether the unknown-region literal was
                    // chosen.
                    codes = new List<int>() { -1 };
                }
                // Sorting keeps the serialized list in ascending order, which the exact JSON
                // comparison in the Equal and NotEqual cases depends on.
                codes.Sort();

                switch (item.FilterSign)
                {
                    // Because && binds tighter than ||, a code is kept when it is not -1, or when
                    // exactly one value was given and it equals the literal. A kept -1 only sets
                    // the flag and is never added to ints. For example, a single unresolved
                    // literal gives codes [-1], an empty ints list and the flag set, so the result
                    // is column equal to the serialized empty list, followed by Or AllRegion == 1.
                    case EFilterSign.Equal:
                        {
                            bool isInt = false;
                            List<int> ints = new List<int>();
                            foreach (var code in codes)
                            {
                                if (code != -1 || (item.ValueList.Count == 1) && "未知".Equals(item.ValueList[0]))
                                {
                                    if (code == -1)
                                    {
                                        isInt = true;
                                        continue;
                                    }
                                    ints.Add(code);
                                }
                            }
                            where.And(column == MyJson.SerializeObject(ints, ""));
                            // The flag records that the unknown-region literal was selected.
                            if (isInt)
                            {
                                where.Or(GroupEditor.AllRegion == 1);
                            }
                            break;
                        }
                    // -1 never becomes a pattern, so if no name resolved, no match on the column
                    // is added; the Or with AllRegion == 1 is added in every case. For example,
                    // codes [11, 22] give patterns %11% and %22%, passed to the * operator.
                    case EFilterSign.In:
                    case EFilterSign.Contain:
                        {
                            List<Value> values = new List<Value>();
                            foreach (var code in codes)
                            {
                                if (code != -1 || (item.ValueList.Count == 1) && "未知".Equals(item.ValueList[0]))
                                {
                                    if (code != -1)
                                    {
                                        values.Add("%" + code.ToString() + "%");
                                    }
                                }
                            }
                            if (values.Count > 0)
                            {
                                where.And(column * values.ToArray());
                            }
                            where.Or(GroupEditor.AllRegion == 1);
                            break;
                        }

                    // Works like Equal but negated; with only the unknown-region literal, ints is
                    // empty, so the only clause added is AllRegion != 1.
                    case EFilterSign.NotEqual:
                        {
                            bool isNot = false;//未知不为空是最后的and
                            List<int> ints = new List<int>();
                            foreach (var code in codes)
                            {
                                if (code != -1 || (item.ValueList.Count == 1) && "未知".Equals(item.ValueList[0]))
                                {
                                    if (code == -1)
                                    {
                                        isNot = true;
                                        continue;
                                    }
                                    ints.Add(code);
                                }

                            }
                            if (ints.Count > 0)
                            {
                                where.And(column != MyJson.SerializeObject(ints, ""));
                                where.Or(GroupEditor.AllRegion == 1);//未知情况下地域为1
                            }

                            if (isNot)
                            {
                                where.And(GroupEditor.AllRegion != 1);//未知为非1
                            }

                            break;
                        }

                    // Every code becomes a pattern for the negated ^ match, including the -1
                    // marker; when nothing resolved, the single pattern is %-1%.
                    case EFilterSign.NotIn:
                    case EFilterSign.NotContain:
                        {
                            List<Value> values = new List<Value>();
                            foreach (var code in codes)
                            {
                                values.Add("%" + code.ToString() + "%");
                            }
                            where.And(column ^ values.ToArray());
                            break;
                        }
                    // -1 is skipped, so when no name resolved the * operator is called with an
                    // empty array.
                    case EFilterSign.ApproAndIn:/*模糊并地域*/
                        {
                            List<Value> values = new List<Value>();
                            foreach (var code in codes)
                            {
                                if (code != -1)
                                {
                                    values.Add("%" + code.ToString() + "%");
                                }
                            }
                            where.And(column * values.ToArray());

                            break;
                        }
                    // Same as ApproAndIn but with the negated ^ match; each pattern here ends with
                    // two % signs.
                    case EFilterSign.ApproAndNotIn:
                        {
                            List<Value> values = new List<Value>();
                            foreach (var code in codes)
                            {
                                if (code != -1)
                                {
                                    values.Add("%" + code.ToString() + "%" + "%");
                                }
                            }
                            where.And(column ^ values.ToArray());
                            break;
                        }
                    case EFilterSign.IsNull:
                        where = column == new Value(null);
                        break;

                    case EFilterSign.IsNotNull:
                        where = column != new Value(null);
                        break;
                    default:
                        // Any other sign returns the still-empty builder, which adds no
                        // restriction.
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                MainLog.Error("GroupControl_高级搜索_数值区域", ex);
                return null;
            }
        }

        /// <summary>
        /// Adapter between the grid's enum filter callback and the numeric builder; only the filter
        /// item is passed on, and the column argument goes unused by that builder's conditions.
        /// </summary>
        private WhereBuilder CreateCustWhere(SqlColumn a, MSearchFilter b)
        {
            MSearchFilterItem item = b.FilterItem;
            return CreateCustNumericWhere(a, item);
        }

        /// <summary>
        /// Builds the local-status condition from the selected option count. With two values (both
        /// options chosen), the result is "status set" Or "status unset", key becomes null and the
        /// switch adds nothing. With one value, it is parsed as 0 or 1, and a non-numeric value
        /// also becomes 0. With a null list, an empty list or three or more values, key stays 0, so
        /// case 0 applies. If item is null, the exception is caught and an empty builder is
        /// returned.
        /// </summary>
        private WhereBuilder CreateCustNumericWhere(SqlColumn aTable, MSearchFilterItem item)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column aColumn = aTable.Column;
                int? key = 0;
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    // The two builders are complements: LocalStatus non-empty, not "0" and not
                    // null, versus empty, "0" or null.
                    WhereBuilder wBuilder1 = (GroupEditor.LocalStatus != "" & GroupEditor.LocalStatus != "0" & GroupEditor.LocalStatus != new Value(null));
                    WhereBuilder wBuilder2 = (GroupEditor.LocalStatus == "" | GroupEditor.LocalStatus == "0" | GroupEditor.LocalStatus == new Value(null));
                    //新增未下载、转替换未下载
                    where = wBuilder1 | wBuilder2;
                    key = null;
                }

                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    key = MyConvert.ToInt(item.ValueList[0], 0);
                }
                switch (key)
                {
                    // Option 0 selects rows whose local status is set, then Ors in rows with a
                    // non-zero, non-null RepeatTag.
                    case 0://新增未下载
                        where.And(GroupEditor.LocalStatus != "" & GroupEditor.LocalStatus != "0" & GroupEditor.LocalStatus != new Value(null));
                        where.Or(GroupEditor.RepeatTag != 0 & GroupEditor.RepeatTag != new Value(null));
                        break;
                    // Option 1 selects rows whose status is unset and whose RepeatTag is zero or
                    // null.
                    case 1://转替换
                        where.And(GroupEditor.LocalStatus == "" | GroupEditor.LocalStatus == "0" | GroupEditor.LocalStatus == new Value(null));
                        where.And(GroupEditor.RepeatTag == 0 | GroupEditor.RepeatTag == new Value(null));
                        break;
                    default:
                        break;
                }
                return where;
            }
            catch (Exception ex)
            {
                MainLog.Error("GroupControl_高级搜索_数值区域", ex);
                return where;
            }
        }

        #endregion

        /// <summary>
        /// 静态表头
        /// </summary>
        private void InitJwDataGrid_static()
        {
            // Runs on the thread pool, queued by InitStatic. It rebuilds _ACCond from every
            // DisplayColumn entry in the map's enumeration order and discards the grid columns
            // CreateColumn also returns; CreateColumn's template lookups use InvokeHelper.Invoke
            // because of this thread. Exceptions are logged and can leave _ACCond partly filled.
            try
            {
                _ACCond = new List<MSearchColumnType>();
                foreach (var item in Prilarix.HuiChuan.Bll.BGroup.DisplayColumn)
                {
                    this.CreateColumn(item.Value, out var ec, out var aType);

                    if (aType != null)
                    {
                        _ACCond.Add(aType);
                    }
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("InitJwDataGrid_静态数据阶段_获取DataGrid列", ex);
            }
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void InitEvent()
        {
            // Toolbar buttons; Button_CopyAccount and Button_UpdateCopy share one handler, and
            // Button_SeniorUpdate opens the batch update module through
            // GroupControl_ButtonBreakOut.
            Button_Add.Click += ButtonSave_ClickOuter;
            Button_Export.Click += Button_Export_Click;
            Button_Delete.Click += ButtonDelete_Click;
            Button_DeleteReAdd.Click += ButtonDeleteReAdd_Click;
            Button_Restore.Click += ButtonRestore_Click;
            Button_Copy.Click += ButtonCopy_Click;
            Button_Paste.Click += ButtonPaste_Click;
            Button_Cut.Click += ButtonCut_Click;
            Button_WordEdit.Click += ButtonWordEdit_Click;
            JwButtonBoxItem_UploadIsAE.Click += ButtonUploadIsAE_Click;
            JwButtonBoxItem_Upload.Click += ButtonUpload_Click;
            Button_CopyNum.Click += ButtonCopyNum_Click;
            Button_CopyAccount.Click += ButtonCopyAccount_Click;
            Button_BatchAdd.Click += ButtonBatchAdd_Click;
            Button_UpdateCopy.Click += ButtonCopyAccount_Click;
            Button_SeniorUpdate.Click += GroupControl_ButtonBreakOut;
            Button_SeniorReplace.Click += SeniorReplace;
            Button_SmartExport.Click += ButtonSmartExport_Click;

            // The grid pulls both its search indexes and its rows through delegates that end in
            // GetSearchSelectKeys, so every grid load also records the current condition used by
            // later bulk commands.
            JwDataGrid_Group.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Group.LoadData = SelectdIndexs;
            JwDataGrid_Group.SearchWatermark = "请输入推广组名称";
            JwDataGrid_Group.SearchUnique = "Group_" + 307.ToString();
            // Each selection change reloads the edit panel with the selected keys.
            JwDataGrid_Group.SelectedKeysChanged += JwDataGrid_Group_SelectedKeysChanged;

            // The edit panel asks for the selection through these callbacks, so each call reads
            // the grid's current selection; GetSearchSelectedKey gets the variant that keeps only
            // groups whose DeliveryMode is 1.
            GroupEdit.GetSelectedKey += GetSelectedIndexItem;
            GroupEdit.GetExSelectedModel += getExSelectedModel;
            GroupEdit.GetSearchSelectedKey += GetSelectedIndexsIsAE;
            GroupEdit.GetSelectedCount += GetSelectedCount;
            GroupEdit.RefreshGrid += RefreshGrid;

            // The edit panel is enabled only while at least one row is selected.
            JwDataGrid_Group.SelectedCountChanged += JwDataGrid_Group_SelectedCountChanged;
            JwDataGrid_Group.TrackingFilterEvent += TrackingFilter;
            JwDataGrid_Group.TrackingSortChangedEvent += TrackingSortChanged;
            JwDataGrid_Group.TrackingTextSearchEvent += TrackingTextSearch;
            // Header changes such as reordering are saved at once, so the next CreateColumns call
            // restores them.
            JwDataGrid_Group.ColumnHeaderChanged += ColumnHeaderChanged;

            // Template items expose UUID and TemplateName; the combo box uses UUID as the value
            // and TemplateName as the display text.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            // The template list is loaded in the background and assigned on the UI thread later.
            LoadAdvSearchTemplates();

            // Each shortcut follows the same pattern: the CommandBinding and the KeyBinding share
            // one RoutedCommand and are wired only when a hotkey is configured. The Executed
            // handlers call the button handlers with a null sender, so tracking records the
            // toolbar branch rather than the context-menu branch.
            HotkeyModel hotkey = null;
            hotkey = HotkeyManager.GetHotkey("SelectAll");
            if (hotkey != null)
            {
                CommandBinding_SelectAll.Command = _CommandSelectAll;
                CommandBinding_SelectAll.Executed += CommandSelectAll_Executed;
                KeyBinding_SelectAll.Key = hotkey.Key;
                KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
                KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Add");
            if (hotkey != null)
            {
                CommandBinding_Add.Command = _CommandInsert;
                CommandBinding_Add.Executed += CommandAdd_Executed;
                KeyBinding_Add.Key = hotkey.Key;
                KeyBinding_Add.Modifiers = hotkey.Modifier;
                KeyBinding_Add.Command = CommandBinding_Add.Command;
            }
            hotkey = HotkeyManager.GetHotkey("DeleteReAdd");
            if (hotkey != null)
            {
                CommandBinding_DeleteReAdd.Command = _CommandDeleteReAdd;
                CommandBinding_DeleteReAdd.Executed += CommandDeleteReAdd_Executed;
                KeyBinding_DeleteReAdd.Key = hotkey.Key;
                KeyBinding_DeleteReAdd.Modifiers = hotkey.Modifier;
                KeyBinding_DeleteReAdd.Command = CommandBinding_DeleteReAdd.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Delete");
            if (hotkey != null)
            {
                CommandBinding_Delete.Command = _CommandDelete;
                CommandBinding_Delete.Executed += CommandDelete_Executed;
                KeyBinding_Delete.Key = hotkey.Key;
                KeyBinding_Delete.Modifiers = hotkey.Modifier;
                KeyBinding_Delete.Command = CommandBinding_Delete.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Restore");
            if (hotkey != null)
            {
                CommandBinding_Restore.Command = _CommandRestore;
                CommandBinding_Restore.Executed += CommandRestore_Executed;
                KeyBinding_Restore.Key = hotkey.Key;
                KeyBinding_Restore.Modifiers = hotkey.Modifier;
                KeyBinding_Restore.Command = CommandBinding_Restore.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Copy");
            if (hotkey != null)
            {
                CommandBinding_Copy.Command = _CommandCopy;
                CommandBinding_Copy.Executed += CommandCopy_Executed;
                KeyBinding_Copy.Key = hotkey.Key;
                KeyBinding_Copy.Modifiers = hotkey.Modifier;
                KeyBinding_Copy.Command = CommandBinding_Copy.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Paste");
            if (hotkey != null)
            {
                CommandBinding_Paste.Command = _CommandPaste;
                CommandBinding_Paste.Executed += CommandPaste_Executed;
                KeyBinding_Paste.Key = hotkey.Key;
                KeyBinding_Paste.Modifiers = hotkey.Modifier;
                KeyBinding_Paste.Command = CommandBinding_Paste.Command;
            }
            hotkey = HotkeyManager.GetHotkey("Cut");
            if (hotkey != null)
            {
                CommandBinding_Cut.Command = _CommandCut;
                CommandBinding_Cut.Executed += CommandCut_Executed;
                KeyBinding_Cut.Key = hotkey.Key;
                KeyBinding_Cut.Modifiers = hotkey.Modifier;
                KeyBinding_Cut.Command = CommandBinding_Cut.Command;
            }

            // Context-menu items reuse the toolbar handlers; the MenuItem sender makes those
            // handlers log the right-click tracking code instead.
            Menu_Copy.Click += ButtonCopy_Click;
            Menu_Cut.Click += ButtonCut_Click;
            Menu_Paste.Click += ButtonPaste_Click;
            Menu_Delete.Click += ButtonDelete_Click;
            Menu_DeleteReAdd.Click += ButtonDeleteReAdd_Click;
            Menu_Restore.Click += ButtonRestore_Click;
            Menu_Upload.Click += ButtonUpload_Click;
            Menu_Export.Click += Button_Export_Click;
            Menu_SelectAll.Click += SelectAll;
            Menu_CopyName.Click += CopyName;
            // Double-clicking a row raises DoubleClickEvent for the selected group.
            JwDataGrid_Group.MouseDoubleClick += JwDataGrid_Group_MouseDoubleClick;
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// Each shortcut handler here delegates to the matching button handler with null arguments
        /// and logs any exception; select-all calls the grid directly and records no tracking,
        /// unlike the menu item.
        /// </summary>
        private void CommandAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonSave_ClickOuter(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandDeleteReAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonDeleteReAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandCopy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCopy_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandCut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonCut_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonDelete_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandPaste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonPaste_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandRestore_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ButtonRestore_Click(null, null);
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }

        private void CommandSelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                JwDataGrid_Group.SelectAll();
            }
            catch (Exception ex)
            {
                MainLog.Error(ex);
            }
        }
        #endregion

        #region 表格事件
        /// <summary>
        /// 表头改变处理
        /// </summary>
        private void ColumnHeaderChanged()
        {
            try
            {
                // The layout is saved under the Group configuration key, which is one of the keys
                // CreateColumns reads back when columns are rebuilt.
                DialogHelper.SaveColumnConfig(ColumnConfigEnum.Group, JwDataGrid_Group.Columns);
            }
            catch (Exception ex)
            {
                MainLog.Error("GroupControl_保存列配置", ex);
            }
        }

        /// <summary>
        /// 列宽调整
        /// </summary>
        private void ColumnWidthChanged(object sender, DragCompletedEventArgs e)
        {
            try
            {
                // Saves the layout the same way as a header change, so the new widths come back as
                // item.Width in CreateColumns.
                DialogHelper.SaveColumnConfig(ColumnConfigEnum.Group, JwDataGrid_Group.Columns);
            }
            catch (Exception ex)
            {
                MainLog.Error("GroupControl_列宽调整", ex);
            }
        }

        /// <summary>
        /// 双击编辑
        /// </summary>
        private void JwDataGrid_Group_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing is raised when no row is selected or when the selected data is not a
                // GroupItem; otherwise the group id and name are passed to subscribers.
                GroupItem item = JwDataGrid_Group.GetSelectedData() as GroupItem;
                if (item == null)
                {
                    return;
                }
                DoubleClickEvent?.Invoke(item.groupid, item.groupname);
            }
            catch (Exception ex)
            {
                MainLog.Error("组_右键编辑", ex);
            }
        }

        private void JwDataGrid_Group_SelectedCountChanged(int count, int total)
        {
            try
            {
                // A count of zero or less disables the edit panel; any positive count enables it.
                if (count <= 0)
                {
                    GroupEdit.IsEnabled = false;
                }
                else
                {
                    GroupEdit.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("组_选中数量变化", ex);
            }
        }

        private void JwDataGrid_Group_SelectedKeysChanged(List<string> keys)
        {
            try
            {
                GroupEdit.LoadData(keys);
            }
            catch (Exception ex)
            {
                MainLog.Error("组_选中项变化", ex);
            }
        }
        #endregion

        #region 按钮操作

        /// <summary>
        /// 推广组新增
        /// </summary>
        /// <returns></returns>
        private void ButtonSave_ClickOuter(object sender,RoutedEventArgs e)
        {
            // Tracking runs before the permission check, so the click is logged even when
            // JudgeEdit refuses. Tree accounts missing from AppConfig.AccountList are dropped.
            // After the creation dialog returns, the tree counts for the collected accounts are
            // reloaded and the grid is refreshed; the dialog's result is not checked.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.TA, 1003000, "新增", "点击");
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }

                var accItems = new List<AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    var accItem = AppConfig.AccountList.Find(p => p.Aid == item.accId);
                    if (accItem != null)
                    {
                        accItems.Add(accItem);
                    }
                }
                var control = new GroupCreateControl();

                ShellWindow.PopupShowDialog("新增推广组", control, Window.GetWindow(this));
                // Each account becomes one entry with its platform cast to int and a null key
                // list.
                this.ReloadTreeGroupEvent?.Invoke(accItems.Select(a => new QuaveNor.Model.SelectedIndex<long>((int)a.Plat, a.Aid, null)).ToList());
                RefreshData();
                TrackingManager.ClickAsync(ETrackCode.TA, 1003001, "新增推广组", "点击");
            }
            catch (Exception ex)
            {
                MainLog.Error("组_新增点击", ex);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                // The selected count is stored for ExportExecute, which compares it with the
                // number of rows it actually writes.
                _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "导出");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1002000, "导出", "点击");
                }
                string filePath = AppConfig.Method.GetExportPathEvent();
                // Cleared before the dialog, so a cancelled dialog does not leave a previous file
                // name behind.
                _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog save = new Microsoft.Win32.SaveFileDialog();
                save.InitialDirectory = filePath;
                // The suggested name is produced by FileHelper from the export directory, a base
                // name and the .csv extension.
                save.FileName = FileHelper.FileAttachNum_FileName(filePath, "推广组", ".csv");
                save.DefaultExt = ".csv";
                save.Filter = "CSV文件|*.csv";
                save.RestoreDirectory = true;
                if (save.ShowDialog() == false)
                {
                    return;
                }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(save.FileName);
                // The chosen directory is saved as the starting point for the next export.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = save.FileName;
                #region 列
                _ColumnsList = new List<ExGridDataColumn>();
                var jwColumns = this.JwDataGrid_Group.GetJwColumns();
                if (jwColumns == null || jwColumns.Count <= 0)
                {
                    // With no grid columns, the method returns before the progress window opens,
                    // so nothing is exported.
                    return;
                }
                foreach (var item in jwColumns)
                {
                    // Only visible columns are exported, and the status and tag columns are
                    // excluded by comparing names without regard to case.
                    if (item.Visibility == Visibility.Visible && item.Column.Name.ToLower().Equals(GroupEditor.EditorTag.Name.ToLower())== false
                        && item.Column.Name.ToLower().Equals(GroupEditor.LocalStatus.Name.ToLower()) == false)
                    {
                        _ColumnsList.Add(item);
                    }
                }
                _title = "推广组";
                // The progress window runs ExportExecute, which reads the fields set above.
                DialogHelper.ProgressWindowShow(_title, "正在导出中。。。", this.ExportExecute, null, 0);
                #endregion
            }
            catch (Exception ex)
            {
                MainLog.Error("组_分享文件", ex);
            }
        }

        /// <summary>
        /// 智能导出
        /// </summary>
        private void ButtonSmartExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Smart export is handed the grid and the group material type and does the rest
                // itself.
                ExportHelper.SmartFeedExport(ELocalMateriayType.Group, JwDataGrid_Group, null);
            }
            catch (Exception ex)
            {
                MainLog.Error("组_智能导出", ex);
            }
        }

        /// <summary>
        /// Turns a raw cell value into display text. Null becomes "-", tag 0 becomes null, enum
        /// columns become their descriptions, and bid -1 becomes the not-set label. In the default
        /// case, a DateTime value of 0 becomes "-" and a Double of 0 becomes "-"; any other Double
        /// is shown as a percent when the title contains 率 or 均价, and otherwise as a plain number.
        /// Values that match none of these come back unchanged, and so do values that make the
        /// conversion throw.
        /// </summary>
        private object GetRowNameContent(Column key, object value)
        {
            string tag;
            try
            {
                if (value == null)
                {
                    return "-";
                }
                tag = key.Name.ToLower();
                switch (tag)
                {
                    case "exceptiontag":
                            {
                                int tagValue = MyConvert.ToInt(value, 0);
                                // A tag of 0 yields null rather than "-", so rows without a tag
                                // show nothing.
                                if (tagValue == 0)
                                {
                                    return null;
                                }
                                return ((ETagType)tagValue).ToDesc();
                            }
                    case "pause":
                            {
                                return CommonTypeManager.GetPauseDesc(value);
                            }
                    case "deliverymode":
                        {
                            return ((EDeliveryMode)MyConvert.ToInt(value, 0)).ToDesc();
                        }
                    case "objectivetype":
                        {
                            return ((EObjType)MyConvert.ToInt(value, 0)).ToDesc();
                        }
                    case "bid":
                        {
                            // The value is rounded through the 0.00 format and printed with
                            // double.ToString, so trailing zeros are not kept; for example, 1.50
                            // prints as 1.5.
                            double bid = MyConvert.ToDoubleFormat(value, "0.00");
                            if (bid == -1)
                            {
                                return "未设置";
                            }
                            return bid.ToString();
                        }
                    default:
                        if (key.Type == DataType.DateTime && MyConvert.ToInt(value, 0) == 0)
                        {
                            return "-";
                        }
                        if (key.Type == DataType.Double)
                        {
                            double num = MyConvert.ToDouble(value, 0);
                            if (num == 0)
                            {
                                return "-";
                            }
                            if (key.Title.IndexOf("率") >= 0 || key.Title.IndexOf("均价") >= 0)
                            {
                                return DisplayHelper.DoublePercent(num);
                            }
                            else
                            {
                                return DisplayHelper.Double(num);
                            }
                        }
                        // Non-Double, non-DateTime values fall through to the final return
                        // unchanged.
                        break;
                }
                return value;
            }
            catch (Exception ex)
            {
                MainLog.Error("GetColumnNameContent", ex);
                return value;
            }
        }
        /// <summary>
        /// The grid query selects every DisplayColumn from the group list. The inner join on
        /// GroupEditor keeps only groups that have an editor row, and the left join on the report
        /// statistics keeps groups even when they have no statistics yet.
        /// </summary>
        private Command GetCommand()
        {
            Command command = HcDb.GroupList.Select(Prilarix.HuiChuan.Bll.BGroup.DisplayColumn.Values.ToArray());
            command.InnerJoin(GroupEditor, new ColumnPair(HcDb.GroupList.GroupId, GroupEditor.GroupId));
            command.LeftJoin(HcDb.GroupList, GroupReportConvertStatis, new ColumnPair(HcDb.GroupList.GroupId, GroupReportConvertStatis.GroupId));
            return command;
        }

        #endregion

        #region 获取选中的key
        /// <summary>
        /// 获取选中的key
        /// </summary>
        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Group.GetSelectedKeys();
        }

        /// <summary>
        /// 获取选中的key
        /// </summary>
        private List<QuaveNor.Model.SelectedIndex<long>> GetSelectedIndexItem()
        {
            // Flattens the platform → account → group-id grouping into one SelectedIndex per
            // platform and account. For example, groups 5 and 6 in account 100 on platform 2 give
            // the single entry (2, 100, [5, 6]). An exception is logged and returns whatever
            // entries were collected before it.
            List<QuaveNor.Model.SelectedIndex<long>> keys = new List<QuaveNor.Model.SelectedIndex<long>>();

            try
            {
                foreach (var item1 in ConvertAccountSearchKey(JwDataGrid_Group.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> item2 in item1.Value)
                    {
                        keys.Add(new QuaveNor.Model.SelectedIndex<long>(item1.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("GetSelectedKeys", ex);
            }

            return keys;
        }

        /// <summary>
        /// 在界面线程获取选中的key并按账户分组
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedDic()
        {
            // The grid is read through InvokeHelper.Invoke because this method is also handed to
            // UploadWindow as a delegate, and it may be called from a thread other than the UI
            // thread. The keys are then grouped by account id only.
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Group.GetSelectedKeys();
            });
            return Convert(keys);
        }

        /// <summary>
        /// 根据key分组
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by DBIndex.ID, ignoring the platform. For example, (100, 5), (100, 6)
            // and (200, 7) give {100: [5, 6], 200: [7]}. Duplicate keys are kept. The direct
            // (long) cast requires Key[0] to be a boxed long, unlike ConvertAccountSearchKey,
            // which converts through MyConvert.ToLong and falls back to 0.
            Dictionary<long, List<long>> mDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!mDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    mDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                mDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return mDic;
        }

        /// <summary>
        /// 获取选中数量
        /// </summary>
        /// <returns></returns>
        private int GetSelectedCount()
        {
            return JwDataGrid_Group.SelectedCount;
        }

        /// <summary>
        /// 根据Platid分组 组Id分组GroupId
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertAccountSearchKey(List<SearchKey> aKeys)
        {
            // Builds a two-level grouping, platform then account, with the group ids as the leaf
            // list; an empty selection returns an empty dictionary.
            Dictionary<int, Dictionary<long, List<long>>> mDic = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] aKey_Items = aKeys.ToArray();
            if (aKey_Items == null || aKey_Items.Length == 0)
            {
                return mDic;
            }
            foreach (var item in aKey_Items)
            {
                int platId = item.DBIndex.Plat;
                long acc = item.DBIndex.ID;
                long key = MyConvert.ToLong(item.Key[0], 0);
                if (!mDic.ContainsKey(platId))
                {
                    mDic[platId] = new Dictionary<long, List<long>>();
                }
                if (!mDic[platId].ContainsKey(acc))
                {
                    mDic[platId][acc] = new List<long>();
                }
                mDic[platId][acc].Add(key);
            }
            return mDic;
        }

        /// <summary>
        /// 根据Platid分组 组Id分组GroupId 元素文字相似上传
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> ConvertAccountSearchKeyIsAE(List<SearchKey> aKeys)
        {
            // Same grouping as ConvertAccountSearchKey but filtered by delivery mode. The (int)
            // cast requires the row value to be a boxed int.
            Dictionary<int, Dictionary<long, List<long>>> mDic = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] aKey_Items = aKeys.ToArray();
            if (aKey_Items == null || aKey_Items.Length == 0)
            {
                return mDic;
            }
            foreach (var item in aKey_Items)
            {
                //非智能投放的组，不允许元素文字相似上传
                if ((int)item[GroupEditor.DeliveryMode] != 1)
                {
                    continue;
                }
                int platId = item.DBIndex.Plat;
                long acc = item.DBIndex.ID;
                long key = MyConvert.ToLong(item.Key[0], 0);
                if (!mDic.ContainsKey(platId))
                {
                    mDic[platId] = new Dictionary<long, List<long>>();
                }
                if (!mDic[platId].ContainsKey(acc))
                {
                    mDic[platId][acc] = new List<long>();
                }
                mDic[platId][acc].Add(key);
            }
            return mDic;
        }

        #endregion

        #region 右键
        /// <summary>
        /// 选中1 编辑处理
        /// </summary>
        /// <returns></returns>
        private GroupItem Get()
        {
            // Returns a group only when exactly one key is selected; it returns null when nothing
            // is selected, when several keys are selected, or when the key is not a GroupItem.
            var keys = JwDataGrid_Group.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as GroupItem;
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void SelectAll(object sender, RoutedEventArgs e)
        {
            // The menu path records tracking, while the select-all shortcut does not.
            TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "全选");
            JwDataGrid_Group.SelectAll();
        }

        /// <summary>
        /// 复制名称
        /// </summary>
        private void CopyName(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refuses an empty selection and any selection above 5000 rows. Passes
                // GetSelectedKeys and Convert as delegates, so the copy manager reads and groups
                // the selection itself.
                int count = JwDataGrid_Group.SelectedCount;
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (count > 5000)
                {
                    PopupNotice.Show("数据选择暂时不能超过5000条", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "复制名称");
                CommandManager.CopyManager.CopyGroup(GetSelectedKeys, Convert, count, true);
            }
            catch (Exception ex)
            {
                MainLog.Error("组_复制名称", ex);
            }
        }
        /// <summary>
        /// 高级替换
        /// </summary>
        private void SeniorReplace(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs at least one selected row. The module receives the selection helper, the
                // grid and search indexes rebuilt from the last recorded grid condition, so "all
                // matching" rows can be resolved per account; RefreshGrid runs when the module
                // finishes. If the grid has not requested data yet, the stored condition is null
                // and GetSearchSelectKeys returns null after logging.
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1010000, "高级编辑", "高级替换");
                ModuleSeniorReplace module = new ModuleSeniorReplace(ELocalMateriayType.Group, 
                    count, 
                    GetSelectKeyHelper.getExSelectedKeys, 
                    JwDataGrid_Group, 
                    GetSearchSelectKeys(_BaseCondExGridDataCondition), 
                    Prilarix.HuiChuan.Bll.BGroup.SeniorReplaceName, 
                    RefreshGrid);
                ShellWindow.PopupShowDialog("高级替换", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error( "推广组_选择全部_高级替换", ex);
            }
        }
        /// <summary>
        /// 元素编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonWordEdit_Click(object sender, RoutedEventArgs e)
        {
            // The permission check sits outside the try block, so an exception in JudgeEdit is not
            // caught here.
            if (!DialogHelper.JudgeEdit())
            {
                return;
            }
            //推广组_元素编辑
            try
            {
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1010000, "高级编辑", "元素编辑");
                // Each edit type is bound to a BGroup routine; the module calls the one matching
                // the user's choice with a progress object, an account and the selection model.
                var funcs = new Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>>();
                funcs.Add(EWordEditType.Insert, Prilarix.HuiChuan.Bll.BGroup.WordEditCommon);
                funcs.Add(EWordEditType.Replace, Prilarix.HuiChuan.Bll.BGroup.WordEditReplace);
                funcs.Add(EWordEditType.ReplaceAe, Prilarix.HuiChuan.Bll.BGroup.WordEditInsert);
                funcs.Add(EWordEditType.Del, Prilarix.HuiChuan.Bll.BGroup.WordEditDelete);

                var module = new ModuleWordEdit(ELocalMateriayType.Group,
                    count,
                    GetSelectKeyHelper.getExSelectedKeys,
                    JwDataGrid_Group,
                    GetSearchSelectKeys(_BaseCondExGridDataCondition),
                    funcs,
                    RefreshGrid,
                    _WordEditModel);

                ShellWindow.PopupShowDialog("元素编辑", module, Window.GetWindow(this));
                // Keeping the dialog's settings lets the next element edit start from them; a null
                // result keeps the earlier settings.
                if (module.Result.Data != null)
                {
                    _WordEditModel = module.Result.Data;
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("组_元素编辑", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                // A zero selection is refused. The delete manager receives the same selection
                // helper, grid and recorded search indexes as the other bulk commands, together
                // with BGroup.DeleteGroup as the routine to run.
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "删除");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1005000, "删除", "点击");
                }
                CommandManager.DeleteManager.Delete_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Group, GetSearchSelectKeys(_BaseCondExGridDataCondition), count, ELocalMateriayType.Group, Prilarix.HuiChuan.Bll.BGroup.DeleteGroup);
            }
            catch (Exception ex)
            {
                MainLog.Error("ProtoButtonDelete", ex);
            }
        }

        /// <summary>
        /// 删除并重新添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "删除并重新添加");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1005001, "删除并重新添加", "点击");
                }
                // The count given to the manager covers the selected groups plus every plan under
                // them, counted per account in its own database. For example, two groups with
                // three plans in one account and one group with no plans in another give 3 + 3 =
                // 6.
                var selected = GetSelectedDic();
                int planCount = 0;
                foreach (var accId in selected.Keys)
                {
                    planCount += GetPlanCountByGroupId(accId, selected[accId]);
                }
                int groupCount = 0;
                foreach (var accId in selected.Keys)
                {
                    groupCount += selected[accId].Count;
                }
                count = groupCount + planCount;

                CommandManager.DeleteManager.DeleReAdd_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Group, GetSearchSelectKeys(_BaseCondExGridDataCondition), count, ELocalMateriayType.Group, Prilarix.HuiChuan.Bll.BGroup.DeleteReAddGroup);
            }
            catch (Exception ex)
            {
                MainLog.Error("ProtoButtonDeleteReAdd", ex);
            }
        }
        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRestore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                int count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "恢复");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1009000, "恢复", "点击");
                }
                // The same group-plus-plan count as delete-and-re-add is used here, so the
                // progress total covers both the restored groups and their plans.
                var selected = GetSelectedDic();
                int planCount = 0;
                foreach (var accId in selected.Keys)
                {
                    planCount += GetPlanCountByGroupId(accId, selected[accId]);
                }
                int groupCount = 0;
                foreach (var accId in selected.Keys)
                {
                    groupCount += selected[accId].Count;
                }
                count = groupCount + planCount;
                CommandManager.RestoreManager.Restore_New(GetSelectKeyHelper.getExSelectedKeys, JwDataGrid_Group, GetSearchSelectKeys(_BaseCondExGridDataCondition), count, ELocalMateriayType.Group, Prilarix.HuiChuan.Bll.BGroup.RestoreGroup);
            }
            catch (Exception ex)
            {
                MainLog.Error("ProtoButtonRestore", ex);
            }
        }

        /// <summary>
        /// 获取组下计划数量
        /// </summary>
        public int GetPlanCountByGroupId(long accId, List<long> groupIds)
        {
            // Counts PlanList rows whose GroupId is in the given list, run against the account's
            // own database from DBKeyHelper.
            Command command = HcDb.PlanList.Select();
            command.WhereBuilder = HcDb.PlanList.GroupId == groupIds.ToArray();
            return command.ExecuteCount(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                // Copy only records the selection through CopyManager, with the copy columns and
                // the Copy edit type; the paste handler later reads it back from
                // CopyCutPasteHelper.
                var count = GetSelectedCount();
                if (count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "复制");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1006000, "复制", "点击");
                }
                CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, Prilarix.HuiChuan.Bll.BGroup.mCopyColumn, ELocalMateriayType.Group, CopyCutPasteType.Copy, Prilarix.HuiChuan.Bll.BGroup.Copy);
            }
            catch (Exception ex)
            {
                MainLog.Error("组_复制_", ex);
            }
        }

        /// <summary>
        /// 粘帖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPaste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking runs before the permission check. Paste stops silently when the stored
                // clipboard model is not a group selection. The real work runs in the dialog's
                // submit handler, after target accounts are chosen.
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "粘贴");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1008000, "粘贴", "点击");
                }
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }

                var model = CopyCutPasteHelper.GetModel();
                if (model.DataType != ELocalMateriayType.Group)
                {
                    return;
                }
                ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();

                moduleBatchCopy.SetType(ELocalMateriayType.Group, ELocalMateriayType.Unit);
                moduleBatchCopy.SetWarning("粘贴会将【推广组】及其下属内容复制到所选账户");

                moduleBatchCopy.ClickSubmit += (pp, bb) =>
                 {
                     // The keys of the result are the target accounts to paste into.
                     Dictionary<long, Dictionary<long, List<long>>> selectParent = moduleBatchCopy.Result.Data;
                     var cacheModel = CopyCutPasteHelper.GetModel();

                     // The clipboard is read again at submit time and its indexes are grouped by
                     // source account. The plan count is queried from each source account's
                     // database.
                     var _SourceDic = Convert(cacheModel.Indexs);
                     //统计数量
                     int planNumber = 0;
                     foreach (var item in _SourceDic.Keys)
                     {
                         planNumber += GetPlanCountByGroupId(item, _SourceDic[item]);
                     }

                     int count_old = 0;
                     foreach (var item in _SourceDic.Keys)
                     {
                         count_old += _SourceDic[item].Count;
                     }
                     // The total is source groups plus their plans, times the number of targets.
                     // For example, two groups with four plans pasted into three accounts gives (2
                     // + 4) × 3 = 18.
                     int maxCount = (count_old + planNumber) * selectParent.Keys.Count;

                     string title = "批量粘贴";
                     Progress progress = new Progress(title, null);
                     DialogHelper.ProgressWindowShow(progress, title, "正在粘贴中，请稍候...", (customprogress) =>
                     {
                         customprogress.ReportProgress(0, maxCount);
                         progress.SetValue(0);
                         progress.TotalValue = maxCount;

                         // Targets are pasted in parallel and share one Progress object. A target
                         // checks cancellation only before it starts, so pastes already running
                         // are not stopped.
                         Parallel.ForEach(selectParent.Keys, (acc) =>
                         {
                             if (progress.IsCancel)
                             {
                                 return;
                             }
                             Prilarix.HuiChuan.Bll.BGroup.Paste(acc, progress, cacheModel.EditType, _SourceDic);
                         });

                         // On cancel, SendComplete is skipped.
                         if (progress.IsCancel)
                         {
                             return;
                         }

                         customprogress.SendComplete();
                     }, null, 100);

                     var acclist = selectParent.Keys.ToList();

                     // For a cut, the source accounts are added to the refresh list, with
                     // duplicates removed, and are refreshed a second time below.
                     if (cacheModel.EditType == CopyCutPasteType.Cut)
                     {
                         acclist.AddRange(_SourceDic.Keys.ToList());
                         acclist = acclist.Distinct().ToList();
                     }

                     TrackingManager.ClickAsync(ETrackCode.TA, 1008001, "批量粘贴", "点击");

                     CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Group, acclist);

                     if (cacheModel.EditType == CopyCutPasteType.Cut)
                     {
                         CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Group, _SourceDic.Keys.ToList());
                     }


                     // The dialog receives the module's own result whether or not the paste was
                     // cancelled.
                     return moduleBatchCopy.Result;
                 };

                ShellWindow.PopupShowDialog("批量粘贴", moduleBatchCopy, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("ProtoButtonPaste", ex);
            }
        }
        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCut_Click(object sender, RoutedEventArgs e)
        {
            // Unlike most handlers, this one has no try block. A cut is recorded exactly like a
            // copy but with the Cut edit type, which the paste handler uses to refresh the source
            // accounts as well.
            if (!DialogHelper.JudgeEdit())
            {
                return;
            }
            int count = GetSelectedCount();
            if (count == 0)
            {
                PopupNotice.Show("请选择要操作的数据", "提示", false);
                return;
            }
            if (sender is MenuItem)
            {
                TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "剪切");
            }
            else
            {
                TrackingManager.ClickAsync(ETrackCode.TA, 1007000, "剪切", "点击");
            }

            CommandManager.CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, Prilarix.HuiChuan.Bll.BGroup.mCopyColumn, ELocalMateriayType.Group, CopyCutPasteType.Cut, Prilarix.HuiChuan.Bll.BGroup.Copy);
        }
        /// <summary>
        /// 签约上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                // Checks the grid's count directly rather than through GetSelectedCount; both read
                // the same SelectedCount.
                if (JwDataGrid_Group.SelectedCount == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                //上传弹窗
                if (sender is MenuItem)
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1014000, "右键菜单", "上传");
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.TA, 1001000, "上传", "上传按钮");
                }
                // UploadWindow gets the GetSelectedDic delegate rather than a snapshot, so it
                // reads the selection when it calls it; the false flag distinguishes this from the
                // element-similar upload, which passes true.
                var model = new UploadWindow(GetSelectedDic, ELocalMateriayType.Group, false);
                ShellWindow.PopupShowDialog("上传", model, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("Button_ButtonUpload", ex);
            }
        }

        /// <summary>
        /// 元素相似上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonUploadIsAE_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                if (JwDataGrid_Group.SelectedCount == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1001000, "上传", "元素相似上传");
                // Same window as the normal upload, but with the flag set to true.
                var model = new UploadWindow(GetSelectedDic, ELocalMateriayType.Group, true);
                ShellWindow.PopupShowDialog("上传", model, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("推广计划_菜单元素文字近似上传", ex);
            }
        }

        /// <summary>
        /// 批量信息操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBatchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking runs before the permission check, so refused clicks are still logged.
                TrackingManager.ClickAsync(ETrackCode.TA, 1004000, "批量新增", "点击");
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var model = new ModuleBatchAddAction();
                model.SetType(ELocalMateriayType.Group, EExBatchTreeType.Account, EPlanBatchAddType.Normal, true);
                ShellWindow.PopupShowDialog("批量新增推广组", model, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error( "组_批量新增_菜单", ex);
            }
        }

        public GetExSelectedModel getExSelectedModel()
        {
            // Combines the grid selection with search indexes rebuilt from the last recorded
            // condition into the model the edit panel asks for.
            return GetSelectKeyHelper.getExSelectedKeys(JwDataGrid_Group, GetSearchSelectKeys(_BaseCondExGridDataCondition));
        }

        /// <summary>
        /// 获取选中的key
        /// </summary>
        private List<QuaveNor.Model.SelectedIndex<long>> GetSelectedIndexsIsAE()
        {
            // Same flattening as GetSelectedIndexItem, but the groups come from
            // ConvertAccountSearchKeyIsAE.
            List<QuaveNor.Model.SelectedIndex<long>> keys = new List<QuaveNor.Model.SelectedIndex<long>>();

            try
            {
                foreach (var item1 in ConvertAccountSearchKeyIsAE(JwDataGrid_Group.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> item2 in item1.Value)
                    {
                        keys.Add(new QuaveNor.Model.SelectedIndex<long>(item1.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                MainLog.Error("GetSelectedKeys", ex);
            }

            return keys;
        }

        /// <summary>
        /// 编辑批量操作
        /// </summary>
        private void GroupControl_ButtonBreakOut(object sender, RoutedEventArgs e)
        {
            try
            {
                // The batch update module gets only the material type and the refresh callback,
                // not the current selection.
                ModuleSeniorUpdate module = new ModuleSeniorUpdate(ELocalMateriayType.Group, RefreshGrid);
                ShellWindow.PopupShowDialog("编辑批量", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error("ButtonBreakOut_编辑批量", ex);
            }
        }
        /// <summary>
        /// 复制账户
        /// </summary>
        private void ButtonCopyAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks the copy permission instead of JudgeEdit. The selection must come from
                // exactly one platform-and-account pair.
                if (!DialogHelper.Power(EPermissionOper.COPY))
                {
                    return;
                }
                var sourceItems = GetSelectedIndexItem();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sourceItems.Count > 1)
                {
                    PopupNotice.Show("暂不支持多个账户复制组", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1006002, "复制账户", "复制到账户");
                long targetAccountId = 0;
                string targetAccountName = null;

                var accounts = JwButton_Edit_Account();

                // The loop keeps the last entry; JwButton_Edit_Account returns at most one, and an
                // empty result leaves the name null, which ends the copy here.
                foreach (var item in accounts)
                {
                    targetAccountId = item.Key;
                    targetAccountName = item.Value;
                }
                if (string.IsNullOrEmpty(targetAccountName))
                {
                    return;
                }
                var sourceAccountName = string.Empty;
                var accountItem = AppConfig.AccountList.Find(p => p.Aid == sourceItems[0].accId && p.Plat == EPlatform.BelnoDex);
                if (accountItem != null)
                {
                    sourceAccountName = accountItem.AName;
                }
                // accountItem is used here without a null check. The source account must be in
                // AccountList as an BelnoDex account.
                var accFromId = accountItem.Aid;
                var accFromName = accountItem.AName;
                var groupIds = sourceItems[0].keys;
                var command = GroupEditor.Select(GroupEditor.DeliveryMode, GroupEditor.GroupId);
                command.WhereBuilder = GroupEditor.GroupId == groupIds.ToArray();
                // The delivery mode of the selected groups is read from the source account's
                // database.
                var searchList = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accFromId));
                var groups = new List<long>();
                foreach (var item in searchList.Read())
                {

                    // Groups whose DeliveryMode is 1 are left out of this copy, the reverse of the
                    // element-similar filter; the cast requires a boxed int.
                    if ((int)item[GroupEditor.DeliveryMode] == 1)
                    {
                        continue;
                    }
                    groups.Add((long)item[GroupEditor.GroupId]);
                }
                var copy = new ModuleNewCopy()
                {
                    Width = 960,
                    Height = 550,
                };
                copy.SetAccount(accFromId, accFromName, targetAccountId, targetAccountName);
                copy.SetGroups(groups);
                copy.InitControl();
                ShellWindow.PopupShowDialog("复制", copy, Window.GetWindow(this));
                // Only when the dialog reports changes are the tree counts for the source and
                // target accounts reloaded on the thread pool and the grid refreshed. The
                // completion tracking below runs either way.
                if (copy.IsFresh)
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);
                        var result = new List<QuaveNor.Model.SelectedIndex<long>>();
                        result.Add(new QuaveNor.Model.SelectedIndex<long>(8, targetAccountId, new List<long>()));
                        ReloadTreeGroupEvent?.Invoke(result);
                    }, "");
                    RefreshData();
                }

                TrackingManager.ClickAsync(ETrackCode.TA, 1006003, "复制完成", "复制到账户");
            }
            catch (Exception ex)
            {
                MainLog.Error("组_复制账户", ex);
            }
        }

        /// <summary>
        /// 复制到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCopyTo_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the copy-to-account handler, with three differences: it checks
            // JudgeEdit instead of the copy permission, it passes every selected group id without
            // a delivery-mode filter, and it uses ModuleCopy with a ModuleAccountCopyItem. The
            // target account is chosen before tracking runs, and the module is created before the
            // empty-name check.
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var sourceItems = GetSelectedIndexItem();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                if (sourceItems.Count > 1)
                {
                    PopupNotice.Show("暂不支持多个账户复制组", "提示", false);
                    return;
                }
                long targetAccountId = 0;
                string targetAccountName = null;

                var accounts = JwButton_Edit_Account();

                TrackingManager.ClickAsync(ETrackCode.TA, 1001000, "复制到", "点击");
                var sourceAccountName = string.Empty;
                var accountItem = AppConfig.AccountList.Find(p => p.Aid == sourceItems[0].accId && p.Plat == EPlatform.BelnoDex);
                if (accountItem != null)
                {
                    sourceAccountName = accountItem.AName;
                }

                var copy = new ModuleCopy()
                {
                    Width = 960,
                    Height = 550,
                };

                foreach (var item in accounts)
                {
                    targetAccountId = item.Key;
                    targetAccountName = item.Value;
                }
                if (string.IsNullOrEmpty(targetAccountName))
                {
                    return;
                }
             
                copy.SetValue(new ModuleAccountCopyItem()
                {
                    AccountId = sourceItems[0].accId,
                    AccountName = sourceAccountName,
                    GroupIds = sourceItems[0].keys,
                    TarAccountId = targetAccountId,
                    TarAccountName = targetAccountName
                });

                ShellWindow.PopupShowDialog("复制", copy, Window.GetWindow(this));
                if (copy.IsFresh)
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);

                        var result = new List<QuaveNor.Model.SelectedIndex<long>>();
                        // The target reload uses the account id reported by the copy module rather
                        // than the locally chosen one.
                        result.Add(new QuaveNor.Model.SelectedIndex<long>(8, copy.TarAccountId, new List<long>()));
                        ReloadTreeGroupEvent?.Invoke(result);
                    }, "");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                MainLog.Error( "组_复制账户", ex);
            }
        }

        /// <summary>
        /// 选择目标账户
        /// </summary>
        private Dictionary<long, string> JwButton_Edit_Account()
        {
            // Shows a single-select account picker. It returns an empty dictionary when the dialog
            // is cancelled or nothing is chosen. Otherwise it returns one entry: the first item's
            // key converted to long, which is 0 when that fails, mapped to its display text.
            var result = new Dictionary<long, string>();
            var module = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400,
            };
            module.SelectBox.Title = "选择账户";
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.Single;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = SelectionMode.Single;
            module.SetItemsSource(AccountHelper.GetAccountItems(), true);
            if (!ShellWindow.PopupShowDialog("选择账户", module, Window.GetWindow(this)))
            {
                return result;
            }
            var items = module.Result.Data;
            if (items.Count <= 0)
            {
                return result;
            }
            var first = items[0];
            long accountId = MyConvert.ToLong(first.Key, 0);
            result.Add(accountId, first.Value);
            return result;
        }

        /// <summary>
        /// 批量复制编号
        /// </summary>
        private void ButtonCopyNum_Click(object sender, RoutedEventArgs e)
        {
            // After a permission check and a non-empty selection, the module shows the selected
            // count. On submit, ProgressWindowShow runs one Progress per platform-and-account
            // entry from GetSelectedIndexItem, and each calls EasyCopyHelper.GroupCopy for every
            // group id with the chosen number. The two string lists are the header lists the
            // progress window is given for its result table. The grid refreshes only when the
            // dialog returns true.
            try
            {
                if (!DialogHelper.JudgeEdit())
                {
                    return;
                }
                var sourceItems = GetSelectedIndexItem();
                if (sourceItems == null || sourceItems.Count == 0)
                {
                    PopupNotice.Show("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.TA, 1006002, "复制账户", "批量复制编号");
                var module = new ModuleCopyNumGroup();
                module.SetShow(JwDataGrid_Group.SelectedCount);
                module.ClickSubmit += (btn, data) =>
                {
                    var copyValue = module.Result.Data;
                    // idx is captured by every progress function and never reset, so progress
                    // values keep counting 1, 2, 3 and onward across all accounts.
                    var idx = 1;
                    var result = DialogHelper.ProgressWindowShow<long>(GetSelectedIndexItem, (item) =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            foreach (var id in item.keys)
                            {
                                EasyCopyHelper.GroupCopy(item.accId, id, copyValue.Num, sp);
                                p.SetValue(idx++);
                            }
                            return ProgressState.Success;
                        };
                        return sp;
                    },
                    "批量复制",
                    new List<string>()
                    {
                        "AppId",
                        "AccountId",
                        "GroupId",
                        "推广组名称",
                        "批量复制数量",
                        "预计复制",
                        "推广组后台ID",
                        "创意后台ID"
                    }, 
                    new List<string>() 
                    {
                        "AccountId",
                        "批量复制数量"
                    });

                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(GetSelectedIndexItem());
                    },"");
                    TrackingManager.ClickAsync(ETrackCode.TA, 1006003, "复制完成", "批量复制编号");
                    // A State of 0 hands the module's own result back to the dialog; any other
                    // state passes the progress result through.
                    if (result.State == 0)
                    {
                        return module.Result;
                    }
                    return result;
                };

                if (ShellWindow.PopupShowDialog("复制", module, Window.GetWindow(this)))
                {
                    RefreshData();
                }

            }
            catch (Exception ex)
            {
                MainLog.Error("组_复制编号", ex);
            }
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// Asks the grid to reload, which goes back through SelectdIndexs and GetSearchSelectKeys
        /// with the grid's current condition.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Group.ToRefreshData();
        }
        #endregion

        #region 搜索处理

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condEvent)
        {
            return GetSearchSelectKeys(condEvent);
        }

        /// <summary>
        /// Records the condition for the bulk commands, then builds one SearchIndex per tree
        /// account for that account's database. When the tree supplies first-level or
        /// half-first-level ids, the index is limited to those group ids and the grid's where is
        /// added with And; otherwise the grid's where is used alone. For example, ids [1, 2] and
        /// [3] give GroupId in [1, 2, 3] and then the grid condition. An empty tree gives an empty
        /// array; any exception returns null.
        /// </summary>
        private SearchIndex[] GetSearchSelectKeys(ExGridDataCondition condEvent)
        {
            try
            {
                _BaseCondExGridDataCondition = condEvent;

                List<SearchIndex> aKeys = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    var aIndex = new SearchIndex();
                    aIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    List<long> levelids = new List<long>();
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        levelids.AddRange(item.FirstLevelIds);
                    }
                    if (item.HalfFirstLevelIds != null && item.HalfFirstLevelIds.Count > 0)
                    {
                        levelids.AddRange(item.HalfFirstLevelIds);
                    }
                    if (levelids != null && levelids.Count > 0)
                    {
                        aIndex.Where = HcDb.GroupList.GroupId == levelids.ToArray();
                    }
                    if (aIndex.Where == null)
                    {
                        aIndex.Where = condEvent.Where;
                    }
                    else
                    {
                        aIndex.Where.And(condEvent.Where);
                    }
                    aKeys.Add(aIndex);
                    // Report statistics are prepared for each account database before the query
                    // joins GroupReportConvertStatis.
                    DBKeyHelper.ReportStatis(GroupReportConvertStatis, aIndex.Index);
                }

                // The grid's sort goes to the cache. Sorting by StatusMain also adds RepeatTag as
                // a secondary sort in the same direction.
                _SC.Sort = condEvent.Sort;

                var groupSort = condEvent.Sort.Items.Find(p => p.SqlColumn.Name == "StatusMain");
                if (groupSort != null)
                {
                    _SC.Sort.AddValue(new SqlColumnSort(GroupEditor.RepeatTag, groupSort.Sort));
                }

                return aKeys.ToArray();
            }
            catch (Exception ex)
            {
                MainLog.Error("GetSearchSelectKeys", ex);
                return null;
            }
        }

        /// <summary>
        /// 高级搜索条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Combines every template condition with And. Region conditions go through
            // CreateRegionCustWhere; conditions that produce no clause, or null, are skipped. For
            // string columns, IsNull and IsNotNull are rewritten in place to Equal and NotEqual
            // against an empty string. Because the rewrite changes the template's own condition
            // objects, a later call sees the rewritten sign. A null or empty list gives an empty
            // builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                Column column = condition.Column;
                if (condition.Column.Name.ToLower() == "regions")
                {
                    WhereBuilder regionWhere = CreateRegionCustWhere(column, condition.Filter);
                    if (regionWhere != null && regionWhere.WhereCount > 0)
                    {
                        where.And(regionWhere);
                    }
                }
                else
                {
                    if (condition.Column.Type == DataType.String)
                    {
                        if (condition.Filter.FilterSign == EFilterSign.IsNull || condition.Filter.FilterSign == EFilterSign.IsNotNull)
                        {
                            if (condition.Filter.FilterSign == EFilterSign.IsNull)
                            {
                                condition.Filter.FilterSign = EFilterSign.Equal;
                                condition.Filter.TextList = new List<string>() { "" };
                                condition.Filter.ValueList = new List<object>() { "" };
                            }
                            if (condition.Filter.FilterSign == EFilterSign.IsNotNull)
                            {
                                condition.Filter.FilterSign = EFilterSign.NotEqual;
                                condition.Filter.TextList = new List<string>() { "" };
                                condition.Filter.ValueList = new List<object>() { "" };
                            }
                        }
                    }
                    // The sign was rewritten above, so for string columns FilterValue receives a
                    // comparison with the empty string rather than a null test.
                    WhereBuilder filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (filterWhere.WhereCount > 0)
                    {
                        where.And(filterWhere);
                    }
                }
            }
            return where;
        }

        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked Border's Tag. A template that yields no clause
            // applies nothing and skips the refresh; otherwise the filter is stored under the
            // AdvSearch key, the same key AdvSearchSaved uses.
            MAdvSearchTemplateItem template = null;
            if (sender is Border border)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Group.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            RefreshData();
        }

        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template comes from the button's Tag. The dialog edits it with the current
                // _ACCond list and calls AdvSearchSaved when saved.
                MAdvSearchTemplateItem template = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_Name, _ACCond, AdvSearchSaved, template);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error(_Name + "_编辑高级搜索", ex);
            }
        }

        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem template = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定删除【" + template.TemplateName + "】吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored list is reloaded before removing the item whose UUID matches. If
                    // none matches, the unchanged list is saved back, and the combo box is
                    // reloaded either way.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_Name, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (var item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            found = item;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        templates.Remove(found);
                    }
                    AdvSearchManager.SaveTemplates(_Name, DataCache.UserId, templates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                MainLog.Error(_Name + "_删除高级搜索", ex);
            }
        }

        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null template tells the dialog to create a new template instead of editing
                // one.
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_Name, _ACCond, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                MainLog.Error(_Name + "_新增高级搜索", ex);
            }
        }

        private void AdvSearchSaved(MAdvSearchTemplateItem template)
        {
            // The list is reloaded first, so the combo box shows the saved template even when the
            // callback receives null. Unlike a click on a template, the filter is applied and the
            // grid refreshed even when the where is empty.
            LoadAdvSearchTemplates();
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Group.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            RefreshData();
        }

        private void LoadAdvSearchTemplates()
        {
            // Loading runs on the thread pool. The work method reads the templates and assigns
            // ItemsSource through BeginInvoke, since only the UI thread may touch the combo box.
            ThreadPoolHelper.Work(LoadAdvSearchTemplatesWork, "");
        }

        private void LoadAdvSearchTemplatesWork()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_Name, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
        #endregion

        #region 埋点
        private void TrackingTextSearch(object sender)
        {
            // These handlers only record tracking for grid search, sort and filter actions.
            TrackingManager.ClickAsync(ETrackCode.TB, 2001001, "搜索", "点击");
        }

        private void TrackingSortChanged(object sender)
        {
            string sortName = string.Empty;
            // The sort name stays empty when the sender is not a column sort.
            if (sender is JwDataGridColumnSort sort)
            {
                sortName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.TB, 2003001, "排序_" + sortName + "_", "点击");
        }

        private void TrackingFilter(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.TB, 2002001, "筛选_" + column.ColumnName + "_", "点击");
            }
        }
        #endregion

        #region 刷新数据
        /// <summary>
        /// 刷新栏未数据数据
        /// </summary>
        private IJwDataGridItem[] SelectdIndexs(ExGridDataCondition condEvent)
        {
            // Builds the per-account indexes from the condition and loads matching GroupItems
            // through the cache; when GetSearchSelectKeys fails, its null result is passed on to
            // the cache.
            var key = _SC.GetIndexs<GroupItem>(GetSearchSelectKeys(condEvent));

            return key;

        }

        private GroupItem[] GetIndexs(SearchCache cache)
        {
            try
            {
                // Queries the cache with an empty index array; any exception is logged and gives
                // null.
                return cache.GetIndexs<GroupItem>(new SearchIndex[0]);
            }
            catch (Exception ex)
            {
                MainLog.Error("GetIndexs", ex);
                return null;
            }
        }

        private void RefreshGrid(bool isLoad)
        {
            // The grid refresh is only queued through BeginInvoke, while the edit panel reload
            // below runs at once, so the panel loads before the queued refresh executes.
            RefreshControl();
            if (isLoad)
            {
                GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList());
            }
        }

        private void RefreshGrid()
        {
            RefreshControl();
            // Same as RefreshGrid(true): it always reloads the edit panel.
            GroupEdit.LoadData(JwDataGrid_Group.GetSelectedKeysList());
        }

        private void RefreshControl()
        {
            InvokeHelper.BeginInvoke(RefreshControlInvoke);
        }

        private void RefreshControlInvoke()
        {
            try
            {
                // Exceptions from the grid refresh are logged here, because the caller only queued
                // this work and cannot catch them.
                JwDataGrid_Group.FreshChontrol();
            }
            catch (Exception ex)
            {
                MainLog.Error("FreshChontrol", ex);
            }
        }

        /// <summary>
        /// 重新加载表头
        /// </summary>
        internal void ReloadColumn()
        {
            // Rebuilds the columns from the saved configuration, resets the grid with no explicit
            // sort and reloads the data; this also narrows the shared _ACCond list back to the
            // configured columns.
            try
            {
                List<ExGridDataColumn> columns = CreateColumns(out int num);
                JwDataGrid_Group.ResetColumn(_SC, columns, null, num);
                JwDataGrid_Group.ToRefreshData();
            }
            catch (Exception ex)
            {
                MainLog.Error("ReloadColumn", ex);
            }
        }
        #endregion

        /// <summary>
        /// Runs inside the progress window. It writes a header row and then one row per selected
        /// data row, and finally reports the rows written and the shortfall against the count
        /// captured at click time; for example, 10 selected and 8 written reports 8 and 2. Output
        /// uses Encoding.Default, the system's default text encoding. With no columns it returns
        /// while the file is open, leaving an empty file and skipping the success report.
        /// </summary>
        private void ExportExecute(CustomProgress customprogress)
        {
            int count_old = _Count;
            int countAll_Old = 0;

            customprogress.ReportProgress(0, count_old);
            int where = 0;
            using (FileStream fs = new FileStream(_FileName, FileMode.Create))
            {
                using (StreamWriter sw  = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    // The CSV configuration uses a comma separator.
                    using (CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(","))) 
                    {
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                        {
                            return;
                        }

                        foreach (var column in _ColumnsList)
                        {
                            // Header text comes from the export helper for the group material type
                            // rather than from the grid headers.
                            csv.WriteField(Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.Group, column));
                        }
                        csv.NextRecord();

                        // Rows come from the grid for the currently selected keys, read at export
                        // time.
                        foreach (var item2 in this.JwDataGrid_Group.GetDataRow(JwDataGrid_Group.GetSelectedKeys().ToArray()))
                        {
                            where++;
                            countAll_Old++;
                            // The row's AllRegion value is passed to GetGroupContent for every
                            // cell, so region cells can be written according to it.
                            int num = MyConvert.ToInt(item2[GroupEditor.AllRegion], 0);
                            foreach (var column in _ColumnsList)
                            {
                                object val = item2[column.Column];
                                if (val == null)
                                {
                                    // Null values are written as empty fields, so columns stay
                                    // aligned.
                                    csv.WriteField(string.Empty);
                                    continue;
                                }

                                string value = Prilarix.HuiChuan.Client.ImportExport.Export.AccountExportHelper.GetGroupContent(column.Column, val, num);
                                csv.WriteField(value);
                            }

                            customprogress.ReportProgress(where, count_old, countAll_Old);
                            csv.NextRecord();
                        }
                    }
                }
            }

            // Success is reported only after all three writers are disposed, so the file is
            // complete and closed when the user is told it is ready.
            customprogress.ExportSuccess(countAll_Old, count_old - countAll_Old, _FileName, _title, "推广组导出");

            TrackingManager.ClickAsync(ETrackCode.TA, 1002003, "导出完成", "点击");
        }
    }
}
