/*
 * Extends ExGridColumn with a Column model and an ExGridFilter whose generic arguments are
 * ParameterBuilder and Column. The two ExGridDataColumn constructors forward title, name, template
 * or template kind, converter and sizes to the base, passing false for search, sort and filter,
 * and then clear Column and Filter. ExGridDataColumnCustom and ExGridDataColumnText only add
 * constructors: each Custom overload takes a DataTemplate argument, and each Text overload asks
 * for the TextBlock template kind. ExGridDataSort derives from JwColumnSort and adds only a
 * settable SortColumn.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Control.Model;
using System.Runtime.CompilerServices;


namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridDataColumn : ExGridColumn
    {
        #region Private

        /// <summary>
        /// 列
        /// </summary>
        private Column mColumn;

        /// <summary>
        /// 过滤方法
        /// </summary>
        private ExGridFilter<ParameterBuilder, Column> mFilter;

        #endregion

        #region Property

        /// <summary>
        /// 列
        /// </summary>
        public Column Column
        {
            // Returns whatever was last assigned, or null after either constructor below until a
            // caller sets it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mColumn;
            }
            // Unlike the base-class settings, the setter is public, so the model can be assigned
            // or replaced after construction. Only the reference is stored: the title, name and
            // template held by the base are not updated when it changes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mColumn = value;
            }
        }

        /// <summary>
        /// 过滤方法
        /// </summary>
        public ExGridFilter<ParameterBuilder, Column> Filter
        {
            // Only this class can set Filter, and both constructors below leave it null. Because
            // those constructors also pass false for CanFilter, such a column gets no filter
            // header style from GetDataGridColumn.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The filter's custom delegate, if any, receives a ParameterBuilder as its search
                // frame and returns a Column, as fixed by ExGridFilter<ParameterBuilder, Column>.
                return mFilter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mFilter = value;
            }
        }
        #endregion

        #region Method

        #region Construct

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aColumnName">列名称</param>
        /// <param name="aCellTemplateType">单元格模板类型</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumn(String aColumnTitle,
                                String aColumnName,
                                ExGridColumnType aCellTemplateType = ExGridColumnType.TextBlock,
                                IValueConverter aValueConverter = null,
                                Double? aWidth = null,
                                Double? aMinWidth = null,
                                Double? aMaxWidth = null) :
            base(aColumnTitle,
                  aColumnName,
                  aCellTemplateType,
                    false,
                    false,
                    false,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {
            // The base constructor has already run with search, sort and filter all false, so
            // after GetDataGridColumn this column has an empty SortMemberPath and no filter
            // header. It starts with no model and no filter.
            Column = null;
            Filter = null;
        }


        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aColumnName">列名称</param>
        /// <param name="aDataTemplate">单元格模板</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumn(String aColumnTitle,
                                String aColumnName,
                                DataTemplate aDataTemplate,
                                IValueConverter aValueConverter = null,
                                Double? aWidth = null,
                                Double? aMinWidth = null,
                                Double? aMaxWidth = null) :
            base(aColumnTitle,
                  aColumnName,
                  aDataTemplate,
                    false,
                    false,
                    false,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {
            // The same reset as the other constructor. Here the base keeps the caller's
            // DataTemplate, so no template is built for this column unless that argument was null.
            Column = null;
            Filter = null;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridDataColumnCustom : ExGridDataColumn
    {
        #region Method

        #region Construct      

        /// <summary>
        /// 新建数据方格列
        /// <remarks>不推荐</remarks>
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aDataTemplate">单元格模板</param>
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aFilter">过滤方法</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnCustom(Column aColumn, 
                                      DataTemplate aDataTemplate,
                                      Boolean aCanSearch = false,
                                      Boolean aCanSort = false,
                                      ExGridFilter<ParameterBuilder, Column> aFilter = null,
                                      IValueConverter aValueConverter = null,
                                      Double? aWidth = null,
                                      Double? aMinWidth = null,
                                      Double? aMaxWidth = null) : 
            base(aColumn,
                  aDataTemplate,
                    aCanSearch,
                    aCanSort,
                    aFilter,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
       {
        }

        /// <summary>
        /// 新建数据方格列
        /// <remarks>不推荐</remarks>
        /// </summary>
        /// <param name="aColumn">列</param>
        ///  <param name="aColumnTitle">列标题</param>
        /// <param name="aDataTemplate">单元格模板</param>
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aFilter">过滤方法</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnCustom(Column aColumn,
                                      String aColumnTitle,
                                      DataTemplate aDataTemplate,
                                      Boolean aCanSearch = false,
                                      Boolean aCanSort = false,
                                      ExGridFilter<ParameterBuilder, Column> aFilter = null,
                                      IValueConverter aValueConverter = null,
                                      Double? aWidth = null,
                                      Double? aMinWidth = null,
                                      Double? aMaxWidth = null) :
            base(aColumn,
                 aColumnTitle,
                  aDataTemplate,
                    aCanSearch,
                    aCanSort,
                    aFilter,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {
        }

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aColumnName">列名称</param>
        /// <param name="aDataTemplate">单元格模板</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnCustom(String aColumnTitle,
                                      String aColumnName,
                                      DataTemplate aDataTemplate,
                                      IValueConverter aValueConverter = null,
                                      Double? aWidth = null,
                                      Double? aMinWidth = null,
                                      Double? aMaxWidth = null) :
            base(aColumnTitle,
                  aColumnName,
                  aDataTemplate,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// 数据栏排序
    /// </summary>
    public class ExGridDataSort : JwColumnSort
    {
        #region Private

        /// <summary>
        /// Backing field for SortColumn. It starts null because the constructor below does not set
        /// it.
        /// </summary>
        private Column mSortColumn;
        /// <summary>
        /// 排序列
        /// </summary>
        public Column SortColumn
        {
            // The getter and setter are both public and do no checks, so the sort column can be
            // reassigned or set to null at any time.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mSortColumn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mSortColumn = value;
            }
        }
        #endregion

        #region Method

        #region Construct

        /// <summary>
        /// 数据栏排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataSort() : base()
        {
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridDataColumnText : ExGridDataColumn
    {
        #region Method

        #region Construct

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aValueConverter">数据转换器</param>
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aFilter">过滤方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnText(Column aColumn,
                                    Boolean aCanSearch = false,
                                    Boolean aCanSort = false,
                                    ExGridFilter<ParameterBuilder, Column> aFilter = null,
                                    IValueConverter aValueConverter = null,
                                    Double? aWidth = null,
                                    Double? aMinWidth = null,
                                    Double? aMaxWidth = null) :
            base(aColumn,
                 ExGridColumnType.TextBlock,
                    aCanSearch,
                    aCanSort,
                    aFilter,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {

        }

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aValueConverter">数据转换器</param>
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aFilter">过滤方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnText(Column aColumn,
                                      String aColumnTitle,
                                      Boolean aCanSearch = false,
                                      Boolean aCanSort = false,
                                      ExGridFilter<ParameterBuilder, Column> aFilter = null,
                                      IValueConverter aValueConverter = null,
                                      Double? aWidth = null,
                                      Double? aMinWidth = null,
                                      Double? aMaxWidth = null) :
            base(aColumn,
                 aColumnTitle,
                  ExGridColumnType.TextBlock,
                    aCanSearch,
                    aCanSort,
                    aFilter,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {

        }

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aColumnName">列名称</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataColumnText(String aColumnTitle,
                                    String aColumnName,
                                    IValueConverter aValueConverter = null,
                                    Double? aWidth = null,
                                    Double? aMinWidth = null,
                                    Double? aMaxWidth = null) :
            base(aColumnTitle,
                 aColumnName,
                ExGridColumnType.TextBlock,
                  aValueConverter,
                  aWidth,
                  aMinWidth,
                  aMaxWidth)
        {

        }
        #endregion

        #endregion
    }
}
