/*
 * Shows a group-level report in a data grid and exports it, reading statistics rows from one
 * database index per selected left-tree account. The constructor connects the grid's index, load
 * and summary-row delegates, all of which rebuild their indexes through _GetSearchIndexs, so the
 * rows and the summary row cover the same accounts and filter. Grid columns come from the user's
 * column configuration, and _SetGridDataColumn gives each column its filter type. Advanced-search
 * field types are rebuilt on a pool thread into a static list that the template editor receives.
 * Saved templates are turned into where clauses and applied as a custom grid filter.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using EPlatform = Prilarix.Common.EPlatform;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.Baidu.Feed.Client.Controls
{
  /// <summary>
  /// BaseReport_GroupStatic.xaml 的交互逻辑
  /// </summary>
  public partial class BaseReport_GroupStatic : MainControlContent
  {
    /// <summary>表格数据缓存</summary>
    private SearchCache _SearchCache;
    
    /// <summary>数据规划模块名称</summary>
    private readonly string module_name;
    
    /// <summary>汇总行查询</summary>
    private global::ClientHelpers.ClientHelper ImdNCollAdvSearch;
    
    /// <summary>当前报表列缓存</summary>
    private static readonly List<ColumnConfigEnum> ReportColumnNames = new List<ColumnConfigEnum>()
    {
      ColumnConfigEnum.Attribute,
      ColumnConfigEnum.BaseData,
      ColumnConfigEnum.ConvertData
    };
    
    /// <summary>高级筛选字段</summary>
    private static List<MSearchColumnType> advSearchColumnTypes = new List<MSearchColumnType>();
    /// <summary>
    /// Holds the date-range formatter of the most recently constructed instance; _GetExportValue
    /// calls it to fill the date column of every exported row.
    /// </summary>
    internal static Func<string> cache;

    /// <summary>构造函数 </summary>
    public BaseReport_GroupStatic()
    {
      // module_name must be set first, because SearchUnique and the advanced-search template calls
      // below use it.
      this.module_name = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(40056);
      this.ImdNCollAdvSearch = new global::ClientHelpers.ClientHelper();
      // InitializeComponent must run before any access to JwDataGrid_Report or Button_Export,
      // which come from the XAML.
      this.InitializeComponent();
      this.SelectTreeItems = new List<MLeftTreeFilter>();
      // The cache starts with the main statistics query and no columns; InitDataGrid later passes
      // this same instance to the grid together with the real columns.
      this._SearchCache = new SearchCache(this._GetActionCommand(), Array.Empty<Column>());
      this.JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(this._GetSearchIndexs);
      // Each load rebuilds the indexes from the current condition, so a change of the tree
      // selection or the filter takes effect on the next refresh.
      this.JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(condition => this._SearchCache.GetIndexs<BaseReportGroupStaticItem>(this._GetSearchIndexs(condition)));
      this.JwDataGrid_Report.TrackingFilterEvent += new TrackingHandler(this._OnFilterChanged);
      this.JwDataGrid_Report.TrackingSortChangedEvent += new TrackingHandler(this._OnSortChanged);
      this.JwDataGrid_Report.TrackingTextSearchEvent += new TrackingHandler(this._OnTextSearch);
      this.JwDataGrid_Report.SearchWatermark = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39810);
      // Combines module_name, a separator and the number 304 into the grid's search key.
      this.JwDataGrid_Report.SearchUnique = this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10214) + 304.ToString();
      this.Button_Export.Click += new RoutedEventHandler(this.Button_Export_Click);
      // The summary row gets its own query, built by GetSummaryData, rather than being computed
      // from the loaded items.
      this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(this.GetSummaryData);
      this.InitDeafultAdvSearch();
      this.InitDataGrid();
      // Assigned last, so the static formatter points at this instance once it is fully set up.
      BaseReport_GroupStatic.cache = new Func<string>(this._GetDateRangeText);
    }
    
    /// <summary>获取搜索条件 </summary>
    /// <param name="condition">数据查询条件</param>
    private SearchIndex[] _GetSearchIndexs(ExGridDataCondition condition)
    {
      // Builds one SearchIndex per selected tree item; with no selection the result is an empty
      // array.
      List<SearchIndex> searchIndexList = new List<SearchIndex>();
      List<MLeftTreeFilter>.Enumerator enumerator = this.SelectTreeItems.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          MLeftTreeFilter current = enumerator.Current;
          SearchIndex searchIndex = new SearchIndex();
          // The database index comes from the account id of the selected item, so each account is
          // queried in its own index.
          searchIndex.Index = DBKeyHelper.GetDBIndex(current.accId);
          WhereBuilder whereBuilder = new WhereBuilder();
          // A new WhereBuilder is made for each index and the grid condition is ANDed into it, so
          // the indexes don't share one where object.
          whereBuilder.And(condition.Where);
          searchIndex.Where = whereBuilder;
          ((ICollection<SearchIndex>) searchIndexList).Add(searchIndex);
          // Called once per index on every load and every summary request, with the current start
          // date, end date and device.
          DBKeyHelper.ReportStatis(BaiduFeed.GroupReportConvertStatis, searchIndex.Index, this._SDate, this._EDate, this._Device);
        }
      }
      finally
      {
        // The explicit enumerator with a finally block does the same as a foreach loop over
        // SelectTreeItems.
        enumerator.Dispose();
      }
      // Copies the grid sort into the cache on every call, including the calls made while building
      // the summary row.
      this._SearchCache.Sort = condition.Sort;
      return searchIndexList.ToArray<SearchIndex>();
    }
    
    /// <summary>初始化数据查询 </summary>
    private Command _GetActionCommand()
    {
      // Rows start from the group statistics table; the inner joins keep only rows whose group,
      // plan and account records all exist.
      Command command = BaiduFeed.GroupReportConvertStatis.Select(BGroupReport.DisplayBaseStaticColumn.Values.ToArray<SqlColumn>());
      command.InnerJoin(BaiduFeed.GroupList, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupReportConvertStatis.GroupId)
      });
      // This join and the next use the three-argument form, joining PlanList to GroupList and
      // Account to PlanList rather than to the statistics table.
      command.InnerJoin(BaiduFeed.GroupList, BaiduFeed.PlanList, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.PlanList.PlanId)
      });
      command.InnerJoin(BaiduFeed.PlanList, BaiduFeed.Account, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId)
      });
      return command;
    }
    
    private Command _GetSummaryCommand()
    {
      // Unlike the row query, this starts from the Group table and left-joins the statistics, so a
      // group with no statistics row stays in the join.
      Command command = BaiduFeed.Group.Select(BGroupReport.SummaryBaseStaticColumn.Values.ToArray<SqlColumn>());
      command.LeftJoin(BaiduFeed.GroupReportConvertStatis, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupReportConvertStatis.GroupId)
      });
      // The chain from here on matches _GetActionCommand but is keyed on Group.GroupId, so the
      // same group, plan and account records are required.
      command.InnerJoin(BaiduFeed.GroupList, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.Group.GroupId)
      });
      command.InnerJoin(BaiduFeed.GroupList, BaiduFeed.PlanList, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.GroupList.PlanId, BaiduFeed.PlanList.PlanId)
      });
      command.InnerJoin(BaiduFeed.PlanList, BaiduFeed.Account, new ColumnPair[1]
      {
        new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId)
      });
      return command;
    }
    
    private IJwDataGridItem GetSummaryData(ExGridDataCondition _condition, List<IJwDataGridItem> _items)
    {
      // Builds the summary query and the same per-account indexes as a normal load from the given
      // condition; the summary and display column maps let CreateSummaryRow produce a row that
      // fits the grid.
      Command summaryCommand = this._GetSummaryCommand();
      SearchIndex[] indexs = this._GetSearchIndexs(_condition);
      return this.ImdNCollAdvSearch.CreateSummaryRow(this.JwDataGrid_Report, summaryCommand, indexs, BGroupReport.SummaryBaseStaticColumn, BGroupReport.DisplayBaseStaticColumn);
    }
    
    /// <summary>刷新数据 </summary>
    public override void RefreshData()
    {
      // Reloads through the LoadData delegate, so the indexes are rebuilt from the current tree
      // selection.
      this.JwDataGrid_Report.ToRefreshData();
    }
    
    /// <summary>按钮触发（导出）</summary>
    public void Button_Export_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // Each exported cell goes through _GetExportValue; any failure is logged and is not shown
        // to the caller.
        ExportHelper.Export(this.JwDataGrid_Report, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(40106), new Func<DataReaderItem, SqlColumn, object>(this._GetExportValue));
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39118), ex);
      }
    }
    
    private object _GetExportValue(DataReaderItem item, SqlColumn column)
    {
      // The key is the lowercased Name; when Name is empty, AsName is used as it stands, without
      // lowercasing.
      string name = column.Name?.ToLower();
      if (string.IsNullOrEmpty(name))
        name = column.AsName;
      // This key also marks the date column in _SetGridDataColumn and the column inserted first by
      // _GetDataGridColumn; it is checked before the cell is read, so it always exports the
      // selected date range.
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39162))
        return BaseReport_GroupStatic.cache();
      string str1 = (string) item[column];
      // A null or empty cell returns one fixed text before any of the type-specific formatting
      // below.
      if (str1 == null || string.IsNullOrEmpty(str1))
        return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3486);
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16736))
        return ((EPlatform)MyConvert.ToInt(str1, 0)).ToDesc();
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(1174))
        return CommonTypeManager.GetBdStatusDesc((object)new int?(MyConvert.ToInt(str1, 0)));
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2206))
        return CommonTypeManager.GetPauseDesc(str1);
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39146))
      {
        // The values 1 and 2 get the same texts as the enum filter items built for this key in
        // _SetGridDataColumn; any other value, such as 0, falls through to the default text.
        switch ((int) item[column])
        {
          case 2:
            return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39206);
          case 1:
            return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39214);
        }
        return lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39194);
      }
      if (name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15536) || name == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39172))
        return DisplayHelper.DoublePercent((double?)item[column]);
      // The rate lookup uses the lowercased Name only, so a column known only by AsName never gets
      // rate formatting.
      if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
        return this._FormatRate(str1);
      // Other double columns are formatted with one fixed format string; anything else is exported
      // as the raw cell text.
      if (column.Column.Type == DataType.Double)
        return ((double)item[column]).ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16824));
      return str1;
    }

    private string _FormatRate(object obj)
    {
      // Text that won't parse becomes 0.0, so it is exported as a formatted zero with the suffix
      // rather than failing.
      double rate = MyConvert.ToDouble(obj, 0.0);
      return rate.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16888)) + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16836);
    }
    
    /// <summary>文本搜索跟踪</summary>
    private void _OnTextSearch(object args)
    {
    }
    
    /// <summary>排序变更跟踪</summary>
    private void _OnSortChanged(object args)
    {
      string _columnSortName = string.Empty;
      if (args is JwDataGridColumnSort jwDataGridColumnSort)
        _columnSortName = jwDataGridColumnSort.ColumnSortName;
    }
    
    /// <summary>筛选跟踪</summary>
    private void _OnFilterChanged(object args)
    {
    }
    
    /// <summary>高级筛选的条件</summary>
    private void DataGrid_AdvSearch_Click(object sender, RoutedEventArgs e)
    {
      // The template travels in the Tag of the clicked Border; a click with no template there is
      // ignored.
      MAdvSearchTemplateItem _item = (sender as Border)?.Tag as MAdvSearchTemplateItem;
      if (_item == null)
        return;
      WhereBuilder _WhereBuilder = this.GetAdvSearchWhere(_item.Conditions);
      // A template whose conditions produce no clause leaves the current filter unchanged and
      // skips the reload.
      if (_WhereBuilder.WhereCount <= 0)
        return;
      // Registers the where clause under a fixed key together with the template name;
      // _OnTemplateChanged uses the same key.
      this.JwDataGrid_Report.SetFilterCustomWhere(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16926), _item.TemplateName, _WhereBuilder);
      this.JwDataGrid_Report.ToRefreshData();
    }
    
    /// <summary>获取高级筛选内容 </summary>
    public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
    {
      WhereBuilder whereBuilder = new WhereBuilder();
      // A null or empty list returns an empty builder, whose WhereCount is 0, which callers treat
      // as no filter.
      if (conditions == null || conditions.Count <= 0)
        return whereBuilder;
      foreach (MAdvSearchColumnCondition condition in conditions)
      {
        // Only conditions that produce at least one clause are ANDed in, so a condition that
        // filters nothing does not add an empty term.
        WhereBuilder whereBuilder1 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
        if (whereBuilder1.WhereCount > 0)
          whereBuilder.And(whereBuilder1);
      }
      return whereBuilder;
    }
    
    /// <summary>编辑选择的模板</summary>
    private void DataGrid_ConditionEdit_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        MAdvSearchTemplateItem tag = (sender as Button)?.Tag as MAdvSearchTemplateItem;
        if (tag == null)
          return;
        ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
        // Opens the editor with the existing template and the current static field list; a saved
        // edit comes back through _OnTemplateChanged.
        moduleAdvSearch.IniAdvSearch(this.module_name, BaseReport_GroupStatic.advSearchColumnTypes, new Action<MAdvSearchTemplateItem>(this._OnTemplateChanged), tag);
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(17084), ex);
      }
    }
    
    /// <summary>删除选择的模板</summary>
    private void DataGrid_ConditionDelete_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        MAdvSearchTemplateItem tag = (sender as Button)?.Tag as MAdvSearchTemplateItem;
        if (tag == null)
          return;
        // Deletes only when the user answers Yes in the confirmation box, whose message contains
        // the template name.
        if (JwMessageBox.Show(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(17184) + tag.TemplateName + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(17202), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10558), JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
          return;
        // Templates are loaded from storage again, and the match is made on UUID rather than on
        // the tag object, because the tag comes from the UI rather than from this freshly loaded
        // list.
        MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(this.module_name, DataCache.UserId, BaiduFeed.DataBase);
        MAdvSearchTemplateItem _delItem = null;
        foreach (MAdvSearchTemplateItem searchTemplateItem in (Collection<MAdvSearchTemplateItem>) searchTemplates)
        {
          if (tag.UUID == searchTemplateItem.UUID)
          {
            _delItem = searchTemplateItem;
            // Stops at the first match, so at most one template with that UUID is removed.
            break;
          }
        }
        if (_delItem != null)
          ((Collection<MAdvSearchTemplateItem>) searchTemplates).Remove(_delItem);
        // The list is saved even when no template matched, in which case it is written back
        // unchanged.
        AdvSearchManager.SaveTemplates(this.module_name, DataCache.UserId, searchTemplates);
        this.InitDeafultAdvSearch();
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(17210), ex);
      }
    }

    /// <summary>自定义高级筛选（触发） </summary>
    private void DataGrid_AdvSearch_More_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // Passing null opens the editor for a new template, unlike DataGrid_ConditionEdit_Click.
        new ModuleAdvSearch().IniAdvSearch(this.module_name, BaseReport_GroupStatic.advSearchColumnTypes, new Action<MAdvSearchTemplateItem>(this._OnTemplateChanged), null);
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(17314), ex);
      }
    }
    
    private void _OnTemplateChanged(MAdvSearchTemplateItem _changedeItem)
    {
      // The template list is refreshed before the null check, so a callback with no template still
      // refreshes it.
      this.InitDeafultAdvSearch();
      if (_changedeItem == null)
        return;
      // Unlike DataGrid_AdvSearch_Click, this applies the filter and reloads even when the
      // conditions produce no clause.
      WhereBuilder _WhereBuilder = this.GetAdvSearchWhere(_changedeItem.Conditions);
      this.JwDataGrid_Report.SetFilterCustomWhere(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16926), _changedeItem.TemplateName, _WhereBuilder);
      this.JwDataGrid_Report.ToRefreshData();
    }
    
    private void InitDeafultAdvSearch()
    {
    }
    
    /// <summary>视图数据加载 </summary>
    private void InitDataGrid()
    {
      try
      {
        int _topcount;
        List<ExGridDataColumn> _Column = this._GetDataGridColumn(out _topcount);
        // _topcount is passed as the grid's count of fixed columns; the numbers 120, 50 and 800
        // are passed to the grid unchanged.
        this.JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(this._SearchCache, _Column, null, new int?(_topcount), new double?(120.0), new double?(50.0), new double?(800.0));
        // The advanced-search field list is built on a pool thread, so the grid is set up without
        // waiting for it.
        ThreadHelper.Pool(new Action(this._InitAdvSearchColumns), this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(14804));
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39222), ex);
      }
    }

    private List<ExGridDataColumn> _GetDataGridColumn(out int _topCount)
    {
      int topCount;
      // The topCount that comes back from the configuration is not used; the count is worked out
      // below.
      List<ExColumnConfigModel> columnConfigModelList = ColumnConfigHelper.GetColumnConfig(BaseReport_GroupStatic.ReportColumnNames, out topCount);
      List<ExGridDataColumn> exGridDataColumnList = new List<ExGridDataColumn>();
      // Starts at 3 and adds one for each fixed configured column that is found; for example, two
      // fixed columns found give 5.
      _topCount = 3;
      foreach (ExColumnConfigModel configModel in columnConfigModelList)
      {
        SqlColumn column;
        // The lookup uses the lowercased configured name, and configured columns that aren't in
        // DisplayBaseStaticColumn are skipped entirely.
        if (BGroupReport.DisplayBaseStaticColumn.TryGetValue(configModel.ColumnName.ToLower(), out column))
        {
          ExGridDataColumn _column;
          MSearchColumnType _searchType;
          this._SetGridDataColumn(column, out _column, out _searchType);
          if (_column != null)
            ((ICollection<ExGridDataColumn>) exGridDataColumnList).Add(_column);
          // The count still goes up when _SetGridDataColumn failed and returned no column, as long
          // as the configuration marks the column fixed.
          if (configModel.IsFixed)
            ++_topCount;
        }
      }
      ((IList<ExGridDataColumn>) exGridDataColumnList).Insert(0, new ExGridDataColumn(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39574), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39162), null, new double?(173.0), new double?(), new double?(), ExTemplateType.Default));
      return exGridDataColumnList;
    }
    
    /// <summary>初始化高级筛选需要用到的字段 </summary>
    private void _InitAdvSearchColumns()
    {
      try
      {
        // The static list is replaced by a new one and filled from every display column, not only
        // the configured ones.
        BaseReport_GroupStatic.advSearchColumnTypes = new List<MSearchColumnType>();
        foreach (KeyValuePair<string, SqlColumn> keyValuePair in BGroupReport.DisplayBaseStaticColumn)
        {
          ExGridDataColumn _column;
          MSearchColumnType _searchType;
          this._SetGridDataColumn(keyValuePair.Value, out _column, out _searchType);
          // Columns that get no search type, such as the date column, are left out of advanced
          // search.
          if (_searchType != null)
            BaseReport_GroupStatic.advSearchColumnTypes.Add(_searchType);
        }
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(14958), ex);
      }
    }

    private void _SetGridDataColumn(
      SqlColumn _sqlColumn,
      out ExGridDataColumn _column,
      out MSearchColumnType _searchType)
    {
      try
      {
        // A null Name makes ToLower throw, which the catch below turns into two null outputs.
        string lower = _sqlColumn.Name.ToLower();
        if (lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39162))
        {
          // The date column filters through _GetDayRangeWhere, gets its own title and has no
          // advanced-search entry.
          _column = new ExGridDataColumn(_sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, new ExGridDataFilterCustomDelegate(this._GetDayRangeWhere)), null, new double?(), new double?(), new double?());
          ((JwDataGridTemplateColumn) _column).ColumnTitle = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39292);
          _searchType = null;
        }
        else if (lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15412) || lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15434))
        {
          _column = new ExGridDataColumn(_sqlColumn, false, true, new ExGridDataFilterText(null), null, new double?(), new double?(), new double?());
          _searchType = new MSearchColumnType(_sqlColumn, FilterEnum.Text, null, "", "", true);
        }
        else if (lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39868) || lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2184))
        {
          // The same as the branch above, except that the first flag passed to ExGridDataColumn is
          // true.
          _column = new ExGridDataColumn(_sqlColumn, true, true, new ExGridDataFilterText(null), null, new double?(), new double?(), new double?());
          _searchType = new MSearchColumnType(_sqlColumn, FilterEnum.Text, null, "", "", true);
        }
        else if (lower == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39146))
        {
          // Offers the values 0, 1 and 2, which both the grid filter and advanced search use.
          List<MEnumFilterItem> enumFilterItemList = new List<MEnumFilterItem>();
          enumFilterItemList.Add(new MEnumFilterItem()
          {
            Text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(14642),
            Value = 0L
          });
          enumFilterItemList.Add(new MEnumFilterItem()
          {
            Text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39214),
            Value = 1L
          });
          enumFilterItemList.Add(new MEnumFilterItem()
          {
            Text = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39206),
            Value = 2L
          });
          _column = new ExGridDataColumn(_sqlColumn, false, true, new ExGridDataFilterEnum(enumFilterItemList, null), null, new double?(), new double?(), new double?());
          _searchType = new MSearchColumnType(_sqlColumn, FilterEnum.Enum, enumFilterItemList, "", "", true);
        }
        else
        {
          string str = _sqlColumn.Title;
          // The suffix test uses the Name in its original case, unlike the lowercased tests above;
          // the first suffix that matches decides the title, and the chosen title goes to both the
          // column and its search type.
          if (_sqlColumn.Name.EndsWith(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15770)))
            str += lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15782);
          else if (_sqlColumn.Name.EndsWith(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15790)))
            str += lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15802);
          else if (_sqlColumn.Name.EndsWith(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15812)))
            str += lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15824);
          _column = new ExGridDataColumn(_sqlColumn, str, false, true, new ExGridDataFilterDigit(null), null, new double?(), new double?(), new double?());
          _searchType = new MSearchColumnType(_sqlColumn, FilterEnum.Digit, null, str, "", true);
        }
      }
      catch (Exception ex)
      {
        // On any failure both outputs are null, which callers use to skip the column or the search
        // type.
        _column = null;
        _searchType = null;
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(15834), ex);
      }
    }

    private WhereBuilder _GetDayRangeWhere(SqlColumn _sqlColumn, MSearchFilter searchFilter)
    {
      // Needs at least two values; with fewer it returns null and adds no date clause.
      if (searchFilter.FilterItem.ValueList.Count > 1)
      {
        int day1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(searchFilter.FilterItem.ValueList[0]));
        int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(searchFilter.FilterItem.ValueList[1]));
        // Both ends are inclusive: values [a, b] give GetDay(a) <= column <= GetDay(b), and any
        // values after the second are ignored.
        return _sqlColumn.Column >= (Value) day1 & _sqlColumn.Column <= (Value) day2;
      }
      return null;
    }
    
    /// <summary>更新报表数据列 </summary>
    internal void UpdateReportColumn()
    {
      try
      {
        int _toppCount;
        // Rebuilds the columns from the current configuration, using the same fixed-column
        // counting as InitDataGrid.
        List<ExGridDataColumn> _gridList = this._GetDataGridColumn(out _toppCount);
        ThreadHelper.Pool(new Action(this._InitAdvSearchColumns), this.module_name + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(14804));
        // Resets the grid with the new columns and fixed count, then reloads, so rows match the
        // new column set.
        this.JwDataGrid_Report.ResetColumn<ExGridDataColumn>(this._SearchCache, _gridList, null, new int?(_toppCount));
        this.JwDataGrid_Report.ToRefreshData();
      }
      catch (Exception ex)
      {
        LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(39300), ex);
      }
    }

    private string _GetDateRangeText()
    {
      // Formats the start and end dates with one shared format string and puts a separator between
      // them; export uses this for the date column.
      return this._SDate.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986)) + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13326) + this._EDate.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986));
    }
  }
}
