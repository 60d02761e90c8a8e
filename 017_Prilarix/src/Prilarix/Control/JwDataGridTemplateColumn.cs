/*
 * Defines a DataGrid template column, read-only by default, that carries a title, description,
 * name, search flag, filter type and centering flag as dependency properties, each mirrored in a
 * private field. Values reach the field two ways: the CLR setter writes the field and then the
 * dependency property, while XAML or bindings write only the dependency property and its change
 * callback copies the value back. The title callback also sets Header, the name callback passes
 * the name to XamlNameHelper, and the filter type and centering callbacks both re-select the
 * header style through OnSetting_HeaderStyle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// Implements IJwDataGridColumn; the public getters read the mirrored fields, not GetValue, so
    /// they return whatever was last copied in by either path.
    /// </summary>
    public class JwDataGridTemplateColumn : DataGridTemplateColumn, IJwDataGridColumn
    {
        /// <summary>
        /// The string.Empty default raises no change callback, so the constructor seeds the field
        /// with the same empty string to keep ColumnTitle matching the property default.
        /// </summary>
        public static readonly DependencyProperty ColumnTitleProperty = DependencyProperty.Register(
            "ColumnTitle", typeof(string), typeof(JwDataGridTemplateColumn),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnColumnTitlePropertyChanged)));
        private string _columnTitle;

        /// <summary>
        /// Reads the new value back through GetValue rather than the event args; null becomes an
        /// empty string, and the result is also pushed into Header so the column heading follows
        /// the title. Errors are logged, not rethrown.
        /// </summary>
        private static void OnColumnTitlePropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }
                object value = dgc.GetValue(ColumnTitleProperty);
                if (value == null) { dgc.ColumnTitleValue = string.Empty; }
                else { dgc.ColumnTitleValue = value.ToString(); }

                dgc.Header = dgc.ColumnTitleValue;
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnColumnTitlePropertyChanged), ex);
            }
        }
        public string ColumnTitle
        {
            get { return this.ColumnTitleValue; }
            // Writing the field first means the getter sees the value at once; SetValue then fires
            // the callback only if the value differs, e.g. setting null over the default empty
            // string triggers it and the field ends up as an empty string with Header also empty.
            set
            {
                this.ColumnTitleValue = value;
                this.SetValue(ColumnTitleProperty, value);
            }
        }
        private string ColumnTitleValue
        {
            get { return _columnTitle; }
            set { _columnTitle = value; }
        }

        public static readonly DependencyProperty ColumnDescProperty = DependencyProperty.Register(
            "ColumnDesc", typeof(string), typeof(JwDataGridTemplateColumn),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnColumnDescPropertyChanged)));
        private string _columnDesc;

        /// <summary>
        /// Same copy-back as the title callback, with null stored as an empty string, but nothing
        /// beyond the field is updated.
        /// </summary>
        private static void OnColumnDescPropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }
                object value = dgc.GetValue(ColumnDescProperty);
                if (value == null) { dgc.ColumnDescValue = string.Empty; }
                else { dgc.ColumnDescValue = value.ToString(); }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnColumnDescPropertyChanged), ex);
            }
        }
        public string ColumnDesc
        {
            get { return this.ColumnDescValue; }
            set
            {
                this.ColumnDescValue = value;
                this.SetValue(ColumnDescProperty, value);
            }
        }
        private string ColumnDescValue
        {
            get { return _columnDesc; }
            set { _columnDesc = value; }
        }

        public static readonly DependencyProperty ColumnNameProperty = DependencyProperty.Register(
            "ColumnName", typeof(string), typeof(JwDataGridTemplateColumn),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnColumnNamePropertyChanged)));
        private string _columnName;

        private static void OnColumnNamePropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }
                object value = dgc.GetValue(ColumnNameProperty);
                if (value == null) { dgc.ColumnNameValue = string.Empty; }
                else { dgc.ColumnNameValue = value.ToString(); }
                // After the copy, the name, possibly empty, is handed to XamlNameHelper.SetXName
                // for this column.
                XamlNameHelper.SetXName(dgc, dgc.ColumnNameValue);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnColumnNamePropertyChanged), ex);
            }
        }
        public string ColumnName
        {
            get { return this.ColumnNameValue; }
            set
            {
                this.ColumnNameValue = value;
                this.SetValue(ColumnNameProperty, value);
            }
        }
        private string ColumnNameValue
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <summary>
        /// 是否可以搜索
        /// </summary>
        public static readonly DependencyProperty CanSearchProperty = DependencyProperty.Register(
            "CanSearch", typeof(bool), typeof(JwDataGridTemplateColumn),
            new PropertyMetadata(ValueBoxes.False, new PropertyChangedCallback(OnCanSearchPropertyChanged)));
        private bool _canSearch;
        /// <summary>
        /// A bool dependency property rejects null, so the null branch only guards the cast; the
        /// field takes the unboxed value.
        /// </summary>
        private static void OnCanSearchPropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }
                object value = dgc.GetValue(CanSearchProperty);
                if (value == null) { dgc.CanSearchValue = false; }
                else { dgc.CanSearchValue = (bool)value; }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnCanSearchPropertyChanged), ex);
            }
        }
        /// <summary>
        /// Only stores the flag; unlike FilterType and ColumnIsCenter, a change does not touch the
        /// header style.
        /// </summary>
        public bool CanSearch
        {
            get { return this.CanSearchValue; }
            set
            {
                this.CanSearchValue = value;
                this.SetValue(CanSearchProperty, value);
            }
        }

        private bool CanSearchValue
        {
            get { return _canSearch; }
            set { _canSearch = value; }
        }

        /// <summary>
        /// Registered with layout-affecting options; the callback is what changes the column's
        /// look, by reapplying the header style.
        /// </summary>
        public static readonly DependencyProperty FilterTypeProperty = DependencyProperty.Register(
            "FilterType", typeof(JwDataGridFilterType), typeof(JwDataGridTemplateColumn),
            new FrameworkPropertyMetadata(JwDataGridFilterType.None,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                new PropertyChangedCallback(OnFilterTypePropertyChanged)));
        private JwDataGridFilterType _FilterType;
        /// <summary>
        /// Copies the enum back (null falls to None) and then calls OnSetting_HeaderStyle; the
        /// order matters because the style choice reads FilterType, whose getter returns the field
        /// just written.
        /// </summary>
        private static void OnFilterTypePropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }
                object value = dgc.GetValue(FilterTypeProperty);
                if (value == null) { dgc.FilterTypeValue = JwDataGridFilterType.None; }
                else { dgc.FilterTypeValue = (JwDataGridFilterType)value; }
                dgc.OnSetting_HeaderStyle();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnFilterTypePropertyChanged), ex);
            }
        }
        public JwDataGridFilterType FilterType
        {
            get { return this.FilterTypeValue; }
            set
            {
                this.FilterTypeValue = value;
                this.SetValue(FilterTypeProperty, value);
            }
        }
        private JwDataGridFilterType FilterTypeValue
        {
            get { return _FilterType; }
            set { _FilterType = value; }
        }

        public static readonly DependencyProperty ColumnIsCenterProperty = DependencyProperty.Register(
            "ColumnIsCenter", typeof(bool), typeof(JwDataGridTemplateColumn),
            new FrameworkPropertyMetadata(ValueBoxes.False,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                new PropertyChangedCallback(OnColumnIsCenterPropertyChanged)));
        private bool _ColumnIsCenter;
        private static void OnColumnIsCenterPropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                JwDataGridTemplateColumn dgc = a as JwDataGridTemplateColumn;
                if (dgc == null) { return; }

                object value = dgc.GetValue(ColumnIsCenterProperty);
                if (value == null) { dgc.ColumnIsCenterValue = false; }
                else { dgc.ColumnIsCenterValue = (bool)value; }
                // Runs after the field update so OnSetting_HeaderStyle sees the new alignment;
                // e.g. ColumnIsCenter true with FilterType None selects the centered non-filter
                // style.
                dgc.OnSetting_HeaderStyle();

            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error(nameof(OnColumnIsCenterPropertyChanged), ex);
            }
        }
        public bool ColumnIsCenter
        {
            get { return this.ColumnIsCenterValue; }
            set
            {
                this.ColumnIsCenterValue = value;
                this.SetValue(ColumnIsCenterProperty, value);
            }
        }
        private bool ColumnIsCenterValue
        {
            get { return _ColumnIsCenter; }
            set { _ColumnIsCenter = value; }
        }

        /// <summary>
        /// Unlike the properties above, HeaderControl has no backing field or callback; it is read
        /// and written straight through GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty HeaderControlProperty = DependencyProperty.Register(
            "HeaderControl", typeof(FrameworkElement), typeof(JwDataGridTemplateColumn),
            new PropertyMetadata(null));

        public FrameworkElement HeaderControl
        {
            get { return (FrameworkElement)GetValue(HeaderControlProperty); }
            set { SetValue(HeaderControlProperty, value); }
        }


        /// <summary>
        /// FilterEnumSource and Tag are ordinary CLR properties, not dependency properties, so they
        /// can be set in code or XAML but cannot be the target of a binding.
        /// </summary>
        private List<MEnumFilterItem> _FilterEnumSource;
        public List<MEnumFilterItem> FilterEnumSource
        {
            get { return _FilterEnumSource; }
            set { _FilterEnumSource = value; }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }


        /// <summary>
        /// Seeds the three string fields with the empty string that matches their
        /// dependency-property defaults, since a default never raises a change callback; IsReadOnly
        /// starts true. No header style is assigned here, so HeaderStyle stays unset by this class
        /// until FilterType or ColumnIsCenter changes.
        /// </summary>
        public JwDataGridTemplateColumn()
        {
            _columnTitle = string.Empty;
            _columnDesc = string.Empty;
            _columnName = string.Empty;
            this.IsReadOnly = true;
        }

        /// <summary>
        /// 自定义列头样式
        /// </summary>
        private void OnSetting_HeaderStyle()
        {
            // Chooses among four styles from ResourceHelper by two tests: ColumnIsCenter picks the
            // centered or left pair, and any FilterType other than None picks the filter variant
            // within that pair.
            try
            {
                if (ColumnIsCenter)
                {
                    if (FilterType != JwDataGridFilterType.None)
                    {
                        this.HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderStylbrilaViaCenter");
                    }
                    else
                    {
                        this.HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderStyleCenter");
                    }
                }
                else
                {
                    if (FilterType != JwDataGridFilterType.None)
                    {
                        this.HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderStylbrilaViaLeft");
                    }
                    else
                    {
                        this.HeaderStyle = ResourceHelper.GetStyle("JwDataGridColumnHeaderStyleLeft");
                    }
                }
            }
            catch (Exception ex)
            {
                // The log tag joins class and method name, e.g.
                // JwDataGridTemplateColumn_OnSetting_HeaderStyle; a lookup that throws leaves the
                // previous HeaderStyle in place.
                Logging.LogHolder.Control.Error($"{nameof(JwDataGridTemplateColumn)}_{nameof(OnSetting_HeaderStyle)}", ex);
            }
        }
    }
}
