/*
 * Builds a 7-by-24 weekday/hour grid of toggleable cells, each a Label whose DataContext is one
 * Scheduled object in _Scheduleds, plus a checkbox per weekday row and per hour column. Clicks and
 * left-button drags toggle single cells, the row and column checkboxes set a whole row or column,
 * and the preset methods fill the grid in bulk. After every change UpdateWeekAll recomputes each
 * row and column checkbox from the cells, so those summary values follow the cells.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ScheduleSelector.xaml 的交互逻辑
    /// </summary>
    public partial class ScheduleSelector : UserControl
    {
        /// <summary>
        /// Row is the weekday index 0–6 and column the hour 0–23; the cell objects are created once
        /// in the constructor and kept, since each grid label holds one as its DataContext.
        /// </summary>
        Scheduled[,] _Scheduleds;
        internal Scheduled[,] Scheduleds
        {
            get { return _Scheduleds; }
            set
            {
                // Copies values into the existing cell objects rather than replacing the array, so
                // the labels stay attached to them; value must be at least 7 by 24 or indexing
                // throws, and null leaves the grid unchanged.
                if (value != null)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        for (int j = 0; j < 24; j++)
                        {
                            _Scheduleds[i, j].Value = value[i, j].Value;
                        }
                    }
                    UpdateWeekAll();
                }

            }
        }

        // The grid as ModuleSchedule reads and loads it (its NumberSelPoint is this Scheduled cell):
        // handing on to Scheduleds.
        internal Scheduled[,] GetSelectedNumberSelPoints() { return Scheduleds; }
        internal void SetSelectNumberSelPoints(Scheduled[,] points) { Scheduleds = points; }

        /// <summary>
        /// Summary objects for the seven row checkboxes (Week 0–6) and the 24 header checkboxes
        /// (Hour 0–23), kept apart from the cells.
        /// </summary>
        private List<Scheduled> WeekList;
        private List<Scheduled> HourList;

        public ScheduleSelector()
        {
            _Scheduleds = new Scheduled[7, 24];
            WeekList = new List<Scheduled>();
            HourList = new List<Scheduled>();

            // InitializeComponent must run before LoadData, which adds children to Grid_Content
            // and StackPanel_Grid_Header and calls FindResource; the cells must exist first too,
            // because LoadData hands them to labels.
            InitializeComponent();

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    _Scheduleds[i, j] = new Scheduled() { Value = false };
                }
            }
            LoadData();
        }

        private void Hour_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cBox = sender as CheckBox;
            if (cBox == null) return;
            var data = cBox.DataContext as Scheduled;
            if (data == null)return;

            // A null Value counts as unchecked here, so it clears the column.
            var check = data.Value == true;

            // Writes the header state into hour data.Hour of every weekday row; UpdateWeekAll then
            // refreshes the row checkboxes this may have completed or broken.
            for (int i = 0; i < 7; i++)
            {
                _Scheduleds[i, data.Hour].Value = check;
            }
            UpdateWeekAll();
        }

        public void cBox_MouseDown(object sender, RoutedEventArgs e)
        {
            var cBox = sender as Label;
            if (cBox == null) return;
            var data = cBox.DataContext as Scheduled;
            if (data == null) return;

            // Toggles: false becomes true, true becomes false, and null becomes false because null
            // == false is false.
            data.Value = (data.Value == false);
            UpdateWeekAll();
        }

        public void cBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Only acts while the left button is held, so dragging across labels toggles each cell
            // entered; a cell already on is turned off, not kept on.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                var cBox = sender as Label;
                if (cBox == null) return;
                var data = cBox.DataContext as Scheduled;
                if (data == null) return;

                data.Value = (data.Value == false);
                UpdateWeekAll();
            }
        }

        private void Week_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cBox = sender as CheckBox;
            if (cBox == null) return;
            var data = cBox.DataContext as Scheduled;
            if (data == null) return;

            var check = data.Value == true;

            // data.Week is the row index 0–6 here, so all 24 hours of that one row are set.
            for (int i = 0; i < 24; i++)
            {
                _Scheduleds[data.Week, i].Value = check;
            }
            UpdateWeekAll();
        }

        void LoadData()
        {
            for (int i = 0; i < 7; i++)
            {
                var scheduled = new Scheduled() { Week = i, Value = false };
                WeekList.Add(scheduled);
                Grid_Content.Children.Add(AddWeekCheckBox(scheduled));
            }


            for (int j = 0; j < 24; j++)
            {
                var scheduled = new Scheduled() { Hour = j, Value = false };
                HourList.Add(scheduled);

                // Hours 6, 12 and 18 satisfy j != 0 and (j + 1) % 6 == 1 and get a 10-pixel left
                // gap, grouping the header into blocks of six; the cell labels use the same gaps
                // so columns line up.
                Thickness thickness = new Thickness(0);
                if (j != 0 && (j + 1) % 6 == 1)
                {
                    thickness = new Thickness(10, 0, 0, 2);
                }
                else
                {
                    thickness = new Thickness(2, 0, 0, 2);
                }
                StackPanel_Grid_Header.Children.Add(AddHourCheckBox(scheduled, thickness));
            }

            if (_Scheduleds.Length == 168)
            {
                // j runs 1–7 because grid row 0 holds no cells; cell row j - 1 goes in grid row j,
                // column 1, beside the weekday checkbox that AddWeekCheckBox places in row Week +
                // 1.
                for (int j = 1; j < 8; j++)
                {
                    var stackPanel = new StackPanel();
                    stackPanel.Orientation = Orientation.Horizontal;
                    for (int i = 0; i < 24; i++)
                    {
                        Label lb = new Label()
                        {
                            Width = 18,
                            Height = 18,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalContentAlignment = HorizontalAlignment.Center,
                            Margin = (i==6 || i== 12 || i== 18) ? new Thickness(10, 0, 0, 0) : new Thickness(2, 0, 0, 0),
                            DataContext = _Scheduleds[j-1, i]
                        };

                        _Scheduleds[j-1, i].Hour = i;
                        // Cells get Week = j, one higher than their row index; the cell handlers
                        // toggle the cell object directly and do not read it.
                        _Scheduleds[j-1, i].Week = j;
                        lb.MouseEnter += cBox_MouseEnter;
                        lb.MouseDown += cBox_MouseDown;
                        lb.Style = this.FindResource("ComCheckBoxTemplateStyle") as Style;
                        stackPanel.Children.Add(lb);
                    }
                    Grid_Content.Children.Add(stackPanel);
                    Grid.SetColumn(stackPanel, 1);
                    Grid.SetRow(stackPanel, j);
                }
            }
        }

        void UpdateWeekAll()
        {
            for (int j = 0; j < 7; j++)
            {
                // The scan stops at the first false cell. Example: if only hour 5 of a row is
                // false, i stops at 5 and the row checkbox is set false; with no false cell i
                // reaches 24 and it is set true. A null cell is not counted as false.
                var weekScheduled = WeekList.Find(c => c.Week == j);
                if (weekScheduled != null)
                {
                    int i = 0;
                    for (; i < 24; i++)
                    {
                        if (_Scheduleds[j, i].Value == false)
                        {
                            weekScheduled.Value = false;
                            break;
                        }
                    }
                    if (i == 24)
                    {
                        weekScheduled.Value = true;
                    }
                }
            }

            // Same rule per hour column: i reaching 7 means no cell in that column was false.
            for (int j = 0; j < 24; j++)
            {
                var hourScheduled = HourList.Find(c => c.Hour == j);
                if (hourScheduled != null)
                {
                    int i = 0;
                    for (; i < 7; i++)
                    {
                        if (_Scheduleds[i, j].Value == false)
                        {
                            hourScheduled.Value = false;
                            break;
                        }
                    }
                    if (i == 7)
                    {
                        hourScheduled.Value = true;
                    }
                }
            }

        }

        CheckBox AddHourCheckBox(Scheduled scheduled, Thickness thickness)
        {
            // No IsChecked binding is set in code here, unlike AddWeekCheckBox, so
            // Hour_CheckBox_Click sees a changed scheduled.Value only if the style supplies one.
            var checkBox = new CheckBox()
            {
                DataContext = scheduled,
                Width = 18,
                Height = 18,
                VerticalAlignment = VerticalAlignment.Center,
                Style = this.FindResource("BDTopCheckBoxTemplateStyle") as Style,
                Margin= thickness
            };

            checkBox.Click += Hour_CheckBox_Click;
            return checkBox;
        }


        CheckBox AddWeekCheckBox(Scheduled scheduled)
        {
            var checkBox = new CheckBox()
            {
                DataContext = scheduled,
                Content = GetWeek(scheduled.Week + 1),
                VerticalAlignment = VerticalAlignment.Center
            };
            // Two-way binding writes the toggled IsChecked into Value before Week_CheckBox_Click
            // reads it, and shows UpdateWeekAll's writes in the checkbox.
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
            checkBox.Click += Week_CheckBox_Click;
            checkBox.Margin = new Thickness(0, 0, 2, 0);
            Grid.SetRow(checkBox, scheduled.Week + 1);
            return checkBox;
        }

        /// <summary>
        /// Takes a 1-based index (Week + 1): 1 gives 一 through 6; 7 and any other value fall
        /// through to 日.
        /// </summary>
        string GetWeek(int index)
        {
            switch (index)
            {
                case 1: return "一";
                case 2: return "二";
                case 3: return "三";
                case 4: return "四";
                case 5: return "五";
                case 6: return "六";
                case 7:
                default: return "日";
            }
        }

        /// <summary>
        /// 全周
        /// </summary>
        public void SelectAll()
        {
            if (_Scheduleds == null) return;
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    _Scheduleds[i, j].Value = true;
                }
            }
            UpdateWeekAll();
        }

        /// <summary>
        /// 周一至周五 全天
        /// </summary>
        public void SelectWeekDay()
        {
            if (_Scheduleds == null) return;
            // Rows 0–4, labelled 一 to 五, are set and rows 5 and 6 cleared, so earlier selections
            // there are lost.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (i < 5)
                    {
                        _Scheduleds[i, j].Value = true;
                    }
                    else
                    {
                        _Scheduleds[i, j].Value = false;
                    }
                }
            }
            UpdateWeekAll();
        }

        /// <summary>
        /// 周六、周日 全天
        /// </summary>
        public void SelectWeekEnd()
        {
            if (_Scheduleds == null) return;
            // Mirror of SelectWeekDay: rows 0–4 cleared, rows 5 and 6 set.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (i < 5)
                    {
                        _Scheduleds[i, j].Value = false;
                    }
                    else
                    {
                        _Scheduleds[i, j].Value = true;
                    }
                }
            }
            UpdateWeekAll();
        }

        /// <summary>
        /// Sets every cell to false (not null), after which UpdateWeekAll unchecks all row and
        /// column checkboxes.
        /// </summary>
        public void Reset()
        {
            if (_Scheduleds == null) return;
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    _Scheduleds[i, j].Value = false;
                }
            }
            UpdateWeekAll();
        }
    }
}
