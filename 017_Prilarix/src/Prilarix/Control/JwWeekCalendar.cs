/*
 * Draws a Monday-to-Sunday month grid and lets the user pick one whole week. The chosen week is
 * exposed as SelectedStartDate and SelectedEndDate, and SelectedDateChanged is raised when it
 * changes. OnApplyTemplate takes the named buttons, lists and label from the control template,
 * wires them up, and fills the weekday header and the 42-day month grid. The navigation handlers
 * move the shared _MonthTime field and rebuild the grid. Optional StartDate and EndDate bound the
 * choice: they disable days and weeks in the grid, clamp the selected range and enable or disable
 * the navigation buttons. ReLoadView re-syncs the view after SelectedStartDate is set from code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwWeekCalendar : System.Windows.Controls.Control
    {

        /// <summary>
        /// Template parts, filled in OnApplyTemplate. They stay null until a template is applied,
        /// which is why ReLoadView checks each one for null.
        /// </summary>
        Button Btn_Month_Before;
        Button Btn_Year_Before;
        Button Btn_Month_After;
        Button Btn_Year_After;
        ListView Lv_Week;
        ListView Lv_Month;
        Label Lbl_YearMonth;

        /// <summary>
        /// The month currently shown. It can be any day inside that month. The four navigation
        /// handlers shift it, and SetButtonState compares it against StartDate and EndDate.
        /// </summary>
        System.DateTime _MonthTime;

        #region 事件

        /// <summary>
        /// Raised only from Lv_Month_SelectionChanged, after both SelectedStartDate and
        /// SelectedEndDate have been updated. Handlers can therefore read a consistent range.
        /// </summary>
        public event System.Windows.RoutedEventHandler SelectedDateChanged;

        #endregion 事件

        #region 注册依赖属性

        /// <summary>
        /// The default is the Monday of the current week, with the time of day kept. DateTime.Now
        /// is read once, when the type is initialised, not per instance.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SelectedStartDateProperty =
            System.Windows.DependencyProperty.Register(
            "SelectedStartDate",
            typeof(System.DateTime),
            typeof(JwWeekCalendar),
            new PropertyMetadata(GetStartTime(System.DateTime.Now)));

        /// <summary>
        /// The default is the Sunday of the current week, computed by GetEndTime from the same
        /// one-time reading of DateTime.Now.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SelectedEndDateProperty =
            System.Windows.DependencyProperty.Register(
            "SelectedEndDate",
            typeof(System.DateTime),
            typeof(JwWeekCalendar),
            new PropertyMetadata(GetEndTime(System.DateTime.Now)));

        /// <summary>
        /// Optional lower bound. Null means no limit. When set, it disables earlier days and weeks
        /// in the grid, clamps SelectedStartDate and limits backward navigation. Only its Date part
        /// is compared.
        /// </summary>
        public static readonly System.Windows.DependencyProperty StartDateProperty =
            System.Windows.DependencyProperty.Register(
            "StartDate",
            typeof(System.DateTime?),
            typeof(JwWeekCalendar),
            new PropertyMetadata(null));

        /// <summary>
        /// Optional upper bound, mirroring StartDate. It disables later days and weeks, clamps
        /// SelectedEndDate and limits forward navigation.
        /// </summary>
        public static readonly System.Windows.DependencyProperty EndDateProperty =
            System.Windows.DependencyProperty.Register(
            "EndDate",
            typeof(System.DateTime?),
            typeof(JwWeekCalendar),
            new PropertyMetadata(null));

        static JwWeekCalendar()
        {
            // Makes WPF look up the default style keyed by this type, which must supply the
            // template parts read in OnApplyTemplate.
            System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
              typeof(JwWeekCalendar), new System.Windows.FrameworkPropertyMetadata(typeof(JwWeekCalendar)));
        }

        #endregion 注册依赖属性

        #region 实现功能

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Handlers are detached from the parts of any previous template before new parts are
            // fetched. Without this, re-templating would leave old buttons still moving
            // _MonthTime.
            if (Btn_Month_Before != null)
            {
                Btn_Month_Before.Click -= Btn_Last_Click;
            }
            if (Btn_Month_After != null)
            {
                Btn_Month_After.Click -= Btn_Next_Click;
            }
            if (Btn_Year_After != null)
            {
                Btn_Year_After.Click -= Btn_NextYear_Click;
            }
            if (Btn_Year_Before != null)
            {
                Btn_Year_Before.Click -= Btn_LastYear_Click;
            }
            if (Lv_Week != null)
            {
                Lv_Week.ItemsSource = null;
            }
            if (Lv_Month != null)
            {
                Lv_Month.ItemsSource = null;
                Lv_Month.SelectionChanged -= Lv_Month_SelectionChanged;
            }
            // The template must contain all seven named parts with these exact types. A part of
            // the wrong type makes the cast throw, and a missing part leaves a null that makes the
            // following += throw.
            Btn_Month_Before = (Button)this.GetTemplateChild("Btn_Month_Before");
            Btn_Year_Before = (Button)this.GetTemplateChild("Btn_Year_Before");
            Btn_Year_After = (Button)this.GetTemplateChild("Btn_Year_After");
            Btn_Month_After = (Button)this.GetTemplateChild("Btn_Month_After");
            Lv_Week = (ListView)this.GetTemplateChild("Lv_Week");
            Lv_Month = (ListView)this.GetTemplateChild("Lv_Month");
            Lbl_YearMonth = (Label)this.GetTemplateChild("Lbl_YearMonth");
            Btn_Month_Before.Click += Btn_Last_Click;
            Btn_Year_Before.Click += Btn_LastYear_Click;
            Btn_Year_After.Click += Btn_NextYear_Click;
            Btn_Month_After.Click += Btn_Next_Click;
            // The month grid is built from SelectedStartDate before the SelectionChanged handler
            // is attached. Filling ItemsSource therefore does not overwrite the selection through
            // the handler.
            Lv_Week.ItemsSource = CreateWeekView();
            Lv_Month.ItemsSource = CreateMonthView(SelectedStartDate);
            Lv_Month.SelectionChanged += Lv_Month_SelectionChanged;
            Lbl_YearMonth.Content = SelectedStartDate.ToString("yyyy年MM月");
            // Selectover must run after ItemsSource is set, because it walks the grid's weeks to
            // mark the one containing the selected start date.
            _MonthTime = SelectedStartDate;
            Selectover(_MonthTime);

            SetButtonState();
        }

        /// <summary>
        /// 获取或设置选择的开始日期
        /// </summary>
        public System.DateTime SelectedStartDate
        {
            get { return (System.DateTime)this.GetValue(SelectedStartDateProperty); }
            set { this.SetValue(SelectedStartDateProperty, value); }
        }

        /// <summary>
        /// 获取或设置选择的结束日期
        /// </summary>
        public System.DateTime SelectedEndDate
        {
            get { return (System.DateTime)this.GetValue(SelectedEndDateProperty); }
            set { this.SetValue(SelectedEndDateProperty, value); }
        }

        /// <summary>
        /// 获取或设置开始日期
        /// </summary>
        public System.DateTime? StartDate
        {
            get { return (System.DateTime?)this.GetValue(StartDateProperty); }
            set { this.SetValue(StartDateProperty, value); }
        }

        /// <summary>
        /// 获取或设置结束日期
        /// </summary>
        public System.DateTime? EndDate
        {
            get { return (System.DateTime?)this.GetValue(EndDateProperty); }
            set { this.SetValue(EndDateProperty, value); }
        }

        /// <summary>
        /// Steps back one to seven days to the Sunday strictly before d. For a Wednesday, DayOfWeek
        /// is 3, so it goes back 3 days. For a Sunday, 0 becomes 7, so it lands on the previous
        /// Sunday rather than on d itself.
        /// </summary>
        private System.DateTime GetMDate(System.DateTime d)
        {
            int i = (int)d.DayOfWeek;
            if (i == 0) i = 7;
            i = -i;
            return d.AddDays(i);
        }

        /// <summary>
        /// Call this after setting SelectedStartDate from code. It moves the shown month to that
        /// date and re-marks its week. It does not call SetButtonState, so button enablement keeps
        /// its last value.
        /// </summary>
        public void ReLoadView()
        {
            _MonthTime = SelectedStartDate;
            if (Lbl_YearMonth != null)
            {
                Lbl_YearMonth.Content = _MonthTime.ToString("yyyy年MM月");
            }
            if (Lv_Week != null)
            {
                Lv_Week.ItemsSource = CreateWeekView();
            }
            if (Lv_Month != null)
            {
                Lv_Month.ItemsSource = CreateMonthView(_MonthTime);
                // Marking runs only when Lv_Month exists, since Selectover dereferences its
                // ItemsSource.
                Selectover(_MonthTime);
            }
        }

        /// <summary>
        /// 选择的改变
        /// </summary>
        /// <param name="dt"></param>
        private void Selectover(System.DateTime dt)
        {
            // Compares only the Date part against every day of every week and marks the first week
            // that contains dt. A week that matches is stored in _Collection and flagged
            // IsSelected.
            foreach (JwMWeekCollection item in Lv_Month.ItemsSource)
            {
                bool over = false;
                foreach (JwMDate iitem in item.Collection)
                {
                    if (iitem.Value.Date == dt.Date)
                    {
                        _Collection = item;
                        item.IsSelected = true;
                        over = true;
                        break;
                    }
                    if (over)
                        break;
                }
            }
        }

        /// <summary>
        /// The week last marked by Selectover. Nothing else in this class reads it.
        /// </summary>
        JwMWeekCollection _Collection=null;

        /// <summary>
        /// The ItemsSource swaps done by navigation can leave SelectedItem null, so the early
        /// return skips those changes. Index 0 is the week's Monday and index 6 its Sunday, because
        /// CreateMonthView always builds seven-day rows.
        /// </summary>
        private void Lv_Month_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Lv_Month.SelectedItem == null)
                return;
            System.DateTime DtStart = (Lv_Month.SelectedItem as JwMWeekCollection).Collection[0].Value;
            System.DateTime DtEnd = (Lv_Month.SelectedItem as JwMWeekCollection).Collection[6].Value;
            // Clamps the start of the range. If StartDate is 2024-03-06 and the picked week runs
            // 03-04 to 03-10, SelectedStartDate becomes 03-06, not 03-04.
            if (StartDate != null && DtStart.Date < StartDate.Value.Date)
            {
                SelectedStartDate = StartDate.Value;
            }
            else
            {
                SelectedStartDate = DtStart;
            }
            // When the week's Sunday lies past EndDate, the end is clamped to EndDate. Otherwise
            // the end is the Sunday of SelectedStartDate's week, which is the same Sunday even
            // when the start was clamped forward.
            if (EndDate != null && DtEnd.Date > EndDate.Value.Date)
            {
                SelectedEndDate = EndDate.Value;
            }
            else
            {
                SelectedEndDate = GetEndTime(SelectedStartDate);
            }
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// 创建周视图，灵活显示不同周的排序
        /// </summary>
        /// <returns></returns>
        private System.Collections.IEnumerable CreateWeekView()
        {
            List<WeekDayItem> l = new List<WeekDayItem>();
            // The switch subject is the constant Monday, so only the first case runs and the
            // header always reads Monday through Sunday. That matches the Monday-first rows built
            // by CreateMonthView.
            switch (System.DayOfWeek.Monday)
            {
                case System.DayOfWeek.Monday:
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    break;
                case System.DayOfWeek.Tuesday:
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    break;
                case System.DayOfWeek.Wednesday:
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    break;
                case System.DayOfWeek.Thursday:
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    break;
                case System.DayOfWeek.Friday:
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    break;
                case System.DayOfWeek.Saturday:
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    break;
                case System.DayOfWeek.Sunday:
                    l.Add(new WeekDayItem() { Text = "日", Value = System.DayOfWeek.Sunday });
                    l.Add(new WeekDayItem() { Text = "一", Value = System.DayOfWeek.Monday });
                    l.Add(new WeekDayItem() { Text = "二", Value = System.DayOfWeek.Tuesday });
                    l.Add(new WeekDayItem() { Text = "三", Value = System.DayOfWeek.Wednesday });
                    l.Add(new WeekDayItem() { Text = "四", Value = System.DayOfWeek.Thursday });
                    l.Add(new WeekDayItem() { Text = "五", Value = System.DayOfWeek.Friday });
                    l.Add(new WeekDayItem() { Text = "六", Value = System.DayOfWeek.Saturday });
                    break;
                default:
                    break;
            }
            return l;
        }

        /// <summary>
        /// 创建月视图,根据开始日期创建
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private System.Collections.IEnumerable CreateMonthView(System.DateTime dt)
        {
            // StartTime and EndTime keep dt's time of day. The day loop below tests exact DateTime
            // equality, so both must come from the same dt.
            System.DateTime StartTime = GetMonthStart(dt);
            System.DateTime EndTime = GetMonthEnd(dt);
            List<JwMDate> l = new List<JwMDate>();
            //月开始时间不是周一时，前面的先添加
            if (StartTime.DayOfWeek != System.DayOfWeek.Monday)
            {
                // Days of the previous month are inserted at the front, walking back to the
                // nearest Monday. For a month beginning on a Wednesday, this adds Tuesday and then
                // Monday.
                System.DateTime dt1 = StartTime.AddDays(-1);
                JwMDate jw = new JwMDate() { Text = dt1.Day.ToString(), Value = dt1, OtherMonth = true };
                l.Insert(0, jw);
                while (dt1.DayOfWeek != System.DayOfWeek.Monday)
                {
                    dt1 = dt1.AddDays(-1);
                    jw = new JwMDate() { Text = dt1.Day.ToString(), Value = dt1, OtherMonth = true };
                    l.Insert(0, jw);
                }
            }
            // The first day of the month is added on its own because the loop below adds each day
            // after advancing. The leading filler days never get IsToday.
            l.Add(new JwMDate() { Text = StartTime.Day.ToString(), Value = StartTime, IsToday = StartTime.Date == System.DateTime.Now.Date });

            System.DateTime dt0 = StartTime;
            // Adds each remaining day of the month, ending with dt0 on the month's last day.
            while (dt0 != EndTime)
            {
                dt0 = dt0.AddDays(1);
                if (dt0.Date == System.DateTime.Now.Date)
                {
                    l.Add(new JwMDate() { Text = dt0.Day.ToString(), Value = dt0, OtherMonth = false, IsToday = true });
                }
                else
                {
                    l.Add(new JwMDate() { Text = dt0.Day.ToString(), Value = dt0, OtherMonth = false });
                }
            }
            //月结束时间不是周日时，后面的添加
            if (dt0.DayOfWeek != System.DayOfWeek.Sunday)
            {
                // Pads forward with next-month days to the following Sunday, so the list length
                // becomes a multiple of seven.
                while (dt0.DayOfWeek != System.DayOfWeek.Sunday)
                {
                    dt0 = dt0.AddDays(1);
                    l.Add(new JwMDate() { Text = dt0.Day.ToString(), Value = dt0, OtherMonth = true });
                }
            }
            // Adds whole weeks until there are at least 42 days. At most 6 leading days plus 31
            // month days gives 37, which rounds up to 42. A 28-day month starting on Monday grows
            // from 28 to 42. So the grid is always exactly six weeks.
            while (l.Count < 42)
            {
                for (int i = 0; i < 7; i++)
                {
                    dt0 = dt0.AddDays(1);
                    l.Add(new JwMDate() { Text = dt0.Day.ToString(), Value = dt0, OtherMonth = true });
                }
            }

            //拆分成周
            List<JwMWeekCollection> ll = new List<JwMWeekCollection>();
            // Splits the 42 days into six rows of seven. With exactly 42 days, the tt >= l.Count
            // break is never reached.
            for (int i = 0; i < 6; i++)
            {
                JwMWeekCollection jc = new JwMWeekCollection();
                jc.IsSelected = false;
                jc.Collection = new List<JwMDate>();
                for (int j = 0; j < 7; j++)
                {
                    int tt = i * 7 + j;
                    if (tt >= l.Count) break;
                    JwMDate jd = l[tt];
                    // A single day is disabled when it falls outside StartDate..EndDate, compared
                    // by Date only.
                    if (StartDate != null && jd.Value.Date < StartDate.Value.Date)
                    {
                        jd.Disable = true;
                    }
                    if (EndDate != null && jd.Value.Date > EndDate.Value.Date)
                    {
                        jd.Disable = true;
                    }
                    jc.Collection.Add(jd);
                }
                // A week is disabled only when it lies wholly outside the bounds: its Sunday is
                // before StartDate, or its Monday is after EndDate. A week that straddles a bound
                // stays selectable, and the selection handler then clamps the range.
                if (StartDate != null && jc.Collection[6].Value.Date < StartDate.Value.Date)
                {
                    jc.Disable = true;
                }
                if (EndDate != null && jc.Collection[0].Value.Date > EndDate.Value.Date)
                {
                    jc.Disable = true;
                }
                ll.Add(jc);
            }
            return ll;
        }

        /// <summary>
        /// 向前一年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_NextYear_Click(object sender, RoutedEventArgs e)
        {
            // The navigation handlers only rebuild the grid and do not call Selectover. After
            // moving to another month no week is marked, even if it contains the selected dates.
            // AddYears and AddMonths clamp the day, so Jan 31 plus one month gives the last day of
            // February.
            _MonthTime = _MonthTime.AddYears(1);
            Lbl_YearMonth.Content = _MonthTime.ToString("yyyy年MM月");
            Lv_Month.ItemsSource = CreateMonthView(_MonthTime);
            SetButtonState();
        }

        /// <summary>
        /// 向前＋1个月
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Next_Click(object sender, RoutedEventArgs e)
        {
            _MonthTime = _MonthTime.AddMonths(1);
            Lbl_YearMonth.Content = _MonthTime.ToString("yyyy年MM月");
            Lv_Month.ItemsSource = CreateMonthView(_MonthTime);
            SetButtonState();
        }

        /// <summary>
        /// 往回－1年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_LastYear_Click(object sender, RoutedEventArgs e)
        {
            _MonthTime = _MonthTime.AddYears(-1);
            Lbl_YearMonth.Content = _MonthTime.ToString("yyyy年MM月");
            Lv_Month.ItemsSource = CreateMonthView(_MonthTime);
            SetButtonState();
        }

        /// <summary>
        /// 往回－1个月
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Last_Click(object sender, RoutedEventArgs e)
        {
            _MonthTime = _MonthTime.AddMonths(-1);
            Lbl_YearMonth.Content = _MonthTime.ToString("yyyy年MM月");
            Lv_Month.ItemsSource = CreateMonthView(_MonthTime);
            SetButtonState();
        }

        /// <summary>
        /// 取得月的开始日期
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private System.DateTime GetMonthStart(System.DateTime dt)
        {
            // Subtracts Day - 1 days. For the 17th, 16 days are removed, giving the 1st with the
            // time of day unchanged.
            return dt.AddDays(0 - dt.Day + 1);
        }

        /// <summary>
        /// 取得月的结束日期
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private System.DateTime GetMonthEnd(System.DateTime dt)
        {
            // Goes to the 1st, forward one month, then back one day. For 2024-02-10 this is 02-01,
            // then 03-01, then 02-29.
            System.DateTime dd = dt.AddDays(0 - dt.Day + 1);
            dd = dd.AddMonths(1);
            return dd.AddDays(-1);
        }

        /// <summary>
        /// 取得这个周的开始时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private static System.DateTime GetStartTime(System.DateTime dateTime)
        {
            // Moves back to Monday using GetDayOfWeek's Monday=1 ... Sunday=7 numbering. For a
            // Sunday, 7 - 1 = 6 days back.
            return dateTime.AddDays(-(GetDayOfWeek(dateTime.DayOfWeek) - 1));
        }

        /// <summary>
        /// 取得这个周的结束时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private static System.DateTime GetEndTime(System.DateTime dateTime)
        {
            // Moves forward to Sunday. For a Wednesday, 7 - 3 = 4 days ahead. For a Sunday, 0
            // days, so it returns its own input.
            return dateTime.AddDays(7 - GetDayOfWeek(dateTime.DayOfWeek));
        }

        /// <summary>
        /// 取得周的顺序数字
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        private static int GetDayOfWeek(System.DayOfWeek dayOfWeek)
        {
            // Maps DayOfWeek to a Monday-first number, 1 for Monday through 7 for Sunday. Any
            // value outside the seven named days returns 0.
            int jj = 0;
            switch (dayOfWeek)
            {
                case System.DayOfWeek.Sunday:
                    jj = 7;
                    break;
                case System.DayOfWeek.Monday:
                    jj = 1;
                    break;
                case System.DayOfWeek.Tuesday:
                    jj = 2;
                    break;
                case System.DayOfWeek.Wednesday:
                    jj = 3;
                    break;
                case System.DayOfWeek.Thursday:
                    jj = 4;
                    break;
                case System.DayOfWeek.Friday:
                    jj = 5;
                    break;
                case System.DayOfWeek.Saturday:
                    jj = 6;
                    break;
                default:
                    break;
            }
            return jj;
        }

        /// <summary>
        /// 选择按钮状态
        /// </summary>
        private void SetButtonState()
        {
            // When a bound is null, the matching buttons keep whatever IsEnabled state they last
            // had.
            if (StartDate != null)
            {
                Btn_Year_Before.IsEnabled = _MonthTime.Year > StartDate.Value.Year;
                // Previous-month is enabled when the shown year is later than StartDate's year, or
                // when the month number alone is greater. With StartDate in March 2023 and April
                // 2023 shown, previous-year is off and previous-month is on.
                Btn_Month_Before.IsEnabled = Btn_Year_Before.IsEnabled || _MonthTime.Month > StartDate.Value.Month;
            }
            if (EndDate != null)
            {
                // Mirror of the StartDate rule. Next-year is enabled while the shown year is
                // before EndDate's year. Next-month is enabled in that case too, or whenever the
                // shown month number is less than EndDate's month number.
                Btn_Year_After.IsEnabled = _MonthTime.Year < EndDate.Value.Year;
                Btn_Month_After.IsEnabled = Btn_Year_After.IsEnabled || _MonthTime.Month < EndDate.Value.Month;
            }
        }

        #endregion 实现功能

    }
}
