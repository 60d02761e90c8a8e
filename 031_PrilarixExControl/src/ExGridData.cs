/*
 * Backs a large-result data grid with a search cache and owner-supplied delegates. On each load,
 * count or summary request, the base grid's condition (search text, column filters, attached where
 * clauses and sort) is rebuilt into an ExGridDataCondition and passed to LoadData, GetSearchIndex
 * or SummaryRowDelegate. InitDataGrid and ResetColumn install columns into both the WPF Columns
 * collection and a private column list, which search and sort use to find each column's data
 * binding. Selection queries return SearchKeys from the selected rows, or, when everything is
 * selected over a large result, take all keys from the cache and remove the deselected ones.
 * Without a cache, the count is 0 and the cache-based key queries return empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.ComponentModel;
using Prilarix.Control;
using Prilarix.Data.V3;
using log4net;
using System.Windows.Threading;
using System.Windows.Input;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 数据集合表格
    /// </summary>
    public partial class ExGridData : JwDataGrid
    {
        /// <summary>
        /// 获取SearchIndex
        /// </summary>
        public delegate SearchIndex[] GetSearchIndexDelegate(ExGridDataCondition aCondition);

        /// <summary>
        /// 表格数据加载事件
        /// </summary>
        public delegate IJwDataGridItem[] LoadDataDelegate(ExGridDataCondition aCondition);

        /// <summary>
        /// The owner's column reset (028 HourReport_AccountDay's view: ColumnResetDelegate="ResetColumns"):
        /// the screen rebuilds the grid's columns from its column setup when this is raised.
        /// </summary>
        public event Action ColumnResetDelegate;

        /// <summary>
        /// 默认排序
        /// </summary>
        private ExGridDataSort mDefaultColumnSort;

        /// <summary>
        /// 冻结列的数量
        /// </summary>
        private int? mFrozenColumnCount;

        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache mSearchCache;

        /// <summary>
        /// 表格列表
        /// </summary>
        private List<ExGridDataColumn> mColumnList;

        /// <summary>
        /// 组合行计算
        /// </summary>
        public Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem> SummaryRowDelegate { get; set; }

        /// <summary>
        /// 表格数据加载事件
        /// </summary>
        public LoadDataDelegate LoadData { get; set; }

        /// <summary>
        /// 获取SearchIndex的
        /// </summary>
        public GetSearchIndexDelegate GetSearchIndex { get; set; }

        /// <summary>
        /// 当前搜索缓存
        /// </summary>
        internal SearchCache CurrentSearchCache
        {
            // Null until InitDataGrid, ResetColumn or SetSearchCache assigns a cache.
            get { return mSearchCache; }
        }

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public ExGridData()
        {
            //默认排序
            mDefaultColumnSort = new ExGridDataSort();

            //默认最大显示数据量
            base.MaxDisplay = 5000;
            //表格加载事件
            base.LoadDataDelegate = (aCondition) => { return LoadDataFun(aCondition); };
            //表格组合行
            base.SummaryRowDelegate = (aCondition, aList) => { return GetSummaryRow(aCondition, aList); };

            // Preview events tunnel from the root down, so the grid sees the right-button release
            // before the cell or row under the pointer handles it.
            this.PreviewMouseUp += (c, e) => { GridPreviewMouseUp(c, e); };
        }

        /// <summary>
        /// 鼠标监听-右键菜单处理
        /// </summary>
        private void GridPreviewMouseUp(object c, MouseButtonEventArgs e)
        {
            // Only the right button is handled here. Left and middle releases continue routing, so
            // selection and clicks keep working.
            if (e.ChangedButton == MouseButton.Right)
            {
                //右键显示菜单
                if (ContextMenu != null) { ContextMenu.IsOpen = true; }

                // Set even when no ContextMenu exists. This stops the right-button release from
                // routing on to the elements under the grid.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 控件初始化时，加载自己需要使用的子控件，模板等资源
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base template is applied first, so the columns declared for the grid are present
            // in Columns before they are scanned below.
            base.OnApplyTemplate();

            //定义表格列表
            if (mColumnList == null)
            {
                // The list is built once from the declared columns. If InitDataGrid or ResetColumn
                // already created it before the template was applied, that list is kept.
                mColumnList = new List<ExGridDataColumn>();
                //重新取一次Column.注入Jw1DataGridColumn到集合
                foreach (var c in Columns)
                {
                    // Plain DataGridColumns are left out of the list. They are still shown, but
                    // take no part in text search, filter lookup or sort lookup.
                    if (c is ExGridDataColumn)
                    {
                        mColumnList.Add(c as ExGridDataColumn);
                    }
                }
            }

            // A count already set through SetFrozenColumnCount is not overwritten by the
            // template's value.
            if (mFrozenColumnCount == null)
            {
                //冻结列的数量
                mFrozenColumnCount = base.FrozenColumnCount;
            }
        }
        #endregion

        #region 数据源获取总行数
        /// <summary>
        /// 返回总数据有多少条数据(调用者为JwDataGrid)
        /// </summary>
        protected override int GetTotalCount()
        {
            // Uses the FormSearch condition from the base grid, converted the same way LoadDataFun
            // converts the load condition, so the count is asked for the same where and sort.
            ExGridDataCondition _Condition = GetConditionFun(
                GetGridCondition(JwDataGridConditionType.FormSearch)
                );

            // With no cache the count is 0. Without a GetSearchIndex delegate, the cache is asked
            // with a null index array.
            return mSearchCache?.GetCount(GetSearchIndex?.Invoke(_Condition)) ?? 0;
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 切换表格的数据源做刷新操作时
        /// </summary>
        private IJwDataGridItem[] LoadDataFun(JwDataGridCondition c)
        {
            try
            {
                // GetConditionFun returns null after logging its own failure. In that case
                // LoadData is not called.
                ExGridDataCondition _Condition = GetConditionFun(c);
                if (_Condition == null) { return null; }

                // With no LoadData delegate the grid gets null. An exception thrown by the
                // delegate is logged below and also ends as null, so the grid sees no rows instead
                // of an exception.
                return LoadData?.Invoke(_Condition);
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("LoadDataFun", ex);
            }

            return null;
        }
        #endregion

        #region 刷新数据
        /// <summary>
        /// 获取表格条件
        /// </summary>
        public ExGridDataCondition GetConditionFun(JwDataGridCondition aCondition)
        {
            try
            {
                // Where is filled only when at least one clause applies and otherwise stays null.
                // Sort is always set, either to the default or to a column sort.
                ExGridDataCondition _Condition = new ExGridDataCondition();

                #region Where
                // Created lazily, so a condition with no search text, no usable filter and no
                // attachment leaves Where null instead of holding an empty builder.
                WhereBuilder _WhereBuilder = null;
                if (aCondition != null)
                {
                    //处理搜索处理
                    string _SearchWord = string.Empty;
                    if (!string.IsNullOrEmpty(aCondition.SearchText))
                    {
                        // The text is normalised before use. For example, "  Ab*C " becomes
                        // "ab%c", which the Like below wraps as "%ab%c%", so "*" acts as a
                        // wildcard inside the search word.
                        _SearchWord = aCondition.SearchText.Trim();
                        _SearchWord = _SearchWord.Replace("*", "%");
                        _SearchWord = _SearchWord.ToLower();
                    }
                    if (!string.IsNullOrEmpty(_SearchWord))
                    {
                        WhereBuilder _OrWhereBuilder = null;
                        // Each column marked CanSearch that has a binding adds one Like term to a
                        // single OR group. With searchable columns Name and Code and the word
                        // "ab", the group is Name like %ab% OR Code like %ab%.
                        if (mColumnList != null)
                        {
                            foreach (ExGridDataColumn _Jw1DataGridColumn in mColumnList)
                            {
                                if (_Jw1DataGridColumn.CanSearch && _Jw1DataGridColumn.Column != null)
                                {
                                    if (_OrWhereBuilder == null)
                                    {
                                        _OrWhereBuilder = new WhereBuilder();
                                    }

                                    _OrWhereBuilder.Or(_Jw1DataGridColumn.Column.Column.Like("%" + _SearchWord + "%"));
                                }
                            }
                        }

                        // If no column is searchable the group stays null and the search text is
                        // dropped, so it neither filters nor empties the result.
                        if (_OrWhereBuilder != null)
                        {
                            if (_WhereBuilder == null)
                            {
                                _WhereBuilder = new WhereBuilder();
                            }

                            // The OR group is ANDed in as one unit. The final where reads (search
                            // terms) AND filter1 AND filter2 AND each attachment.
                            _WhereBuilder.And(_OrWhereBuilder);
                        }
                    }

                    //自动筛选的列
                    List<JwDataGridFilter> _JwDataGridFilterList = aCondition.FilterList;
                    if (_JwDataGridFilterList != null && _JwDataGridFilterList.Count > 0)
                    {
                        foreach (JwDataGridFilter _JwDataGridFilter in _JwDataGridFilterList)
                        {
                            // Filters whose column is not an ExGridDataColumn are skipped without
                            // adding a clause.
                            ExGridDataColumn _ExGridDataColumn = _JwDataGridFilter.Column as ExGridDataColumn;
                            if (_ExGridDataColumn != null)
                            {
                                WhereBuilder _OrWhereBuilder = null;
                                // A column's own CustomFilterFun takes precedence over the
                                // built-in mapping. It receives the column binding and the raw
                                // filter value.
                                if (_ExGridDataColumn.Filter.CustomFilterFun != null)
                                {
                                    _OrWhereBuilder = _ExGridDataColumn.Filter.CustomFilterFun(_ExGridDataColumn.Column, _JwDataGridFilter.Filter);
                                }
                                else
                                {
                                    _OrWhereBuilder = GetAutoFilterWhere(_JwDataGridFilter);
                                }

                                // A null result from either path, for example an unlisted filter
                                // type or a failure logged in GetAutoFilterWhere, adds nothing to
                                // the where.
                                if (_OrWhereBuilder != null)
                                {
                                    if (_WhereBuilder == null)
                                    {
                                        _WhereBuilder = new WhereBuilder();
                                    }

                                    _WhereBuilder.And(_OrWhereBuilder);
                                }
                            }
                        }
                    }

                    // 增加FilterAttachList,为了满足双击左侧区域列,触发的SetFilterCustomWhere方法
                    List<object> _FilterAttachList = aCondition.FilterAttachList;
                    if (_FilterAttachList != null && _FilterAttachList.Count > 0)
                    {
                        foreach (var _FilterAttach in _FilterAttachList)
                        {
                            if (_FilterAttach != null)
                            {
                                // Attachments of any other type are ignored. Each WhereBuilder
                                // attachment is ANDed in, in list order.
                                WhereBuilder _WhereBuilder_Sub = _FilterAttach as WhereBuilder;
                                if (_WhereBuilder_Sub != null)//说明是WhereBuilder类型
                                {
                                    if (_WhereBuilder == null)
                                    {
                                        _WhereBuilder = new WhereBuilder();
                                    }
                                    _WhereBuilder.And(_WhereBuilder_Sub);
                                }
                            }
                        }
                    }
                }
                _Condition.Where = _WhereBuilder;
                #endregion

                #region 排序
                //构造表格的默认排序
                Prilarix.Data.V3.Sort _Sort = new Prilarix.Data.V3.Sort();
                // When no default sort is set, _Sort stays the parameterless Sort unless a column
                // sort is found below.
                if (mDefaultColumnSort != null)
                {
                    // Any direction other than Ascending, including an unset one, produces a
                    // descending sort here.
                    _Sort = new Prilarix.Data.V3.Sort(mDefaultColumnSort.SortColumn, mDefaultColumnSort.SortDirection == ListSortDirection.Ascending);
                }

                if (aCondition != null)
                {
                    // This writes back into aCondition. The base grid's own condition object is
                    // changed, so the grid afterwards carries the default sort it was missing.
                    if (aCondition.Sort == null || string.IsNullOrEmpty(aCondition.Sort.ColumnSortName) || aCondition.Sort.SortDirection == null)
                    {
                        //如果不存在排序
                        //把默认排序方式,传递给表格那边
                        aCondition.Sort = mDefaultColumnSort;
                    }

                    // Because of the write-back above, a default sort also goes through the column
                    // lookup. A column that matches replaces the sort built from
                    // mDefaultColumnSort.
                    if (aCondition.Sort != null && !string.IsNullOrEmpty(aCondition.Sort.ColumnSortName) && aCondition.Sort.SortDirection != null)
                    {
                        if (mColumnList != null)
                        {
                            //SortColumn赋值
                            //这里要取表格最新的排序方式
                            InvokeHelper.Invoke(this, () =>
                            {
                                // The match is by SortMemberPath equal to ColumnSortName. If no
                                // column matches, for example the name of a column removed by
                                // ResetColumn, _Sort keeps the default built above.
                                var _ExGridDataColumn = mColumnList.Find(
                                    (p) =>
                                    {
                                        return p.SortMemberPath == aCondition.Sort.ColumnSortName;
                                    }
                                );

                                if (_ExGridDataColumn != null)
                                {
                                    // The sort is built on the column's data binding
                                    // (Column.Column), not on the sort name string the grid
                                    // reported.
                                    _Sort = new Prilarix.Data.V3.Sort(_ExGridDataColumn.Column.Column, aCondition.Sort.SortDirection == ListSortDirection.Ascending);
                                }

                            }, "");
                        }
                    }
                }

                _Condition.Sort = _Sort;
                #endregion

                // The same ExGridDataCondition instance is handed to LoadData, GetSearchIndex or
                // SummaryRowDelegate, depending on which path called this.
                return _Condition;
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetConditionFun错误", ex);
            }
            // Any exception, including one from a CustomFilterFun, is logged and turned into null.
            // LoadDataFun then skips loading, and GetSummaryRow passes the null on.
            return null;
        }

        /// <summary>
        /// 获取表格自动筛选的SQL语句
        /// </summary>
        private WhereBuilder GetAutoFilterWhere(JwDataGridFilter c)
        {
            try
            {
                // If the filter's column is not an ExGridDataColumn, _Column is null, and the
                // access below throws; the catch logs it and returns null.
                ExGridDataColumn _Column = c.Column as ExGridDataColumn;

                // The type comes from the column's filter settings, not from the filter instance
                // the grid passed in.
                switch (_Column.Filter.FilterType)
                {
                    case JwDataGridFilterType.In:
                    case JwDataGridFilterType.NotIn:
                    case JwDataGridFilterType.Like:
                    case JwDataGridFilterType.Equal:
                    case JwDataGridFilterType.NotEqual:
                        return _Column.Column.In(c.Filter.FilterItem);
                    // Each branch hands c.Filter.FilterItem unchanged to a builder on the column
                    // binding. A type not listed here falls out of the switch and returns null.
                    case JwDataGridFilterType.Between:
                        return _Column.Column.Between(c.Filter.FilterItem);
                    case JwDataGridFilterType.GreaterEqual:
                    case JwDataGridFilterType.LessEqual:
                        return _Column.Column.GreaterOrLess(c.Filter.FilterItem);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetAutoFilterSql 错误", ex);
            }

            return null;
        }

        /// <summary>
        /// 获取表格组合行数据
        /// </summary>
        private IJwDataGridItem GetSummaryRow(JwDataGridCondition c, List<IJwDataGridItem> e)
        {
            // With no owner delegate the grid shows no summary row.
            if (SummaryRowDelegate == null) { return null; }

            // The condition is rebuilt from the grid's condition for each summary request. It can
            // be null if conversion failed.
            return SummaryRowDelegate(GetConditionFun(c), e);
        }

        /// <summary>
        /// 【请用GetConditionFun代替】获取条件
        /// </summary>
        internal JwDataGridCondition GetGridCondition(JwDataGridConditionType c)
        {
            // Gives internal callers such as GetTotalCount and the key queries access to the base
            // grid's protected condition.
            return base.GetCondition(c);
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// 三个核心内容:
        /// 1、缓存
        /// 2、列
        /// 3、排序
        /// </summary>
        public void InitDataGrid<T>(SearchCache aSearchCache, List<T> aColumnList, ExGridDataSort aDefaultColumnSort = null, int? aFrozenColumnCount = 0, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null) where T : ExGridDataColumn
        {
            // The order matters: width defaults go onto the column objects first, then ResetColumn
            // installs them with the cache, sort and frozen count, and then the old data source is
            // cleared.
            try
            {
                //Columns列表
                if (aColumnList != null && aColumnList.Count > 0)
                {
                    //若需要,设置宽度
                    foreach (var _ExGridDataColumn in aColumnList)
                    {
                        // Only columns without an explicitly assigned width take the default. With
                        // aWidth 120, a column whose width was set keeps it and the rest get 120.
                        // MinWidth and MaxWidth follow the same rule.
                        if (aWidth != null && _ExGridDataColumn.GetWidthAssigned() == false)
                        {
                            _ExGridDataColumn.Width = aWidth.Value;
                        }
                        if (aMinWidth != null && _ExGridDataColumn.GetMinWidthAssigned() == false)
                        {
                            _ExGridDataColumn.MinWidth = aMinWidth.Value;
                        }
                        if (aMaxWidth != null && _ExGridDataColumn.GetMaxWidthAssigned() == false)
                        {
                            _ExGridDataColumn.MaxWidth = aMaxWidth.Value;
                        }
                    }
                }

                //调用
                ResetColumn(aSearchCache, aColumnList, aDefaultColumnSort, aFrozenColumnCount);

                //清空数据
                ClearDataSource();
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("InitDataGrid", ex);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitDataGrid(SearchCache aSearchCache, ExGridDataSort aDefaultColumnSort = null, int? aFrozenColumnCount = 0)
        {
            try
            {
                // Unlike ResetColumn, this keeps the columns already in Columns, such as those
                // declared in markup, and only rebuilds the lookup list from them.
                mSearchCache = aSearchCache;

                // A null sort clears any earlier default. The frozen count defaults to 0, which
                // unfreezes all columns, while an explicit null leaves the current count.
                SetDefaultColumnSort(aDefaultColumnSort);
                SetFrozenColumnCount(aFrozenColumnCount);

                if (mColumnList == null)
                {
                    mColumnList = new List<ExGridDataColumn>();
                }
                else
                {
                    mColumnList.Clear();
                }

                // The list is rebuilt from the current Columns, so columns added to the grid after
                // OnApplyTemplate become searchable and sortable.
                foreach (DataGridColumn _DataGridColumn in Columns)
                {
                    if (_DataGridColumn is ExGridDataColumn)
                    {
                        mColumnList.Add(_DataGridColumn as ExGridDataColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("", ex);
            }
        }

        /// <summary>
        /// 刷新columns
        /// </summary>
        public void ResetColumn<T>(SearchCache aSearchCache, List<T> aColumnList, ExGridDataSort aDefaultColumnSort, int? aFrozenColumnCount) where T : ExGridDataColumn
        {
            try
            {
                // Unlike the overload without a sort argument, passing null here clears the
                // default sort.
                SetDefaultColumnSort(aDefaultColumnSort);
                SetFrozenColumnCount(aFrozenColumnCount);

                ResetColumn(aSearchCache, aColumnList);
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("ResetColumn", ex);
            }
        }

        /// <summary>
        /// 刷新columns
        /// </summary>
        public void ResetColumn<T>(SearchCache aSearchCache, List<T> aColumnList, int? aFrozenColumnCount) where T : ExGridDataColumn
        {
            try
            {
                // The default sort is left unchanged. Only the frozen count, which is kept when
                // null, and the columns change.
                SetFrozenColumnCount(aFrozenColumnCount);

                ResetColumn(aSearchCache, aColumnList);
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("ResetColumn", ex);
            }
        }

        /// <summary>
        /// The form the QianChuan report screens call, with the header depth of their column
        /// configuration; this grid has one header row, so it hands on to the form above.
        /// </summary>
        // 033 SearchWordReport_Statis's form: the default column width named defHeight.
        public void InitDataGrid<T>(SearchCache aSearchCache, List<T> aColumnList, ExGridDataSort aDefaultColumnSort, int? aFrozenColumnCount, double defHeight) where T : ExGridDataColumn => InitDataGrid(aSearchCache, aColumnList, aDefaultColumnSort, aFrozenColumnCount, aWidth: defHeight);

        /// <summary>
        /// levelCount is not passed on. Through the first overload's defaults, the default sort
        /// becomes null, the frozen count 0, and no widths are set.
        /// </summary>
        public void InitDataGrid<T>(SearchCache aSearchCache, List<T> aColumnList, int levelCount) where T : ExGridDataColumn
        {
            InitDataGrid(aSearchCache, aColumnList);
        }

        /// <summary>
        /// As InitDataGrid with levelCount: hands on to the form above.
        /// </summary>
        public void ResetColumn<T>(SearchCache aSearchCache, List<T> aColumnList, int? aFrozenColumnCount = 0, int levelCount = 1) where T : ExGridDataColumn
        {
            // The frozen count defaults to 0 here, so a call without it unfreezes all columns.
            ResetColumn(aSearchCache, aColumnList, aFrozenColumnCount);
        }

        /// <summary>
        /// 刷新columns
        /// </summary>
        public void ResetColumn<T>(SearchCache aSearchCache, List<T> aColumnList) where T : ExGridDataColumn
        {
            try
            {
                // The cache is replaced even when the new column list is empty.
                mSearchCache = aSearchCache;

                if (aColumnList == null || aColumnList.Count == 0)
                {
                    ColumnsClear();
                }

                // A copy of the caller's list is taken and the loop iterates over that copy.
                // AddRange also widens the List<T> to ExGridDataColumn.
                List<ExGridDataColumn> _ColumnList = new List<ExGridDataColumn>();
                _ColumnList.AddRange(aColumnList);

                // Clearing first empties the old list object, so a reference earlier returned by
                // GetJwColumns ends up empty. A fresh list then takes its place.
                if (mColumnList != null)
                {
                    //清空
                    mColumnList.Clear();
                }
                {
                    //全部重置,被调用者应同时调用一次:ClearDataSource
                    //因为,调用这里的列表结构发生了变化了
                    mColumnList = new List<ExGridDataColumn>();
                }
                // The grid's Columns are emptied before re-adding, so a column already in the grid
                // is not added a second time.
                ColumnsClear();

                foreach (var _ExGridDataColumn in _ColumnList)
                {
                    // Each column's cell template is set before the column enters the grid.
                    _ExGridDataColumn.SetCellTemplate();

                    // The same column object goes into both lists. Search and sort lookups
                    // therefore use exactly the columns being displayed.
                    mColumnList.Add(_ExGridDataColumn);
                    Columns.Add(_ExGridDataColumn);
                }

                // Layout is invalidated and then run at once with UpdateLayout, so the new columns
                // are measured and arranged before this method returns.
                InvalidateArrange();
                InvalidateMeasure();
                UpdateLayout();
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("ResetColumn", ex);
            }
        }

        /// <summary>
        /// 设置默认排序
        /// </summary>
        public void SetDefaultColumnSort(ExGridDataSort aDefaultColumnSort)
        {
            // Null is accepted. Conditions then use the parameterless Sort unless the grid reports
            // a column sort.
            mDefaultColumnSort = aDefaultColumnSort;
        }

        /// <summary>
        /// 设置冻结列的数量
        /// </summary>
        public void SetFrozenColumnCount(int? aFrozenColumnCount)
        {
            // Null means keep the current count, and 0 unfreezes all columns. Both the private
            // copy and the base FrozenColumnCount are set, and OnApplyTemplate will not overwrite
            // the value afterwards.
            if (aFrozenColumnCount != null)
            {
                //冻结列的数量
                mFrozenColumnCount = aFrozenColumnCount.Value;
                FrozenColumnCount = aFrozenColumnCount.Value;
            }
        }

        /// <summary>
        /// 刷新控件内容
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                // The cache is cleared before Items.Refresh within the same action, so rows
                // re-read by the refresh are not served from the old cache contents.
                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    if (mSearchCache != null) { mSearchCache.ClearCache(); }

                    Items.Refresh();
                }, "");
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("FreshChontrol", ex);
            }
        }

        // The forms 065 PlanControl calls: the rows of the given indexes from the grid's search cache,
        // and the advanced-search filters its search box hands on (a filter, then the reload).
        public T[] GetIndexs<T>(params SearchIndex[] aIndexs) where T : SearchKey, new() => mSearchCache?.GetIndexs<T>(aIndexs);

        /// <summary>
        /// Uses the same attach key as SetFilterCustomWhere. Passing aRefresh false lets a caller
        /// set the filter now and reload later.
        /// </summary>
        public void BatchSearchFilter(string aFilterTitle, string aFilterDesc, WhereBuilder aCustomWhere, bool aRefresh)
        {
            SetFilterAttach("QryWidgetKey", aFilterTitle, aFilterDesc, aCustomWhere);
            if (aRefresh) ToRefreshData();
        }

        /// <summary>
        /// Applies a saved template filter under a fixed title with no description, and reloads at
        /// once.
        /// </summary>
        public void BatchSearchLoadFilter(WhereBuilder aCustomWhere) => BatchSearchFilter("筛选模板", "", aCustomWhere, true);

        /// <summary>
        /// 设置查询条件
        /// </summary>
        public void SetFilterCustomWhere(string aFilterTitle, string aFilterDesc, WhereBuilder aCustomWhere)
        {
            try
            {
                // The key names the slot in the base grid's attachments. GetConditionFun ANDs
                // every WhereBuilder attachment into the where on the next load.
                String _FilterTypeKey = "QryWidgetKey";
                SetFilterAttach(_FilterTypeKey, aFilterTitle, aFilterDesc, aCustomWhere);
                ToRefreshData();
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("", ex);
            }
        }

        /// <summary>
        /// 获取表格的所有列
        /// </summary>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a snapshot copy, so later column changes in the grid do not change the
                // returned list.
                return Columns.ToList();
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetGridColumns", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取以定义的表格的所有列
        /// </summary>
        public List<ExGridDataColumn> GetJwColumns()
        {
            try
            {
                // Returns the live lookup list, not a copy. A later ResetColumn or InitDataGrid
                // clears it in place.
                return mColumnList;
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetJwColumns", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取当前选择的所有key
        /// </summary>
        /// <returns>选中行的key</returns>
        public List<SearchKey> GetSelectedKeys()
        {
            List<Prilarix.Data.V3.SearchKey> _LstSearchKey = new List<Prilarix.Data.V3.SearchKey>();

            try
            {
                // With fewer than MaxDisplay rows (5000 by default) or no select-all, keys come
                // straight from the selected rows. With select-all over a larger result, the keys
                // come from the cache instead, minus the deselected rows.
                if (TotalCount < MaxDisplay || IsSelectedAll == false)
                {
                    // If nothing is selected, an empty list is returned without reading the rows.
                    if (SelectedCount <= 0) { return _LstSearchKey; }

                    #region 为了性能考虑
                    IEnumerable<Prilarix.Data.V3.SearchKey> _ExceptSelectedList = GetSelectedDataFlow<Prilarix.Data.V3.SearchKey>();
                    foreach (var _SearchKey in _ExceptSelectedList)
                    {
                        _LstSearchKey.Add(_SearchKey);
                    }

                    return _LstSearchKey;
                    #endregion
                }
                {
                    #region 正常情况
                    // This block is reached only when the branch above did not return, that is, on
                    // select-all with a total at or above MaxDisplay.
                    if (mSearchCache == null) { return _LstSearchKey; }

                    // The same FormSearch condition as GetTotalCount, so the keys fetched match
                    // the rows that were counted.
                    ExGridDataCondition _Condition = GetConditionFun(
                        GetGridCondition(JwDataGridConditionType.FormSearch)
                    );

                    SearchIndex[] _SearchIndexes = GetSearchIndex?.Invoke(_Condition);
                    SearchKey[] _SearchKeys = mSearchCache.GetIndexAll(_SearchIndexes);
                    if (_SearchKeys == null || _SearchKeys.Length == 0) { return _LstSearchKey; }

                    //获取为选择的数据集WPF集合
                    Dictionary<String, bool> _ExceptSelectedHashtable
                         = new Dictionary<string, bool>();
                    if (ExceptSelectedCount > 0)
                    {
                        IEnumerable<Prilarix.Data.V3.SearchKey> _ExceptSelectedList = GetExceptSelectedDataFlow<Prilarix.Data.V3.SearchKey>();
                        foreach (var _SearchKey in _ExceptSelectedList)
                        {
                            // Keys are compared by their string form, so a deselected key matches
                            // a cache key of equal text even when the objects differ.
                            _ExceptSelectedHashtable[_SearchKey.ToString()] = true;
                        }
                    }

                    foreach (var _SearchKey in _SearchKeys)
                    {
                        // Cache order is kept. For example, if the cache returns 12000 keys and 3
                        // rows were deselected, 11997 keys come back in cache order.
                        if (!_ExceptSelectedHashtable.ContainsKey(_SearchKey.ToString()))
                        {
                            _LstSearchKey.Add(_SearchKey);
                        }
                    }

                    return _LstSearchKey;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetSelectedKeys", ex);
            }

            // After an exception, the keys collected so far are returned, so the list can be
            // partial rather than empty.
            return _LstSearchKey;
        }

        /// <summary>
        /// 获取当前没有选择的所有key列表
        /// </summary>
        /// <returns>没有选中行的key</returns>
        public List<SearchKey> GetExceptSelectedKeys()
        {
            List<Prilarix.Data.V3.SearchKey> _LstSearchKey = new List<Prilarix.Data.V3.SearchKey>();

            #region 为了性能考虑
            // There is no try block here, so an exception from reading the deselected rows reaches
            // the caller.
            IEnumerable<Prilarix.Data.V3.SearchKey> _ExceptSelectedList = GetExceptSelectedDataFlow<Prilarix.Data.V3.SearchKey>();
            foreach (var _SearchKey in _ExceptSelectedList)
            {
                _LstSearchKey.Add(_SearchKey);
            }
            #endregion

            return _LstSearchKey;
        }

        /// <summary>
        /// 获取选择行键列表。主要用于执行选择行上的业务操作。
        /// </summary>
        /// <returns>被选择行的key的IEnumerable</returns>
        public IEnumerable<SearchKey> GetSelectedKeys1()
        {
            // Same logic as GetSelectedKeys. The result is a fully built list exposed as
            // IEnumerable, not a lazy sequence.
            List<Prilarix.Data.V3.SearchKey> _LstSearchKey = new List<Prilarix.Data.V3.SearchKey>();

            try
            {
                if (TotalCount < MaxDisplay || IsSelectedAll == false)
                {
                    if (SelectedCount <= 0) { return _LstSearchKey; }

                    #region 为了性能考虑
                    IEnumerable<Prilarix.Data.V3.SearchKey> _ExceptSelectedList = GetSelectedDataFlow<Prilarix.Data.V3.SearchKey>();
                    foreach (var _SearchKey in _ExceptSelectedList)
                    {
                        _LstSearchKey.Add(_SearchKey);
                    }

                    return _LstSearchKey;
                    #endregion
                }
                {
                    #region 正常情况
                    if (mSearchCache == null) { return _LstSearchKey; }

                    ExGridDataCondition _Condition = GetConditionFun(
                        GetGridCondition(JwDataGridConditionType.FormSearch)
                    );

                    SearchIndex[] _SearchIndexes = GetSearchIndex?.Invoke(_Condition);
                    SearchKey[] _SearchKeys = mSearchCache.GetIndexAll(_SearchIndexes);
                    if (_SearchKeys == null || _SearchKeys.Length == 0) { return _LstSearchKey; }

                    //获取为选择的数据集WPF集合
                    Dictionary<String, bool> _ExceptSelectedHashtable
                         = new Dictionary<string, bool>();
                    if (ExceptSelectedCount > 0)
                    {
                        IEnumerable<Prilarix.Data.V3.SearchKey> _ExceptSelectedList = GetExceptSelectedDataFlow<Prilarix.Data.V3.SearchKey>();
                        foreach (var _SearchKey in _ExceptSelectedList)
                        {
                            _ExceptSelectedHashtable[_SearchKey.ToString()] = true;
                        }
                    }

                    foreach (var _SearchKey in _SearchKeys)
                    {
                        if (!_ExceptSelectedHashtable.ContainsKey(_SearchKey.ToString()))
                        {
                            _LstSearchKey.Add(_SearchKey);
                        }
                    }

                    return _LstSearchKey;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetSelectedKeys", ex);
            }

            return _LstSearchKey;
        }

        /// <summary>
        /// 获取表格数据的ID列表(相关性能问题[4000条以内])
        /// </summary>
        /// <returns></returns>
        public List<SearchKey> GetAllKeys(params SearchIndex[] aSearchIndexs)
        {
            List<SearchKey> _SearchKeyList = new List<SearchKey>();

            try
            {
                //为了主键,号库性能考虑做下处理...
                if (TotalCount < MaxDisplay || IsSelectedAll == false)
                {
                    if (Items.Count <= 0) { return _SearchKeyList; }

                    // Each item is cast to SearchKey. An item of another type throws, and the
                    // catch returns the keys gathered before it.
                    foreach (SearchKey _SearchKey in Items)
                    {
                        _SearchKeyList.Add(_SearchKey);
                    }

                    return _SearchKeyList;
                }
                {
                    //正常情况
                    if (mSearchCache == null) { return _SearchKeyList; }

                    // Uses the caller's indexes, not the grid's current condition, so the result
                    // can differ from what the grid is showing.
                    SearchKey[] _SearchKeys = mSearchCache.GetIndexAll(aSearchIndexs);
                    if (_SearchKeys == null || _SearchKeys.Length == 0) { return _SearchKeyList; }

                    return _SearchKeys.ToList();
                }

            }
            catch (Exception ex)
            {
                log4net.ILog _ILog = LogManager.GetLogger(this.GetType());
                _ILog.Error("GetAllIDLs", ex);
            }

            return _SearchKeyList;
        }

        /// <summary>
        /// 获取表格数据（相关性能问题,在4000左右比较好）
        /// </summary>
        /// <param name="aSearchKeys">【前置条件】需要首先调用 GetSelectedKeys 方法获取选择的这条内容列表的keys</param>
        /// <returns></returns>
        public IEnumerable<DataReaderItem> GetDataRow(params SearchKey[] aSearchKeys)
        {
            // An iterator: these checks run when enumeration starts, not when GetDataRow is
            // called.
            if (aSearchKeys == null) { yield break; }
            // With no columns installed, nothing is returned even when keys are given.
            if (mColumnList == null || mColumnList.Count == 0) { yield break; }
            if (mSearchCache == null) { yield break; }

            // Rows are passed on one by one as the cache yields them, without collecting them
            // first.
            foreach (DataReaderItem _DataReaderItem in mSearchCache.GetAutoList(aSearchKeys, 100))
            {
                yield return _DataReaderItem;
            }
        }

        /// <summary>
        /// 设置搜索缓存
        /// </summary>
        public void SetSearchCache(SearchCache aSearchCache)
        {
            // Only the cache is swapped. Columns, sort and displayed rows stay as they are until
            // the next load.
            mSearchCache = aSearchCache;
        }
        #endregion

        /// <summary>
        /// Where the grid stands on screen, for the tracking calls (028 PlanControl's export): the names
        /// of the grid and of its named parents, outermost first, joined by "/".
        /// </summary>
        public string CallerPath
        {
            get
            {
                var names = new List<string>();
                // Each step goes to the visual parent, falling back to the logical Parent when
                // there is none, and stops when both are null.
                for (System.Windows.DependencyObject d = this; d != null; d = System.Windows.Media.VisualTreeHelper.GetParent(d) ?? (d as System.Windows.FrameworkElement)?.Parent)
                {
                    var name = (d as System.Windows.FrameworkElement)?.Name;
                    // Unnamed elements are skipped and each name is inserted at the front. A grid
                    // "grid" inside "main" inside "Win" yields "Win/main/grid".
                    if (!string.IsNullOrEmpty(name)) names.Insert(0, name);
                }
                return string.Join("/", names);
            }
        }

        /// <summary> The selected rows, in row order (028 PlanControl's bid popup). </summary>
        public List<IJwDataGridItem> GetSelectedDatas() => GetSelectedDataFlow<IJwDataGridItem>().ToList();

        /// <summary>
        /// The row highlight definitions by level (028 PlanControl): the conditions a row meets to be
        /// shown at that level. A later call for the same level replaces the earlier one.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<LightValue, List<FilterCondtion>> RowDefs { get; } = new System.Collections.Concurrent.ConcurrentDictionary<LightValue, List<FilterCondtion>>();

        /// <summary>
        /// The indexer adds the level if it is new and replaces its list if it already exists.
        /// </summary>
        public void UpdateRowDef(LightValue aLevel, List<FilterCondtion> aConditions) => RowDefs[aLevel] = aConditions;
    }
}
