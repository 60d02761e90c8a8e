/*
 * Describes one read-only template column for a WPF DataGrid: a header title, a bound member name,
 * flags for search, sort and filter, either a ready cell template or a template kind with an
 * optional value converter, and optional width limits. A constructor stores these in properties
 * with private setters. GetDataGridColumn later applies them to the column object itself, building
 * a cell template through DataTemplateProvider when none was given. The new Width, MinWidth and
 * MaxWidth wrappers record in IsWidthSet, IsMinWidthSet and IsMaxWidthSet whether a size was
 * assigned through this class rather than left at the DataGridColumn default.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;


namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 数据方格列
    /// </summary>
    public class ExGridColumn : DataGridTemplateColumn
    {
        #region Private
        
        /// <summary>
        /// 列标题
        /// </summary>
        private String mColumn_Title;
        
        /// <summary>
        /// 列名称
        /// </summary>
        private String mColumn_Name;
        
        /// <summary>
        /// 是否可搜索
        /// </summary>
        private Boolean mCanSearch;
        
        /// <summary>
        /// 是否可排序
        /// </summary>
        private Boolean mCanSort;
        
        /// <summary>
        /// 是否可过滤
        /// </summary>
        private Boolean mCanFilter;
        
        /// <summary>
        /// 单元格模板类型
        /// </summary>
        private ExGridColumnType mCellTemplateType;
       
        
        /// <summary>
        /// 数据转换器
        /// </summary>
        private IValueConverter mValueConverter;

        /// <summary>
        /// 模板
        /// </summary>
        private DataTemplate mDataTemplate;

        /// <summary>
        /// 是否设置了宽度
        /// </summary>
        private Boolean mIsWidthSet;

        /// <summary>
        /// 是否设置了最小宽度
        /// </summary>
        private Boolean mIsMinWidthSet;

        /// <summary>
        /// 是否设置了最大宽度
        /// </summary>
        private Boolean mIsMaxWidthSet;
        #endregion

        #region Property
        /// <summary>
        /// 列标题
        /// </summary>
        public String ColumnTitle
        {
            // Every accessor in this class carries NoInlining, so the JIT keeps each one as a real
            // call instead of folding the field access into its caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mColumn_Title;
            }
            // The setter is private, so the title is fixed by a constructor; GetDataGridColumn
            // copies this plain string into Header.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mColumn_Title = value;
            }
        }

        /// <summary>
        /// 列名称
        /// </summary>
        public String ColumnName
        {
            // ColumnName does three jobs: it is the sort path when CanSort is true, the key handed
            // to DataTemplateProvider, and the value passed to ElementProperty.SetColumn. A null
            // or misspelled name therefore affects all three.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mColumn_Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mColumn_Name = value;
            }
        }

        /// <summary>
        /// 是否支持搜索
        /// </summary>
        public Boolean CanSearch
        {
            // Fixed at construction; every constructor that omits the argument leaves it false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCanSearch;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mCanSearch = value;
            }
        }

        /// <summary>
        /// 是否支持排序
        /// </summary>
        public Boolean CanSort
        {
            // When true, GetDataGridColumn uses ColumnName as SortMemberPath; when false, it
            // writes an empty path.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCanSort;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mCanSort = value;
            }
        }

        /// <summary>
        /// 是否支持过滤
        /// </summary>
        public Boolean CanFilter
        {
            // When true, GetDataGridColumn assigns the header style from the application
            // resources; when false, HeaderStyle is left as it was.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCanFilter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mCanFilter = value;
            }
        }

        /// <summary>
        /// 单元格模板类型
        /// </summary>
        public ExGridColumnType CellTemplateType
        {
            // Consulted only if DataTemplate is still null when GetDataGridColumn runs. The
            // DataTemplate constructor fixes it to TextBlock, which then matters only if that
            // template argument was null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mCellTemplateType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mCellTemplateType = value;
            }
        }   
        
        /// <summary>
        /// 数据转换器
        /// </summary>
        public IValueConverter ValueConverter
        {
            // Passed to DataTemplateProvider together with ColumnName and CellTemplateType. When
            // the caller supplied a DataTemplate the provider is never called, so the converter
            // goes only where that template itself uses it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mValueConverter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mValueConverter = value;
            }
        }   
        
        /// <summary>
        /// 模板
        /// </summary>
        public DataTemplate DataTemplate
        {
            // Null after the first constructor and the caller's template after the second.
            // GetDataGridColumn fills it from DataTemplateProvider on first use and then reuses
            // that same instance on later calls.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mDataTemplate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mDataTemplate = value;
            }
        }

        /// <summary>
        /// 是否设置了宽度
        /// </summary>
        internal Boolean IsWidthSet
        {
            // Internal and writable, unlike the public settings above, so code in this assembly
            // can set or clear the flag without touching the width.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mIsWidthSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mIsWidthSet = value;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public new DataGridLength Width
        {
            // The new keyword hides DataGridColumn.Width instead of overriding it. Only
            // assignments made through an ExGridColumn reference run this setter; code that holds
            // the column as DataGridColumn writes base.Width directly and leaves IsWidthSet false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The flag is only ever raised here, never lowered, so assigning a value equal to
                // the default still counts as set.
                this.IsWidthSet = true;
                base.Width = value;
            }
        }

        /// <summary>
        /// 是否设置了最小宽度
        /// </summary>
        internal Boolean IsMinWidthSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mIsMinWidthSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mIsMinWidthSet = value;
            }
        }

        /// <summary>
        /// 最小宽度
        /// </summary>
        public new Double MinWidth
        {
            // Hides DataGridColumn.MinWidth in the same way as Width. For example, new
            // ExGridColumn("A", "a", aMinWidth: 40) sets IsMinWidthSet to true and stores 40 in
            // the base property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.MinWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.IsMinWidthSet = true;
                base.MinWidth = value;
            }
        }

        /// <summary>
        /// 是否设置了最大宽度
        /// </summary>
        internal Boolean IsMaxWidthSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mIsMaxWidthSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mIsMaxWidthSet = value;
            }
        }

        /// <summary>
        /// 最大宽度
        /// </summary>
        public new Double MaxWidth
        {
            // Follows the same flag-then-assign pattern as MinWidth; this wrapper does no range
            // check of its own against MinWidth.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.MaxWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.IsMaxWidthSet = true;
                base.MaxWidth = value;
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
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aCanFilter">是否可过滤</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridColumn(String aColumnTitle,
                            String aColumnName,
                            ExGridColumnType aCellTemplateType = ExGridColumnType.TextBlock,
                            Boolean aCanSearch = false,
                            Boolean aCanSort = false,
                            Boolean aCanFilter = false,
                            IValueConverter aValueConverter = null,
                            Double? aWidth = null,
                            Double? aMinWidth = null,
                            Double? aMaxWidth = null)
        {
            // The arguments are stored as given; nothing here checks for a null title or name.
            this.ColumnTitle = aColumnTitle;
            this.ColumnName = aColumnName;
            this.CellTemplateType = aCellTemplateType;
            this.CanSearch = aCanSearch;
            this.CanSort = aCanSort;
            this.CanFilter = aCanFilter;
            this.ValueConverter = aValueConverter;
            // With no template given, GetDataGridColumn will build one from CellTemplateType and
            // ValueConverter.
            this.DataTemplate = null;
            // Each size is applied only when one is supplied, so omitted sizes keep the
            // DataGridColumn defaults and their flags stay false. The double converts implicitly
            // to DataGridLength, so aWidth = 120 gives a fixed 120-pixel width.
            if (aWidth.HasValue)
            {
                Width= aWidth.Value;
            }
            if (aMinWidth.HasValue)
            {
                MinWidth = aMinWidth.Value;
            }
            if (aMaxWidth.HasValue)
            {
                MaxWidth = aMaxWidth.Value;
            }
        }
        
        
        /// <summary>
        /// 新建数据方格列
        /// </summary>
        /// <param name="aColumnTitle">列标题</param>
        /// <param name="aColumnName">列名称</param>
        /// <param name="aDataTemplate">单元格模板</param>
        /// <param name="aCanSearch">是否可搜索</param>
        /// <param name="aCanSort">是否可排序</param>
        /// <param name="aCanFilter">是否可过滤</param>
        /// <param name="aValueConverter">数据转换器</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridColumn(String aColumnTitle,
                            String aColumnName,
                            DataTemplate aDataTemplate,
                            Boolean aCanSearch = false,
                            Boolean aCanSort = false,
                            Boolean aCanFilter = false,
                            IValueConverter aValueConverter = null,
                            Double? aWidth = null,
                            Double? aMinWidth = null,
                            Double? aMaxWidth = null)
        {
            this.ColumnTitle = aColumnTitle;
            this.ColumnName = aColumnName;
            // This overload takes no template kind, so it is fixed to TextBlock. That value is
            // used only if aDataTemplate is null, in which case GetDataGridColumn builds a
            // TextBlock template for ColumnName.
            this.CellTemplateType = ExGridColumnType.TextBlock;
            this.CanSearch = aCanSearch;
            this.CanSort = aCanSort;
            this.CanFilter = aCanFilter;
            this.ValueConverter = aValueConverter;
            this.DataTemplate = aDataTemplate;
            // Sizes go through the new wrappers here too, so the Is...Set flags record exactly
            // which limits the caller passed.
            if (aWidth.HasValue)
            {
                Width = aWidth.Value;
            }
            if (aMinWidth.HasValue)
            {
                MinWidth = aMinWidth.Value;
            }
            if (aMaxWidth.HasValue)
            {
                MaxWidth = aMaxWidth.Value;
            }
        }

        /// <summary>
        /// 新建数据方格列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridColumn()
        {
        }

        
        #endregion

        #region 功能接口


        /// <summary>
        /// 获得方格列
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataGridColumn GetDataGridColumn()
        {
            // Configures this object in place and returns it rather than creating a new column, so
            // a second call reapplies the same settings to the same instance. Cells are made
            // read-only whatever was set before.
            this.IsReadOnly = true;
            this.Header = ColumnTitle;
            if (CanSort)
            {
                // For example, with ColumnName "Price" and CanSort true, the grid sorts on the
                // Price member. With CanSort false the path is emptied, which also removes any
                // sort path assigned earlier.
                this.SortMemberPath = ColumnName;
            }
            else
            {
                this.SortMemberPath = String.Empty;
            }
            if (CanFilter)
            {
                // Application.Current must exist. If the key is missing, the dictionary returns
                // null and no style is applied; if the resource under that key is not a Style, the
                // cast throws InvalidCastException.
                this.HeaderStyle = (Style)Application.Current.Resources["uiFunUserControlGridHeaderFilter"];
            }
            if (DataTemplate == null)
            {
                // The result is stored back into DataTemplate, so later calls skip the provider
                // and keep the same template.
                DataTemplate = DataTemplateProvider.GetDataTemplate(ColumnName, CellTemplateType, ValueConverter);
            }            
            // The column gets the caller's template if one was given, otherwise whatever the
            // provider returned.
            this.CellTemplate = DataTemplate;
            ElementProperty.SetColumn(this, ColumnName);
            // The returned column is this same object, already configured, so callers can add it
            // to a DataGrid directly.
            return this;
        }

        #endregion
        
        #endregion
    }
}
