/*
 * A WPF user control that edits one row of an advanced search: a column, a comparison sign and a
 * value entered in a way that suits the column's filter kind. The constructor copies the incoming
 * condition and fills the column combo box, and picking a column rebuilds the sign list and swaps
 * in a checkbox list, a number box or a multi-line text box. The parent list drives the control
 * through callbacks for add, delete and row clicks, and through the Number, IsSelected and
 * SetButtonVisibility members. When a row is not selected it shows a read-only summary of its
 * values. GetCondition reads the current controls back into a new condition object.
 */
using Prilarix.HuiChuan.Client.Controls.AdvSearch;
#pragma warning disable 1591

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Prilarix.Control;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Login;
    
    /// <summary>
    /// AdvSearchItemControl.xaml 的交互逻辑
    /// </summary>
    public partial class AdvSearchItemControl : UserControl
    {
        /// <summary>
        /// 设置所对应的列条件
        /// </summary>
        private MAdvSearchColumnCondition _condition;

        /// <summary>
        /// 当前控件的序号
        /// </summary>
        private Int32 _number;

        /// <summary>
        /// 是否选中
        /// </summary>
        private Boolean _isSelected;

        /// <summary>
        /// Callbacks supplied by the owning list: add a row, report which row number was clicked,
        /// and remove this row.
        /// </summary>
        private Action _addSearchItem;
        private Action<Int32> _refreshRightStatus;
        private Action<AdvSearchItemControl> _delSearchItem;

        /// <summary>
        /// 枚举值检索时面板值
        /// </summary>
        private Object _paneValue;

        /// <summary>
        /// 数值检索时的值输入文本框
        /// </summary>
        private TextBox _digitInput;

        /// <summary>
        /// 文本检索时的值输入文本框
        /// </summary>
        private RichTextBox _textInput;

        /// <summary>
        /// Holds the column choices copied from the constructor's list; it is the ItemsSource of
        /// ComboBox_columns.
        /// </summary>
        private ObservableCollection<MSearchColumnType> _columnTypes;

        #region Properties - 1

        /// <summary>
        /// 获取或设置当前条件的编号（第几个检索条件）
        /// </summary>
        public Int32 Number
        {
            // Returns the stored row number; the setter also refreshes both index labels.
            get => this._number;

            set
            {
                // The value is stored before the labels are rebuilt, because updateIndexText reads
                // it back through Number.
                this._number = value;
                this.updateIndexText();
            }
        }

        /// <summary>
        /// 获取或设置当前条件是否被选中
        /// </summary>
        public Boolean IsSelected
        {
            get => this._isSelected;
            set
            {
                // Setting the same value again does nothing, so the panels and background are only
                // redrawn on a real change.
                if (this._isSelected == value)
                {
                    return;
                }

                this._isSelected = value;
                this.updatePenalStatus();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds a working copy of the given condition, fills the column list and selects a
        /// column, which in turn builds the value editor; callbacks may be null because they are
        /// invoked with null checks.
        /// </summary>
        public AdvSearchItemControl(
            MAdvSearchColumnCondition condition,
            List<MSearchColumnType> mSearchColumns,
            Action<Int32> refreshRightStatus,
            Action addSearchItem,
            Action<AdvSearchItemControl> delSearchItem)
        {
            // The backing field is set directly, so updatePenalStatus does not run here and the
            // panels start as the XAML defines them.
            this._isSelected = true;

            this.InitializeComponent();

            // A missing Filter becomes an Equal filter with empty lists; otherwise ValueList and
            // TextList are the caller's own list objects, so later edits such as ValueList.Clear
            // act on those same lists.
            this._condition = new MAdvSearchColumnCondition()
            {
                Column = condition.Column,
                Filter = new MSearchFilterItem(SearchColumnValueType.Object)
                {
                    FilterSign = condition.Filter == null
                        ? EFilterSign.Equal
                        : condition.Filter.FilterSign,
                    ValueList = condition.Filter == null
                        ? new List<Object>()
                        : condition.Filter.ValueList,
                    TextList = condition.Filter == null
                        ? new List<String>()
                        : condition.Filter.TextList,
                    ValueType = condition.Filter == null
                        ? SearchColumnValueType.Object
                        : condition.Filter.ValueType
                }
            };

            this._columnTypes = new ObservableCollection<MSearchColumnType>();

            foreach (MSearchColumnType c in mSearchColumns)
            {
                this._columnTypes.Add(c);
            }

            this._addSearchItem = addSearchItem;
            this._delSearchItem = delSearchItem;
            this._refreshRightStatus = refreshRightStatus;
            // Runs last because selecting a column raises onSelectionChanged, which needs
            // _condition and the callbacks already assigned.
            this.initComponents();
        }
        #endregion

        #region Methods - private

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void initComponents()
        {
            // Signs show their Text and are valued by Value; columns show Title and are valued by
            // Column.
            this.ComboBox_where.DisplayMemberPath = "Text";
            this.ComboBox_where.SelectedValuePath = "Value";
            this.ComboBox_columns.DisplayMemberPath = "Title";
            this.ComboBox_columns.SelectedValuePath = "Column";
            this.Button_Add.Click += this.btnAdd_Click;
            this.Button_Delete.Click += this.btnDel_Click;
            // Registered through AddHandler on the routed MouseDown event, so a mouse down in any
            // child that leaves the event unhandled reaches onMouseDown.
            this.AddHandler(UIElement.MouseDownEvent, new RoutedEventHandler(this.onMouseDown));

            this.ComboBox_columns.ItemsSource = this._columnTypes;
            this.ComboBox_columns.SelectionChanged += this.onSelectionChanged;
            // Cleared first so the selection set below counts as a change and raises
            // onSelectionChanged.
            this.ComboBox_columns.SelectedIndex = -1;

            MSearchColumnType selected = null;
            // Looks for the column named in the incoming condition; if none matches, the first
            // column is used, and an empty list leaves nothing selected and no value editor.
            foreach (Object o in this.ComboBox_columns.ItemsSource)
            {
                if (o is MSearchColumnType type && type.Column == this._condition.Column)
                {
                    selected = type;
                    break;
                }
            }

            if (selected != null)
            {
                this.ComboBox_columns.SelectedItem = selected;
            }
            else if (this._columnTypes.Count > 0)
            {
                this.ComboBox_columns.SelectedIndex = 0;
            }
        }

        private void onMouseDown(Object sender, RoutedEventArgs e)
        {
            // Passes this row's Number to the owner, which can use it to change which row is
            // selected.
            this._refreshRightStatus?.Invoke(this.Number);
        }

        /// <summary>
        /// Rebuilds the sign list and the value editor for the chosen column, keeping earlier
        /// values only while the column stays the same.
        /// </summary>
        private void onSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            if (!(this.ComboBox_columns.SelectedItem is MSearchColumnType columnType))
            {
                return;
            }

            //当前字段发生变化
            if (this._condition.Column != columnType.Column)
            {
                // A different column makes the old values meaningless, so they are dropped before
                // the editor is built; when the column is unchanged, as on the first selection
                // from the constructor, the values are kept.
                this._condition.Filter.ValueList.Clear();
            }

            //修改当前选中
            this._condition.Column = columnType.Column;

            //设置检索选择
            List<MSearchWhereSign> signs = MEnumHelper
                .GetWhereSignByFilterEnum(columnType.FilterEnum);

            this.ComboBox_where.ItemsSource = signs;

            // The current sign is kept if the new column's sign list offers it; if not, no sign is
            // selected and GetCondition returns false until the user picks one.
            EFilterSign sign = EFilterSign.Equal;
            if (this._condition.Filter != null)
            {
                sign = this._condition.Filter.FilterSign;
            }

            Int32 index = signs.FindIndex(item => item.Value == sign);
            if (index != -1)
            {
                this.ComboBox_where.SelectedIndex = index;
            }

            //根据列检索枚举选择列值检索样式
            switch (columnType.FilterEnum)
            {
                // Builds the checkbox source from the column's EnumSource, ticking each item whose
                // Value matches any stored value. The Check flags are written onto the EnumSource
                // items themselves.
                case FilterEnum.EnumFilter:
                    ObservableCollection<MEnumFilterItem> enums
                        = new ObservableCollection<MEnumFilterItem>();

                    foreach (MEnumFilterItem item in columnType.EnumSource)
                    {
                        Boolean isChecked = false;

                        Int64 val = item.Value;
                        foreach (Object v in this._condition.Filter.ValueList)
                        {
                            // Each stored value is converted to a long, with -1 given as the
                            // fallback argument, before it is compared with the item's Int64
                            // Value.
                            Int64 sVal = MyConvert.ToLong(v, -1);
                            if (val == sVal)
                            {
                                isChecked = true;
                                break;
                            }
                        }

                        item.Check = isChecked;
                        enums.Add(item);
                    }

                    this.addEnumInput(enums);

                    break;

                case FilterEnum.DigitFilter:
                    // Only the first stored value is shown in the number box.
                    this.addDigitInput(this._condition.Filter.ValueList);
                    break;

                case FilterEnum.TextFilter:
                    // Every stored value is shown, one per line.
                    this.addTextInput(this._condition.Filter.ValueList);
                    break;
            }
        }

        private void btnDel_Click(Object sender, RoutedEventArgs e)
        {
            this._delSearchItem?.Invoke(this);
        }

        private void btnAdd_Click(Object sender, RoutedEventArgs e)
        {
            this._addSearchItem?.Invoke();
        }

        /// <summary>
        /// Both labels get the same text, for example Number 3 gives "3" followed by
        /// WebRes.IndexText.
        /// </summary>
        private void updateIndexText()
        {
            this.DisplayIndex.Content = this.Label_Index.Content
                = this.Number + WebRes.IndexText;
        }

        /// <summary>
        /// Unselected rows hide the editor and show a summary of column, sign and values; selected
        /// rows show the editor. The two states also use different panel backgrounds.
        /// </summary>
        private void updatePenalStatus()
        {
            BrushConverter converter = new BrushConverter();
            if (!this.IsSelected)
            {
                this.OptionPanel.Visibility = Visibility.Collapsed;
                this.DisplayPanel.Visibility = Visibility.Visible;

                // If no column or sign is chosen, the summary panel is shown but its texts and the
                // background are left as they were.
                if (!(this.ComboBox_columns.SelectedItem
                    is MSearchColumnType columnType))
                {
                    return;
                }

                if (!(this.ComboBox_where.SelectedItem is MSearchWhereSign sign))
                {
                    return;
                }

                this.DisplayName.Content = columnType.Title;
                this.DisplayWhere.Content = sign.Value.GetAttachBinderData();

                // Empty and not-empty signs take no value, so the summary value is blank for them.
                if (sign.Value == EFilterSign.IsEmpty
                    || sign.Value == EFilterSign.IsNotEmpty)
                {
                    this.DisplayValue.Text = "";
                }
                else
                {
                    this.DisplayValue.Text = this.getStringValFromFilter(columnType.FilterEnum);
                }

                if (converter.ConvertFromString(
                    "#1874CB") is SolidColorBrush normalBrush)
                {
                    this.MyPanel.Background = normalBrush;
                }
            }
            else
            {
                this.OptionPanel.Visibility = Visibility.Visible;
                this.DisplayPanel.Visibility = Visibility.Collapsed;

                if (converter.ConvertFromString(
                    "#E0EFFE") is SolidColorBrush selectedBrush)
                {
                    this.MyPanel.Background = selectedBrush;
                }
            }
        }

        /// <summary>
        /// Sets which of the add and delete buttons show: 0 hides both, 1 shows both, 2 shows only
        /// delete, 3 shows only add; any other number changes nothing.
        /// </summary>
        public void SetButtonVisibility(Int32 state)
        {
            switch (state)
            {
                case 0:
                    this.Button_Add.Visibility = Visibility.Collapsed;
                    this.Button_Delete.Visibility = Visibility.Collapsed;
                    break;

                case 1:
                    this.Button_Add.Visibility = Visibility.Visible;
                    this.Button_Delete.Visibility = Visibility.Visible;
                    break;

                case 2:
                    this.Button_Add.Visibility = Visibility.Collapsed;
                    this.Button_Delete.Visibility = Visibility.Visible;
                    break;

                case 3:
                    this.Button_Add.Visibility = Visibility.Visible;
                    this.Button_Delete.Visibility = Visibility.Collapsed;
                    break;
            }
        }


        /// <summary>
        /// Builds the summary text for the unselected view from the live editor controls, not from
        /// _condition.
        /// </summary>
        private String getStringValFromFilter(FilterEnum filterEnum)
        {
            String retVal = String.Empty;
            switch (filterEnum)
            {
                case FilterEnum.EnumFilter:

                    // _paneValue is set when the checkbox list is built; if it is not an item
                    // collection there is nothing to summarize.
                    if (!(this._paneValue
                        is ObservableCollection<MEnumFilterItem> col))
                    {
                        return retVal;
                    }

                    foreach (MEnumFilterItem item in col)
                    {
                        if (!item.Check)
                        {
                            continue;
                        }

                        // Ticked texts are joined with a trailing space, then the last space is
                        // removed, so ticking "A" and "B" gives "A B ".
                        retVal += item.Text + " ";
                    }

                    retVal = retVal.Length > 0
                        ? retVal.Remove(retVal.Length - 1, 1)
                        : String.Empty;
                    break;

                case FilterEnum.DigitFilter:
                    // Only a number that parses and is zero or more is formatted with
                    // WebRes.ApprovedMsg; empty, non-numeric or negative input shows
                    // WebRes.InputRightDigit instead.
                    if (this._digitInput != null && Double.TryParse(
                        this._digitInput.Text.Trim(), out Double val) && val >= 0)
                    {
                        retVal = val.ToString(WebRes.ApprovedMsg);
                    }
                    else
                    {
                        retVal = WebRes.InputRightDigit;
                    }

                    break;

                case FilterEnum.TextFilter:
                    if (this._textInput == null)
                    {
                        return String.Empty;
                    }

                    TextRange txt = new TextRange(
                        this._textInput.Document.ContentStart,
                        this._textInput.Document.ContentEnd);

                    // Lines are split on Environment.NewLine, joined with spaces, and the last
                    // character is removed; for the text "a\r\nb\r\n" the split gives "a", "b", ""
                    // and the join gives "a b " before trimming.
                    String[] texts = txt.Text.Split(
                        new String[] { Environment.NewLine },
                        StringSplitOptions.None);

                    if (texts == null)
                    {
                        return String.Empty;
                    }

                    retVal = String.Join(" ", texts);
                    retVal = retVal.Length > 0
                        ? retVal.Remove(retVal.Length - 1, 1)
                        : retVal;

                    break;
            }

            return retVal;
        }
        
        /// <summary>
        /// Reuses one RichTextBox for the life of the control, creating and styling it only on
        /// first use, then refills it with one value per line.
        /// </summary>
        private void addTextInput(List<Object> values)
        {
            this.StackPanelContent.Children.Clear();
            if (this._textInput == null)
            {
                this._textInput = new RichTextBox();
                this._textInput.HorizontalAlignment = HorizontalAlignment.Left;
                this._textInput.Height = 80;
                this._textInput.Width = 150;
                this._textInput.VerticalAlignment = VerticalAlignment.Center;
                this._textInput.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                this._textInput.Document.LineHeight = 1;
                BrushConverter cv = new BrushConverter();

                if (cv.ConvertFromString(
                    "#C9D7F1") is Brush border)
                {
                    this._textInput.BorderBrush = border;
                }

            }

            // The old paragraphs are cleared before appending, so switching columns does not add
            // to the previous text.
            this._textInput.Document.Blocks.Clear();
            this._textInput.AppendText(String.Join(Environment.NewLine, values));
            this.StackPanelContent.Children.Add(this._textInput);
        }

        /// <summary>
        /// The number box is created once and reused; its text becomes the first value's ToString,
        /// or empty when there are no values.
        /// </summary>
        private void addDigitInput(List<Object> values)
        {
            this.StackPanelContent.Children.Clear();
            String text = String.Empty;
            if (values.Count > 0)
            {
                text = values[0].ToString();
            }

            if (this._digitInput == null)
            {
                this._digitInput = new TextBox();
                this._digitInput.HorizontalAlignment
                    = HorizontalAlignment.Left;
                this._digitInput.Height = 30;
                this._digitInput.Width = 150;
                this._digitInput.VerticalAlignment
                    = VerticalAlignment.Center;
            }

            this._digitInput.Text = text;
            this.StackPanelContent.Children.Add(this._digitInput);
        }

        /// <summary>
        /// Swaps the value area for a checkbox list; any error while building it is logged and not
        /// passed on.
        /// </summary>
        private void addEnumInput(ObservableCollection<MEnumFilterItem> items)
        {
            try
            {
                this.StackPanelContent.Children.Clear();
                ListBox lbox = this.getMultiSelectListBox(items);
                this.StackPanelContent.Children.Add(lbox);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("bbbb", ex);
            }
        }

        /// <summary>
        /// Builds a list box whose items are checkboxes bound to the source items and records the
        /// source in _paneValue. A null source returns a bare list box and leaves _paneValue
        /// unchanged.
        /// </summary>
        private ListBox getMultiSelectListBox(System.Collections.IEnumerable source)
        {
            ListBox lbox = new ListBox();
            if (source == null)
            {
                return lbox;
            }

            lbox.HorizontalAlignment = HorizontalAlignment.Left;
            BrushConverter converter = new BrushConverter();
            lbox.Background = (Brush)converter.ConvertFromString("#E0EFFE");
            lbox.BorderThickness = new Thickness(0);
            lbox.MaxHeight = 150;

            //移动绑定滚动事件到父控件
            lbox.PreviewMouseWheel += (sender, e) =>
            {
                // Raises a new MouseWheel event on the list box so the wheel input bubbles to the
                // parent controls.
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = UIElement.MouseWheelEvent,
                    Source = sender
                };
                lbox.RaiseEvent(eventArg);
            };

            #region 消除滚动条自动切换							

            // Replaces the list box template with a non-focusable ScrollViewer around a StackPanel
            // that hosts the items.
            Style lboxStyle = new Style(typeof(ListBox));
            ControlTemplate lboxTemplate =
                new ControlTemplate(typeof(ListBox));
            FrameworkElementFactory scrollviewer =
                new FrameworkElementFactory(typeof(ScrollViewer));
            scrollviewer.SetValue(FocusableProperty, false);
            FrameworkElementFactory stackpanel =
                new FrameworkElementFactory(typeof(StackPanel));
            stackpanel.SetValue(StackPanel.IsItemsHostProperty, true);
            scrollviewer.AppendChild(stackpanel);
            lboxTemplate.VisualTree = scrollviewer;
            lboxStyle.Setters.Add(new Setter(Control.TemplateProperty,
                lboxTemplate));
            lbox.Style = lboxStyle;

            Style lboxItemStyle = new Style(typeof(ListBoxItem));
            // Item containers are a bare ContentPresenter, so the default ListBoxItem selection
            // visuals are not drawn.
            ControlTemplate lboxItemTemplate = new ControlTemplate(typeof(ListBoxItem));
            FrameworkElementFactory content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            content.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            lboxItemTemplate.VisualTree = content;
            lboxItemStyle.Setters.Add(new Setter(Control.TemplateProperty, lboxItemTemplate));
            lbox.ItemContainerStyle = lboxItemStyle;

            #endregion

            DataTemplate lboxItemDataTemplate = new DataTemplate();
            FrameworkElementFactory wp
                = new FrameworkElementFactory(typeof(CheckBox));
            wp.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            wp.SetValue(VerticalAlignmentProperty, VerticalAlignment.Stretch);
            // The two-way binding writes each tick back to the item's Check, which
            // getStringValFromFilter and GetCondition read through _paneValue.
            wp.SetBinding(CheckBox.IsCheckedProperty,
                new Binding("Check") {Mode = BindingMode.TwoWay});
            wp.SetBinding(ContentControl.ContentProperty,
                new Binding("Text"));
            lboxItemDataTemplate.VisualTree = wp;

            lbox.ItemTemplate = lboxItemDataTemplate;
            lbox.ItemsSource = source;
            this._paneValue = source;
            return lbox;
        }
        #endregion

        #region Methods - public

        /// <summary>
        /// 获取当前选中的检索设置
        /// </summary>
        /// <param name="condition">列检索条件</param>
        /// <returns>获取成功返回true,否则返回false</returns>
        public Boolean GetCondition(out MAdvSearchColumnCondition condition)
        {
            // The out value is always a new object built from the current controls; on any false
            // return it is left with no column or filter set.
            condition = new MAdvSearchColumnCondition();
            try
            {
                if (this._condition == null)
                {
                    return false;
                }

                if (!(this.ComboBox_columns.SelectedItem
                    is MSearchColumnType columnType))
                {
                    return false;
                }

                if (!(this.ComboBox_where.SelectedItem is MSearchWhereSign sign))
                {
                    return false;
                }

                condition.Column = columnType.Column;
                condition.Filter = new MSearchFilterItem(SearchColumnValueType.Object)
                {
                    FilterSign = sign.Value
                };

                switch (columnType.FilterEnum)
                {
                    case FilterEnum.EnumFilter:
                        if (this._paneValue
                            is ObservableCollection<MEnumFilterItem> col)
                        {
                            foreach (MEnumFilterItem item in col)
                            {
                                if (!item.Check)
                                {
                                    continue;
                                }

                                // Only ticked items are added, each by its Int64 Value.
                                condition.Filter.AddValue(item.Value);
                            }
                        }
                        break;
                    case FilterEnum.DigitFilter:
                        // Input that does not parse adds no value, but the method still returns
                        // true.
                        if (Double.TryParse(this._digitInput.Text.Trim(), out Double v))
                        {
                            condition.Filter.AddValue(v);
                        }

                        break;
                    case FilterEnum.TextFilter:
                        if (this._textInput != null)
                        {
                            TextRange txt = new TextRange(
                                this._textInput.Document.ContentStart,
                                this._textInput.Document.ContentEnd);

                            String[] texts = txt.Text.Split(
                                new String[] { Environment.NewLine },
                                StringSplitOptions.None);

                            if (texts != null && texts.Length > 0)
                            {
                                foreach (String s in texts)
                                {
                                    // Empty lines are skipped, which also drops the empty last
                                    // entry that the split produces after a final line break.
                                    if (s == String.Empty)
                                    {
                                        continue;
                                    }

                                    condition.Filter.AddValue(s);
                                }
                            }
                        }
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false rather than passed on.
                LogHelper.Logger.Error(
                    "在保存当期检索查询器中的条件发生异常："
                    , ex);

                return false;
            }
        }

        #endregion
    }

}

    #pragma warning restore 1591
