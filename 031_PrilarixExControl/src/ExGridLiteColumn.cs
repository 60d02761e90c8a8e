/*
 * Defines a template grid column that stores its title, bound column name, optional SQL column,
 * filter, converter and template settings, and applies them to the underlying
 * JwDataGridTemplateColumn when _DoSetFilterColumn is called. The public constructors chain into
 * two private ones: one for a built-in template type and one for a DataTemplate supplied by the
 * caller. Width, MinWidth and MaxWidth hide the base properties so the column records which sizes
 * were set explicitly.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridLiteColumn : JwDataGridTemplateColumn
    {
        /// <summary>
        /// Argument order differs from the private constructor: this one takes the name, the
        /// SqlColumn, then the title, and the title and name are swapped back when chaining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridLiteColumn (string aColumnName, SqlColumn aColumn, string aColumnTitle, bool aCanSearch = true, bool aCanSort = true, ExGridLiteFilter aFilter = null,
            IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default)
            : this(aColumnTitle, aColumnName, aTemplateType, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = aColumn;
        }

        /// <summary>
        /// Display-only column with no SqlColumn; search, sort and filter are all switched off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridLiteColumn(string aColumnTitle, string aColumnName, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default)
            : this(aColumnTitle, aColumnName, aTemplateType, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = null;
        }

        /// <summary>
        /// Custom-template variant; ColumnTemplateType stays Default because the supplied
        /// DataTemplate is used instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridLiteColumn(string aColumnName, SqlColumn aColumn, string aColumnTitle, DataTemplate aCustomTemplate, bool aCanSearch = true, bool aCanSort = true, ExGridLiteFilter aFilter = null,
            IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : this(aColumnTitle, aColumnName, aCustomTemplate, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = aColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridLiteColumn(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : this(aColumnTitle, aColumnName, aCustomTemplate, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = null;
        }

        /// <summary>
        /// Widths are assigned only when given, through the hiding setters, so each _...Setted flag
        /// is true only for sizes the caller supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ExGridLiteColumn(string aColumnTitle, string aColumnName, ExTemplateType aTemplateType = ExTemplateType.Default, bool aCanSearch = true, bool aCanSort = true, ExGridLiteFilter aFilter = null,
            IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            ColumnTitle = aColumnTitle;
            ColumnName = aColumnName;
            ColumnTemplateType = aTemplateType;
            CanSearch = aCanSearch;
            CanSort = aCanSort;

            Filter = aFilter;
            ValueConverter = aValueConverter;
            // Left null so that _DoSetFilterColumn builds a template from ColumnTemplateType.
            CustomTemplate = null;
            if (aWidth.HasValue) Width = aWidth.Value;
            if (aMinWidth.HasValue) MinWidth = aMinWidth.Value;
            if (aMaxWidth.HasValue) MaxWidth = aMaxWidth.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ExGridLiteColumn(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, bool aCanSearch = true, bool aCanSort = true, ExGridLiteFilter aFilter = null,
            IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            ColumnTitle = aColumnTitle;
            ColumnName = aColumnName;
            ColumnTemplateType = ExTemplateType.Default;
            CanSearch = aCanSearch;
            CanSort = aCanSort;

            Filter = aFilter;
            ValueConverter = aValueConverter;
            CustomTemplate = aCustomTemplate;
            if (aWidth.HasValue) Width = aWidth.Value;
            if (aMinWidth.HasValue) MinWidth = aMinWidth.Value;
            if (aMaxWidth.HasValue) MaxWidth = aMaxWidth.Value;
        }

        public bool CanSort { get; private set; }

        /// <summary>
        /// Unlike the other settings, this has a public setter; the public constructors assign it
        /// after chaining.
        /// </summary>
        public SqlColumn Column { get; set; }

        public ExTemplateType ColumnTemplateType { get; private set; }

        public DataTemplate CustomTemplate { get; private set; }

        public ExGridLiteFilter Filter { get; private set; }

        public IValueConverter ValueConverter { get; private set; }

        /// <summary>
        /// Declared with new, so the flag is set only when the value is assigned through an
        /// ExGridLiteColumn reference; assigning through a base-class reference bypasses it.
        /// </summary>
        public new double MaxWidth
        {
            get => base.MaxWidth;
            set
            {
                _MaxWidthSetted = true;
                base.MaxWidth = value;
            }
        }

        public new double MinWidth
        {
            get => base.MinWidth;
            set
            {
                _MinWidthSetted = true;
                base.MinWidth = value;
            }
        }

        public new DataGridLength Width
        {
            get => base.Width;
            set
            {
                _WidthSetted = true;
                base.Width = value;
            }
        }

        /// <summary>
        /// Record whether each size was assigned through the hiding properties.
        /// </summary>
        internal bool _MaxWidthSetted { get; set; }

        internal bool _MinWidthSetted { get; set; }

        internal bool _WidthSetted { get; set; }

        /// <summary>
        /// Until this runs, SortMemberPath, FilterType, FilterEnumSource and CellTemplate keep
        /// their base values, so it must be called after construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void _DoSetFilterColumn()
        {
            // Sorting uses ColumnName as the member path; an empty path is set when sorting is
            // off.
            if (CanSort) SortMemberPath = ColumnName;
            else SortMemberPath = string.Empty;
            // With no filter, the column gets the default filter type and no enum source.
            if (Filter == null)
            {
                // 不包含任何功能
                FilterType = default(JwDataGridFilterType);
                FilterEnumSource = null;
            }
            else
            {
                FilterType = Filter.FilterType;
                FilterEnumSource = Filter.EnumSource;
            }
            // The template built by the factory is stored in CustomTemplate, so later calls reuse
            // it rather than building a new one.
            if (CustomTemplate == null)
            {
                CustomTemplate = Templates.CellTemplateFactory.CellTemplate(ColumnName, ColumnTemplateType, ValueConverter);
            }
            CellTemplate = CustomTemplate;

            XamlNameHelper.SetXName(this, ColumnName);
        }
    }
}
