/*
 * Describes one data-grid column whose cell template, sort path, filter and width limits come from
 * constructor arguments and are applied to the base template column later by SetValue. The public
 * constructors chain into private ones that store the title, name, template choice, converter and
 * optional widths. SetValue then turns the stored settings into SortMemberPath, FilterType,
 * FilterEnumSource, CellTemplate and an x:Name. Width, MinWidth and MaxWidth are re-declared so
 * that each assignment also raises a matching flag, which lets internal code tell explicit sizes
 * from defaults. SetValue has to run after construction, because the constructors do not apply
 * this column's sort, filter or template settings to the base column.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class ExGridDataV3Column : JwDataGridTemplateColumn
    {
        private bool mCanSort = false;
        public bool CanSort
        {
            get { return mCanSort; }
            private set { mCanSort = value; }
        }

        private Column mColumn = null;
        public Column Column
        {
            get { return mColumn; }
            set { mColumn = value; }
        }

        private ExTemplateType mTemplateType = ExTemplateType.Default;
        public ExTemplateType ColumnTemplateType
        {
            get { return mTemplateType; }
            private set { mTemplateType = value; }
        }

        private DataTemplate mCustomTemplate = null;
        public DataTemplate CustomTemplate
        {
            get { return mCustomTemplate; }
            private set { mCustomTemplate = value; }
        }


        private ExGridDataV3Filter mFilter = null;
        public ExGridDataV3Filter Filter
        {
            get { return mFilter; }
            private set { mFilter = value; }
        }


        private IValueConverter mValueConverter = null;
        public IValueConverter ValueConverter
        {
            get { return mValueConverter; }
            private set { mValueConverter = value; }
        }

        private bool mIsExMaxWidth = false;
        /// <summary>
        /// Hides the base property with new, so IsExMaxWidth is raised only when the value is set
        /// through a reference typed as this class; a set made through the base type skips the
        /// flag.
        /// </summary>
        public new double MaxWidth
        {
            get { return base.MaxWidth; }
            set
            {
                IsExMaxWidth = true;
                base.MaxWidth = value;
            }

        }
        private bool mIsExMinWidth = false;
        public new double MinWidth
        {
            get { return base.MinWidth; }
            set
            {
                IsExMinWidth = true;
                base.MinWidth = value;
            }

        }
        private bool mIsExWidth = false;
        public new DataGridLength Width
        {
            get { return base.Width; }
            set
            {
                IsExWidth = true;
                base.Width = value;
            }

        }


        /// <summary>
        /// These flags report which size limits were given explicitly; nothing here clears them, so
        /// once set they stay true.
        /// </summary>
        internal bool IsExMaxWidth {  get { return mIsExMaxWidth; } set { mIsExMaxWidth = value; } }
        internal bool IsExMinWidth { get { return mIsExMinWidth; } set { mIsExMinWidth = value; } }
        internal bool IsExWidth { get { return mIsExWidth; } set { mIsExWidth = value; } }



        /// <summary>
        /// Builds a column from a template type and always passes false for search and sort and no
        /// filter, so SetValue later gives it an empty SortMemberPath and FilterType None.
        /// </summary>
        public ExGridDataV3Column(string aColumnTitle, string aColumnName, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default)
            : this(aColumnTitle, aColumnName, aTemplateType, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = null;
        }


        /// <summary>
        /// Like the constructor above, but with a caller-supplied DataTemplate that SetValue uses
        /// as the cell template instead of asking the factory.
        /// </summary>
        public ExGridDataV3Column(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : this(aColumnTitle, aColumnName, aCustomTemplate, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            Column = null;
        }



        /// <summary>
        /// CustomTemplate is cleared here so that SetValue will build one from the template type.
        /// </summary>
        private ExGridDataV3Column(string aColumnTitle, string aColumnName, ExTemplateType aTemplateType = ExTemplateType.Default, bool aCanSearch = true, bool aCanSort = true, ExGridDataV3Filter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            ColumnTitle = aColumnTitle;
            ColumnName = aColumnName;
            ColumnTemplateType = aTemplateType;
            CanSearch = aCanSearch;
            CanSort = aCanSort;
            Filter = aFilter;
            ValueConverter = aValueConverter;
            CustomTemplate = null;

            // Only non-null sizes are applied, so omitted ones keep the base defaults and their
            // flags stay false; for example, aWidth 120 with the others null sets Width to 120
            // pixels and raises only IsExWidth.
            if (aWidth != null)
                Width = (double)aWidth;
            if (aMinWidth != null)
                MinWidth = (double)aMinWidth;
            if (aMaxWidth != null)
                MaxWidth = (double)aMaxWidth;
        }

        /// <summary>
        /// The template type is fixed to Default because the supplied DataTemplate takes its place.
        /// </summary>
        private ExGridDataV3Column(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, bool aCanSearch = true, bool aCanSort = true, ExGridDataV3Filter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            ColumnTitle = aColumnTitle;
            ColumnName = aColumnName;
            ColumnTemplateType = ExTemplateType.Default;
            CanSearch = aCanSearch;
            CanSort = aCanSort;
            Filter = aFilter;
            ValueConverter = aValueConverter;
            CustomTemplate = aCustomTemplate;
            if (aWidth != null)
                Width = (double)aWidth;
            if (aMinWidth != null)
                MinWidth = (double)aMinWidth;
            if (aMaxWidth != null)
                MaxWidth = (double)aMaxWidth;
        }

        internal void SetValue()
        {

            // Sorting uses the column name as the member path, and an empty path leaves the column
            // without a sort member.
            if (CanSort == true)
            {
                SortMemberPath = ColumnName;
            }
            else
            {
                SortMemberPath = string.Empty;
            }

            // With no filter object the column gets no filter type, and any earlier enum source is
            // dropped.
            if (Filter == null)
            {
                FilterType = JwDataGridFilterType.None;
                FilterEnumSource = null;
            }
            else
            {
                FilterType = Filter.FilterType;
                FilterEnumSource = Filter.EnumSource;
            }

            // The built template is saved into CustomTemplate, so a second call reuses it instead
            // of rebuilding it, even if ColumnName has changed in between.
            if (CustomTemplate is null)
                CustomTemplate = Templates.CellTemplateFactory.CellTemplate(ColumnName, ColumnTemplateType, ValueConverter);

            CellTemplate = CustomTemplate;

            // Names the column after ColumnName through the helper.
            XamlNameHelper.SetXName(this, ColumnName);
        }

    }
}
