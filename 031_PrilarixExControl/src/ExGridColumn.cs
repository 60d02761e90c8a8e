/*
 * Describes one read-only grid column: it holds a title, a bound member name, search, sort and
 * filter flags, and either a template type plus an optional converter or a caller-supplied cell
 * template. GetUIColumn later copies these settings onto the inherited WPF column properties.
 * Width, MinWidth and MaxWidth are hidden with new properties that also raise a matching flag, so
 * code holding an ExGridColumn can tell which sizes were set explicitly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Prilarix.ExControl
{
    public class ExGridColumn : DataGridTemplateColumn
    {
        public string ColumnTitle { get; private set; }
        public string ColumnName { get; private set; }
        public bool CanSearch { get; private set; }
        public bool CanSort { get; private set; }
        public bool CanFilter { get; private set; }

        public ExTemplateType ColumnTemplateType { get; private set; }
        public IValueConverter ValueConverter { get; private set; }
        public DataTemplate CustomTemplate { get; private set; }
        public bool HeaderCenterStyle { get; set; }

        /// <summary>
        /// Raised only by the Width setter below. Because the property hides the base one rather
        /// than overriding it, an assignment made through a DataGridColumn reference goes straight
        /// to base.Width and leaves this flag false.
        /// </summary>
        internal bool WidthChanged { get; set; }
        public new DataGridLength Width 
        { 
            get 
            { 
                return base.Width; 
            }
            set
            {
                this.WidthChanged = true;
                base.Width = value;
            }
        }

        internal bool MinWidthChanged { get; set; }
        public new double MinWidth
        {
            get
            {
                return base.MinWidth;
            }
            set
            {
                this.MinWidthChanged = true;
                base.MinWidth = value;
            }
        }

        internal bool MaxWidthChanged { get; set; }
        public new double MaxWidth
        {
            get
            {
                return base.MaxWidth;
            }
            set
            {
                this.MaxWidthChanged = true;
                base.MaxWidth = value;
            }
        }

        /// <summary>
        /// Constructor for the built-in template types. A null size argument keeps the base default
        /// and leaves its flag false. For example, aWidth 120 sets a pixel Width of 120 and
        /// WidthChanged true, while MinWidthChanged and MaxWidthChanged stay false.
        /// </summary>
        public ExGridColumn(string aColumnTitle, string aColumnName, ExTemplateType aTemplateType = ExTemplateType.Default, 
            bool aCanSearch = true, bool aCanSort = true, bool aCanFilter = true, IValueConverter aValueConverter = null,
            double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            this.ColumnTitle = aColumnTitle;
            this.ColumnName = aColumnName;
            this.ColumnTemplateType = aTemplateType;
            this.CanSearch = aCanSearch;
            this.CanSort = aCanSort;
            this.CanFilter = aCanFilter;
            this.ValueConverter = aValueConverter;
            this.CustomTemplate = null;

            if (aWidth != null)
            {
                // Routed through the hiding setter so the flag is raised. The explicit double
                // conversion yields a length in pixel units.
                this.Width = (DataGridLength)aWidth.Value;
            }
            if (aMinWidth != null)
            {
                this.MinWidth = aMinWidth.Value;
            }
            if (aMaxWidth != null)
            {
                this.MaxWidth = aMaxWidth.Value;
            }
        }

        /// <summary>
        /// Constructor for a caller-supplied template. ColumnTemplateType is pinned to Default
        /// because a non-null CustomTemplate makes GetUIColumn skip the template factory.
        /// </summary>
        public ExGridColumn(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, bool aCanSearch = true, bool aCanSort = true, bool aCanFilter = true, IValueConverter aValueConverter = null,
            double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
        {
            this.ColumnTitle = aColumnTitle;
            this.ColumnName = aColumnName;
            this.ColumnTemplateType = ExTemplateType.Default;
            this.CanSearch = aCanSearch;
            this.CanSort = aCanSort;
            this.CanFilter = aCanFilter;
            this.ValueConverter = aValueConverter;
            this.CustomTemplate = aCustomTemplate;

            if (aWidth != null)
            {
                this.Width = (DataGridLength)aWidth.Value;
            }
            if (aMinWidth != null)
            {
                this.MinWidth = aMinWidth.Value;
            }
            if (aMaxWidth != null)
            {
                this.MaxWidth = aMaxWidth.Value;
            }
        }

        /// <summary>
        /// Writes the stored settings into the inherited DataGridColumn properties and returns this
        /// same instance. Application.Current must be available for the style lookups. A second
        /// call reuses the template cached by the first.
        /// </summary>
        internal DataGridColumn GetUIColumn()
        {
            this.IsReadOnly = true;
            this.Header = this.ColumnTitle;
            // The member name becomes the sort path only when sorting is allowed. Otherwise the
            // sort path is an empty string.
            if (this.CanSort == true)
            {
                this.SortMemberPath = this.ColumnName;
            }
            else
            {
                this.SortMemberPath = string.Empty;
            }

            // Two flags pick one of four application resources. For example, HeaderCenterStyle
            // false with CanFilter true gives "GridHeaderStyleWithFilter", and true with false
            // gives "GridHeaderCenterStyle". A resource that is not a Style makes the cast throw.
            if (this.HeaderCenterStyle == true)
            {
                if (this.CanFilter == true)
                {
                    this.HeaderStyle = (Style)Application.Current.Resources["GridHeaderStyle"];
                }
                else
                {
                    this.HeaderStyle = (Style)Application.Current.Resources["GridHeaderCenterStyle"];
                }
            }
            else
            {
                if (this.CanFilter == true)
                {
                    this.HeaderStyle = (Style)Application.Current.Resources["GridHeaderStyleWithFilter"];
                }
                else
                {
                    this.HeaderStyle = (Style)Application.Current.Resources["GridHeaderStyleWithoutFilter"];
                }
            }

            // The factory builds a template from the member name, template type and converter.
            // Storing the result in CustomTemplate means later calls skip the factory.
            if (this.CustomTemplate == null)
            {
                this.CustomTemplate = Templates.CellTemplateFactory.CellTemplate(this.ColumnName, this.ColumnTemplateType, this.ValueConverter);
            }
            this.CellTemplate = this.CustomTemplate;

            ExGridColumnHelper.SetColumnName(this, this.ColumnName);

            return this;
        }
    }
}
