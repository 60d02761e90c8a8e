/*
 * Draws a weekly schedule as seven rows of clickable cell labels, one column per time slot, backed
 * by a 7-by-N array of MScheduleValue cells where Value 1 means on and 0 means off. Each label's
 * background and foreground are bound two-way to one cell's Value through converters, so the cells
 * and the array stay in step. After each change the handlers call IsCheckHeader to tick any day or
 * slot header checkbox whose cells are all on, then SetScheduleText to write each day's on ranges
 * as text. Changing ScheduleTimeType replaces the array and, once the control is loaded, redraws
 * the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExScheduleNew.xaml 的交互逻辑
    /// </summary>
    public partial class ExScheduleNew : UserControl
    {
        /// <summary>
        /// The enum value cast to int is used throughout as the number of slot columns per day, and
        /// it sets the cell width in AddControl.
        /// </summary>
        public static readonly DependencyProperty ScheduleTimeTypeProperty
            = DependencyProperty.Register("ScheduleTimeType",
            typeof(EScheduleTimeType), typeof(ExScheduleNew),
            new PropertyMetadata(EScheduleTimeType.AnHour, (sender, e) =>
            {
                var c = sender as ExScheduleNew;
                if (c == null) return;
                var value = (EScheduleTimeType)e.NewValue;
                // This builds a fresh array of zeroed cells. Once loaded, the drawn cells are
                // replaced so they bind to the new objects and column count.
                c.SetScheduleByScheduleTimeType(value);
                // Before the control is loaded no rows exist yet, so only the array is replaced
                // and the Loaded handler draws the rows later.
                if (c.IsLoaded)
                {
                    // Only the rows tracked in _rows are removed, which leaves the header
                    // checkboxes that also sit in Grid_Content in place.
                    foreach (var row in c._rows)
                    {
                        c.Grid_Content.Children.Remove(row);
                    }
                    c._rows.Clear();
                    c.AddControl();
                    c.Loadddd();
                }
            }));
        public EScheduleTimeType ScheduleTimeType
        {
            get { return (EScheduleTimeType)GetValue(ScheduleTimeTypeProperty); }
            set { SetValue(ScheduleTimeTypeProperty, value); }
        }
        public EScheduleTimeType eScheduleTimeType { get; set; }


        /// <summary>
        /// Colours for an on cell, an off cell and the two text colours, each parsed once from a
        /// hex string and shared by every instance.
        /// </summary>
        public static Brush EnableBrush = new SolidColorBrush(StringExtensions.ToColorRGB("#3594e8"));
        public static Brush DisableBrush = new SolidColorBrush(StringExtensions.ToColorRGB("#e9eaeb"));
        public static Brush ForegroundBrush = new SolidColorBrush(StringExtensions.ToColorRGB("#000000"));
        public static Brush EnableForegroundBrush = new SolidColorBrush(StringExtensions.ToColorRGB("#ffffff"));

        public ExScheduleNew()
        {
           
            eScheduleTimeType = EScheduleTimeType.AnHour;
            this.ScheduleSourcex = new MScheduleValue[7, 24];

            _hourText = new string[] { "0:00", "0:30", "1:00", "1:30","2:00", "2:30", "3:00", "3:30", "4:00", "4:30",
                "5:00", "5:30", "6:00", "6:30", "7:00", "7:30", "8:00", "8:30", "9:00", "9:30",
                "10:00", "10:30", "11:00", "11:30", "12:00","12:30", "13:00", "13:30", "14:00", "14:30", "15:00", "15:30",
                "16:00", "16:30", "17:00", "17:30", "18:00", "18:30", "19:00", "19:30","20:00", "20:30", "21:00", "21:30","22:00", "22:30", "23:00", "23:30","24:00" };
            _hour = new string[] { "0:00", "1:00", "2:00", "3:00", "4:00",
                "5:00", "6:00", "7:00", "8:00", "9:00",
                "10:00", "11:00", "12:00", "13:00", "14:00", "15:00",
                "16:00", "17:00", "18:00", "19:00", "20:00", "21:00", "22:00", "23:00", "24:00" };
            InitializeComponent();

            this.Loaded += UserControl_Loaded1;

            // The change callback does not run for the default value, so this call is what fills
            // the array with cell objects when the type is left at AnHour.
            if (ScheduleTimeType == EScheduleTimeType.AnHour)
            {
                SetScheduleByScheduleTimeType(ScheduleTimeType);
            }
        }

        /// <summary>
        /// Rows can only be drawn once the XAML parts exist, and the selection callback sends
        /// drag-selected elements to bindSelection.
        /// </summary>
        void UserControl_Loaded1(object sender, RoutedEventArgs e)
        {
            AddControl();
            Grid_Content.SelectChildChange = bindSelection;
           
        }

        /// <summary>
        /// Every cell gets a new object with Value 0, so any old bindings stay tied to the
        /// discarded cells until AddControl binds to the new ones.
        /// </summary>
        private void SetScheduleByScheduleTimeType(EScheduleTimeType ch)
        {
            ScheduleSourcex = new MScheduleValue[7, (int)ch];
            for (int i=0;i<7;i++)
            {
                for (int j = 0; j < (int)ch; j++)
                {
                    ScheduleSourcex[i, j] = new MScheduleValue() { Value = 0 };
                }
            }
        }
        MScheduleValue[,] ScheduleSourcex;
        /// <summary>
        /// The setter copies values into the existing cell objects instead of replacing the array,
        /// so the bindings made in AddControl keep working; a null source is ignored.
        /// </summary>
        public MScheduleValue[,] ScheduleSource
        {
            get { return ScheduleSourcex; }
            set
            {
                if (value != null)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        // The incoming array must have at least 7 rows and as many columns as the
                        // current slot count; a null entry is read as 0.
                        for (int j = 0; j < (int)ScheduleTimeType; j++)
                        {
                            ScheduleSourcex[i, j].Value = (value[i, j]?.Value ?? 0);
                        }
                    }
                    Loadddd();
                }
            }
        }

        /// <summary>
        /// Refreshes every day and slot header checkbox from the array, then the text summaries,
        /// after the values were changed in bulk.
        /// </summary>
        private void Loadddd()
        {
            //Header
            for (int i = 1; i < 8; i++)
            {
                IsCheckHeader(i, -1);
            }
            for (int i = 0; i < (int)ScheduleTimeType; i++)
            {
                IsCheckHeader(-1, i);
            }

            SetScheduleText();
        }
        private void window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        Label eventtarget;
        /// <summary>
        /// Holds one StackPanel per day so that a slot type change can remove exactly these rows.
        /// </summary>
        private List<StackPanel> _rows = new List<StackPanel>();
        /// <summary>
        /// 画表格
        /// </summary>
        private void AddControl()
        {
            // If the array size does not match 7 times the slot count, nothing is drawn.
            if (ScheduleSourcex.Length != 7 * (int)ScheduleTimeType)
            {
                return;
            }
            for (int i = 1; i < 8; i++)
            {
                StackPanel wp = new StackPanel();
                wp.Orientation = Orientation.Horizontal;
                for (int j = 0; j < (int)ScheduleTimeType; j++)
                {
                    Label box = new Label();
                    box.VerticalAlignment = VerticalAlignment.Center;
                    box.Margin = new Thickness(1, 1, 0, 0);
                    // Hour mode uses wide cells and half-hour mode uses narrow ones, so that twice
                    // the columns take up about the same row width.
                    if (ScheduleTimeType == EScheduleTimeType.AnHour)
                    {
                        box.Width = 19;
                        box.Height = 18;
                    }
                    else
                    {
                        box.Width = 9;
                        box.Height = 18;
                    }
                    // Both bindings read the same Value; GridConverter turns it into the
                    // background brush and GridFConverter into the text brush.
                    Binding binding1 = new Binding();
                    binding1.Source = ScheduleSourcex[i - 1, j];
                    binding1.Mode = BindingMode.TwoWay;
                    binding1.Path = new PropertyPath("Value");
                    binding1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding1.NotifyOnTargetUpdated = true;
                    binding1.Converter = new GridConverter();
                    box.SetBinding(System.Windows.Controls.Control.BackgroundProperty, binding1);
                    Binding binding2 = new Binding();
                    binding2.Source = ScheduleSourcex[i - 1, j];
                    binding2.Mode = BindingMode.TwoWay;
                    binding2.Path = new PropertyPath("Value");
                    binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding2.NotifyOnTargetUpdated = true;
                    binding2.Converter = new GridFConverter();
                    box.SetBinding(System.Windows.Controls.Control.ForegroundProperty, binding2);
                    box.HorizontalContentAlignment = HorizontalAlignment.Center;
                    // The row digit comes first and the column follows, so row 3, column 15 gives
                    // "315"; since rows run from 1 to 7, the handlers read the first character as
                    // the row and the rest as the column.
                    box.Tag = i.ToString() + j.ToString();//标记按钮下标
                    box.MouseDown += box_MouseDown;
                    box.Style = this.FindResource("kbxSp") as Style;
                    wp.Children.Add(box);
                }
                Grid_Content.Children.Add(wp);
                _rows.Add(wp);
                Grid.SetColumn(wp, 1);
                Grid.SetRow(wp, i);
            }
        }
        private void CheckBox_Header_Hour_Click(object sender, RoutedEventArgs e)
        {
            var check = e.OriginalSource as CheckBox;

            // The header checkbox Tag holds the hour number.
            int hour = int.Parse(check.Tag.ToString());
            List<int> times = new List<int>();
            times.Add(hour);
            // In half-hour mode each hour header covers two columns, so hour 9 sets columns 18 and
            // 19.
            if (ScheduleTimeType == EScheduleTimeType.HalfAnHour)
            {
                times = new List<int>();
                times.Add(2 * hour);
                times.Add(2 * hour + 1);
            }
            var bagground = check.IsChecked.Value ? 1 : 0;
            for (int i = 0; i < 7; i++)
            {
                foreach (var temp in times)
                {
                    ScheduleSourcex[i, temp].Value = bagground;
                }
            }
            // Passing -1 rechecks every day checkbox; times[0] rechecks this hour's checkbox, and
            // in half-hour mode times[0] / 2 maps back to the same hour.
            IsCheckHeader(-1, times[0]);
            SetScheduleText();
        }
        /// <summary>
        /// Remembers the clicked label so bindSelection can let its new state decide a later drag
        /// selection.
        /// </summary>
        public void box_MouseDown(object sender, RoutedEventArgs args)
        {
            var o = sender as Label;
            this.eventtarget = o;
            // The brush is set on a property with a TwoWay binding, so the change goes back
            // through GridConverter to the bound cell's Value, and IsCheckHeader and
            // SetScheduleText read it from there.
            if (o.Background == ExSchedule.EnableBrush)
            {
                o.Background = ExSchedule.DisableBrush;
            }
            else
            {
                o.Background = ExSchedule.EnableBrush;
            }
            var data = o.Tag.ToString();
            int i = int.Parse(data.Substring(0, 1));
            int j = int.Parse(data.Substring(1, data.Length - 1));
            IsCheckHeader(i, j);

            SetScheduleText();



        }

        /// <summary>
        /// Toggles each cell that the pointer enters while the left button is held, then refreshes
        /// that cell's day and slot checkboxes; the text summary is left as it is.
        /// </summary>
        public void box_MouseEnter(object sender, MouseEventArgs args)
        {
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                var o = sender as Label;
                if (o.Background == ExSchedule.EnableBrush)
                {
                    o.Background = ExSchedule.DisableBrush;
                    o.Foreground = ExSchedule.ForegroundBrush;
                }
                else
                {
                    o.Background = ExSchedule.EnableBrush;
                }
                var data = o.Tag.ToString();
                int i = int.Parse(data.Substring(0, 1));
                int j = int.Parse(data.Substring(1, data.Length - 1));
                IsCheckHeader(i, j);
            }
        }
        /// <summary>
        /// 全选小时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Header_Week_Click(object sender, RoutedEventArgs e)
        {
            var check = e.OriginalSource as CheckBox;
            // The first character of the Tag is the day number from 1 to 7, which is used as row
            // day - 1.
            var day = int.Parse(check.Tag.ToString().Substring(0, 1));
            var bagground = check.IsChecked.Value ? 1 : 0;
            for (int j = 0; j < (int)ScheduleTimeType; j++)
            {
                ScheduleSourcex[day - 1, j].Value = bagground;
            }
            IsCheckHeader(day, -1);
            SetScheduleText();
        }
        /// <summary>
        /// Receives the elements from a drag selection; header checkboxes take precedence, and
        /// labels are handled only when no checkbox was selected.
        /// </summary>
        private void bindSelection(List<FrameworkElement> elements)
        {
            if (elements == null || elements.Count == 0)
            {
                return;
            }
            List<Label> labels = new List<Label>();
            List<CheckBox> checks = new List<CheckBox>();
            foreach (var item in elements)
            {
                if (item is Label)
                {
                    // If the label clicked last is in the selection but not first, it is moved to
                    // the front so that its state, already toggled by box_MouseDown, is copied to
                    // the whole selection.
                    if (eventtarget != null && eventtarget.Tag.Equals((item as Label).Tag) && labels.Count > 0)
                    {
                        labels.Insert(0, item as Label);
                        eventtarget = null;
                    }
                    else
                    {
                        labels.Add(item as Label);
                    }
                }
                else if (item is CheckBox)
                {
                    checks.Add(item as CheckBox);
                }
            }
            if (checks.Count > 0)
            {
                foreach (var c in checks)
                {
                    // Each checkbox is flipped and then its click handler is called with an event
                    // whose source is that checkbox, which applies the new state to its row or
                    // column.
                    c.IsChecked = !(c.IsChecked == true);
                    if (c.Name.Contains("Week"))
                    {
                        CheckBox_Header_Week_Click(null, new RoutedEventArgs(null, c));
                    }
                    else
                    {
                        CheckBox_Header_Hour_Click(null, new RoutedEventArgs(null, c));
                    }
                }
                return;
            }
            if (labels.Count == 0)
            {
                return;
            }
            // The first label's current state decides whether every selected label is turned on or
            // off, so dragging from an off cell you just switched on turns the whole selection on.
            bool? checkvalue = null;
            foreach (var item in labels)
            {
                if (!checkvalue.HasValue)
                {
                    checkvalue = (item.Background == ExSchedule.EnableBrush);
                }
                if (checkvalue == true)
                {
                    item.Background = ExSchedule.EnableBrush;
                }
                else
                {
                    item.Background = ExSchedule.DisableBrush;
                }
                var data = item.Tag.ToString();
                int i = int.Parse(data.Substring(0, 1));
                int j = int.Parse(data.Substring(1, data.Length - 1));
                IsCheckHeader(i, j);
            }
            SetScheduleText();
        }

        string[] _hour;
        string[] _hourText;
        /// <summary>
        /// 字符描述调班时间
        /// </summary>
        public void SetScheduleText()
        {
            // The run of consecutive on columns is collected here; because the last column always
            // flushes it, the list is empty again when each day starts.
            List<int> list = new List<int>();
            for (int i = 0; i < 7; i++)
            {
                string temp = string.Empty;
                for (int j = 0; j < (int)ScheduleTimeType; j++)
                {
                    if (ScheduleSource[i, j].Value == 1)
                    {
                        list.Add(j);
                    }
                    // A run ends at the first off column or at the last column. In hour mode, on
                    // columns 8, 9, 10 and 14 give "8:00-11:00,14:00-15:00".
                    if (j == (int)ScheduleTimeType - 1 || ScheduleSource[i, j].Value != 1)
                    {
                        if (list.Count > 0)
                        {
                            // The text has no dash only before the first range, so a comma is
                            // placed only between ranges.
                            if (temp.Split('-').Length < 2)
                            {
                                if (ScheduleTimeType == EScheduleTimeType.AnHour)
                                {
                                    // The end label is the slot after the last on column, which is
                                    // why the label arrays hold one more entry than there are
                                    // columns, ending with "24:00".
                                    temp = temp + _hour[list[0]] + "-" + _hour[list[list.Count - 1] + 1];
                                }
                                else
                                {
                                    temp = temp + _hourText[list[0]] + "-" + _hourText[list[list.Count - 1] + 1];
                                }
                            }
                            else
                            {
                                temp += ",";
                                if (ScheduleTimeType == EScheduleTimeType.AnHour)
                                {
                                    temp = temp + _hour[list[0]] + "-" + _hour[list[list.Count - 1] + 1];
                                }
                                else
                                {
                                    temp = temp + _hourText[list[0]] + "-" + _hourText[list[list.Count - 1] + 1];
                                }
                            }
                            list.Clear();
                        }
                    }
                }
                // Days 0 to 6 go to JwTextBlock1 through JwTextBlock7.
                switch (i)
                {
                    case 0:
                        { JwTextBlock1.Text = temp; } break;
                    case 1:
                        { JwTextBlock2.Text = temp; } break;
                    case 2:
                        { JwTextBlock3.Text = temp; } break;
                    case 3:
                        { JwTextBlock4.Text = temp; } break;
                    case 4:
                        { JwTextBlock5.Text = temp; } break;
                    case 5:
                        { JwTextBlock6.Text = temp; } break;
                    case 6:
                        { JwTextBlock7.Text = temp; } break;
                }
            }
        }
        /// <summary>
        /// 收缩删除排班区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Toggles whether the schedule area is shown and switches the button caption to match.
            if (Grid_Schedule.Visibility == System.Windows.Visibility.Collapsed)
            {
                Grid_Schedule.Visibility = System.Windows.Visibility.Visible;
                JwButton_OpenAndClose.Content = "删除排班区域";
            }
            else
            {
                Grid_Schedule.Visibility = System.Windows.Visibility.Collapsed;
                JwButton_OpenAndClose.Content = "恢复排班区域";
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < (int)ScheduleTimeType; j++)
                {
                    // IsCheckHeader expects a day from 1 to 7, hence i + 1, so each cell refreshes
                    // its own day and slot checkbox.
                    ScheduleSource[i, j].Value = 0; IsCheckHeader(i + 1, j);
                }
            }
            SetScheduleText();
        }


        /// <summary>
        /// 判断列或者行的排班满情况 week 1-7 ，hour 0-24
        /// </summary>
        /// <param name="week"></param>
        /// <param name="hour"></param>
        private void IsCheckHeader(int week, int hour)
        {
            // Takes a day from 1 to 7 and a column index, and -1 in either one means recompute
            // every day or every column. A header box is ticked only if none of its cells are 0.
            bool result = true;
            bool result2 = true;
            if (week != -1)
            {
                result = true;
                for (int i = 0; i < (int)ScheduleTimeType; i++)
                {
                    if (ScheduleSource[week - 1, i].Value == 0)
                    {
                        result = false;
                        break;
                    }
                }
                // The checkboxes are looked up by their XAML names, CheckBox_Week_1 to
                // CheckBox_Week_7 and CheckBox_Hour_0 upward, so those names must exist.
                CheckBox o = (Grid_Content.FindName("CheckBox_Week_" + week.ToString()) as CheckBox);
                o.IsChecked = result;
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {

                    result = true;
                    for (int j = 0; j < (int)ScheduleTimeType; j++)
                    {
                        if (ScheduleSource[i, j].Value == 0)
                        {
                            result = false;
                            break;
                        }
                    }
                    CheckBox o = (Grid_Content.FindName("CheckBox_Week_" + (i + 1).ToString()) as CheckBox);
                    o.IsChecked = result;
                }
            }

            if (hour != -1)
            {
                result2 = true;
                for (int i = 0; i < 7; i++)
                {
                    if (ScheduleSource[i, hour].Value == 0)
                    {
                        result2 = false;
                        break;
                    }
                }
                if (ScheduleTimeType == EScheduleTimeType.AnHour)
                {
                    CheckBox o = (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + hour.ToString()) as CheckBox);
                    o.IsChecked = result2;
                }
                else
                {
                    // In half-hour mode two columns share one hour checkbox, which takes the state
                    // of whichever column is checked last. When all columns are rechecked this is
                    // the odd column, for example column 19 for hour 9.
                    CheckBox o = (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + (hour / 2).ToString()) as CheckBox);
                    o.IsChecked = result2;
                }
            }
            else
            {
                for (int j = 0; j < (int)ScheduleTimeType; j++)
                {
                    result2 = true;
                    for (int i = 0; i < 7; i++)
                    {
                        if (ScheduleSource[i, j].Value == 0)
                        {
                            result2 = false;
                            break;
                        }
                    }
                    if (ScheduleTimeType == EScheduleTimeType.AnHour)
                    {
                        CheckBox o = (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + j.ToString()) as CheckBox);
                        o.IsChecked = result2;
                    }
                    else
                    {
                        CheckBox o = (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + (j / 2).ToString()) as CheckBox);
                        o.IsChecked = result2;
                    }
                }
            }
        }
    }
}
