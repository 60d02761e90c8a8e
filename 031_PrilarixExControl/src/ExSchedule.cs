/*
 * A weekly on/off grid of seven day rows by 24 hour cells, held in scheduleValues, where each cell
 * is a Label whose Background and Foreground are bound two-way to one MScheduleValue. Clicking or
 * dragging over a label flips its brush, and per-day and per-hour header checkboxes set a whole
 * row or column at once. After every change, New_Checkbox_Week_Hour_Triggers recomputes the
 * affected headers from scheduleValues, so a header is checked only when every cell under it is
 * non-zero. The constructor must allocate the array, run InitializeComponent, and then run
 * InitControl, because the grid building needs both the cells and the XAML-defined parts.
 */
namespace Prilarix.ExControl
{
    /// <summary>
    /// ExSchedule
    /// </summary>
    public partial class ExSchedule : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Shared by every instance, and compared by reference (box.Background == EnableBrush), so
        /// a cell reads as enabled only while it holds this exact brush object.
        /// </summary>
        public static System.Windows.Media.Brush EnableBrush;
        public static System.Windows.Media.Brush DisableBrush;
        public static System.Windows.Media.Brush ForegroundBrush;
        public static System.Windows.Media.Brush EnableForegroundBrush;
        private System.Windows.Controls.Label lastClickedLabel;


        //定义7行24列的定时数据
        private MScheduleValue[,] scheduleValues;

        /// <summary>
        /// Builds the four shared brushes once per type from the named colour keys through
        /// StringExtensions.ToColorRGB, before any instance can compare against them.
        /// </summary>
        static ExSchedule()
        {
            EnableBrush = new System.Windows.Media.SolidColorBrush(StringExtensions.ToColorRGB("ENABLE_BRUSH_COLOR"));
            DisableBrush = new System.Windows.Media.SolidColorBrush(StringExtensions.ToColorRGB("DISABLE_BRUSH_COLOR"));
            ForegroundBrush = new System.Windows.Media.SolidColorBrush(StringExtensions.ToColorRGB("FOREGROUND_BRUSH_COLOR"));
            EnableForegroundBrush = new System.Windows.Media.SolidColorBrush(StringExtensions.ToColorRGB("ENABLE_FOREGROUND_BRUSH_COLOR"));
        }

        /// <summary>
        /// ExSchedule
        /// </summary>
        public ExSchedule()
        {
            //初始化定时任务变量
            scheduleValues = new MScheduleValue[7, 24];

            //初始化界面
            InitializeComponent();
            // Has to come after InitializeComponent: BuildGrid adds to Grid_Content and looks up a
            // style with FindResource, and both come from the loaded XAML.
            InitControl();
        }

        /// <summary>
        /// <para>方法名称：InitControl</para>
        /// <para>文件名称：Prilarix.ExControl.dll</para>
        /// <para>说明：初始化控件</para> 
        /// <para>创建日期：2019/9/1/001 星期日 9:51:39</para>
        /// </summary>
        private void InitControl()
        {
            // Fills every [day-1, hour] slot with its own cell at Value 0. These objects become
            // the binding sources in BuildGrid and are never replaced afterwards.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    scheduleValues[i, j] = new MScheduleValue
                    {
                        Value = 0
                    };
                }
            }

            //绘制控件
            BuildGrid();

            //绑定事件
            Grid_Content.SelectChildChange = Grid_Content_SelectChildChange;
        }


        /// <summary>
        /// <para>属性名称：ScheduleSource</para>
        /// <para>文件名称：Prilarix.ExControl.dll</para>
        /// <para>说明：定时单元的数据源</para> 
        /// <para>创建日期：2019/11/29/029 星期五 17:04:11</para>
        /// </summary>
        public MScheduleValue[,] ScheduleSource
        {
            // Returns the live array that the labels are bound to, not a copy.
            get
            {
                return scheduleValues;
            }
            // Copies values into the existing cells instead of replacing the array, so the labels
            // stay bound to the same MScheduleValue objects. A null source is ignored, and a null
            // element counts as 0. The source must be at least 7 by 24, or indexing throws
            // IndexOutOfRangeException.
            set
            {
                if (value != null)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        for (int j = 0; j < 24; j++)
                        {
                            scheduleValues[i, j].Value = value[i, j] == null ? 0 : value[i, j].Value;
                        }
                    }

                    // Rebuilds all seven day headers and all 24 hour headers, since any cell may
                    // have changed.
                    RefreshHeaders();
                }

            }
        }


        /// <summary>
        /// Passing -1 as the hour in the first loop also recomputes every hour column on each of
        /// the seven calls. The second loop then recomputes every day row again, once for each
        /// hour.
        /// </summary>
        private void RefreshHeaders()
        {
            //刷新列头
            for (int i = 1; i < 8; i++)
            {
                New_Checkbox_Week_Hour_Triggers(i, -1);
            }

            //刷新行头
            for (int j = 0; j < 24; j++)
            {
                New_Checkbox_Week_Hour_Triggers(-1, j);
            }
        }

        //加载完成
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }


        /// <summary>
        /// <para>方法名称：BuildGrid</para>
        /// <para>文件名称：Prilarix.ExControl.dll</para>
        /// <para>说明：设置界面显示</para> 
        /// <para>创建日期：2019/9/1/001 星期日 9:51:06</para>
        /// </summary>
        private void BuildGrid()
        {
            //不满足条件
            if (scheduleValues.Length != 168)
            {
                // The constructor always allocates 7 by 24 cells (7 × 24 = 168), so this guard
                // only stops the build when the array has some other size.
                return;
            }

            //构建界面每日的控件
            for (int i = 1; i < 8; i++)
            {
                // One horizontal row per day, i = 1..7. The row goes in grid row i, leaving row 0
                // free above the day rows.
                var stackPanel = new System.Windows.Controls.StackPanel
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal
                };

                //循环添加24小时的控件
                for (int j = 0; j < 24; j++)
                {
                    var box = new System.Windows.Controls.Label
                    {
                        VerticalAlignment = System.Windows.VerticalAlignment.Center
                    };
                    // Hours 6, 12 and 18 get a 5-pixel left gap, which splits the 24 cells into
                    // four visual blocks of six.
                    if (j == 6 || j == 12 || j == 18)
                    {
                        box.Margin = new System.Windows.Thickness(5, 0, 0, 0);
                    }
                    else
                    {
                        box.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                    }
                    box.Width = 18;
                    box.Height = 18;

                    // Background follows Value through GridConverter. Being TwoWay, a brush set
                    // directly on the label is passed back through the converter to the same cell.
                    var binding = new System.Windows.Data.Binding();
                    binding.Source = scheduleValues[i - 1, j];
                    binding.Mode = System.Windows.Data.BindingMode.TwoWay;
                    binding.Path = new System.Windows.PropertyPath("Value");
                    binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                    binding.NotifyOnTargetUpdated = true;
                    binding.Converter = new GridConverter();
                    box.SetBinding(System.Windows.Controls.Control.BackgroundProperty, binding);

                    // A second binding on the same Value drives Foreground through GridFConverter,
                    // so the text colour tracks the cell independently of the background binding.
                    var binding2 = new System.Windows.Data.Binding();
                    binding2.Source = scheduleValues[i - 1, j];
                    binding2.Mode = System.Windows.Data.BindingMode.TwoWay;
                    binding2.Path = new System.Windows.PropertyPath("Value");
                    binding2.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                    binding2.NotifyOnTargetUpdated = true;
                    binding2.Converter = new GridFConverter();
                    box.SetBinding(System.Windows.Controls.Control.ForegroundProperty, binding2);

                    box.Content = j;
                    box.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    // The tag joins the day digit and the hour. For example, day 3 and hour 14
                    // give "314", and the handlers later split it back into 3 and "14". This works
                    // only because the day is always a single digit from 1 to 7.
                    box.Tag = i.ToString() + j.ToString();
                    box.MouseDown += this.box_MouseDown;
                    // FindResource throws if the keyed style is absent, so the control cannot be
                    // built without that resource.
                    box.Style = this.FindResource("LabelArrowTemplucTargetKeyStyleKey") as System.Windows.Style;
                    stackPanel.Children.Add(box);
                }
                Grid_Content.Children.Add(stackPanel);
                // Column 1 holds the hour cells. Row i lines the day's cells up with their day
                // header.
                System.Windows.Controls.Grid.SetColumn(stackPanel, 1);
                System.Windows.Controls.Grid.SetRow(stackPanel, i);
            }
        }

        //选择全体列（小时）
        private void CheckBox_Hour_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var box = e.OriginalSource as System.Windows.Controls.CheckBox;
            // The hour checkbox's Tag holds the 0-based hour as its whole text.
            int hour = int.Parse(box.Tag.ToString());
            int val = box.IsChecked.Value == true ? 1 : 0;

            //设置小时
            for (int i = 0; i < 7; i++)
            {
                // Sets the same hour in all seven days, with checked giving 1 and unchecked giving
                // 0.
                scheduleValues[i, hour].Value = val;
            }

            //刷新
            New_Checkbox_Week_Hour_Triggers(-1, hour);
        }

        //窗体鼠标左键按下事件
        public void box_MouseDown(object sender, System.Windows.RoutedEventArgs args)
        {
            var box = sender as System.Windows.Controls.Label;
            // Remembered so that Grid_Content_SelectChildChange can put this label first and let
            // its new state decide a multi-cell selection.
            lastClickedLabel = box;
            // Flips the brush, and the two-way Background binding carries the change back to the
            // cell. The header refresh below reads scheduleValues, so it depends on that
            // write-back.
            if (box.Background == EnableBrush)
            {
                box.Background = DisableBrush;
            }
            else
            {
                box.Background = EnableBrush;
            }

            string entm = box.Tag.ToString();
            //星期和小时
            int week = int.Parse(entm.Substring(0, 1));
            // Everything after the first character is the hour, so "314" gives day 3 and hour 14,
            // and "10" gives day 1 and hour 0.
            int hour = int.Parse(entm.Substring(1, entm.Length - 1));

            //刷新
            New_Checkbox_Week_Hour_Triggers(week, hour);
        }

        //窗体鼠标按下移动事件
        public void box_MouseEnter(object sender, System.Windows.Input.MouseEventArgs args)
        {
            // Acts only while the left button is held, so moving across cells paints them. Each
            // entered cell flips its own state independently.
            if (args.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                var box = sender as System.Windows.Controls.Label;
                if (box.Background == EnableBrush)
                {
                    box.Background = DisableBrush;
                    // The foreground is set explicitly only when turning a cell off. Turning one
                    // on leaves the foreground as it is.
                    box.Foreground = ForegroundBrush;
                }
                else
                {
                    box.Background = EnableBrush;
                }

                string entm = box.Tag.ToString();
                //星期和小时
                int week = int.Parse(entm.Substring(0, 1));
                int hour = int.Parse(entm.Substring(1, entm.Length - 1));

                //刷新
                New_Checkbox_Week_Hour_Triggers(week, hour);
            }
        }


        /// <summary>
        /// <para>方法名称：New_Checkbox_Week_Hour_Triggers</para>
        /// <para>文件名称：Prilarix.ExControl.dll</para>
        /// <para>说明：更新列和行的checkbox状态</para> 
        /// <para>创建日期：2019/9/1/001 星期日 9:50:41</para>
        /// </summary>
        /// <param name="week"></param>
        /// <param name="hour"></param>
        private void New_Checkbox_Week_Hour_Triggers(int week, int hour)
        {
            //若星期为-1，则刷新所有星期的checkbox状态
            if (week != -1)
            {
                bool isChecked = true;
                for (int j = 0; j < 24; j++)
                {
                    if (scheduleValues[week - 1, j].Value == 0)
                    {
                        isChecked = false;
                        break;
                    }
                }
                (Grid_Content.FindName("CheckBox_Week_" + week) as System.Windows.Controls.CheckBox).IsChecked = isChecked;
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    bool isChecked = true;
                    for (int j = 0; j < 24; j++)
                    {
                        if (scheduleValues[i, j].Value == 0)
                        {
                            isChecked = false;
                            break;
                        }
                    }
                    (Grid_Content.FindName("CheckBox_Week_" + (i + 1)) as System.Windows.Controls.CheckBox).IsChecked = isChecked;
                }
            }


            //若小时为-1，则刷新所有小时的checkbox状态
            if (hour != -1)
            {
                bool isChecked = true;
                for (int i = 0; i < 7; i++)
                {
                    if (scheduleValues[i, hour].Value == 0)
                    {
                        isChecked = false;
                        break;
                    }
                }
                (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + hour) as System.Windows.Controls.CheckBox).IsChecked = isChecked;
            }
            else
            {
                for (int j = 0; j < 24; j++)
                {
                    bool isChecked = true;
                    for (int i = 0; i < 7; i++)
                    {
                        if (scheduleValues[i, j].Value == 0)
                        {
                            isChecked = false;
                            break;
                        }
                    }
                    (StackPanel_Grid_Header.FindName("CheckBox_Hour_" + j) as System.Windows.Controls.CheckBox).IsChecked = isChecked;
                }
            }
        }


        //选择全体行（星期）
        private void CheckBox_Week_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var box = e.OriginalSource as System.Windows.Controls.CheckBox;
            // Only the first character of the Tag is read as the day, which is 1-based.
            int week = int.Parse(box.Tag.ToString().Substring(0, 1));
            int val = box.IsChecked.Value == true ? 1 : 0;

            //设置小时
            for (int j = 0; j < 24; j++)
            {
                // Converts the 1-based day to its row index and sets all 24 hours of that row.
                scheduleValues[week - 1, j].Value = val;
            }

            //刷新
            New_Checkbox_Week_Hour_Triggers(week, -1);
        }

        //选择grid
        private void Grid_Content_SelectChildChange(System.Collections.Generic.List<System.Windows.FrameworkElement> list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            var listLabel = new System.Collections.Generic.List<System.Windows.Controls.Label>();
            var listCheckBox = new System.Collections.Generic.List<System.Windows.Controls.CheckBox>();
            foreach (var i in list)
            {
                //标签类型
                if (i is System.Windows.Controls.Label)
                {
                    // The label that was just clicked is moved to the front when other labels are
                    // already queued, so its already-flipped brush becomes the state that every
                    // other label copies. Clearing lastClickedLabel limits this to the first
                    // match.
                    if (lastClickedLabel != null && lastClickedLabel.Tag.Equals((i as System.Windows.Controls.Label).Tag) && listLabel.Count > 0)
                    {
                        listLabel.Insert(0, i as System.Windows.Controls.Label);
                        lastClickedLabel = null;
                    }
                    else
                    {
                        listLabel.Add(i as System.Windows.Controls.Label);
                    }
                }
                //开关类型
                else if (i is System.Windows.Controls.CheckBox)
                {
                    listCheckBox.Add(i as System.Windows.Controls.CheckBox);
                }
            }
            //优先选择开关
            if (listCheckBox.Count > 0)
            {
                foreach (var j in listCheckBox)
                {
                    // Toggles the checkbox first, then runs its click handler with the checkbox as
                    // the event source. The RoutedEventArgs constructor sets OriginalSource too,
                    // which is what the handlers read.
                    j.IsChecked = !(j.IsChecked == true);
                    if (j.Name.Contains("CheckBox_Week_"))
                    {
                        CheckBox_Week_Click(null, new System.Windows.RoutedEventArgs(null, j));
                    }
                    else
                    {
                        CheckBox_Hour_Click(null, new System.Windows.RoutedEventArgs(null, j));
                    }
                }

                // When any checkbox was selected, the labels in the same selection are left
                // unchanged.
                return;
            }

            //选择小时
            if (listLabel.Count == 0)
            {
                return;
            }
            // The first label's current brush fixes bg. For example, if the first label is
            // enabled, every later label is set to EnableBrush, and otherwise every later label is
            // set to DisableBrush.
            bool? bg = null;
            foreach (var i in listLabel)
            {
                if(bg == null)
                {
                    bg = i.Background == EnableBrush;
                }
                if (bg == true)
                {
                    i.Background = EnableBrush;
                }
                else
                {
                    i.Background = DisableBrush;
                }


                string entm = i.Tag.ToString();
                //星期和小时
                int week = int.Parse(entm.Substring(0, 1));
                int hour = int.Parse(entm.Substring(1, entm.Length - 1));

                //刷新
                New_Checkbox_Week_Hour_Triggers(week, hour);
            }
        }
    }
}
