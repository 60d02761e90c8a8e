/*
 * Shows the accounts picked in the left tree in a data grid and runs batch account edits from it:
 * refresh, budget, IP exclusion, region, description, CSV export and saved advanced searches. The
 * constructor wires events, builds a SearchCache over the joined account query, then builds
 * columns through GetGridColumns and GetColumnFormat. When loading, the grid calls LoadGridData
 * and GetSearchIndexes, which make one SearchIndex per tree account and remember the condition in
 * lastCondition. Each edit button opens a popup whose submit handler passes GetSelectedAccounts to
 * ModuleManager.RunBatch, and each item becomes a Progress that calls the remote edit and logs
 * failures. The static searchColumns list, filled while columns are built, feeds the
 * advanced-search editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using System.IO;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.SEM;
using System.Text;
using Prilarix.Editor.BaiduSEM.Model;
using System.Linq;
using System.Threading;
using System.Globalization;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using EPlatform = QuaveNor.EPlatform;
using EResultState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
using PlatformConverter = Prilarix.Editor.SogouSEM.Client.Converter.PlatformConverter;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 账户
    /// </summary>
    public partial class AccountControl : MainControlContent
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountControl() : base()
        {
            // InitializeComponent has to run first because it creates the named controls, such as
            // Button_RefreshAcct and JwDataGrid_Account, that InitEvents subscribes to.
            InitializeComponent();
            // The handlers are attached before the grid is initialised, so a load that
            // InitDataGrid starts already reaches LoadGridData; InitEvents also starts the
            // background template load.
            InitEvents();
            // The cache has to exist before InitDataGrid because it is handed to the grid there,
            // and LoadGridData and GetSearchIndexes read and sort through it afterwards; no extra
            // columns are added beyond those GetSearchCommand selects.
            dataCache = new SearchCache(GetSearchCommand(), Array.Empty<Column>());
            InitDataGrid();
        }
        #endregion

        #region 变量

        /// <summary>
        /// 高级搜索类型键
        /// </summary>
        private readonly string AdvType = (string)new NameHelper(6984);

        /// <summary>
        /// Only these five column keys are passed to ColumnConfigHelper.GetColumnConfig, so they
        /// decide which saved column entries GetGridColumns can turn into grid columns; the first
        /// key is also the one SetColumnHeaderColor passes to ModuleManager.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfigs
 = new List<ColumnConfigEnum>
{
  ColumnConfigEnum.ZhangHaoMingCheng,
  ColumnConfigEnum.ShuKongPingTai,
  ColumnConfigEnum.ShuKongZhangHu,
  ColumnConfigEnum.PiLiang,
  ColumnConfigEnum.ZhanHuJingNengZhi
}
;

        /// <summary>
        /// 高级搜索列定义
        /// </summary>
        private static List<MSearchColumnType> searchColumns = new List<MSearchColumnType>();

        /// <summary>
        /// Supplied by the host; RefreshAccount_Click invokes it to get the accounts to refresh,
        /// and an unset delegate or an empty result only shows a tip.
        /// </summary>
        public System.Func<List<AccItem>> GetSelectAccount;

        /// <summary>
        /// Written on every GetSearchIndexes call; GetExSelected passes it back in to rebuild the
        /// same indexes for the region popup, so it holds the grid's most recent filter, or null
        /// before the first load.
        /// </summary>
        private Prilarix.ExControl.ExGridDataCondition lastCondition;

        /// <summary>
        /// Incremented by each refresh child task after its request finishes and read by
        /// OnRefreshProgress to build the "done of total" button text; reset to 0 when a refresh
        /// starts.
        /// </summary>
        private int refreshedCount;
        /// <summary>
        /// Number of accounts in the current refresh run, set before the child tasks are created so
        /// that every progress text has the right denominator.
        /// </summary>
        private int refreshTotal;

        /// <summary>
        /// 报告获取计划时只使用1次
        /// </summary>
        private List<long> reportAccountIds;

        /// <summary>
        /// Lower-cased names of four report ratio columns; GetColumnFormat lower-cases each column
        /// name before checking it against this list, and a match gets tip text on its search
        /// column.
        /// </summary>
        private static List<string> reportTipColumns
        = new List<string>()
        {
            Sem.AccountReportConvertStatis.CTR.Name.ToLower(),
            Sem.AccountReportConvertStatis.ITR.Name.ToLower(),
            Sem.AccountReportConvertStatis.CAR.Name.ToLower(),
            Sem.AccountReportConvertStatis.WSR.Name.ToLower(),
        };

        /// <summary>
        /// The report settings used by the last LoadReportStatis run that was not skipped; it is
        /// always assigned together with reportAccountIds, so it is non-null whenever that list is.
        /// </summary>
        private QuaveNor.Ellanix.V4.Report.MReportConfig reportConfig;

        /// <summary>
        /// The grid's row source; GetSearchIndexes overwrites its Sort on each load and
        /// LoadGridData reads rows from it by index.
        /// </summary>
        private Prilarix.Data.V3.SearchCache dataCache;

        /// <summary>
        /// 设置账户结果事件
        /// </summary>
        public event Action<AccItem, Return<object>> SetAccountErrorEvent;

        #endregion

        #region 初始化

        /// <summary>
        /// Connects the toolbar buttons, the grid's load, search and tracking callbacks and the
        /// advanced-search combo box, then starts loading the saved templates.
        /// </summary>
        private void InitEvents()
        {
            Button_RefreshAcct.Click += RefreshAccount_Click;
            Button_BudgetSet.Click += BudgetSet_Click;
            Button_IPExcludeSet.Click += IPExcludeSet_Click;
            Button_Export.Click += Export_Click;
            Button_DescSet.Click += DescSet_Click;
            Button_RegionSet.Click += RegionSet_Click;
            // LoadData and GetSearchIndex both end in GetSearchIndexes, so row loading and index
            // queries always use the same left-tree selection and condition.
            JwDataGrid_Account.LoadData += LoadGridData;
            JwDataGrid_Account.ColumnHeaderChanged += SetColumnHeaderColor;
            JwDataGrid_Account.GetSearchIndex = GetGridSearchIndex;
            JwDataGrid_Account.SearchWatermark = (string)new NameHelper(7002);
            JwDataGrid_Account.SearchUnique = (string)new NameHelper(7014) + 154.ToString();
            JwDataGrid_Account.TrackingFilterEvent += TrackFilter;
            JwDataGrid_Account.TrackingSortChangedEvent += TrackSortChanged;
            JwDataGrid_Account.TrackingTextSearchEvent += TrackTextSearch;
            // These NameHelper texts are property paths that the combo box resolves on each
            // MAdvSearchTemplateItem bound in LoadAdvSearchTemplates.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = (string)new NameHelper(7034);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = (string)new NameHelper(7046);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearchItem_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearchAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearchDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearchEdit_Click;
            // This returns at once; the templates are read on a pool thread and the combo box is
            // filled later through the dispatcher.
            LoadAdvSearchTemplates();
        }

        #endregion

        #region 加载数据表格

        /// <summary>
        /// 初始化数据表格
        /// </summary>
        private void InitDataGrid()
        {
            // Any failure while building or initialising the grid is only logged, so the control
            // can stay without columns.
            try
            {
                //增加列
                var columns = GetGridColumns(out var fixedCount);
                //初始化
                ExGridDataSort sort = new ExGridDataSort(Prilarix.Data.V3.Sem.Account.AccountId, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Account.InitDataGrid(dataCache, columns, sort, fixedCount, 120d, 50d, 800d);
                ThreadPoolHelper.Work(() => { }, AdvType + (string)new NameHelper(6500));
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(6550), ex);
            }
        }

        /// <summary>
        /// 获得数据表格设置
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridColumns(out int fixedCount)
        {
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                // The saved layout for the configured keys comes back in display order; an entry
                // is kept only if its lower-cased name is a key of BAccount.DisplayColumn, and any
                // other entry is skipped without notice.
                var _list = ColumnConfigHelper.GetColumnConfig(columnConfigs, out var idx);
                List<ExGridDataColumn> lisC = new List<ExGridDataColumn>();
                // The static list is emptied here, so after every build it holds only the search
                // columns of the current layout, and editors opened later see that set.
                searchColumns.Clear();
                // Counting starts at 1, so fixedCount is one more than the number of fixed
                // entries: two fixed columns give 3, and a layout with none gives 1.
                var iiss_ex = 1;
                foreach (var item in _list)
                {

                    if (BAccount.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var vv))
                    {
                        ExGridDataColumn c;
                        MSearchColumnType c1;

                        // Either output can come back null, for example the platform column has no
                        // search column and a column with no status filter list gets neither, so
                        // each one is checked separately.
                        GetColumnFormat(vv, out c, out c1);

                        if (c is ExGridDataColumn)
                        {
                            // The width saved in the column configuration overrides whatever width
                            // GetColumnFormat gave the column.
                            c.Width = (DataGridLength)item.Width;
                            lisC.Add(c);

                        }
                        if (c1 is MSearchColumnType)
                        {
                            // searchColumns is static and is cleared at the start of every call,
                            // including RefreshColumns, and refilled here.
                            searchColumns.Add(c1);
                        }

                        // The count includes every matched entry flagged as fixed, even one whose
                        // grid column could not be built.
                        if (item.IsFixed)
                        {
                            iiss_ex += 1;
                        }
                    }


                }
                // fixedCount is set only after the loop finishes, so an exception part way through
                // leaves it at 0 and the returned list empty.
                fixedCount = iiss_ex;
                list = lisC;

                return list;
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(6614), e);
            }
            return list;
        }

        /// <summary>
        /// 刷新列
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                // Uses the same build path as InitDataGrid, so the static searchColumns list is
                // refilled too; passing null for the sort argument differs from the initial setup,
                // and the refresh then reloads the rows.
                var columns = GetGridColumns(out var fixedCount);
                JwDataGrid_Account.ResetColumn(dataCache, columns, null,
fixedCount);
                JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(6638), e);
            }
        }

        /// <summary>
        /// 获得数据表格列格式
        /// </summary>
        private void GetColumnFormat(SqlColumn vv, out ExGridDataColumn c, out MSearchColumnType c1)
        {

            // Both outputs are cleared first so that an early return or an exception leaves the
            // caller with nulls rather than unassigned values.
            c = null;
            c1 = null;


            try
            {
                //列的显示格式
                string name = vv.Name;

                // The column chosen by this NameHelper name is shown through PlatformConverter
                // with no filter and no search column, so it cannot be used in the advanced
                // search.
                if (name == (string)new NameHelper(6666))
                {
                    c = new ExGridDataColumn(vv, false, true, null, new PlatformConverter());
                }
                else if (name == (string)new NameHelper(6682))
                {
                    // The column is filtered by whole numbers and drawn with the Price template;
                    // its search column uses the same number filter.
                    c = new ExGridDataColumn(vv, false, true, new ExGridDataFilter(JwDataGridFilterType.InputNumber), null, null, null, null, ExTemplateType.Price);
                    c1 = new MSearchColumnType(vv, FilterEnum.InputNumber);
                }
                else if (name == (string)new NameHelper(6704))
                {
                    c = new ExGridDataColumn(vv, true, true, new ExGridDataFilter(JwDataGridFilterType.InputNumber));
                    c1 = new MSearchColumnType(vv, FilterEnum.InputNumber);
                }
                else if (name == (string)new NameHelper(6730))
                {
                    c = new ExGridDataColumn(vv, false, true, new ExGridDataFilter(JwDataGridFilterType.InputNumber));
                    c1 = new MSearchColumnType(vv, FilterEnum.InputNumber, null, "", "", true);
                }
                else if (name == (string)new NameHelper(6756))
                {
                    // The status filter choices come from the plan material type; without them,
                    // both outputs stay null and the column disappears from both the grid and the
                    // advanced search.
                    var lis = CommonFilterHelper.GetFilter(EMaterialType.PLAN);
                    if (lis == null)
                    {
                        AppLogger.Instance.Log.Error((string)new NameHelper(6814));
                        return;
                    }
                    DataTemplate _tempalte = null;
                    // The cell template is read from this control's Resources inside
                    // InvokeHelper.Invoke; if the resource is missing or not a
                    // DataGridTemplateColumn, the dereference throws and the catch below logs it
                    // with both outputs still null.
                    InvokeHelper.Invoke(() =>
                    {
                        _tempalte = (this.Resources[(string)new NameHelper(93986)] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                    });
                    // The multi-enum filter turns the user's choices into a where clause through
                    // GetEnumWhere, which maps display texts back to status codes.
                    c = new ExGridDataColumn(vv, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.MultiEnum, lis, GetEnumWhere));

                    c1 = new MSearchColumnType(vv, FilterEnum.Enum, lis, "", "", true);
                }
                else if (name == (string)new NameHelper(6772))
                {
                    // Decimal filters with GetNumberWhere follow its zero rules: greater-than
                    // filters also match 0 and less-than filters exclude it.
                    c = new ExGridDataColumn(vv, false, true, new ExGridDataFilter(JwDataGridFilterType.InputDecimal, null, GetNumberWhere));
                    c1 = new MSearchColumnType(vv, FilterEnum.InputDecimal);
                }
                else if (name == (string)new NameHelper(6788))
                {
                    c = new ExGridDataColumn(vv, false, true, new ExGridDataFilter(JwDataGridFilterType.InputDecimal, null, GetNumberWhere));
                    c1 = new MSearchColumnType(vv, FilterEnum.InputDecimal);
                }
                else
                {
                    // Every other column takes its title as header plus a suffix picked by the
                    // first NameHelper ending its name matches, checked in this order; a name with
                    // none of the endings keeps the bare title.
                    string hdr = vv.Title;
                    if (vv.Name.EndsWith((string)new NameHelper(6866)))
                    {
                        hdr += (string)new NameHelper(6878);
                    }
                    else if (vv.Name.EndsWith((string)new NameHelper(6886)))
                    {
                        hdr += (string)new NameHelper(6898);
                    }
                    else if (vv.Name.EndsWith((string)new NameHelper(6908)))
                    {
                        hdr += (string)new NameHelper(6920);
                    }


                    // gwr stays empty unless the lower-cased name is one of the reportTipColumns;
                    // only then does the search column get the NameHelper tip text.
                    string gwr = "";
                    if (reportTipColumns.Contains(vv.Name.ToLower()))
                    {
                        gwr = (string)new NameHelper(6262);

                    }

                    // The default column uses a plain decimal filter with no custom where builder,
                    // while its search column gets the composed header and tip.
                    c = new ExGridDataColumn(vv, hdr, false, true, new ExGridDataFilter(JwDataGridFilterType.InputDecimal), null);
                    c1 = new MSearchColumnType(vv, FilterEnum.InputDecimal, null, hdr, gwr);
                }
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(6930), e);
            }
        }
        #endregion

        #region 数据表格


        /// <summary>
        /// 数据表格搜索条件方法
        /// </summary>
        /// <returns></returns>
        private WhereBuilder GetNumberWhere(SqlColumn c, MSearchFilter m)
        {
            // Builds one condition from the first filter value, or from the first two for a range,
            // with zero treated specially: GreaterThan and GreaterThanEqual also match 0, LessThan
            // and LessThanEqual exclude 0. With a filter value of 5, "> 5" matches 7 and 0 but not
            // 3, and "< 5" matches 3 but not 0. NumRange is exclusive at both ends, so 1 to 10
            // matches 5 but not 1 or 10. Any other sign yields an empty builder, and missing
            // values are logged and give back whatever was built.
            WhereBuilder where = new WhereBuilder();
            try
            {
                var dcl = c.Column;
                var f = m.FilterItem;
                switch (f.FilterSign)
                {
                    case EFilterSign.Equal:
                        where.And(dcl == (Value)MyConvert.ToDouble(f.ValueList[0]));
                        break;
                    case EFilterSign.NotEqual:
                        where.And(dcl != (Value)MyConvert.ToDouble(f.ValueList[0]));
                        break;
                    case EFilterSign.NumRange:
                        where.And(dcl > (Value)MyConvert.ToDouble(f.ValueList[0]) & dcl < (Value)MyConvert.ToDouble(f.ValueList[1]));
                        break;
                    case EFilterSign.GreaterThan:
                        where.And(dcl > (Value)MyConvert.ToDouble(f.ValueList[0]) | dcl == (Value)0);
                        break;
                    case EFilterSign.GreaterThanEqual:
                        where.And(dcl >= (Value)MyConvert.ToDouble(f.ValueList[0]) | dcl == (Value)0);
                        break;
                    case EFilterSign.LessThan:
                        where.And(dcl < (Value)MyConvert.ToDouble(f.ValueList[0]) & dcl != (Value)0);
                        break;
                    case EFilterSign.LessThanEqual:
                        where.And(dcl <= (Value)MyConvert.ToDouble(f.ValueList[0]) & dcl != (Value)0);
                        break;
                }

                return where;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(6956), e);

                return where;
            }

        }

        /// <summary>
        /// Turns the chosen enum filter items into a list of codes: each display text is first
        /// mapped by CommonFilterHelper.GetCode, where one text may stand for several codes, and
        /// only if that gives null is the item's own value converted. The loop runs over ValueList
        /// but also indexes TextList, so both lists must be the same length; a shorter TextList
        /// throws and the catch returns an empty builder.
        /// </summary>
        private WhereBuilder GetEnumWhere(SqlColumn c, MSearchFilter m)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                var f = m.FilterItem;
                var vList = new List<long>();
                for (int i = 0; i < f.ValueList.Count; i++)
                {
                    var text = f.TextList[i];
                    var vl = CommonFilterHelper.GetCode(EMaterialType.PLAN, text);
                    if (vl != null)
                    {
                        vList.AddRange(vl);
                    }
                    else
                    {
                        vList.Add(MyConvert.ToInt(f.ValueList[i]));
                    }

                }

                // This guarantees that the comparison below never gets an empty value array.
                if (vList.Count <= 0)
                {
                    //当条件选择时，没有可用的条件，要排除所有
                    vList = new List<long>() { 999999 };
                }



                switch (f.FilterSign)
                {
                    // Equal, In and TimeRange are treated the same, comparing the column against
                    // the whole code array with ==; the next group does the same with !=, and any
                    // other sign adds no condition.
                    case EFilterSign.Equal:
                    case EFilterSign.In:
                    case EFilterSign.TimeRange:
                        {
                            List<Value> valueL = new List<Value>();
                            foreach (var vl in vList)
                            {
                                valueL.Add(new Value(vl));
                            }
                            where.And(c.Column == valueL.ToArray());

                        }
                        break;
                    case EFilterSign.NotEqual:
                    case EFilterSign.NotIn:
                    case EFilterSign.Continue:
                        {
                            List<Value> valueL = new List<Value>();
                            foreach (var vl in vList)
                            {
                                valueL.Add(new Value(vl));
                            }
                            where.And(c.Column != valueL.ToArray());
                        }
                        break;
                    default:
                        break;
                }


                return where;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7106), e);
                return where;
            }
        }

        #endregion


        #region 功能

        /// <summary>
        /// 根据选中的账户获得要操作的集合
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedAccounts()
        {
            // Returns one SelectedIndex for each left-tree account that is both listed in
            // AppConfig.AccountList and among the selected grid rows of the same platform. For
            // example, with rows 11 and 12 selected on platform 1 and tree entries 11, 12 and 13,
            // only 11 and 12 are returned. Each entry's id list holds just the account's own id
            // plus its inner id. Every batch submit passes this method as a delegate, and no
            // selection gives an empty list.
            List<SelectedIndex<long>> plats = new List<SelectedIndex<long>>();
            try
            {
                List<SearchKey> select_list = JwDataGrid_Account.GetSelectedKeys();
                if (select_list.Count <= 0)
                {
                    return plats;
                }
                // The selected keys are grouped by platform first, so that each tree entry can be
                // matched by platform and id in one lookup.
                var dic = GetPlatDictionary(select_list);
                foreach (MLeftTreeFilter plan in SelectTreeItems)
                {
                    var plat = plan.plat;
                    var actId = plan.accId;
                    // Accounts are matched by comparing the stored Aid string with the tree id's
                    // decimal text, so a tree account with no AppConfig entry is left out.
                    var acct = AppConfig.AccountList.Find(a => a.Aid.Equals(actId.ToString()));
                    if (acct != null && dic.ContainsKey(plat) && dic[plat].Contains(actId))
                    {
                        plats.Add(new SelectedIndex<long>(plat, actId, new List<long>() { actId }, acct.AInnerId));
                    }
                }
                return plats;

            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7132), e);
            }
            return plats;
        }

        /// <summary>
        /// 设置报告统计
        /// </summary>
        internal void LoadReportStatis(List<long> tIds)
        {
            try
            {
                // A null id list does nothing at all, not even an update of the cached ids or
                // config.
                if (tIds is null)
                {
                    return;
                }
                // The report period and device come from the host's report settings callback.
                QuaveNor.Ellanix.V4.Report.MReportConfig must = AppConfig.Method.GetReportSetEvent();
                // The fallback period starts seven days ago and ends yesterday.
                if (must is null)
                {
                    must = new QuaveNor.Ellanix.V4.Report.MReportConfig()
                    {
                        startDate = DateTime.Now.AddDays(-7),
                        endDate = DateTime.Now.AddDays(-1)
                    };
                }
                //报表统计中到今天为止，只统计这1次
                if (reportAccountIds is not null && tIds.Count == reportAccountIds.Count)
                {
                    if (must.endDate.ToString((string)new NameHelper(7166)) != DateTime.Now.ToString((string)new NameHelper(7166)))
                    {
                        if (must.startDate.ToString((string)new NameHelper(7166)) != DateTime.Now.ToString((string)new NameHelper(7166)))
                        {
                            var ids = reportAccountIds.Except(tIds).ToList();
                            if (ids is null || ids.Count == 0)
                            {
                                if (must.startDate.ToString().Equals(reportConfig.startDate.ToString()))
                                {
                                    if (must.endDate.ToString().Equals(reportConfig.endDate.ToString()) && reportConfig.device == must.device)
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                    }
                }
                // The new ids and config are saved before the requests go out, so the next call
                // compares against this run even if a request below throws.
                reportAccountIds = tIds;
                reportConfig = must;

                // One report statistics request is made per account, each against that account's
                // Baidu table index.
                foreach (long id in tIds)
                {
                    DBKeyHelper.ReportStatis(Sem.AccountReportConvertStatis, DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, id));
                }
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(7186), e);
            }
        }

        /// <summary>
        /// Groups the keys' ids by their platform converted to int; duplicate ids are kept and the
        /// order within each platform follows the key order.
        /// </summary>
        private Dictionary<int, List<long>> GetPlatDictionary(List<SearchKey> keys)
        {
            var dic = new Dictionary<int, List<long>>();
            if (keys == null || keys.Count <= 0)
            {
                return dic;
            }
            foreach (SearchKey key in keys)
            {
                int plat = MyConvert.ToInt(key.DBIndex.Plat);
                if (key != null && key.DBIndex != null)
                {
                    if (!dic.ContainsKey(plat))
                    {
                        dic[plat] = new List<long>();
                    }
                    dic[plat].Add(key.DBIndex.ID);
                }
            }
            return dic;
        }

        /// <summary>
        /// Same grouping as GetPlatDictionary but with a long key, which GetExSelected then uses as
        /// the second argument of each SelectedIndex.
        /// </summary>
        private Dictionary<long, List<long>> GetAccountDictionary(List<SearchKey> keys)
        {
            var dic = new Dictionary<long, List<long>>();
            if (keys == null || keys.Count <= 0)
            {
                return dic;
            }
            foreach (SearchKey key in keys)
            {
                long plat = MyConvert.ToLong(key.DBIndex.Plat);
                if (key != null && key.DBIndex != null)
                {
                    if (!dic.ContainsKey(plat))
                    {
                        dic[plat] = new List<long>();
                    }
                    dic[plat].Add(key.DBIndex.ID);
                }
            }
            return dic;
        }

        //返回账户
        private AccountItem GetSelectedAccount()
        {
            // Returns an AccountItem only when exactly one row is selected and its key is an
            // AccountItem; callers treat null as a multi-selection and skip prefilling their popup
            // with that account's current values.
            AccountItem plan = null;
            List<SearchKey> select_list = JwDataGrid_Account.GetSelectedKeys();
            if (select_list == null || select_list.Count != 1)
            {
                return plan;
            }
            plan = select_list[0] as AccountItem;
            return plan;
        }


        /// <summary>
        /// 设置列标题颜色
        /// </summary>
        private void SetColumnHeaderColor()
        {
            // The header colours are set on a pool thread; ModuleManager gets the grid's column
            // collection under the first configured column key.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                ModuleManager.Instance.SetColumnHeaderColor(ColumnConfigEnum.ZhangHaoMingCheng, JwDataGrid_Account.Columns);
            }, "");
        }

        /// <summary>
        /// 刷新账户
        /// </summary>
        private void RefreshAccount_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                // The accounts come from the host delegate, not from the grid selection, so what
                // is refreshed depends only on what the host returns.
                var list = GetSelectAccount?.Invoke();
                if (list is null || list.Count <= 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7230), (string)new NameHelper(7244), false);
                    return;
                }


                // The count is appended to the current label text; OnRefreshComplete later puts
                // back a fixed NameHelper label rather than the text seen here.
                Button_RefreshAcct.Content = Button_RefreshAcct.Content?.ToString() + string.Format((string)new NameHelper(7252), list.Count);
                Button_RefreshAcct.IsEnabled = false;
                var prog = new Prilarix.Common.ProgressGroup((string)new NameHelper(7270));
                // The parent is set to wait for its children, and the two callbacks drive the
                // button's progress text and its final reset.
                prog.Over = Prilarix.Common.ProgressOver.WaitChild;
                prog.ProgressCallback += OnRefreshProgress;
                prog.CompleteCallback += OnRefreshComplete;
                // The counters are reset before any child is built, so the first progress text
                // shows 0 of the total.
                refreshTotal = list.Count;
                refreshedCount = 0;

                // Children and the parent's start function are attached before the group goes to
                // AppConfig.RefreshPlanPool.
                CreateRefreshProgress(list, prog);

                AppConfig.RefreshPlanPool.Add(prog);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7282), e);
            }

        }

        /// <summary>
        /// 刷新账户
        /// </summary>
        private void CreateRefreshProgress(List<AccItem> list, Prilarix.Common.ProgressGroup prog)
        {
            // Builds one child Progress per account; each reads account info through
            // QuaveNor.SEM.Account.Info with Baidu read auth, turns an exception into an
            // ExceptionError result, passes the result to SetAccountErrorEvent and counts itself
            // done. Children always report Success, so failures surface only through that event
            // and the log. The parent's start function starts every child with RunAsync, so the
            // requests may run in parallel.
            List<Prilarix.Common.IProgress> rpg = new List<Prilarix.Common.IProgress>();
            foreach (AccItem acct in list)
            {
                var tPrig = new Prilarix.Common.Progress((string)new NameHelper(7270), null);
                tPrig.StartRunFunction = delegate (Prilarix.Common.Progress task, Prilarix.Common.IProgress parent)
                {
                    Return<QuaveNor.Model.AccountInfo> ret = null;
                    try
                    {
                        ret = QuaveNor.SEM.Account.Info(QuaveNor.Auth.GetAuth(EPlatform.Baidu, acct.Aid, DataOperation.Read, 0));
                    }
                    catch (Exception e)
                    {
                        ret = new Return<QuaveNor.Model.AccountInfo>()
                        {
                            Status = EStatus.ExceptionError
                        };
                        AppLogger.Instance.Log.Error((string)new NameHelper(93788), e);
                    }
                    // The result is passed on whatever its status, so listeners also get told
                    // about failed or exception results for each account.
                    SetAccountErrorEvent?.Invoke(acct, (Return<object>)(object)ret);
                    refreshedCount = refreshedCount + 1;
                    return Prilarix.Common.ProgressState.Success;
                };
                rpg.Add(tPrig);
            }
            prog.AddChild(rpg.ToArray());
            prog.SetStartRunFunction(delegate (Prilarix.Common.IProgress _prog)
            {
                foreach (Prilarix.Common.IProgress item in rpg)
                {
                    item.RunAsync();
                }
            });
        }


        /// <summary>
        /// 结束事件
        /// </summary>
        private void OnRefreshComplete(ProgressNotice progress)
        {
            try
            {
                // The final "total of total" text and a grid refresh go to the UI first; the
                // thread then sleeps for 500 ms so that text stays visible before the label is
                // reset and the button is enabled again.
                InvokeHelper.Invoke(() =>
                {
                    Button_RefreshAcct.Content = string.Format((string)new NameHelper(9904), refreshTotal, refreshTotal);
                    RefreshGrid();
                });
                Thread.Sleep(500);

                InvokeHelper.Invoke(() =>
                {
                    Button_RefreshAcct.Content = (string)new NameHelper(7270);
                    Button_RefreshAcct.IsEnabled = true;
                });


            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(7346), e);
            }
        }

        private void OnRefreshProgress(ProgressNotice progress)
        {
            try
            {
                // The text is rebuilt from the shared counters on each progress notice, so it
                // shows however many children have finished at that point.
                InvokeHelper.Invoke(() =>
                {
                    Button_RefreshAcct.Content = string.Format((string)new NameHelper(9904), refreshedCount, refreshTotal);
                });

            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(7412), e);
            }
        }

        /// <summary>
        /// 后台批量设置账户区域
        /// </summary>
        private void RegionSet_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                // At least one row must be selected; otherwise a tip is shown and no popup opens.
                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7478), (string)new NameHelper(7244), false);
                    return;
                }
                var plan = GetSelectedAccount();
                // The popup gets a snapshot of the selection together with the current search
                // indexes from GetExSelected; the account checkbox is hidden.
                var pop = new Region(GetExSelected(), null, null);
                pop.checkBox_Account.Visibility = System.Windows.Visibility.Collapsed;
                if (plan is not null)
                {
                    // For a single account the popup starts from its stored region: rtype 2
                    // normally, or 1 when the list is null, empty or starts with the code checked
                    // here.
                    var region = AccountDataManager.Instance.GetRegion(plan.accountid);
                    region.rtype = 2;
                    if (region.regions == null || region.regions.Length == 0 || region.regions[0] == 10009999)
                    {
                        region.rtype = 1;
                    }
                    pop.SetValue(region);
                }
                else
                {
                    // For several accounts the popup gets the GetSelectedAccounts delegate instead
                    // of one account's values.
                    pop.SetMuiltyValue(GetSelectedAccounts);
                }

                pop.ClickSubmit += RegionSubmit;
                // After a confirmed dialog, a tip is shown if the popup result has no region data.
                if (ShellWindow.PopupShowDialog((string)new NameHelper(7500), pop, Window.GetWindow(this)) && pop.Result.Data is null)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7516), (string)new NameHelper(7244), false);
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7536), e);
            }
        }

        private IResult RegionSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            // For each selected account, reads its stored RegionTarget and RegionPriceFactor and
            // compares the stored target text with the new regions serialised as JSON; equal texts
            // cause no edit. Otherwise, when the stored target is non-empty and replace is off,
            // the stored and new regions are merged; in every other case the new list replaces the
            // stored one. Both paths merge price factors, call Account.Edit and then write the new
            // target JSON to Plan rows whose RegionType is 0, and to PlanEditor rows only if any
            // Plan row changed.
            Region pop = (Region)popup;
            var items = pop.Result.Data;
            IResult result = ModuleManager.Instance.RunBatch<long>(GetSelectedAccounts, (item) =>
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = delegate (Prilarix.Common.Progress task, Prilarix.Common.IProgress parent)
                {

                    var _result = new Return<QuaveNor.Model.AccountInfo>();
                    //获取账户区域和城市类型
                    var cmd = Prilarix.Data.V3.Sem.Account.Select(new Prilarix.Data.V3.SqlColumn[]
                    {
                        Prilarix.Data.V3.Sem.Account.RegionTarget,
                        Prilarix.Data.V3.Sem.Account.RegionType,
                        Prilarix.Data.V3.Sem.Account.RegionPriceFactor
                    });
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.Account.AccountId == (Value)item.accId;
                    var reader = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.accId));


                    //先将已经有的地区取出来
                    var oldjson = MyJson.SerializeObject(items.regions, "");

                    foreach (var rdr in reader.Read())
                    {
                        var account_region = (string)rdr[Prilarix.Data.V3.Sem.Account.RegionTarget];
                        if (!oldjson.Equals(account_region))
                        {
                            string reg = oldjson;
                            if (string.IsNullOrEmpty(account_region) == false && items.replace == false)
                            {

                                var list = new List<int>();
                                // When the stored text equals this NameHelper value, the list
                                // stays empty, so the stored side adds no regions.
                                if (account_region != (string)new NameHelper(4130))
                                {
                                    list = MyJson.Deserialize<List<int>>(account_region);
                                }

                                var oList = items.regions.ToList();
                                // The new regions are appended after the stored ones, so the
                                // stored order comes first before Distinct removes repeats.
                                list.AddRange(oList);
                                //并集
                                if (items.isM)
                                {
                                    // With isM set, regions in same_regions that are not in the
                                    // new list are removed; List.Remove drops only the first
                                    // match. Example: stored [1,2,3], new [3,4], same_regions
                                    // [2,3] gives [1,2,3,3,4], minus 2 gives [1,3,3,4], and after
                                    // Distinct [1,3,4].
                                    int[] s_remove = new int[] { };
                                    if (items.same_regions is not null)
                                    {
                                        s_remove = items.same_regions.Except(items.regions).ToArray();
                                    }
                                    foreach (var tg in s_remove)
                                    {
                                        list.Remove(tg);
                                    }
                                }



                                var price_factor = (string)rdr[Prilarix.Data.V3.Sem.Account.RegionPriceFactor];

                                List<RegionPriceFactor> regionpricefactorlist = new List<RegionPriceFactor>();
                                List<QuaveNor.SEM.Model.RegionPriceFactor> regionpricefactorlis_jw_end = new List<SDK.SEM.Model.RegionPriceFactor>();
                                // When the stored factor text is null, this branch adds no
                                // factors, so the edit is sent with an empty factor array.
                                if (price_factor is not null)
                                {
                                    var temjson_old = MyJson.Deserialize<List<RegionPriceFactor>>(price_factor);

                                    if (temjson_old is not null)
                                    {


                                        // Price factor merge: a stored region that is also in the
                                        // new list keeps its stored factor when the new factor is
                                        // 0, and otherwise takes the new one; a stored region
                                        // missing from the new list is dropped. Example: stored A
                                        // 1.2, B 0.8 and new A 0, C 1.5, D 0 give A 1.2 (stored
                                        // kept), B dropped, C added, D skipped.
                                        foreach (var BD_region in temjson_old)
                                        {
                                            var regions1 = items.regions_price.Find(_factor => _factor.regionId == BD_region.regionId);

                                            if (regions1 is not null)
                                            {
                                                if (regions1 is not null && regions1.priceFactor == 0.0)
                                                {
                                                    regionpricefactorlist.Add(BD_region);
                                                }
                                                else
                                                {
                                                    regionpricefactorlist.Add(regions1);
                                                }
                                            }
                                        }
                                    }
                                    // New regions with no stored entry are added only when their
                                    // factor is non-zero, so a zero factor is never sent for a
                                    // region that had none.
                                    foreach (var regions in items.regions_price)
                                    {
                                        if (temjson_old is null)
                                        {
                                            if (regions.priceFactor != 0.0)
                                            {
                                                regionpricefactorlist.Add(regions);
                                            }
                                        }
                                        else if (temjson_old.Find(_factor => _factor.regionId == regions.regionId) is null)
                                        {
                                            if (regions.priceFactor != 0.0)
                                            {
                                                regionpricefactorlist.Add(regions);
                                            }
                                        }
                                    }

                                    // The merged list is converted to the SDK factor type by
                                    // serialising it to JSON and reading it back.
                                    regionpricefactorlis_jw_end = MyJson.Deserialize<List<QuaveNor.SEM.Model.RegionPriceFactor>>(MyJson.SerializeObject(regionpricefactorlist, ""));

                                }
                                // The merged list is deduplicated before being both sent to the
                                // remote edit and serialised for the local plan rows, so both hold
                                // the same codes.
                                list = list.Distinct().ToList();
                                var tj = MyJson.SerializeObject(list, "");
                                _result = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new QuaveNor.Model.AccountEdit()
                                {
                                    AccountId = item.accId,
                                    RegionType = items.rtype,
                                    RegionTarget = list.ToArray(),
                                    RegionPriceFactor = regionpricefactorlis_jw_end.ToArray()
                                });
                                var countCommand = Prilarix.Data.V3.Sem.Plan.Update();
                                countCommand.Parameters = new Prilarix.Data.V3.Parameters[]
                                {
                                    new Prilarix.Data.V3.Parameters(new Prilarix.Data.V3.Parameter[] { Prilarix.Data.V3.Sem.Plan.RegionTarget == tj })
                                };
                                // Only plans whose RegionType is 0 get the new target text, and
                                // the PlanEditor rows are updated only when at least one Plan row
                                // changed.
                                countCommand.WhereBuilder = Prilarix.Data.V3.Sem.Plan.RegionType == (Prilarix.Data.V3.Value)0;
                                var count = countCommand.ExecuteNonQuery(DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.accId));
                                if (count > 0)
                                {
                                    var pe_Command = Prilarix.Data.V3.Sem.PlanEditor.Update();
                                    pe_Command.Parameters = new Prilarix.Data.V3.Parameters[]
                                    {
                                        new Prilarix.Data.V3.Parameters(new Prilarix.Data.V3.Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == tj })
                                    };
                                    pe_Command.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.RegionType == (Prilarix.Data.V3.Value)0;
                                    pe_Command.ExecuteNonQuery(DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.accId));
                                }
                            }
                            else
                            {
                                var price_factor = (string)rdr[Prilarix.Data.V3.Sem.Account.RegionPriceFactor];

                                List<RegionPriceFactor> regionpricefactorlist = new List<RegionPriceFactor>();
                                List<QuaveNor.SEM.Model.RegionPriceFactor> regionpricefactorlis_jw_end = new List<SDK.SEM.Model.RegionPriceFactor>();

                                // On this path the stored factor text is deserialised directly;
                                // the same keep, replace, drop and add rules as the merge path
                                // apply.
                                var temjson_old = MyJson.Deserialize<List<RegionPriceFactor>>(price_factor);

                                if (temjson_old is not null)
                                {
                                    foreach (var BD_region in temjson_old)
                                    {
                                        var regions1 = items.regions_price.Find(_factor => _factor.regionId == BD_region.regionId);

                                        if (regions1 is not null)
                                        {
                                            if (regions1 is not null && regions1.priceFactor == 0.0)
                                            {
                                                regionpricefactorlist.Add(BD_region);
                                            }
                                            else
                                            {
                                                regionpricefactorlist.Add(regions1);
                                            }
                                        }
                                    }
                                }

                                foreach (var regions in items.regions_price)
                                {


                                    if (temjson_old is null)
                                    {
                                        if (regions.priceFactor != 0.0)
                                        {
                                            regionpricefactorlist.Add(regions);
                                        }
                                    }
                                    else if (regions.priceFactor != 0.0 && temjson_old.Find(_factor => _factor.regionId == regions.regionId) is null)
                                    {
                                        if (regions.priceFactor != 0.0)
                                        {
                                            regionpricefactorlist.Add(regions);
                                        }
                                    }
                                }

                                regionpricefactorlis_jw_end = MyJson.Deserialize<List<QuaveNor.SEM.Model.RegionPriceFactor>>(MyJson.SerializeObject(regionpricefactorlist, ""));
                                // When the factor merge leaves nothing, the task ends as Cancel
                                // before any remote or local edit, even though the target regions
                                // differ.
                                if (regionpricefactorlis_jw_end is null || regionpricefactorlis_jw_end.Count == 0)
                                {
                                    return Prilarix.Common.ProgressState.Cancel;
                                }

                                // The replace path sends the new region array unchanged, and the
                                // plan rows get the same JSON that was compared against the stored
                                // text.
                                _result = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new QuaveNor.Model.AccountEdit()
                                {
                                    AccountId = item.accId,
                                    RegionType = items.rtype,
                                    RegionTarget = items.regions,
                                    RegionPriceFactor = regionpricefactorlis_jw_end.ToArray()
                                });
                                var countCommand = Prilarix.Data.V3.Sem.Plan.Update();
                                countCommand.Parameters = new Prilarix.Data.V3.Parameters[]
                                {
                                    new Prilarix.Data.V3.Parameters(new Prilarix.Data.V3.Parameter[] { Prilarix.Data.V3.Sem.Plan.RegionTarget == reg })
                                };
                                countCommand.WhereBuilder = Prilarix.Data.V3.Sem.Plan.RegionType == (Prilarix.Data.V3.Value)0;
                                var count = countCommand.ExecuteNonQuery(DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.accId));
                                if (count > 0)
                                {
                                    var pe_Command = Prilarix.Data.V3.Sem.PlanEditor.Update();
                                    pe_Command.Parameters = new Prilarix.Data.V3.Parameters[]
                                    {
                                        new Prilarix.Data.V3.Parameters(new Prilarix.Data.V3.Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == reg })
                                    };
                                    pe_Command.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.RegionType == (Prilarix.Data.V3.Value)0;
                                    pe_Command.ExecuteNonQuery(DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, item.accId));
                                }
                            }
                        }
                    }

                    // The tracking click is sent once per account task, including tasks where the
                    // stored regions already matched.
                    TrackingManager.ClickAsync(ETrackCode.Account, 1002001, (string)new NameHelper(93834), (string)new NameHelper(7614));

                    // For a failed edit the log message is the first Fail's message when there is
                    // one, falling back to the overall message when that is empty; the log row
                    // holds platform data, the account id twice, the code and the message.
                    if (_result.Status != QuaveNor.EStatus.Success)
                    {
                        string msg = _result.Message;
                        if (_result.Fails != null && _result.Fails.Length > 0)
                        {
                            msg = _result.Fails[0]?.Message;
                        }
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = _result.Message;
                        }
                        sp.WriteLog(new string[] { (EPlatform.Baidu).GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), _result.Code.ToString(), msg });
                    }
                    // The task still reports Success after a failed edit, so failures appear only
                    // in the written log rows.
                    return Prilarix.Common.ProgressState.Success;
                };
                return sp;
            }, (string)new NameHelper(7578), "");
            // On batch success the popup's own result is returned, which RegionSet_Click then
            // checks for missing data; otherwise the batch result is passed on.
            if (result.State == EResultState.Success)
            {
                return pop.Result;
            }
            return result;
        }

        /// <summary>
        /// 后台批量设置账户预算
        /// </summary>
        private void BudgetSet_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                // The click is tracked before the selection check, so it is counted even when no
                // row is selected.
                TrackingManager.ClickAsync(ETrackCode.Account, 1002000, (string)new NameHelper(7596), (string)new NameHelper(7614));

                if (JwDataGrid_Account.GetSelectedKeys().Count <= 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7478), (string)new NameHelper(7244), false);
                    return;
                }
                string title = (string)new NameHelper(7622);
                // -1 marks "no known budget"; it stays -1 for several rows or for an account whose
                // budget is not above 0.
                double actbudget = -1;
                //获取原始值
                var account = GetSelectedAccount();
                if (account != null && MyConvert.ToDouble(account.budget) > 0.0)
                {
                    actbudget = MyConvert.ToDouble(account.budget);
                }
                ModuleBid pop = new ModuleBid(null)
                {
                    DescText = (string)new NameHelper(50010),
                    Width = 340.0
                    ,
                    Height = 100d,
                    ItemsText = (string)new NameHelper(7644)
                };
                // Only a known positive budget is shown in the price editor.
                if (actbudget != -1)
                {
                    pop.ExGroupPrice_Editor.SetType(actbudget);
                }



                pop.ClickSubmit += BudgetSubmit;
                // With one account whose budget is known, the popup opens in the 在原始值上加减 mode with
                // that value; otherwise it opens in 直接设置为.
                pop.SetShow(JwDataGrid_Account.SelectedCount, actbudget > 0 ? EEditPriceType.在原始值上加减 : EEditPriceType.直接设置为, actbudget);
                // The grid refreshes only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(title, pop, Window.GetWindow(this)))
                {
                    RefreshGrid();
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7676), e);
            }
        }

        /// <summary>
        /// Sends the same budget value from the popup to every selected account through
        /// Account.Edit, one Progress per account.
        /// </summary>
        private IResult BudgetSubmit(UserControlPopup.ButtonType buttonType, object sender)
        {
            ModuleBid pop = (ModuleBid)sender;
            var itemPrice = pop.Result.Data;
            IResult result = ModuleManager.Instance.RunBatch<long>(GetSelectedAccounts, (item) =>
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = delegate (Prilarix.Common.Progress task, Prilarix.Common.IProgress parent)
                {
                    var _result = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new QuaveNor.Model.AccountEdit()
                    {
                        AccountId = item.accId,
                        Budget = itemPrice.Value
                    });
                    TrackingManager.ClickAsync(ETrackCode.Account, 1002001, (string)new NameHelper(93862), (string)new NameHelper(7614));

                    if (_result.Status != QuaveNor.EStatus.Success)
                    {
                        string msg = _result.Message;
                        if (_result.Fails != null && _result.Fails.Length > 0)
                        {
                            // When the result carries Fails, the message is looked up by the
                            // result code through ErrorManager rather than taken from the first
                            // Fail; the empty check below falls back to the result's own message.
                            msg = QuaveNor.ErrorManager.GetErrorMessage(EPlatform.Baidu, _result.Code, "");
                        }
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = _result.Message;
                        }
                        sp.WriteLog(new string[] { (EPlatform.Baidu).GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), _result.Code.ToString(), msg });
                    }
                    // As in the other batch edits, the task reports Success even when the edit
                    // failed, leaving the failure in the log rows.
                    return Prilarix.Common.ProgressState.Success;
                };
                return sp;
            }, (string)new NameHelper(7736), "");
            if (result.State == EResultState.Success)
            {
                return pop.Result;
            }
            return result;
        }

        /// <summary>
        /// IP排除
        /// </summary>
        private void IPExcludeSet_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Account, 1002000, (string)new NameHelper(7754), (string)new NameHelper(7614));
                if (JwDataGrid_Account.GetSelectedKeys().Count <= 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7478), (string)new NameHelper(7244), false);
                    return;
                }
                string title = (string)new NameHelper(7772);

                // The popup gets GetSelectedAccount as a getter, so it can read the single
                // selected account, or null when several rows are selected.
                ModuleIPExclude pop = new ModuleIPExclude() { Width = 540d, Height = 300d };
                pop.SetAccountGetter(GetSelectedAccount);
                pop.ClickSubmit += IPExcludeSubmit;
                if (ShellWindow.PopupShowDialog(title, pop, Window.GetWindow(this)))
                {
                    RefreshGrid();
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7794), e);
            }
        }

        private IResult IPExcludeSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            ModuleIPExclude pop = (ModuleIPExclude)popup;
            // The IP list is copied once before the batch, and every account task merges it with
            // that account's own stored IPs.
            IPExcludeEditModel me = pop.Result.Data;
            List<string> ips = new List<string>();
            if (me.ExIps != null)
            {
                ips.AddRange(me.ExIps);
            }
            IResult result = ModuleManager.Instance.RunBatch<long>(GetSelectedAccounts, (item) =>
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = delegate (Prilarix.Common.Progress task, Prilarix.Common.IProgress parent)
                {
                    // The list sent replaces the account's whole exclusion list, so the merge mode
                    // decides whether stored IPs survive.
                    string[] newips = MergeExcludeIps(item.accId, ips, me.opertype);
                    var _result = QuaveNor.SEM.Account.Edit(AuthHelper.GetAuth(item.accId), new QuaveNor.Model.AccountEdit()
                    {
                        AccountId = item.accId,
                        ExcludeIp = newips
                    });
                    TrackingManager.ClickAsync(ETrackCode.Account, 1002001, (string)new NameHelper(93890), (string)new NameHelper(7614));

                    if (_result.Status != QuaveNor.EStatus.Success)
                    {
                        string msg = _result.Message;
                        if (_result.Fails != null && _result.Fails.Length > 0)
                        {
                            msg = QuaveNor.ErrorManager.GetErrorMessage(EPlatform.Baidu, _result.Code, "");
                        }
                        if (string.IsNullOrEmpty(msg))
                        {
                            msg = _result.Message;
                        }
                        sp.WriteLog(new string[] { (EPlatform.Baidu).GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), _result.Code.ToString(), msg });
                    }

                    return Prilarix.Common.ProgressState.Success;
                };
                return sp;
            }, (string)new NameHelper(7860), "");
            if (result.State == EResultState.Success)
            {
                return pop.Result;
            }
            return result;
        }

        /// <summary>
        /// ip排除处理
        /// </summary>
        /// <returns></returns>
        private string[] MergeExcludeIps(long tId, List<string> a2, Prilarix.Editor.BaiduSEM.Model.EEditType opertype)
        {
            // 替换 returns the given list unchanged, duplicates included. 替换并扩展 returns the stored
            // IPs followed by the given ones, without duplicates. Any other type removes the given
            // IPs from the stored list. Example: stored [a,b,c], given [b,d]: 替换 gives [b,d],
            // 替换并扩展 gives [a,b,c,d], and any other type gives [a,c]. Except also collapses
            // repeats, so stored [a,a,b] minus [b] gives [a].
            if (opertype == Prilarix.Editor.BaiduSEM.Model.EEditType.替换)
            {
                return a2.ToArray();
            }

            var list = AccountDataManager.Instance.GetExcludeIps(tId);
            if (opertype == Prilarix.Editor.BaiduSEM.Model.EEditType.替换并扩展)
            {
                List<string> ips = new List<string>();
                ips.AddRange(list);
                ips.AddRange(a2);
                return ips.Distinct().ToArray();
            }
            else
            {
                var s = list.Intersect(a2).ToList();

                return list.Except(s).ToArray();
            }

        }


        /// <summary>
        /// 导出
        /// </summary>
        private void Export_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                var _Keys = JwDataGrid_Account.GetSelectedKeys();
                // Export needs at least one selected row; only the selected keys are written.
                if (_Keys == null || _Keys.Count() == 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7878), (string)new NameHelper(7244), false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Account, 1012000, (string)new NameHelper(7900), (string)new NameHelper(5582));


                // The dialog opens in the last export folder, and the folder chosen is saved back
                // through SetExportPathEvent for the next export.
                string path = AppConfig.Method.GetExportPathEvent();
                string filename = string.Empty;

                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.InitialDirectory = path;
                // The default file name comes from FileAttachNum_FileName, given the folder, a
                // base name and the extension.
                dlg.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(path, (string)new NameHelper(7914), (string)new NameHelper(7930));
                dlg.DefaultExt = (string)new NameHelper(7930);
                dlg.Filter = (string)new NameHelper(7942);
                dlg.RestoreDirectory = true;


                if (dlg.ShowDialog() == false)
                {
                    return;
                }
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(dlg.FileName);
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                filename = dlg.FileName;
                //先获得列名

                var _ColumnsList = new List<ExGridDataColumn>();
                var columns = JwDataGrid_Account.GetJwColumns();
                if (columns == null && columns.Count <= 0)
                {
                    return;
                }
                // Only columns visible at click time are exported, in the grid's column order.
                foreach (ExGridDataColumn column in columns)
                {
                    if (column.Visibility == System.Windows.Visibility.Visible)
                    {
                        _ColumnsList.Add(column);
                    }
                }



                string title = (string)new NameHelper(7914);

                // The file is written inside ModuleManager.RunCustom, whose progress object gets
                // per-row updates and the final success and failure counts.
                ModuleManager.Instance.RunCustom(title, (string)new NameHelper(7974), progress =>
        {
            int total = _Keys.Count;
            int success = 0;
            progress.ReportProgress(0, total);
            int jdt = 0;

            CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture);
            // The handler only logs the message; returning false tells CsvHelper not to rethrow.
            csvConfig.ReadingExceptionOccurred += OnCsvReadingException;

            using (FileStream files = new FileStream(filename, FileMode.Create))
            {
                // Encoding.Default writes the text in the system's default encoding.
                using (var sw = new System.IO.StreamWriter(files, Encoding.Default))
                {



                    using (var csv = new CsvWriter(sw, csvConfig))
                    {
                        if (_ColumnsList == null || _ColumnsList.Count <= 0)
                        {
                            return;
                        }

                        //写表头
                        foreach (var column in _ColumnsList)
                        {
                            csv.WriteField(column.ColumnTitle);
                        }
                        csv.NextRecord();
                        // Rows come from the grid for the selected keys, and success counts every
                        // row written, so failures equal total minus the rows returned.
                        var list = JwDataGrid_Account.GetDataRow(_Keys.ToArray());
                        foreach (var data in list)
                        {
                            jdt++;
                            //下载量增加1
                            success += 1;
                            foreach (var column in _ColumnsList)
                            {
                                var data_value = data[column.Column];
                                // A null cell becomes an empty field; every other value goes
                                // through FormatValue, which gives the display text for platform,
                                // status, region and number columns.
                                if (data_value.Value is null)
                                {
                                    csv.WriteField(string.Empty);

                                }
                                else
                                {
                                    var _value = FormatValue(column.Column.Column, data_value);
                                    csv.WriteField(_value);
                                }
                            }
                            progress.ReportProgress(jdt, total, success);
                            csv.NextRecord();
                        }

                    }

                }
            }

            progress.SetResult(success, total - success, filename, title, (string)new NameHelper(76258));
            TrackingManager.ClickAsync(ETrackCode.Account, 1012001, (string)new NameHelper(93918), (string)new NameHelper(5582));

        }, null);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(7988), e);
            }
        }

        /// <summary>
        /// 设置描述
        /// </summary>
        private void DescSet_Click(object tag, RoutedEventArgs args)
        {
            try
            {
                // The click is tracked before the selection check, as in the budget and IP
                // handlers.
                TrackingManager.ClickAsync(ETrackCode.Account, 1002000, (string)new NameHelper(8026), (string)new NameHelper(7614));
                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    MessageTip.Instance.Show((string)new NameHelper(7478), (string)new NameHelper(7244), false);
                    return;
                }
                string title = (string)new NameHelper(8044);

                var acct = GetSelectedAccount();

                ModuleDescriptSet pop = new ModuleDescriptSet();
                pop.ClickSubmit += DescSubmit;
                // The current description is shown only when exactly one account is selected.
                if (acct != null)
                {
                    pop.ShowText(acct);
                }
                if (ShellWindow.PopupShowDialog(title, pop, Window.GetWindow(this)))
                {
                    RefreshGrid();
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(8066), e);
            }
        }

        /// <summary>
        /// Patches each account's description through the Ellanix V4 Account.Patch call, addressed
        /// by the inner id, while the local save and the log row use the account id.
        /// </summary>
        private IResult DescSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            ModuleDescriptSet pop = (ModuleDescriptSet)popup;
            var desc = pop.Result.Data;
            IResult result = ModuleManager.Instance.RunBatch<long>(GetSelectedAccounts, (item) =>
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (task, parent) =>
                {
                    QuaveNor.Ellanix.V4.Account.PatchModel _paramter = new QuaveNor.Ellanix.V4.Account.PatchModel();
                    _paramter.AccountIds = new long[] { item.innerId };
                    _paramter.Descript = desc;

                    QuaveNor.Ellanix.V4.Result _result = QuaveNor.Ellanix.V4.Account.Patch(_paramter);
                    // The description is saved locally only when the patch succeeds.
                    if (_result.Status == QuaveNor.Ellanix.V4.ResutStatus.Success)
                    {
                        BAccount.SaveDesc(item.accId, desc);
                    }
                    TrackingManager.ClickAsync(ETrackCode.Account, 1002001, (string)new NameHelper(93942), (string)new NameHelper(7614));

                    if (_result.Status != QuaveNor.Ellanix.V4.ResutStatus.Success)
                    {

                        // This failure row has four fields with a fixed NameHelper message, not
                        // the five-field code and message row of the other batch edits.
                        sp.WriteLog(new string[] { (EPlatform.Baidu).GetAttachBinderData(), item.accId.ToString(), item.accId.ToString(), (string)new NameHelper(93970) });

                    }

                    return Prilarix.Common.ProgressState.Success;
                };
                return sp;
            }, (string)new NameHelper(8122), "");
            if (result.State == EResultState.Success)
            {
                return pop.Result;
            }
            return result;
        }

        /// <summary>
        /// 获得导出显示值
        /// </summary>
        private object FormatValue(Column column, object value)
        {
            // Maps raw cell values to export text by column name: the platform name from
            // EnumFilterManager, the plan status name for the PC device, one decimal column shown
            // in a NameHelper format (0 becomes a NameHelper text), region JSON read as an int
            // list and turned into region text, and other doubles shown as percent when the title
            // contains one of two NameHelper substrings. Any other value is returned as is, and so
            // is the value when formatting throws.
            object result;
            try
            {
                if (value == null)
                {
                    return (string)new NameHelper(6220);
                }
                // The name is lower-cased here, while GetColumnFormat compares the raw name
                // against some of the same NameHelper values.
                string name = column.Name.ToLower();
                if (name == (string)new NameHelper(8140))
                {
                    int plat = MyConvert.ToInt(value);
                    if (EnumFilterManager.PlatformName.TryGetValue(plat, out var platName))
                    {
                        result = platName;
                    }
                    else
                    {
                        result = (string)new NameHelper(6220);
                    }
                }
                else if (name == (string)new NameHelper(6756))
                {
                    int status = MyConvert.ToInt(value);
                    QuaveNor.Model.StatusItem statusItem = QuaveNor.SEM.StatusManager.GetStatus(EPlatform.Baidu, EMaterialType.PLAN, status, EDevice.PC);
                    result = statusItem == null ? (string)new NameHelper(6220) : statusItem.Name;
                }
                else if (name == (string)new NameHelper(6772))
                {
                    double number = MyConvert.ToDouble(value);
                    result = number != 0d ? number.ToString((string)new NameHelper(8198)) : (string)new NameHelper(8184);
                }
                else if (name == (string)new NameHelper(8156))
                {
                    result = QuaveNor.RegionManager.ToRegionText(MyJson.Deserialize<List<int>>(value.ToString()));
                }
                else if (column.Type == DataType.Double)
                {
                    double number = MyConvert.ToDouble(value);
                    if (column.Title.IndexOf((string)new NameHelper(8210)) >= 0 || column.Title.IndexOf((string)new NameHelper(8218)) >= 0)
                    {
                        result = Prilarix.Control.DisplayHelper.DoublePercent(number);
                    }
                    else
                    {
                        result = Prilarix.Control.DisplayHelper.Double(number);
                    }
                }
                else
                {
                    result = value;
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error((string)new NameHelper(8224), e);
                result = value;
            }
            return result;
        }
        #endregion

        #region 搜索事件

        private void TrackTextSearch(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Search, 2001000, (string)new NameHelper(8308), (string)new NameHelper(7614));
        }

        private void TrackSortChanged(object sender)
        {
            string col = string.Empty;
            // The sort column name is added only when the sender is a JwDataGridColumnSort, so
            // other senders are tracked with an empty name.
            if (sender is Prilarix.Control.JwDataGridColumnSort)
            {
                col = (sender as Prilarix.Control.JwDataGridColumnSort).ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Search, 2005000, (string)new NameHelper(8322) + col, (string)new NameHelper(7614));
        }

        private void TrackFilter(object sender)
        {
            // Filter changes are tracked only for ExGridDataColumn senders, with the column name
            // appended to the tracking text.
            if (sender is ExGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, (string)new NameHelper(8332) + (sender as ExGridDataColumn).ColumnName, (string)new NameHelper(7614));
            }
        }
        #endregion

        #region 界面刷新
        /// <summary>
        /// 刷新列表
        /// </summary>
        public override void RefreshData()
        {

            // Reloads the grid, which calls back into LoadGridData and so rebuilds the search
            // indexes from the current tree selection.
            JwDataGrid_Account.ToRefreshData();
        }
        #endregion

        #region 工具函数

        private Command GetSearchCommand()
        {


            // Selects every column in BAccount.DisplayColumn, with left joins to the report
            // statistics and extend tables on AccountId so that accounts lacking those rows still
            // appear.
            Command cmd = Prilarix.Data.V3.Sem.Account.Select(BAccount.DisplayColumn.Values.ToArray());
            cmd.LeftJoin(Prilarix.Data.V3.Sem.Account, Prilarix.Data.V3.Sem.AccountReportConvertStatis, new ColumnPair(Prilarix.Data.V3.Sem.Account.AccountId, Prilarix.Data.V3.Sem.AccountReportConvertStatis.AccountId));
            cmd.LeftJoin(Prilarix.Data.V3.Sem.Account, Prilarix.Data.V3.Sem.AccountExtend, new ColumnPair(Prilarix.Data.V3.Sem.Account.AccountId, Prilarix.Data.V3.Sem.AccountExtend.AccountId));


            return cmd;
        }

        private AccountItem[] LoadGridData(ExGridDataCondition c)
        {

            // The cache returns AccountItem rows for the indexes built from the grid condition.
            return dataCache.GetIndexs<AccountItem>(GetSearchIndexes(c));

        }

        private SearchIndex[] GetGridSearchIndex(ExGridDataCondition c)
        {
            return GetSearchIndexes(c);
        }

        private SearchIndex[] GetSearchIndexes(Prilarix.ExControl.ExGridDataCondition c)
        {
            try
            {
                // The condition is kept first so that GetExSelected can rebuild the same indexes
                // later.
                lastCondition = c;
                //获得索引
                List<SearchIndex> search_index = new List<SearchIndex>();
                // One index is built per selected tree account, all sharing the grid's where
                // clause, and each also triggers a report statistics request for its table.
                foreach (MLeftTreeFilter plan in SelectTreeItems)
                {
                    SearchIndex simple = new SearchIndex();
                    simple.Index = DBKeyHelper.GetTableIndex(plan.plat, plan.accId);
                    simple.Where = c.Where;
                    search_index.Add(simple);
                    DBKeyHelper.ReportStatis(Sem.AccountReportConvertStatis, simple.Index);
                }
                // The grid's sort is applied to the shared cache on every index build.
                dataCache.Sort = c.Sort;
                return search_index.ToArray();
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(7074), e);
                // On failure null is returned instead of an empty array.
                return null;
            }
        }

        #endregion

        #region 日志函数

        private bool OnCsvReadingException(CsvHelper.ReadingExceptionOccurredArgs a)
        {
            AppLogger.Instance.Log.Error(a.Exception.Message);
            return false;
        }

        #endregion


        /// <summary>
        /// 获得勾选信息
        /// </summary>
        /// <returns></returns>
        private GetExSelectedModel GetExSelected()
        {
            GetExSelectedModel get = new GetExSelectedModel();
            get.GetDic = new Dictionary<long, List<long>>();
            try
            {
                List<SearchKey> keyList = new List<SearchKey>();
                // Normal mode, used when the total is under MaxDisplay or not every row is
                // selected, sends the selected keys; otherwise the keys excluded from the
                // select-all are sent and IsExceptSelected is set. Example: 5000 rows, MaxDisplay
                // 1000 and select-all on gives except mode. Both modes attach the indexes rebuilt
                // from lastCondition.
                if (JwDataGrid_Account.TotalCount < JwDataGrid_Account.MaxDisplay || JwDataGrid_Account.IsSelectedAll == false)
                {
                    get.IsAcccountSelected = true;
                    get.IsExceptSelected = false;
                    keyList = JwDataGrid_Account.GetSelectedKeys();
                    get.mIndexs = GetSearchIndexes(lastCondition).ToList();
                }
                else
                {
                    get.IsExceptSelected = true;
                    keyList = JwDataGrid_Account.GetExceptSelectedKeys();
                    get.mIndexs = GetSearchIndexes(lastCondition).ToList();
                }


                if (keyList != null && keyList.Count > 0)
                {
                    get.GetDic = GetAccountDictionary(keyList);
                }

                // Each group becomes one SelectedIndex with platform 0 and inner id 0, carrying
                // its grouped ids.
                get.GetSelected = new List<SelectedIndex<long>>();
                foreach (long idx in get.GetDic.Keys)
                {
                    get.GetSelected.Add(new SelectedIndex<long>(0, idx, get.GetDic[idx], 0));

                }
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error((string)new NameHelper(8270), e);
            }
            return get;
        }

        private void RefreshGrid()
        {
            // BeginInvoke queues the refresh on the UI thread without waiting, so callers on
            // background threads, such as OnRefreshComplete, are not blocked; errors are only
            // logged.
            InvokeHelper.BeginInvoke(() =>
     {
         try
         {
             JwDataGrid_Account.FreshChontrol();
         }
         catch (Exception e)
         {

             AppLogger.Instance.Log.Error((string)new NameHelper(9934), e);
         }
     });
        }



        #region 高级搜索面板
        /// <summary>
        /// 加载保存选择的高级筛选条件为过滤条件
        /// </summary>
        private void AdvSearchItem_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            if (sender is Border)
            {
                // The template is carried in the Tag of the clicked Border; any other sender or
                // tag does nothing.
                templateItem = (sender as Border).Tag as MAdvSearchTemplateItem;
            }

            if (templateItem == null)
            {
                return;
            }
            //虽然 WhereBuilder 支持空值，但是返回的结果过多是不可接受的， 所以要检查  
            var where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }


            // The where clause is applied as the grid's custom filter under the template name, and
            // the reload then uses it.
            JwDataGrid_Account.SetFilterCustomWhere((string)new NameHelper(8342), templateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Builds one where clause from a template's conditions. Three named columns get their own
        /// handling: a schedule column filtered on PlanEditor.Schedule, a negative-words column
        /// matched on PlanEditor.NegativeWords text, and the decimal column using GetNumberWhere's
        /// zero rules. Every other column goes through AdvSearchManager.FilterValue, and its clause
        /// is added only when non-empty. A null or empty list gives an empty builder, which
        /// AdvSearchItem_MouseDown refuses to apply.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }


            foreach (var column in conditions)
            {
                var dslColumn = column.Column;
                var columnName = column.Column.Name.ToLower();
                if (columnName == (string)new NameHelper(8354))
                {
                    switch (column.Filter.FilterSign)
                    {
                        case EFilterSign.Equal:
                            {
                                foreach (var vValue in column.Filter.ValueList)
                                {
                                    WhereBuilder _where;
                                    // A value of 1 matches a Schedule that is null, empty or one
                                    // of two NameHelper texts; any other value matches the
                                    // opposite. For Equal these choices are ORed, and for NotEqual
                                    // the inverted ones are ANDed.
                                    if (MyConvert.ToInt(vValue) == 1)
                                    {
                                        _where = Prilarix.Data.V3.Sem.PlanEditor.Schedule == new Value(null) | Prilarix.Data.V3.Sem.PlanEditor.Schedule == (string)new NameHelper(4130) | Prilarix.Data.V3.Sem.PlanEditor.Schedule == "" | Prilarix.Data.V3.Sem.PlanEditor.Schedule == (string)new NameHelper(8404);
                                    }
                                    else
                                    {
                                        _where = Prilarix.Data.V3.Sem.PlanEditor.Schedule != new Value(null) & Prilarix.Data.V3.Sem.PlanEditor.Schedule != (string)new NameHelper(4130) & Prilarix.Data.V3.Sem.PlanEditor.Schedule != "" & Prilarix.Data.V3.Sem.PlanEditor.Schedule != (string)new NameHelper(8404);
                                    }
                                    where.Or(_where);
                                }
                                break;
                            }
                        case EFilterSign.NotEqual:
                            {
                                foreach (var vValue in column.Filter.ValueList)
                                {
                                    WhereBuilder _where;
                                    if (MyConvert.ToInt(vValue) == 1)
                                    {
                                        _where = Prilarix.Data.V3.Sem.PlanEditor.Schedule != new Value(null) & Prilarix.Data.V3.Sem.PlanEditor.Schedule != (string)new NameHelper(4130) & Prilarix.Data.V3.Sem.PlanEditor.Schedule != "" & Prilarix.Data.V3.Sem.PlanEditor.Schedule != (string)new NameHelper(8404);
                                    }
                                    else
                                    {
                                        _where = Prilarix.Data.V3.Sem.PlanEditor.Schedule == new Value(null) | Prilarix.Data.V3.Sem.PlanEditor.Schedule == (string)new NameHelper(4130) | Prilarix.Data.V3.Sem.PlanEditor.Schedule == "" | Prilarix.Data.V3.Sem.PlanEditor.Schedule == (string)new NameHelper(8404);

                                    }
                                    where.And(_where);
                                }

                                break;
                            }

                    }
                }
                else if (columnName == (string)new NameHelper(8374))
                {
                    var json = string.Empty;
                    if (column != null && (column.Filter.FilterSign.ToString().Equals((string)new NameHelper(9362)) || column.Filter.FilterSign.ToString().Equals((string)new NameHelper(9376))))
                    {
                        // Several values are joined with the NameHelper separator and the last
                        // character is removed, which assumes that separator is one character; the
                        // result is wrapped in a NameHelper prefix and suffix.
                        if (column.Filter.ValueList.Count > 1)
                        {
                            foreach (var v in column.Filter.ValueList)
                            {
                                json += MyJson.SerializeObject(v, "") + (string)new NameHelper(9394);
                            }
                            json = json.Remove(json.Length - 1);
                        }
                        else
                        {
                            json = MyJson.SerializeObject(column.Filter.ValueList[0], "");
                        }


                        json = (string)new NameHelper(9400) + json + (string)new NameHelper(9406);
                    }
                    // The filter sign is compared by its enum name against NameHelper texts, not
                    // by enum value.
                    if (column.Filter.FilterSign.ToString().Equals((string)new NameHelper(9362)))
                    {
                        where = (Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == json);
                    }
                    if (column.Filter.FilterSign.ToString().Equals((string)new NameHelper(9376)))
                    {
                        where = (Prilarix.Data.V3.Sem.PlanEditor.NegativeWords != json);
                    }
                }
                else if (columnName == (string)new NameHelper(6772))
                {
                    switch (column.Filter.FilterSign)
                    {
                        case EFilterSign.Equal:
                            {
                                where = (dslColumn == (Value)MyConvert.ToDouble(column.Filter.ValueList[0]));
                                break;
                            }
                        case EFilterSign.NotEqual:
                            {
                                where = (dslColumn != (Value)MyConvert.ToDouble(column.Filter.ValueList[0]));
                                break;
                            }
                        case EFilterSign.NumRange:
                            {
                                where = dslColumn > (Value)MyConvert.ToDouble(column.Filter.ValueList[0]) & dslColumn < (Value)MyConvert.ToDouble(column.Filter.ValueList[1]);
                                break;
                            }
                        case EFilterSign.GreaterThan:
                            {
                                where = dslColumn > (Value)MyConvert.ToDouble(column.Filter.ValueList[0]) | dslColumn == (Value)0;
                                break;
                            }
                        case EFilterSign.GreaterThanEqual:
                            {
                                where = dslColumn >= (Value)MyConvert.ToDouble(column.Filter.ValueList[0]) | dslColumn == (Value)0;
                                break;
                            }
                        case EFilterSign.LessThan:
                            {
                                where = dslColumn < (Value)MyConvert.ToDouble(column.Filter.ValueList[0]) & dslColumn != (Value)0;
                                break;
                            }
                        case EFilterSign.LessThanEqual:
                            {
                                where = dslColumn <= (Value)MyConvert.ToDouble(column.Filter.ValueList[0]) & dslColumn != (Value)0;
                                break;
                            }
                        // Any other sign for this column ends the method at once, so later
                        // conditions in the list are not read.
                        default:
                            return where;
                    }
                }
                else
                {
                    WhereBuilder c = Prilarix.ExControl.AdvSearchManager.FilterValue(column.Column, column.Filter);
                    if (c.WhereCount > 0)
                    {
                        where.And(c);
                    }
                }
            }

            return where;
        }


        /// <summary>
        /// 修改高级搜索面板
        /// </summary>
        private void AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button editButton = sender as Button;
                if (editButton is null)
                {
                    return;
                }

                // The template to edit comes from the button's Tag; a missing button or tag does
                // nothing.
                var templateItem = editButton.Tag as MAdvSearchTemplateItem;
                if (templateItem is null)
                {
                    return;
                }
                var modulAdsSearch = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleAdvSearch();
                // The editor gets the static searchColumns as last built by GetGridColumns, and
                // OnAdvSearchSaved as its callback once a template is saved.
                modulAdsSearch.IniAdvSearch(AdvType, searchColumns, OnAdvSearchSaved, templateItem);
                ShellWindow.PopupShowDialog((string)new NameHelper(9412), modulAdsSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(this.AdvType + (string)new NameHelper(9424), ex);
            }


        }

        /// <summary>
        /// 删除菜单面板
        /// </summary>
        private void AdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button editButton = sender as Button;
                if (editButton is null)
                {
                    return;
                }

                var templateItem = editButton.Tag as MAdvSearchTemplateItem;
                if (templateItem is null)
                {
                    return;
                }


                // Deletion needs a Yes in the confirmation box.
                if (JwMessageBox.Show((string)new NameHelper(9524) + templateItem.TemplateName + (string)new NameHelper(9542), (string)new NameHelper(7244), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {

                    // The stored templates are read again and the one with the same UUID is
                    // removed, so edits saved elsewhere since the combo box loaded are kept.
                    var MAdvSearchTemplates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(this.AdvType, QuaveNor.Ellanix.V4.User.UserId, Prilarix.Data.V3.Sem.DataBase);
                    MAdvSearchTemplateItem updateItem = null;
                    foreach (MAdvSearchTemplateItem migrateTemplate in MAdvSearchTemplates)
                    {
                        if (templateItem.UUID == migrateTemplate.UUID)
                        {
                            updateItem = migrateTemplate;
                            break;
                        }
                    }
                    if (updateItem is not null)
                    {
                        MAdvSearchTemplates.Remove(updateItem);
                    }

                    // The whole list is saved back, unchanged if no UUID matched, and the combo
                    // box is reloaded.
                    Prilarix.ExControl.AdvSearchManager.SaveTemplates(this.AdvType, QuaveNor.Ellanix.V4.User.UserId, MAdvSearchTemplates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(this.AdvType + (string)new NameHelper(9550), ex);
            }

        }


        private void AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var modulAdsSearch = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleAdvSearch();
                // Same setup as editing, but with no template, so the editor starts empty.
                modulAdsSearch.IniAdvSearch(AdvType, searchColumns, OnAdvSearchSaved, null);
                ShellWindow.PopupShowDialog((string)new NameHelper(9412), modulAdsSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(this.AdvType + (string)new NameHelper(9654), ex);
            }
        }
        /// <summary>
        /// The combo box is reloaded first; a saved template is then applied at once, without the
        /// empty-clause check used on item click.
        /// </summary>
        private void OnAdvSearchSaved(MAdvSearchTemplateItem templateItem)
        {
            LoadAdvSearchTemplates();
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_Account.SetFilterCustomWhere((string)new NameHelper(8342), templateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 获取高级条件模板
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Templates for this AdvType and the current user are read on a pool thread, and the
            // combo box's ItemsSource is set later on the UI thread through BeginInvoke.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                var templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(this.AdvType, QuaveNor.Ellanix.V4.User.UserId, Prilarix.Data.V3.Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
           {
               this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;

           }, this);
            }, "");
        }
        #endregion

    }
}
