/*
 * Defines a grid column that is configured entirely through constructor arguments and then
 * finished by InitColumn. The constructors only store the title, name, template type, sort and
 * filter descriptors, converter and optional sizes. InitColumn must run afterwards: it resolves
 * the column name, copies sort and filter settings from their descriptors onto the column, builds
 * the cell template and registers the XAML name. SortType is held both in a field and in a
 * dependency property, and a change callback keeps the two aligned with SortMemberPath. The hidden
 * width properties record whether a size was set through this class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class ExGridMemColumn : JwDataGridTemplateColumn
    {
        #region Properties
        #region SortHelper
        /// <summary>
        /// The default is None, so the change callback runs only when a value other than the
        /// current one is set.
        /// </summary>
        public static readonly DependencyProperty SortTypeProperty = DependencyProperty.Register("SortType", typeof(ExGridMemSortType), typeof(ExGridMemColumn), new PropertyMetadata(ExGridMemSortType.None, SortTypeChanged));
        private ExGridMemSortType proSortType = ExGridMemSortType.None;
        //本列启用的Sort的种类
        public ExGridMemSortType SortType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proSortType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { proSortType = value; SetValue(SortTypeProperty, value); }
        }

        /// <summary>
        /// When the value arrives through SetValue rather than the CLR setter, this callback is
        /// what brings proSortType in line. A null value maps to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SortTypeChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ExGridMemColumn col = c as ExGridMemColumn;
                if (col == null)
                {
                    return;
                }
                object value = col.GetValue(SortTypeProperty);
                if (value == null)
                {
                    col.proSortType = ExGridMemSortType.None;
                }
                else
                {
                    col.proSortType = (ExGridMemSortType)value;
                }
                if (col.proSortType != ExGridMemSortType.None)
                {
                    // Sorting uses the column's name as the sort path, so a non-None sort type
                    // makes the column sortable by ColumnName. None clears the path and disables
                    // sorting.
                    col.SortMemberPath = col.ColumnName;
                }
                else
                {
                    col.SortMemberPath = null;
                }

            }
            catch (Exception ex)
            {
                // Errors here are logged and swallowed, so a failing update leaves the previous
                // field and SortMemberPath in place.
                MLogger.LOGGER.Error("SortTypeChanged", ex);
            }

        }
        #endregion
        #region ColumnTemplate

        //ExTemplateType列模板类型
        private ExTemplateType proColumnTemplateType = ExTemplateType.Default;
        public ExTemplateType ColumnTemplateType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proColumnTemplateType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { proColumnTemplateType = value; }
        }

        //值转换器
        private IValueConverter proValueConverter = null;
        public IValueConverter ValueConverter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proValueConverter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { proValueConverter = value; }
        }

        //用于生成模板的时候使用
        private DataTemplate proCustomTemplate = null;
        public DataTemplate CustomTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proCustomTemplate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { proCustomTemplate = value; }
        }
        #endregion
        #region FilterHelper
        //筛选器
        private ExGridMemFilter proFilter = null;
        public ExGridMemFilter Filter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proFilter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { proFilter = value; }
        }
        #endregion
        #region SortHelper
        //排序器
        private ExGridMemSort proSort = null;
        public ExGridMemSort Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proSort; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { proSort = value; }
        }

        //自定义的排序函数
        private ExGridMemSortCustomDelegate proCustomSortDelegate = null;
        public ExGridMemSortCustomDelegate CustomSortDelegate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proCustomSortDelegate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { proCustomSortDelegate = value; }
        }
        #endregion
        #region FilterHelper
        //自定义的筛选函数
        private ExGridMemFilterCustomDelegate proCustomFilterDelegate = null;
        public ExGridMemFilterCustomDelegate CustomFilterDelegate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return proCustomFilterDelegate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { proCustomFilterDelegate = value; }
        }
        #endregion


        //最大宽度
        private bool isMaxWidthExt = false;

        /// <summary>
        /// This hides the base MaxWidth. The flag is set only when the value is assigned through an
        /// ExGridMemColumn reference, not through a DataGridColumn one.
        /// </summary>
        public new double MaxWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((DataGridColumn)this).MaxWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isMaxWidthExt = true; ((DataGridColumn)this).MaxWidth = value; }
        }

        /// <summary>
        /// Reports whether MaxWidth was explicitly set through this class, including by a
        /// constructor argument.
        /// </summary>
        internal bool MaxWidthIsExt()
        {
            return isMaxWidthExt;
        }
        //最小宽度
        private bool isMinWidthExt = false;
        public new double MinWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((DataGridColumn)this).MinWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isMinWidthExt = true;
                ((DataGridColumn)this).MinWidth = value;
            }
        }
        internal bool MinWidthIsExt()
        {
            return isMinWidthExt;
        }
        //DataGridLength宽度
        private bool isWidthExt = false;
        /// <summary>
        /// Like MaxWidth and MinWidth, this setter marks the width as explicitly set before passing
        /// it to the base column.
        /// </summary>
        public new DataGridLength Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((DataGridColumn)this).Width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isWidthExt = true;
                ((DataGridColumn)this).Width = value;
            }
        }
        internal bool WidthIsExt()
        {
            return isWidthExt;
        }
        #endregion
        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridMemColumn()
            : base()
        {
        }

        /// <summary>
        /// Parameters arrive as name then title, but the target constructor takes title first, so
        /// they are swapped in the call below. Search is always enabled, and filter and converter
        /// are left null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// The form 039 AwemeFan calls (name, title, width, templateType and sort named): hands on to the form below.
        /// </summary>
        public ExGridMemColumn(string name, double? width, string title, ExTemplateType templateType = ExTemplateType.Default, ExGridMemSort sort = null)
            : this(title, name, templateType, true, sort, null, null, width)
        {
        }

        public ExGridMemColumn(string aColumnTitle, string aColumnName,
            ExTemplateType aTemplateType = ExTemplateType.Default,
            bool aCanSearch = true,
            ExGridMemSort aSort = null,
            ExGridMemFilter aFilter = null,
            IValueConverter aValueConverter = null,
            double? aWidth = null,
            double? aMinWidth = null,
            double? aMaxWidth = null)
            : base()
        {
            //ColumnHelper
            ColumnTitle = aColumnTitle;
            // Only the descriptors are stored here. SortType, SortMemberPath, filter settings and
            // CellTemplate stay unset until InitColumn runs.
            ColumnName = aColumnName;
            ColumnTemplateType = aTemplateType;
            CanSearch = aCanSearch;
            Sort = aSort;
            Filter = aFilter;
            ValueConverter = aValueConverter;
            //使用Converter构造
            CustomTemplate = null;

            // Null sizes leave the base column defaults untouched and do not mark the
            // corresponding IsExt flag. For example, aWidth 120 sets Width to a 120-pixel length
            // and WidthIsExt() to true.
            if (aWidth != null)
            {
                Width = new DataGridLength((double)aWidth);
            }
            if (aMinWidth != null)
            {
                MinWidth = (double)aMinWidth;
            }
            if (aMaxWidth != null)
            {
                MaxWidth = (double)aMaxWidth;
            }
        }

        //自定义DatatTemplate
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridMemColumn(string aColumnTitle, string aColumnName,
            DataTemplate aCustomTemplate,
            bool aCanSearch = true,
            ExGridMemSort aSort = null,
            ExGridMemFilter aFilter = null,
            IValueConverter aValueConverter = null,
            double? aWidth = null,
            double? aMinWidth = null,
            double? aMaxWidth = null)
            : base()
        {
            //ColumnHelper
            ColumnTitle = aColumnTitle;
            ColumnName = aColumnName;
            // A supplied DataTemplate bypasses the template factory, so the template type is fixed
            // at Default here.
            ColumnTemplateType = ExTemplateType.Default;
            CanSearch = aCanSearch;
            Sort = aSort;
            Filter = aFilter;
            ValueConverter = aValueConverter;
            //使用CustomTemplate构造
            CustomTemplate = aCustomTemplate;


            if (aWidth != null)
            {
                Width = new DataGridLength((double)aWidth);
            }
            if (aMinWidth != null)
            {
                MinWidth = (double)aMinWidth;
            }
            if (aMaxWidth != null)
            {
                MaxWidth = (double)aMaxWidth;
            }
        }
        #endregion
        #region Init
        /// <summary>
        /// This method must be called after construction. The order matters: ColumnName is resolved
        /// first because the sort path, the template factory and the XAML name all depend on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitColumn()
        {
            if (string.IsNullOrEmpty(ColumnName))
            {
                // If no name was given, the header's text becomes the name. For example, Header
                // "Price" yields ColumnName "Price".
                ColumnName = Header == null ? null : Header.ToString();
            }
            if (string.IsNullOrEmpty(ColumnName))
            {
                // The column cannot be initialized without a name, so an empty result throws.
                throw new Exception("初始化GridColumn出错:该列标题为空");
            }


            if (Sort == null)
            {
                // Setting None through the property triggers the callback, which clears
                // SortMemberPath, but only if the previous type was not already None.
                SortType = ExGridMemSortType.None;
                CustomSortDelegate = null;
            }
            else
            {
                this.SortType = Sort.SortType;
                CustomSortDelegate = Sort.CustomSortFun;

                if (this.SortType != ExGridMemSortType.None)
                {
                    // This path is set explicitly because the callback does not fire when SortType
                    // already held this value. It also picks up a ColumnName resolved just above.
                    SortMemberPath = ColumnName;
                }
            }

            if (Filter == null)
            {
                // Without a filter descriptor the column is marked as not filterable, and any
                // earlier custom filter and enum source are cleared.
                FilterType = JwDataGridFilterType.NotFilterable;
                CustomFilterDelegate = null;
                FilterEnumSource = null;
            }
            else
            {
                this.FilterType = Filter.FilterType;
                CustomFilterDelegate = Filter.CustomFilterFun;
                FilterEnumSource = Filter.EnumSource;
            }

            if (CustomTemplate == null)
            {
                // A template is generated only once. After that CustomTemplate is non-null, so
                // calling InitColumn again reuses it even if ColumnName or the template type has
                // changed.
                CustomTemplate = Templates.CellTemplateFactory.CellTemplate(ColumnName, ColumnTemplateType, ValueConverter);
            }
            CellTemplate = CustomTemplate;//设置单元格模板

            // Registers ColumnName as the column's x:Name, which the existing note says is used
            // when exporting to XAML.
            XamlNameHelper.SetXName(this, ColumnName);//会用在XAML导出时候的Name属性
        }
        #endregion
    }
}
