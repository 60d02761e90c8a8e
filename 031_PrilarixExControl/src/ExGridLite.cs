/*
 * Adapts the JwDataGrid base to a data source that the caller supplies. The caller sets the
 * LoadData and GetCount delegates, and when the base grid needs a page or a total count,
 * GetConditionFun turns its JwDataGridCondition into an ExGridLiteCondition holding a WhereBuilder
 * and a Sort. The where clause is an AND of three parts: an OR of Like tests over searchable
 * columns for the search text, one condition per filter on an ExGridLiteColumn, and any attached
 * WhereBuilder objects. The sort is the default sort unless the condition names a sort whose
 * column matches a column's SortMemberPath. mColumns mirrors the ExGridLiteColumn entries of
 * Columns and is filled by OnApplyTemplate, InitDataGrid or ResetColumn; both search and sort
 * matching read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;

using log4net;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 轻量化DataGrid控件
    /// </summary>
    public class ExGridLite : JwDataGrid
    {
        #region Variable
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog mLog = LogManager.GetLogger(typeof(ExGridLite));
        /// <summary>
        /// 数据表格排序 默认常量
        /// </summary>
        private ExGridLiteSort mDefaultColumnSort;
        /// <summary>
        /// 数据表格固定列 默认常量
        /// </summary>
        private int? mDefaultFrozenColumnCount;
        /// <summary>
        /// 数据表格列集合
        /// </summary>
        private List<ExGridLiteColumn> mColumns;
        /// <summary>
        /// 获取数据表格数据方法 自定义委托 调用方实现
        /// </summary>
        private LoadDataDelegate mLoadData;
        /// <summary>
        /// 获取数据表格数据总条数 自定义委托 调用方实现
        /// </summary>
        private GetCountDelegate mGetCount;
        #endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExGridLite() : base()
        {
            // Gives GetConditionFun a non-null default sort until SetDefaultColumnSort replaces
            // it, and that method can also set it to null.
            this.mDefaultColumnSort = new ExGridLiteSort();
            this.MaxDisplay = 5000;
            // Sends the base grid's data loading through LoadDataFun, which converts the condition
            // and passes it to the caller's LoadData delegate.
            base.LoadDataDelegate = this.LoadDataFun;//设置JW数据表格加载数据方法
        }
        #endregion
        
        #region Override
        /// <summary>
        /// 应用模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The list is only built here when it is still null, so columns already set by
            // InitDataGrid or ResetColumn before the template was applied are kept.
            if (this.mColumns == null)
            {
                this.mColumns = new List<ExGridLiteColumn>();
                foreach (var item in this.Columns)
                {
                    // Columns that are not ExGridLiteColumn are left out, so they take no part in
                    // search or sort matching.
                    var column = item as ExGridLiteColumn;
                    if (column != null)
                    {
                        this.mColumns.Add(column);
                    }
                }
            }

            //存储默认固定列      用于 重置可见性 后额外处理
            if (!this.mDefaultFrozenColumnCount.HasValue)
            {
                // Only the first value is kept, and only if SetFrozenColumnCount has not already
                // stored one.
                this.mDefaultFrozenColumnCount = this.FrozenColumnCount;
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// 获取数据表格数据总条数
        /// </summary>
        /// <returns></returns>
        protected override int GetTotalCount()
        {
            // Uses the Count kind of base condition, so the caller's count sees the same where
            // clause as page loads. If conversion fails and returns null, the delegate is still
            // called with null.
            var condition = this.GetConditionFun(this.GetCondition(JwDataGridConditionType.Count));

            // The total is 0 when no GetCount delegate is set.
            return this.GetCount?.Invoke(condition) ?? 0;
        }
        /// <summary>
        /// JW固定  分页数据加载
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem[] LoadDataFun(JwDataGridCondition c)
        {
            IJwDataGridItem[] aItems = null;
            try
            {
                // Null means GetConditionFun failed and already logged the error, so no load is
                // tried and the base grid gets null.
                var xxx = this.GetConditionFun(c);
                if (xxx == null)
                {
                    return null;
                }

                // The result is null when the caller has not set LoadData.
                aItems = this.LoadData?.Invoke(xxx);
            }
            catch (Exception ex)
            {
                // Exceptions from the caller's delegate are logged and turned into a null result
                // instead of reaching the base grid.
                mLog.Error("ExGridLite.LoadDataFun", ex);
                return null;
            }

            return aItems;
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        public ExGridLiteCondition GetConditionFun(JwDataGridCondition aCondition)
        {
            try
            {
                var mCondition = new ExGridLiteCondition();

                // Stays null when no search, filter or attached condition applies, so callers get
                // Where as null rather than an empty builder.
                WhereBuilder mWhere = null;

                if (aCondition != null)
                {
                    //基础条件 搜索栏
                    //检验是否有搜索文本
                    string tSearchStr = string.Empty;
                    if (!string.IsNullOrEmpty(aCondition.SearchText))
                    {
                        // Normalizes the text. For example, "  Ab'C " becomes "abc": the spaces
                        // are trimmed, the single quote is removed and the letters are
                        // lower-cased.
                        tSearchStr = aCondition.SearchText.Trim().Replace("'", string.Empty).ToLower();
                    }

                    //搜索文本 有值处理
                    if (!string.IsNullOrEmpty(tSearchStr))
                    {
                        WhereBuilder mLikeWhere = null;

                        if (this.mColumns != null)
                        {
                            foreach (var itemDGC in this.mColumns)
                            {
                                // Only columns flagged CanSearch and bound to a data column join
                                // the search. If none qualify, mLikeWhere stays null and the
                                // search text adds nothing.
                                if (itemDGC.CanSearch && itemDGC.Column != null)
                                {

                                    if (mLikeWhere == null)
                                    {
                                        mLikeWhere = new WhereBuilder();
                                    }

                                    // Each searchable column adds an OR branch that matches the
                                    // text anywhere in the value. For text abc on columns A and B
                                    // this gives A like %abc% OR B like %abc%.
                                    mLikeWhere.Or(itemDGC.Column.Column.Like("%" + tSearchStr + "%"));
                                }
                            }
                        }
                        if (mLikeWhere != null)
                        {
                            if (mWhere == null)
                            {
                                mWhere = new WhereBuilder();
                            }
                            // The OR group is ANDed in as one unit, so a row must match the search
                            // and every filter added below.
                            mWhere.And(mLikeWhere);
                        }
                    }

                    //检验是否有条件
                    var tFilterList = aCondition.FilterList;
                    if (tFilterList != null && tFilterList.Count > 0)
                    {
                        foreach (var item in tFilterList)
                        {
                            // Filters whose column is not an ExGridLiteColumn are skipped.
                            var column = item.Column as ExGridLiteColumn;
                            if (column != null)
                            {
                                WhereBuilder myWhere = null;

                                // A column's custom filter function takes precedence over the
                                // type-based BuildFilter and receives the data column together
                                // with the chosen filter values.
                                if (column.Filter.CustomFilterFun != null)
                                {
                                    myWhere = column.Filter.CustomFilterFun(column.Column, item.Filter);
                                }
                                else
                                {
                                    myWhere = this.BuildFilter(item);
                                }

                                // A null result from either path, such as a BuildFilter call that
                                // fails, adds no condition.
                                if (myWhere != null)
                                {
                                    if (mWhere == null)
                                    {
                                        mWhere = new WhereBuilder();
                                    }

                                    mWhere.And(myWhere);
                                }
                            }
                        }
                    }

                    //附加参数
                    var tFilterAttachList = aCondition.FilterAttachList;
                    if (tFilterAttachList != null && tFilterAttachList.Count > 0)
                    {
                        foreach (var item in tFilterAttachList)
                        {
                            if (item != null)
                            {
                                // Attached items that are not WhereBuilder objects are ignored.
                                // Each one that is accepted is ANDed in after the search and the
                                // filters.
                                var whereBuilder = item as WhereBuilder;
                                if (whereBuilder != null)
                                {
                                    if (mWhere == null)
                                    {
                                        mWhere = new WhereBuilder();
                                    }

                                    mWhere.And(whereBuilder);
                                }
                            }
                        }
                    }
                }
                mCondition.Where = mWhere;

                //排序
                Sort _Sort = new Sort();
                {
                    if (this.mDefaultColumnSort != null)
                    {
                        // Maps the default sort's direction to a boolean ascending flag, so any
                        // direction other than Ascending sorts descending.
                        _Sort = new Sort(this.mDefaultColumnSort.SortColumn, this.mDefaultColumnSort.SortDirection == ListSortDirection.Ascending);
                    }
                    if (aCondition != null)
                    {
                        if (aCondition.Sort == null || string.IsNullOrEmpty(aCondition.Sort.ColumnSortName) || !aCondition.Sort.SortDirection.HasValue)
                        {
                            // The default sort is written back into the incoming condition when
                            // that condition lacks a column name or a direction, which changes the
                            // caller's condition object as a side effect.
                            aCondition.Sort = this.mDefaultColumnSort;
                        }

                        // This check can still fail after the fallback when the default sort is
                        // null or incomplete itself; _Sort then keeps the value set above.
                        if (aCondition.Sort != null && !string.IsNullOrEmpty(aCondition.Sort.ColumnSortName) && aCondition.Sort.SortDirection.HasValue)
                        {
                            //使用 排序  匹配
                            if (this.mColumns != null)
                            {
                                this.Invoke(
                                    delegate
                                    {
                                        // Compares the requested sort name with each column's
                                        // SortMemberPath. On a match the sort uses that column's
                                        // data column; with no match _Sort keeps the default.
                                        var tColumn = this.mColumns.Find(c => c.SortMemberPath == aCondition.Sort.ColumnSortName);
                                        if (tColumn != null)
                                        {
                                            _Sort = new Sort(tColumn.Column.Column, aCondition.Sort.SortDirection == ListSortDirection.Ascending);
                                        }
                                    });
                            }
                        }
                    }

                    mCondition.Sort = _Sort;


                    return mCondition;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and null is returned, which LoadDataFun treats as no
                // data.
                mLog.Error("ExGridLite.GetConditionFun", ex);
            }

            return null;
        }
        /// <summary>
        /// 创建过滤器
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private WhereBuilder BuildFilter(JwDataGridFilter c)
        {
            try
            {
                var mColumn = c.Column as ExGridLiteColumn;

                // Chooses the where builder by the column's filter type. Types not listed below
                // fall through and return null, so they add no condition.
                switch (mColumn.Filter.FilterType)
                {
                    case JwDataGridFilterType.RecurringMEnum:
                    case JwDataGridFilterType.MultipleChoice:
                    case JwDataGridFilterType.NoRepeat:
                    case JwDataGridFilterType.DateTime:
                    case JwDataGridFilterType.TimeSpan:
                        {
                            // These five filter types share the string-list builder, which gets
                            // the filter items the user chose.
                            return XDataHelper.BuildWhereByStringList(mColumn.Column, c.Filter.FilterItem);
                        }
                    case JwDataGridFilterType.None:
                        {
                            // None uses the enum-based builder.
                            return XDataHelper.BuildWhereByEnum(mColumn.Column, c.Filter.FilterItem);
                        }
                    case JwDataGridFilterType.Custom:
                    case JwDataGridFilterType.Number:
                        {
                            // Custom and Number both use the range builder. Custom only reaches
                            // here when the column has no CustomFilterFun, because GetConditionFun
                            // checks for that first.
                            return XDataHelper.BuildRangeWhere(mColumn.Column, c.Filter.FilterItem);
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and give null, so this filter is dropped from the where
                // clause.
                mLog.Error("ExGridLite.BuildFilter", ex);
            }
            return null;
        }
        #endregion
        #region Public Function
        /// <summary>
        /// 初始化 数据表格列   +   排序   +  固定列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        /// <param name="aWidth"></param>
        /// <param name="aMinWidth"></param>
        /// <param name="aMaxWidth"></param>
        public void InitDataGrid<T>(List<T> aColumnList, ExGridLiteSort aDefaultColumnSort = null, int? aFrozenColumnCount = 0, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null) where T : ExGridLiteColumn
        {
            try
            {
                if (aColumnList != null && aColumnList.Count > 0)
                {
                    foreach (var column in aColumnList)
                    {
                        // The shared width only applies to columns whose own width was not set, so
                        // sizes given per column win. MinWidth and MaxWidth follow the same rule.
                        if (aWidth.HasValue && !column._WidthSetted)
                        {
                            column.Width = aWidth.Value;
                        }
                        if (aMinWidth.HasValue && !column._MinWidthSetted)
                        {
                            column.MinWidth = aMinWidth.Value;
                        }
                        if (aMaxWidth.HasValue && !column._MaxWidthSetted)
                        {
                            column.MaxWidth = aMaxWidth.Value;
                        }
                    }
                }

                // Applies columns, sort and frozen count through ResetColumn. Because
                // aDefaultColumnSort defaults to null, leaving it out clears any previous default
                // sort.
                this.ResetColumn(aColumnList, aDefaultColumnSort, aFrozenColumnCount);

                this.ClearDataSource();
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.InitDataGrid", ex);
            }
        }
        /// <summary>
        /// 初始化 数据表格参数  排序  +  固定列 （保持当前数据表格列）
        /// </summary>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void InitDataGrid(ExGridLiteSort aDefaultColumnSort = null, int? aFrozenColumnCount = 0)
        {
            try
            {
                // A null sort clears the default sort. A null frozen count keeps the current one,
                // while the default of 0 unfreezes all columns.
                this.SetDefaultColumnSort(aDefaultColumnSort);

                this.SetFrozenColumnCount(aFrozenColumnCount);

                if (this.mColumns == null)
                {
                    this.mColumns = new List<ExGridLiteColumn>();
                }
                else
                {
                    this.mColumns.Clear();
                }
                // Rebuilds mColumns from the columns already in the grid, keeping only the
                // ExGridLiteColumn entries.
                foreach (var item in this.Columns)
                {
                    var column = item as ExGridLiteColumn;
                    if (column != null)
                    {
                        this.mColumns.Add(column);
                    }
                }
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.InitDataGrid", ex);
            }
        }
        /// <summary>
        /// 重置 数据表格列   +  排序   +   固定列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        /// <param name="aDefaultColumnSort"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void ResetColumn<T>(List<T> aColumnList, ExGridLiteSort aDefaultColumnSort, int? aFrozenColumnCount) where T : ExGridLiteColumn
        {
            try
            {
                this.SetDefaultColumnSort(aDefaultColumnSort);

                this.SetFrozenColumnCount(aFrozenColumnCount);

                this.ResetColumn(aColumnList);
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.ResetColumn", ex);
            }
        }
        /// <summary>
        /// 重置 数据表格列   +   固定列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        /// <param name="aFrozenColumnCount"></param>
        public void ResetColumn<T>(List<T> aColumnList, int? aFrozenColumnCount) where T : ExGridLiteColumn
        {
            try
            {
                this.SetFrozenColumnCount(aFrozenColumnCount);

                this.ResetColumn(aColumnList);
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.ResetColumn", ex);
            }
        }
        /// <summary>
        /// 重置 数据表格列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aColumnList"></param>
        public void ResetColumn<T>(List<T> aColumnList) where T : ExGridLiteColumn
        {
            try
            {
                if (aColumnList == null || aColumnList.Count == 0)
                {
                    this.ColumnsClear();
                }

                //处理
                List<ExGridLiteColumn> tEGC = new List<ExGridLiteColumn>();

                // Copies the items into a list of the base type so the loop below can treat them
                // as ExGridLiteColumn.
                tEGC.AddRange(aColumnList);


                if (this.mColumns != null)
                {
                    this.mColumns.Clear();
                }
                else
                {
                    this.mColumns = new List<ExGridLiteColumn>();
                }

                // The old grid columns are removed before the new ones are added, so mColumns and
                // Columns end up with the same columns in the same order.
                this.ColumnsClear();

                foreach (var column in tEGC)
                {
                    column._DoSetFilterColumn();

                    this.mColumns.Add(column);

                    this.Columns.Add(column);
                }

                // Forces a layout pass right away, so the replaced columns are measured and
                // arranged before this method returns.
                this.InvalidateArrange();
                this.InvalidateMeasure();
                this.UpdateLayout();
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.ResetColumn", ex);
            }
        }
        /// <summary>
        /// 设置默认排序
        /// </summary>
        /// <param name="aDefaultColumnSort"></param>
        public void SetDefaultColumnSort(ExGridLiteSort aDefaultColumnSort)
        {
            //处理
            this.mDefaultColumnSort = aDefaultColumnSort;
        }
        /// <summary>
        /// 设置默认固定列
        /// </summary>
        /// <param name="aFrozenColumnCount"></param>
        public void SetFrozenColumnCount(int? aFrozenColumnCount)
        {
            //处理
            if (aFrozenColumnCount.HasValue)
            {
                // A null value leaves both fields unchanged. Otherwise the stored default and the
                // live FrozenColumnCount are set together, and OnApplyTemplate will then not
                // overwrite the default.
                this.mDefaultFrozenColumnCount = aFrozenColumnCount.Value;
                this.FrozenColumnCount = aFrozenColumnCount.Value;
            }
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                this.BeginInvokeOnCheck(
                delegate
                {
                    this.Items.Refresh();
                });
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.FreshChontrol", ex);
            }
        }

        /// <summary>
        /// 设置 基础条件
        /// </summary>
        /// <param name="aFilterTitle">过滤器 标题</param>
        /// <param name="aFilterDesc">过滤器 描述</param>
        /// <param name="aCustomWhere">自定义 查询条件</param>
        public void SetFilterCustomWhere(string aFilterTitle, string aFilterDesc, WhereBuilder aCustomWhere)
        {
            try
            {
                //设置
                var tKey = "{67072E36-C797-4B94-A635-2DBFA4CE618F}";

                // Every call passes the same fixed key to SetFilterAttach.
                this.SetFilterAttach(tKey, aFilterTitle, aFilterDesc, aCustomWhere);

                // Asks for a data refresh right after attaching, so the caller does not have to.
                this.ToRefreshData();
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.SetFilterCustomWhere", ex);
            }
        }

        /// <summary>
        /// 获取DataGrid底层的DataGrid列集合
        /// </summary>
        /// <returns></returns>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a new list copy of the WPF columns, including columns that are not
                // ExGridLiteColumn.
                return this.Columns.ToList();
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.GetGridColumns", ex);
            }
            return null;
        }
        /// <summary>
        /// 获取数据表格  自定义DataGrid列集合
        /// </summary>
        /// <returns></returns>
        public List<ExGridLiteColumn> GetJwColumns()
        {
            try
            {
                // Returns the live internal list, not a copy, so changes made by the caller alter
                // what search and sort matching use. It is null until the template is applied or
                // columns are set.
                return this.mColumns;
            }
            catch (Exception ex)
            {
                mLog.Error("ExGridLite.GetJwColumns", ex);
            }

            return null;
        }
        #endregion
        #region Property
        /// <summary>
        /// 获取数据表格数据的 自定义委托 方法
        /// </summary>
        public LoadDataDelegate LoadData
        {
            get
            {
                // LoadDataFun reads this delegate on every page load, so it can be replaced at any
                // time.
                return mLoadData;
            }

            set
            {
                mLoadData = value;
            }
        }
        /// <summary>
        /// 获取数据表格数据总条数的 自定义委托 方法
        /// </summary>
        public GetCountDelegate GetCount
        {
            get
            {
                // GetTotalCount reads this delegate on each count; when it is null the total is 0.
                return mGetCount;
            }

            set
            {
                mGetCount = value;
            }
        }
        #endregion
        #region Delegate
        /// <summary>
        /// 获取数据表格数据总条数 委托
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        public delegate int GetCountDelegate(ExGridLiteCondition aCondition);
        /// <summary>
        /// 获取数据表格数据 委托
        /// </summary>
        /// <param name="aCondition"></param>
        /// <returns></returns>
        public delegate IJwDataGridItem[] LoadDataDelegate(ExGridLiteCondition aCondition);
        #endregion
    }
}
