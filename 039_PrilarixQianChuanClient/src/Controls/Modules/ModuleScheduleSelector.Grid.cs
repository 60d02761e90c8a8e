/*
 * Keeps a 7-by-48 grid of MScheduleValue objects, one per day and slot, and shows it as rows of
 * clickable labels. Each label's background and foreground are bound to one of those values.
 * Values change when a user clicks a label, drags over labels with the left button held, or clicks
 * a day or slot checkbox. Every one of these paths ends in UpdateCheckBoxes, so each row or column
 * checkbox shows whether all its cells are set. The label bindings hold the array's element
 * objects, so those objects are created once in the constructor and later loads only copy values
 * into them.
 */
using Prilarix.QianChuan.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MScheduleValue = Prilarix.ExControl.MScheduleValue;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public partial class ModuleScheduleSelector : UserControl
    {
        /// <summary>
        /// These brushes are shared by every instance and set once in the static constructor.
        /// box_MouseDown compares a label's background to EnableBrush by reference, so that exact
        /// instance is what marks a cell as enabled.
        /// </summary>
        public static Brush DisableBrush;

        public static Brush EnableBrush;

        public static Brush EnableForegroundBrush;

        public static Brush ForegroundBrush;

        /// <summary>
        /// Indexed as [day - 1, slot], with day 1–7 and slot 0–47. The elements are the binding
        /// sources of the labels built in BuildGrid.
        /// </summary>
        private MScheduleValue[,] scheduleValues;

        public MScheduleValue[,] ScheduleSource
        {
            // Returns the internal array itself, not a copy.
            get { return this.scheduleValues; }
            set
            {
                // Null is ignored. Values are copied into the existing elements instead of
                // replacing the array, because each label binding is tied to those element
                // objects. A non-null source smaller than 7 by 48 throws IndexOutOfRangeException
                // partway through the copy.
                if (value != null)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        for (int j = 0; j < 48; j++)
                        {
                            this.scheduleValues[i, j].Value = value[i, j].Value;
                        }
                    }
                    // Recomputes every day and slot checkbox, since any cell may have changed.
                    this.RefreshAllCheckBoxes();
                }
            }
        }

        public ModuleScheduleSelector()
        {
            // The elements must exist before BuildGrid binds to them. InitializeComponent must run
            // before BuildGrid so that Grid_Content exists.
            this.scheduleValues = new MScheduleValue[7, 48];
            this.InitializeComponent();
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 48; j++)
                {
                    this.scheduleValues[i, j] = new MScheduleValue()
                    {
                        Value = 0
                    };
                }
            }
            this.BuildGrid();
        }

        /// <summary>
        /// Toggles the label's Background between the two static brushes rather than writing to
        /// scheduleValues. The change reaches the data only through the TwoWay Background binding.
        /// Tag holds the day digit followed by the slot, e.g. "317" gives day 3, slot 17; this
        /// relies on the day being a single digit.
        /// </summary>
        public void box_MouseDown(object sender, RoutedEventArgs args)
        {
            Label label = sender as Label;
            if (label.Background == ModuleScheduleSelector.EnableBrush)
            {
                label.Background = ModuleScheduleSelector.DisableBrush;
            }
            else
            {
                label.Background = ModuleScheduleSelector.EnableBrush;
            }
            string tag = label.Tag.ToString();
            int day = int.Parse(tag.Substring(0, 1));
            int hour = int.Parse(tag.Substring(1, tag.Length - 1));
            this.UpdateCheckBoxes(day, hour);
        }

        public void box_MouseEnter(object sender, MouseEventArgs args)
        {
            // Lets a press-and-drag paint across cells. Each cell entered while the left button is
            // down flips its value: 1 becomes 0, and any other value becomes 1.
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                string tag = (sender as Label).Tag.ToString();
                int day = int.Parse(tag.Substring(0, 1));
                int hour = int.Parse(tag.Substring(1, tag.Length - 1));
                this.scheduleValues[day - 1, hour].Value = (this.scheduleValues[day - 1, hour].Value == 1 ? 0 : 1);
                this.UpdateCheckBoxes(day, hour);
            }
        }

        private void CheckBox_Week_Click(object sender, RoutedEventArgs e)
        {
            // Only the first Tag character is read, as the day (1–7). Every slot of that day is
            // then set to the checkbox state.
            CheckBox originalSource = e.OriginalSource as CheckBox;
            int day = int.Parse(originalSource.Tag.ToString().Substring(0, 1));
            int value = (originalSource.IsChecked.Value ? 1 : 0);
            for (int i = 0; i < 48; i++)
            {
                this.scheduleValues[day - 1, i].Value = value;
            }
            // Passing -1 for the slot recomputes all 48 slot checkboxes, since every column's
            // completeness may have changed.
            this.UpdateCheckBoxes(day, -1);
        }

        private void CheckBox_Hour_Click(object sender, RoutedEventArgs e)
        {
            CheckBox originalSource = e.OriginalSource as CheckBox;
            // Tag is the slot index 0–47. The same value is written to that slot on all seven
            // days, then all day checkboxes are recomputed.
            int hour = int.Parse(originalSource.Tag.ToString());
            int value = (originalSource.IsChecked.Value ? 1 : 0);
            for (int i = 0; i < 7; i++)
            {
                this.scheduleValues[i, hour].Value = value;
            }
            this.UpdateCheckBoxes(-1, hour);
        }

        private void BuildGrid()
        {
            // 336 is 7 × 48; with any other size no labels are built.
            if (this.scheduleValues.Length != 336)
            {
                return;
            }
            // i runs 1–7 so it serves both as the Grid row and as the day digit in the Tag; row 0
            // is not filled here.
            for (int i = 1; i < 8; i++)
            {
                StackPanel stackPanel = new StackPanel()
                {
                    Orientation = Orientation.Horizontal
                };
                for (int j = 0; j < 48; j++)
                {
                    Label label = new Label()
                    {
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    // Adds a 5-unit gap before slots 12, 24 and 36, which splits each row into
                    // four groups of 12.
                    switch (j)
                    {
                        case 12:
                        case 24:
                        case 36:
                            {
                                label.Margin = new Thickness(5, 0, 0, 0);
                                break;
                            }
                        default:
                            {
                                label.Margin = new Thickness(0, 0, 0, 0);
                                break;
                            }
                    }
                    label.Width = 18;
                    label.Height = 18;
                    // Background and Foreground both bind Value of the same element, each through
                    // its own converter, so one Value change updates both colors.
                    Binding binding = new Binding()
                    {
                        Source = this.scheduleValues[i - 1, j],
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath("Value", new object[0]),
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        NotifyOnTargetUpdated = true,
                        Converter = new GridConverter()
                    };
                    label.SetBinding(System.Windows.Controls.Control.BackgroundProperty, binding);
                    Binding binding1 = new Binding()
                    {
                        Source = this.scheduleValues[i - 1, j],
                        Mode = BindingMode.TwoWay,
                        Path = new PropertyPath("Value", new object[0]),
                        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                        NotifyOnTargetUpdated = true,
                        Converter = new GridFConverter()
                    };
                    label.SetBinding(System.Windows.Controls.Control.ForegroundProperty, binding1);
                    label.Content = j;
                    label.HorizontalContentAlignment = HorizontalAlignment.Center;
                    // Joins day and slot, e.g. day 7 and slot 5 give "75". The mouse handlers
                    // split this format after its first character.
                    label.Tag = string.Concat(i, j);
                    label.MouseEnter += new MouseEventHandler(this.box_MouseEnter);
                    label.MouseDown += new MouseButtonEventHandler(this.box_MouseDown);
                    // FindResource throws if no resource with this key is found in scope.
                    label.Style = this.FindResource("ModuleSchedule_Label_Style") as Style;
                    stackPanel.Children.Add(label);
                }
                this.Grid_Content.Children.Add(stackPanel);
                Grid.SetColumn(stackPanel, 1);
                Grid.SetRow(stackPanel, i);
            }
        }

        private void UpdateCheckBoxes(int day, int hour)
        {
            // A -1 for day or hour means every checkbox of that kind is recomputed; otherwise only
            // the one for that day or slot is. A checkbox is checked only when every cell in its
            // row or column is nonzero. The checkboxes are found by name, so names
            // "CheckBox_Week_1" to "_7" and "CheckBox_Hour_0" to "_47" must exist.
            bool allDay = true;
            bool allHour = true;
            if (day != -1)
            {
                allDay = true;
                for (int i = 0; i < 48; i++)
                {
                    if (this.scheduleValues[day - 1, i].Value == 0)
                    {
                        allDay = false;
                        break;
                    }
                }
                (Grid_Content.FindName("CheckBox_Week_" + day) as CheckBox).IsChecked = new bool?(allDay);
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    allDay = true;
                    for (int j = 0; j < 48; j++)
                    {
                        if (this.scheduleValues[i, j].Value == 0)
                        {
                            allDay = false;
                            break;
                        }
                    }
                    (Grid_Content.FindName("CheckBox_Week_" + (i + 1)) as CheckBox).IsChecked = new bool?(allDay);
                }
            }
            if (hour != -1)
            {
                allHour = true;
                for (int i = 0; i < 7; i++)
                {
                    if (this.scheduleValues[i, hour].Value == 0)
                    {
                        allHour = false;
                        break;
                    }
                }
                (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + hour) as CheckBox).IsChecked = new bool?(allHour);
                // Returning here skips the loop below, which runs only when hour is -1.
                return;
            }
            for (int i = 0; i < 48; i++)
            {
                allHour = true;
                for (int j = 0; j < 7; j++)
                {
                    if (this.scheduleValues[j, i].Value == 0)
                    {
                        allHour = false;
                        break;
                    }
                }
                (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + i) as CheckBox).IsChecked = new bool?(allHour);
            }
        }

        private void RefreshAllCheckBoxes()
        {
            // Day numbers are 1-based and slot numbers 0-based, matching the checkbox names. Each
            // day call here passes -1 as hour, so it also recomputes all 48 slot checkboxes.
            for (int i = 1; i < 8; i++)
            {
                this.UpdateCheckBoxes(i, -1);
            }
            for (int i = 0; i < 48; i++)
            {
                this.UpdateCheckBoxes(-1, i);
            }
        }

        static ModuleScheduleSelector()
        {
            // Colors are parsed from hex strings once per process. EnableBrush and
            // EnableForegroundBrush use the same color but are separate instances, so only
            // EnableBrush matches the reference test in box_MouseDown.
            ModuleScheduleSelector.DisableBrush = new SolidColorBrush(StringExtensions.ToColorRGB("323C46"));
            ModuleScheduleSelector.EnableBrush = new SolidColorBrush(StringExtensions.ToColorRGB("56b2d2"));
            ModuleScheduleSelector.EnableForegroundBrush = new SolidColorBrush(StringExtensions.ToColorRGB("56b2d2"));
            ModuleScheduleSelector.ForegroundBrush = new SolidColorBrush(StringExtensions.ToColorRGB("938392"));
        }
    }
}
