/*
 * A month-view date picker control. Its template supplies navigation buttons, a weekday header
 * list, a day grid and a title label. OnApplyTemplate finds those parts by name, fills the header
 * from FirstInWeek and fills the grid with 42 JwMDate cells for the month of SelectedDate, then
 * marks the selected cell. The navigation buttons move the private _showDate by a month or a year
 * and rebuild only the title and grid. Picking a grid cell clamps the date into
 * StartDate..EndDate, writes SelectedDate and raises SelectedDateChanged. The same bounds disable
 * cells outside them and turn the navigation buttons on or off by year and month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    /// A lookless control: everything visible comes from the template found through the default
    /// style key set in the static constructor, and this class only wires and refreshes the named
    /// parts.
    /// </summary>
    public class JwCalendar : System.Windows.Controls.Control
    {
        #region Governing

        private Button _btnNextMonth;
        private Button _btnPrevMonth;
        private Button _btnNextYear;
        private Button _btnPrevYear;
        private ListView _weekBar;
        private ListView _dateBox;
        private Label _title;
        /// <summary>
        /// Month currently on screen. The month and year buttons move it without touching
        /// SelectedDate, and it is reset to SelectedDate by the SelectedDate callback,
        /// OnApplyTemplate and ReLoadView. Its day and time of day travel through all date
        /// arithmetic, which is why comparisons elsewhere use .Date.
        /// </summary>
        private DateTime _showDate;
        /// <summary>
        /// Grid cell currently flagged IsSelected, set by UpdateEnabledState so that the next grid
        /// selection can clear that flag before a new date is chosen.
        /// </summary>
        private JwMDate selectedBox;

        /// <summary>
        /// The default is computed once, when the static field is initialized, not per instance.
        /// The change callback only copies the new value into _showDate; the title and grid are not
        /// rebuilt here, so callers use ReLoadView for that.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime), typeof(JwCalendar),
            new PropertyMetadata(DateTime.Now.AddDays(-1), (a, b) =>
            {
                (a as JwCalendar)._showDate = (a as JwCalendar).SelectedDate;
            }));

        /// <summary>
        /// Optional lower bound; null means unbounded. Grid cells and selections compare only the
        /// date part, while UpdateButtonState compares year and month. It has no change callback,
        /// so a new value shows only after the grid is rebuilt.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime?), typeof(JwCalendar),
            new PropertyMetadata(null));

        /// <summary>
        /// Optional upper bound, with the same null and comparison rules as StartDate and likewise
        /// no change callback.
        /// </summary>
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime?), typeof(JwCalendar),
            new PropertyMetadata(null));

        /// <summary>
        /// Weekday shown in the first column. Changing it rebuilds both the header and the grid,
        /// since the grid's leading and trailing padding depend on it.
        /// </summary>
        public static readonly DependencyProperty FirstInWeekProperty = DependencyProperty.Register("FirstInWeek", typeof(DayOfWeek), typeof(JwCalendar),
            new PropertyMetadata(DayOfWeek.Monday, (a, b) =>
            {
                JwCalendar calendar = (a as JwCalendar);
                // Both parts are null until a template has been applied, so the callback can run
                // earlier without failing.
                if (calendar._weekBar != null)
                {
                    // NewValue is passed explicitly, while GetDateView reads the FirstInWeek
                    // property, which already holds the new value inside this callback.
                    calendar._weekBar.ItemsSource = calendar.GetWeekView((DayOfWeek)b.NewValue);
                }
                if (calendar._dateBox != null)
                {
                    // Rebuilt around SelectedDate's month, not _showDate, so a month the user
                    // navigated to is replaced by the selected one.
                    calendar._dateBox.ItemsSource = calendar.GetDateView(calendar.SelectedDate);
                }
            }));
        static JwCalendar()
        {
            // Points the theme lookup at a style keyed by this type; the template with the PART_
            // children comes from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwCalendar), new FrameworkPropertyMetadata(typeof(JwCalendar)));
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A template can be applied more than once, so handlers on the previous template's
            // parts are detached first; otherwise old buttons would keep driving this control.
            if (this._btnNextMonth is not null)
            {
                this._btnNextMonth.Click -= this._btnNextMonth_Click;
            }
            if (this._btnPrevMonth is not null)
            {
                this._btnPrevMonth.Click -= this._btnPrevMonth_Click;
            }
            if (this._btnNextYear is not null)
            {
                this._btnNextYear.Click -= this._btnNextYear_Click;
            }
            if (this._btnPrevYear is not null)
            {
                this._btnPrevYear.Click -= this._btnPrevYear_Click;
            }
            if (this._weekBar is not null)
            {
                this._weekBar.ItemsSource = null;
            }
            if (this._dateBox is not null)
            {
                this._dateBox.ItemsSource = null;
                this._dateBox.SelectionChanged -= _dateBox_SelectionChanged;
                this._dateBox.MouseLeftButtonDown += _dateBox_MouseLeftButtonDown;
            }
            // References to the old parts are dropped so that the old template's elements are not
            // kept reachable after replacement.
            if (this._btnNextMonth is not null)
            {
                this._btnNextMonth.Click -= this._btnNextMonth_Click;
                this._btnNextMonth = null;
            }
            if (this._btnPrevMonth is not null)
            {
                this._btnPrevMonth.Click -= this._btnPrevMonth_Click;
                this._btnPrevMonth = null;
            }
            if (this._btnNextYear is not null)
            {
                this._btnNextYear.Click -= this._btnNextYear_Click;
                this._btnNextYear = null;
            }
            if (this._btnPrevYear is not null)
            {
                this._btnPrevYear.Click -= this._btnPrevYear_Click;
                this._btnPrevYear = null;
            }
            if (this._weekBar is not null)
            {
                this._weekBar = null;
            }
            if (this._dateBox is not null)
            {
                this._dateBox.SelectionChanged -= _dateBox_SelectionChanged;
                this._dateBox = null;
            }
            if (this._title is not null)
            {
                this._title = null;
            }
            // The template must provide all seven PART_ names with these exact types. A wrong type
            // throws on the cast, and a missing part leaves a null that the handler wiring below
            // dereferences.
            this._btnNextMonth = (Button)GetTemplateChild("PART_btnNextMonth");
            this._btnPrevMonth = (Button)GetTemplateChild("PART_btnPrevMonth");
            this._btnNextYear = (Button)GetTemplateChild("PART_btnNextYear");
            this._btnPrevYear = (Button)GetTemplateChild("PART_btnPrevYear");
            this._weekBar = (ListView)GetTemplateChild("PART_WeekBar");
            this._dateBox = (ListView)GetTemplateChild("PART_DateBox");
            this._title = (Label)GetTemplateChild("PART_Info");
            this._btnNextMonth.Click += this._btnNextMonth_Click;
            this._btnPrevMonth.Click += this._btnPrevMonth_Click;
            this._btnNextYear.Click += this._btnNextYear_Click;
            this._btnPrevYear.Click += this._btnPrevYear_Click;
            this._weekBar.ItemsSource = GetWeekView(this.FirstInWeek);
            this._dateBox.ItemsSource = GetDateView(this.SelectedDate);
            this.UpdateEnabledState(_showDate);
            // The selection handler is attached only after the grid items and the selected-cell
            // marker are set, so this initial population does not run the clamping and
            // event-raising path.
            this._dateBox.SelectionChanged += _dateBox_SelectionChanged;
            // The title shows the four-digit year followed by the two-digit month, in the same
            // format the navigation handlers and ReLoadView use.
            this._title.Content = this.SelectedDate.ToString("yyyy年MM月");
            this._showDate = this.SelectedDate;
            this.UpdateButtonState();
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised after a grid pick has written SelectedDate. It forwards the ListView's
        /// SelectionChangedEventArgs, so handlers read SelectedDate for the date and not the event
        /// args.
        /// </summary>
        public event SelectionChangedEventHandler? SelectedDateChanged;
        #endregion

        #region Mehtods
        private void _dateBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           // Writes the element that originated the click to the console.
           Console.WriteLine(e.OriginalSource); 
        }

        #endregion
        #region Properties
        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }
        public DateTime? StartDate
        {
            get { return (DateTime?)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }
        public DateTime? EndDate
        {
            get { return (DateTime?)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }
        public DayOfWeek FirstInWeek
        {
            get { return (DayOfWeek)GetValue(FirstInWeekProperty); }
            set { SetValue(FirstInWeekProperty, value); }
        }
        #endregion
        #region Public


        /// <summary>
        /// Resets the view to SelectedDate's month: title, header, grid, selected-cell marker and
        /// button state. Every part is null-checked, so it can be called before a template is
        /// applied.
        /// </summary>
        public void ReLoadView()
        {
            _showDate = this.SelectedDate;
            if (_title is not null)
            {
                _title.Content = _showDate.ToString("yyyy年MM月");
            }
            if (this._weekBar is not null)
            {
                this._weekBar.ItemsSource = GetWeekView(this.FirstInWeek);
            }
            if (this._dateBox is not null)
            {
                this._dateBox.ItemsSource = GetDateView(_showDate);
                this.UpdateEnabledState(_showDate);
            }
            if (this._btnPrevMonth is not null)
            {
                // UpdateButtonState touches all four buttons; the check on one button guards the
                // case where no template has been applied yet.
                UpdateButtonState();
            }
        }
        #endregion
        #region Private
        private void _dateBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Replacing ItemsSource can clear the selection and raise this event with no item;
            // that case is ignored.
            if(_dateBox.SelectedItem == null)
            {
                return;
            }
            if (selectedBox!= null)
            {
                selectedBox.IsSelected = false;
            } 
            // Clamping example: with StartDate 10 May and a click on 3 May (for example a leading
            // other-month cell), value becomes StartDate itself, time of day included.
            DateTime value = (_dateBox.SelectedItem as JwMDate).Value;
            if (StartDate.HasValue && value.Date < StartDate.Value.Date)
            {
                value = StartDate.Value;
            }
            // Writing SelectedDate runs its change callback, which moves _showDate to the chosen
            // date's month, but the grid is not rebuilt here.
            SelectedDate = value;
            if (EndDate.HasValue && value.Date > EndDate.Value.Date)
            {
                SelectedDate = EndDate.Value;
            }
            else
            {
                SelectedDate = value;
            }
            SelectedDateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Flags as selected the first grid cell whose calendar day equals date and remembers it.
        /// The 42 cells are consecutive days, so at most one matches. If date lies outside the
        /// grid, nothing is flagged.
        /// </summary>
        private void UpdateEnabledState(DateTime date)
        {
            foreach (JwMDate box in _dateBox.ItemsSource)
            {
                if (box.Value.Date == date.Date)
                {
                    this.selectedBox = box;
                    box.IsSelected = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Builds the seven header items, starting at firstInWeek and wrapping in weekday order.
        /// For example, Wednesday gives Wednesday through Sunday, then Monday and Tuesday. Each
        /// Text is a single-character weekday label, and a value outside the enum gives an empty
        /// list.
        /// </summary>
        private System.Collections.IEnumerable GetWeekView(DayOfWeek firstInWeek)
        {
            List<WeekDayItem> _week = new List<WeekDayItem>();
            switch (firstInWeek)
            {
                case DayOfWeek.Monday:
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    break;
                case DayOfWeek.Tuesday:
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    break;
                case DayOfWeek.Wednesday:
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    break;
                case DayOfWeek.Thursday:
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    break;
                case DayOfWeek.Friday:
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    break;
                case DayOfWeek.Saturday:
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    break;
                case DayOfWeek.Sunday:
                    _week.Add(new WeekDayItem() { Text = "日", Value = DayOfWeek.Sunday });
                    _week.Add(new WeekDayItem() { Text = "一", Value = DayOfWeek.Monday });
                    _week.Add(new WeekDayItem() { Text = "二", Value = DayOfWeek.Tuesday });
                    _week.Add(new WeekDayItem() { Text = "三", Value = DayOfWeek.Wednesday });
                    _week.Add(new WeekDayItem() { Text = "四", Value = DayOfWeek.Thursday });
                    _week.Add(new WeekDayItem() { Text = "五", Value = DayOfWeek.Friday });
                    _week.Add(new WeekDayItem() { Text = "六", Value = DayOfWeek.Saturday });
                    break;
            }
            return _week;
        }
        /// <summary>
        /// Builds exactly 42 consecutive-day cells (six rows of seven). The rows are made of
        /// leading days from the previous month, the whole month, trailing days up to the end of
        /// that row, and then filler rows. Example with Monday first, a 30-day month starting on
        /// Wednesday: 2 leading + 30 = 32, the month ends on Thursday so 3 trailing days reach
        /// Sunday for 35, and the fill adds 7 to reach 42.
        /// </summary>
        private System.Collections.IEnumerable GetDateView(DateTime date)
        {
            System.Collections.Generic.List<JwMDate> _days = new System.Collections.Generic.List<JwMDate>();
            DateTime first = GetMonthFirst(date);
            DateTime end = GetMonthEnd(date);
            #region initial first row
            // Walks backwards from the day before the 1st until it reaches FirstInWeek, inserting
            // at the front so the list stays in date order.
            if (first.DayOfWeek != FirstInWeek)
            {
                DateTime isolatedDay = first.AddDays(-1);
                _days.Insert(0, new JwMDate() { Text = isolatedDay.Day.ToString(), Value = isolatedDay, OtherMonth = true });
                while (isolatedDay.DayOfWeek != FirstInWeek)
                {
                    isolatedDay = isolatedDay.AddDays(-1);
                    _days.Insert(0, new JwMDate() { Text = isolatedDay.Day.ToString(), Value = isolatedDay, OtherMonth = true });
                }
            }

            // Cells keep the time of day of the input date, so "today" is decided by comparing
            // date parts only.
            _days.Add(new JwMDate() { Text = first.Day.ToString(), Value = first, IsToday = first.Date == DateTime.Now.Date });
            #endregion
            #region add content
            DateTime day = first;
            
            // first and end carry the same time of day, so stepping a day at a time from first
            // reaches end exactly and the loop stops.
            while (day != end)
            {
                day = day.AddDays(1);
                if (day.Date == DateTime.Now.Date)
                {
                    
                    _days.Add(new JwMDate() { Text = day.Day.ToString(), Value = day, OtherMonth = false, IsToday = true });
                }
                else
                {
                    _days.Add(new JwMDate() { Text = day.Day.ToString(), Value = day, OtherMonth = false });
                }
            }
            #endregion
            #region end last row

            // The weekday just before FirstInWeek ends a grid row, so trailing days are added
            // until the month's last row is complete.
            DayOfWeek dayOfWeek = GetPrevFirstInWeek();
            DateTime lastDay = end;
            if (end.DayOfWeek != dayOfWeek)
            {
                lastDay = lastDay.AddDays(1);
                _days.Add(new JwMDate() { Text = lastDay.Day.ToString(), Value = lastDay, OtherMonth = true });
                while (lastDay.DayOfWeek != dayOfWeek)
                {
                    lastDay = lastDay.AddDays(1);
                    _days.Add(new JwMDate() { Text = lastDay.Day.ToString(), Value = lastDay, OtherMonth = true });
                }

            }

            #endregion
            #region fill
            // The count here is always a multiple of 7, between 28 and 42. At 28 (a 28-day
            // February that starts on FirstInWeek), 14 days are added; at 35, 7 are added. Either
            // way the grid ends at 42.
            while (_days.Count < 42)
            {
                int toAdd = 7;
                if (_days.Count<35)
                {
                    toAdd = 14;
                }
                for (int i = 0; i < toAdd; i++)
                {
                    lastDay = lastDay.AddDays(1);
                    _days.Add(new JwMDate() { Text = lastDay.Day.ToString(), Value = lastDay, OtherMonth = true });
                }
            }
            #endregion
            #region check
            // Marks Disable on cells whose date part falls before StartDate or after EndDate;
            // cells from other months are checked too.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    int index = i * 7 + j;
                    if (index >= _days.Count)
                    {
                        break;
                    }
                    JwMDate box = _days[index];
                    if (StartDate.HasValue)
                    {
                        if (box.Value.Date < StartDate.Value.Date)
                        {
                            box.Disable = true;
                        }
                    }
                    if (EndDate.HasValue)
                    {
                        if (box.Value.Date > EndDate.Value.Date)
                        {
                            box.Disable = true;
                        }
                    }
                }
            }
            #endregion
            return _days;
        }
        #endregion
        #region ButtonClicked
        /// <summary>
        /// Year and month moves use DateTime arithmetic that clamps the day, e.g. 29 Feb 2024 plus
        /// one year is 28 Feb 2025. Only the title and grid are rebuilt, and no cell is re-flagged
        /// as selected.
        /// </summary>
        private void _btnNextYear_Click(object sender, RoutedEventArgs e)
        {
            _showDate = _showDate.AddYears(1);
            _title.Content = _showDate.ToString("yyyy年MM月");
            _dateBox.ItemsSource = GetDateView(_showDate);
            this.UpdateButtonState();
        }
        /// <summary>
        /// Example of day clamping: from 31 January, AddMonths(1) gives 28 or 29 February, and
        /// later moves start from that day.
        /// </summary>
        private void _btnNextMonth_Click(object sender, RoutedEventArgs e)
        {
            _showDate = _showDate.AddMonths(1);
            _title.Content = _showDate.ToString("yyyy年MM月");
            _dateBox.ItemsSource = GetDateView(_showDate);
            this.UpdateButtonState();
        }
        private void _btnPrevYear_Click(object sender, RoutedEventArgs e)
        {
            _showDate = _showDate.AddYears(-1);
            _title.Content = _showDate.ToString("yyyy年MM月");
            _dateBox.ItemsSource = GetDateView(_showDate);
            this.UpdateButtonState();
        }
        private void _btnPrevMonth_Click(object sender, RoutedEventArgs e)
        {
            _showDate = _showDate.AddMonths(-1);
            _title.Content = _showDate.ToString("yyyy年MM月");
            _dateBox.ItemsSource = GetDateView(_showDate);
            this.UpdateButtonState();
        }
        #endregion
        #region Helper
        private DateTime GetMonthFirst(DateTime value)
        {
            // Subtracts day-1 days, so 15 March gives 1 March with the time of day kept.
            return value.AddDays(1 - value.Day);
        }
        private DateTime GetMonthEnd(DateTime value)
        {
            // First of the month, one month on, minus a day: 15 March gives 1 March, then 1 April,
            // then 31 March.
            DateTime firstDay = value.AddDays(1 - value.Day);
            firstDay = firstDay.AddMonths(1);
            return firstDay.AddDays(-1);
        }
        /// <summary>
        /// Returns the weekday before FirstInWeek, e.g. Monday gives Sunday. A value outside the
        /// enum falls back to Sunday.
        /// </summary>
        private DayOfWeek GetPrevFirstInWeek()
        {
            DayOfWeek dayOfWeek = DayOfWeek.Sunday;
            switch (this.FirstInWeek)
            {
                case DayOfWeek.Monday:
                    dayOfWeek = DayOfWeek.Sunday;
                    break;
                case DayOfWeek.Tuesday:
                    dayOfWeek = DayOfWeek.Monday;
                    break;
                case DayOfWeek.Wednesday:
                    dayOfWeek = DayOfWeek.Tuesday;
                    break;
                case DayOfWeek.Thursday:
                    dayOfWeek = DayOfWeek.Wednesday;
                    break;
                case DayOfWeek.Friday:
                    dayOfWeek = DayOfWeek.Thursday;
                    break;
                case DayOfWeek.Saturday:
                    dayOfWeek = DayOfWeek.Friday;
                    break;
                case DayOfWeek.Sunday:
                    dayOfWeek = DayOfWeek.Saturday;
                    break;
            }
            return dayOfWeek;
        }

        /// <summary>
        /// Only a bound that is set changes the matching buttons; otherwise they keep their current
        /// state. Example with StartDate 10 May 2023: showing July 2023 disables previous-year but
        /// enables previous-month (7 &gt; 5), and showing May 2023 disables both.
        /// </summary>
        private void UpdateButtonState()
        {
            if (this.StartDate.HasValue)
            {
                this._btnPrevYear.IsEnabled = this._showDate.Year > this.StartDate.Value.Year;
                this._btnPrevMonth.IsEnabled = this._btnPrevYear.IsEnabled || this._showDate.Month > this.StartDate.Value.Month;
            }
            if (this.EndDate.HasValue)
            {
                // The mirror of the start rule: next-year is on only when the shown year is before
                // EndDate's year, and next-month is also on within EndDate's year while the shown
                // month is still earlier.
                this._btnNextYear.IsEnabled = this._showDate.Year < this.EndDate.Value.Year;
                this._btnNextMonth.IsEnabled = this._btnNextYear.IsEnabled || this._showDate.Month < this.EndDate.Value.Month;
            }
        }
        #endregion
    }
}
