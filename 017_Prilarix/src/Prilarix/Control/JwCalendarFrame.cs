/*
 * Provides a WPF date-range picker in which a toggle button opens a panel holding two JwCalendar
 * pickers (start and end), quick-range buttons, a submit button and a clear button.
 * OnApplyTemplate finds the template parts, rewires their handlers and seeds the pickers, so it
 * has to run before any click can reach the handlers. A quick-range button's Tag selects an
 * EReportDateType. SetDateTypeDate turns that type into a start and end date clamped to the
 * StartDate and EndDate bounds. HideCalendarPanel then lets DateCheckCallback veto the range,
 * commits it into SelectedStartDate and SelectedEndDate, rewrites the labels and raises
 * SelectedDateChanged. SelectedDateType and DateTimeString are shared state that several of these
 * steps read and write.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
    ///<summary>
    /// Follow steps 1a or 1b and then 2 to use this custom control in a XAML file.
    ///
    /// Step 1a) Using this custom control in a XAML file that exists in the current project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is 
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:Prilarix.Control"
    ///
    ///
    /// Step 1b) Using this custom control in a XAML file that exists in a different project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is 
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:Prilarix.Control;assembly=Prilarix.Control"
    ///
    /// You will also need to add a project reference from the project where the XAML file lives
    /// to this project and Rebuild to avoid compilation errors:
    ///
    ///     Right click on the target project in the Solution Explorer and
    ///     "Add Reference"->"Projects"->[Browse to and select this project]
    ///
    ///
    /// Step 2)
    /// Go ahead and use your control in the XAML file.
    ///
    ///     <MyNamespace:JwCalendarFrame/>
    ///
    /// </summary>
    [TemplatePart(Name = "PART_Submit_Button", Type = typeof(JwCalendarFrame))]
    [TemplatePart(Name = "PART_Calendar_Start", Type = typeof(JwCalendarFrame))]
    [TemplatePart(Name = "PART_Calendar_End", Type = typeof(JwCalendarFrame))]
    [TemplatePart(Name = "PART_Main_Button", Type = typeof(JwCalendarFrame))]
    public class JwCalendarFrame : System.Windows.Controls.Control
    {
        /// <summary>
        /// 日期筛选选择后的事件
        /// </summary>
        public event RoutedEventHandler SelectedDateChanged;
        /// <summary>
        /// 用于外部菜单打开时对打开后进行处理
        /// </summary>
        public event RoutedEventHandler PopupPanelLoaded;
        /// <summary>
        /// 日期时间分析器时间
        /// </summary>
        public delegate bool CalendarDateCheck(DateTime aStartDate, DateTime aEndDate);
       
        /// <summary>
        /// Optional veto run by HideCalendarPanel with the start and end pickers' dates; returning
        /// false leaves the panel's choice uncommitted, while an exception is logged and the commit
        /// goes ahead.
        /// </summary>
        public CalendarDateCheck DateCheckCallback;

        /// <summary>
        /// Looked up lazily in HideCalendarPanel rather than in OnApplyTemplate, and kept from then
        /// on.
        /// </summary>
        private Popup _popup;
       
        /// <summary>
        /// Its Loaded event is forwarded as PopupPanelLoaded; it is unhooked and looked up again on
        /// each template application.
        /// </summary>
        private Grid grid;

        /// <summary>
        /// Holds the uncommitted start until HideCalendarPanel copies its SelectedDate into
        /// SelectedStartDate.
        /// </summary>
        private JwCalendar _jwCalendarStart;

        /// <summary>
        /// Holds the uncommitted end until HideCalendarPanel copies its SelectedDate into
        /// SelectedEndDate.
        /// </summary>
        private JwCalendar _jwCalendarEnd;

        /// <summary>
        /// Unchecking it ends a commit, and checking it re-seeds both pickers from the committed
        /// values.
        /// </summary>
        private System.Windows.Controls.Primitives.ToggleButton toggleButton;

        private Button _buttonSubmit;

        /// <summary>
        /// The quick-range buttons act only through their Tag, which GetHistoricalData_Click reads
        /// as an EReportDateType.
        /// </summary>
        private Button _buttonToday;

        private Button _buttonYesToday;

        private Button _buttonThreeDays;

        private Button _buttonServenDays;

        private Button _buttonMonth;

        private Button _buttonLastWeek;

        private Button _buttonLastMonth;

        /// <summary>
        /// Wired to Button_Clear_Click, which marks the range custom and commits the pickers'
        /// current dates.
        /// </summary>
        private Button _buttonClear;

        /// <summary>
        /// Shows the committed range as dates only; the SelectedStartDate and SelectedEndDate
        /// change callback rewrites it.
        /// </summary>
        private TextBlock _labelShowContent;

        /// <summary>
        /// Shows the range with times and is written by OnApplyTemplate and setContent.
        /// </summary>
        private TextBlock _labelMainContent;

        /// <summary>
        /// The default is computed once, when the class is initialized, so every instance starts
        /// from the day before that moment (time of day included) and not from the day before it is
        /// created. Any change runs PreviewMouseDownBottonChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedStartDateProperty =
            DependencyProperty.Register("SelectedStartDate", typeof(DateTime), typeof(JwCalendarFrame), new PropertyMetadata(DateTime.Now.AddDays(-1), new PropertyChangedCallback(PreviewMouseDownBottonChanged)));
        public static readonly DependencyProperty SelectedEndDateProperty =
            DependencyProperty.Register("SelectedEndDate", typeof(DateTime), typeof(JwCalendarFrame), new PropertyMetadata(DateTime.Now.AddDays(-1), new PropertyChangedCallback(PreviewMouseDownBottonChanged)));

        /// <summary>
        /// Defaults to None, which makes setMainButton and setContent show the no-date placeholder
        /// unless HideNoneType is set.
        /// </summary>
        public static readonly DependencyProperty SelectedDateTypeProperty =
            DependencyProperty.Register("SelectedDateType", typeof(EReportDateType), typeof(JwCalendarFrame), new PropertyMetadata(EReportDateType.None));

        /// <summary>
        /// Optional lower bound: SetCustomDate, SetDateType and SetDateTypeDate raise an earlier
        /// start to this value, and it is copied to both pickers' StartDate.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty =
            DependencyProperty.Register("StartDate", typeof(DateTime?), typeof(JwCalendarFrame), new PropertyMetadata(null));
        /// <summary>
        /// Optional upper bound, applied the same way to the end date and copied to both pickers'
        /// EndDate.
        /// </summary>
        public static readonly DependencyProperty EndDateProperty =
            DependencyProperty.Register("EndDate", typeof(DateTime?), typeof(JwCalendarFrame), new PropertyMetadata(null));

        /// <summary>
        /// Text label for the chosen range, set by SetDateType, SetDateTypeDate and setDateWord.
        /// </summary>
        public static readonly DependencyProperty DateWordProperty =
            DependencyProperty.Register("DateWord", typeof(String), typeof(JwCalendarFrame), new PropertyMetadata(null));

        public static readonly DependencyProperty QuickVisibleProperty =
            DependencyProperty.Register("QuickVisible", typeof(Visibility), typeof(JwCalendarFrame), new PropertyMetadata(Visibility.Visible));
        
        /// <summary>
        /// When true, the None type no longer forces the placeholder, and the pickers' actual dates
        /// are shown instead.
        /// </summary>
        public static readonly DependencyProperty HideNoneTypeProperty =
            DependencyProperty.Register("HideNoneType", typeof(Boolean), typeof(JwCalendarFrame), new PropertyMetadata(false));

        public bool HideNoneType
        {
            get { return (Boolean)GetValue(HideNoneTypeProperty); }
            set
            {
                SetValue(HideNoneTypeProperty, value);
            }
        }

        /// <summary>
        /// Holds whichever text setMainButton or setContent wrote last; after a commit that is
        /// setContent's form with times, because setContent runs second.
        /// </summary>
        private String _dateTimeString;

        public String DateTimeString
        {
            get { return _dateTimeString; }
            private set { _dateTimeString = value; }
        }

        /// <summary>
        /// Read only inside OnApplyTemplate, so it must be set before the template is applied to
        /// take effect.
        /// </summary>
        private bool _hideTodayType;

        static JwCalendarFrame()
        {
            // Makes the control use its default style keyed by this type, and that style has to
            // supply the PART_ elements looked up below.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwCalendarFrame), new FrameworkPropertyMetadata(typeof(JwCalendarFrame)));
        }
        /// <summary>
        /// A template can be applied more than once, so handlers on the old parts are detached
        /// before the new parts are looked up; otherwise old elements would keep calling into this
        /// control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (grid != null)
            {
                grid.Loaded -= PopupPanel_Loaded;
                grid = null;
            }

            grid = GetTemplateChild("PART_Calendar_Grid") as Grid;
            if (grid != null)
            {
                grid.Loaded += PopupPanel_Loaded;
            }

            if (_buttonSubmit != null)
                _buttonSubmit.Click -= GetHistoricalData_Click;
            if (_buttonToday != null)
                _buttonToday.Click -= GetHistoricalData_Click;
            if (_buttonServenDays != null)
                _buttonServenDays.Click -= GetHistoricalData_Click;
            if (_buttonThreeDays != null)
                _buttonThreeDays.Click -= GetHistoricalData_Click;
            if (_buttonYesToday != null)
                _buttonYesToday.Click -= GetHistoricalData_Click;
            if (_buttonLastWeek != null)
                _buttonLastWeek.Click -= GetHistoricalData_Click;
            if (_buttonMonth != null)
                _buttonMonth.Click -= GetHistoricalData_Click;
            if (_buttonLastMonth != null)
                _buttonLastMonth.Click -= GetHistoricalData_Click;

            if (_jwCalendarStart != null)
                _jwCalendarStart.SelectedDateChanged -= Calendar_Start_Changed;
            if (_jwCalendarEnd != null)
                _jwCalendarEnd.SelectedDateChanged -= Calendar_End_Changed;
            if (_buttonClear != null)
                _buttonClear.Click -= Button_Clear_Click;

            // From here on the parts are used without null checks, so the template has to contain
            // each one of them.
            _buttonSubmit = GetTemplateChild("PART_Submit_Button") as Button;
            _buttonToday = GetTemplateChild("PART_Today_Button") as Button;
            // Hiding happens only here, at template time.
            if (HideTodayType)
                _buttonToday.Visibility = Visibility.Collapsed;
            _buttonYesToday = GetTemplateChild("PART_YesToday_Button") as Button;
            _buttonThreeDays = GetTemplateChild("PART_ThreeDays_Button") as Button;
            _buttonServenDays = GetTemplateChild("PART_ServenDays_Button") as Button;
            _buttonMonth = GetTemplateChild("PART_Month_Button") as Button;
            _buttonLastWeek = GetTemplateChild("PART_LastWeek_Button") as Button;
            _buttonLastMonth = GetTemplateChild("PART_LastMonth_Button") as Button;
            _jwCalendarStart = GetTemplateChild("PART_Calendar_Start") as JwCalendar;
            _jwCalendarEnd = GetTemplateChild("PART_Calendar_End") as JwCalendar;
            toggleButton = GetTemplateChild("PART_Main_Button") as System.Windows.Controls.Primitives.ToggleButton;
            _buttonClear = GetTemplateChild("PART_Clear_Button") as Button;
            _labelMainContent = GetTemplateChild("PART_LabelMainContent") as TextBlock;
            _labelShowContent = GetTemplateChild("PART_LabelShowContent") as TextBlock;

            // Bounds are copied here and again on every open in toggleButton_Checked, so a later
            // change to StartDate or EndDate reaches the pickers only on the next open.
            _jwCalendarStart.StartDate = StartDate;
            _jwCalendarStart.EndDate = EndDate;
            _jwCalendarEnd.EndDate = EndDate;
            _jwCalendarEnd.StartDate = StartDate;
            
            _buttonSubmit.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonToday.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonYesToday.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonThreeDays.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonServenDays.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonMonth.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonLastWeek.Click += new RoutedEventHandler(GetHistoricalData_Click);
            _buttonLastMonth.Click += new RoutedEventHandler(GetHistoricalData_Click);

            // Hand edits in the pickers mark the range custom and refresh the time label, but
            // leave the committed dates alone.
            _jwCalendarStart.SelectedDateChanged += Calendar_Start_Changed;
            _jwCalendarEnd.SelectedDateChanged += Calendar_End_Changed;

            _buttonClear.Click += new RoutedEventHandler(Button_Clear_Click);

            toggleButton.Checked += toggleButton_Checked;

            // The pickers start at the committed dates and the panel starts closed.
            _jwCalendarStart.SelectedDate = SelectedStartDate;
            _jwCalendarEnd.SelectedDate = SelectedEndDate;
            toggleButton.IsChecked = false;

            // setMainButton reads the pickers, so it needs the selection above to be set first.
            setMainButton();

            // Unlike setContent, this first fill ignores SelectedDateType, so the times are shown
            // even when the type is None.
            _labelMainContent.Text = _jwCalendarStart.SelectedDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND) + " 到 " +
                _jwCalendarEnd.SelectedDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND);
        }

        /// <summary>
        /// Runs each time the panel is opened: bounds and selection are copied again from the
        /// dependency properties, so picks made last time and never submitted are dropped, and
        /// ReLoadView redraws both pickers.
        /// </summary>
        void toggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (_jwCalendarStart != null && _jwCalendarEnd != null)
            {
                _jwCalendarStart.StartDate = StartDate;
                _jwCalendarStart.EndDate = EndDate;
                _jwCalendarEnd.EndDate = EndDate;
                _jwCalendarEnd.StartDate = StartDate;
                _jwCalendarStart.SelectedDate = SelectedStartDate;
                _jwCalendarEnd.SelectedDate = SelectedEndDate;
                _jwCalendarStart.ReLoadView();
                _jwCalendarEnd.ReLoadView();
            }
        }
        /// <summary>
        /// Setting through this wrapper also moves the start picker and refreshes the main button
        /// text once the template is applied. Bindings and XAML call SetValue directly and skip the
        /// wrapper, so they only trigger the change callback.
        /// </summary>
        public DateTime SelectedStartDate 
        {
            get { return (DateTime)GetValue(SelectedStartDateProperty); }
            set
            {
                SetValue(SelectedStartDateProperty, value);
                if (_jwCalendarStart != null)
                {
                    _jwCalendarStart.SelectedDate = value;
                    setMainButton();
                }
            }
        }
        /// <summary>
        /// Behaves like SelectedStartDate, but for the end picker.
        /// </summary>
        public DateTime SelectedEndDate 
        {
            get { return (DateTime)GetValue(SelectedEndDateProperty); }
            set
            {
                SetValue(SelectedEndDateProperty, value);
                if (_jwCalendarEnd != null)
                {
                    _jwCalendarEnd.SelectedDate = value;
                    setMainButton();
                }
            }
        }
        /// <summary>
        /// Marks which quick range or custom choice produced the current dates; None triggers the
        /// placeholder text.
        /// </summary>
        public EReportDateType SelectedDateType
        {
            get { return (EReportDateType)GetValue(SelectedDateTypeProperty); }
            set
            {
                SetValue(SelectedDateTypeProperty, value);
            }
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

        /// <summary>
        /// Change callback for both selected dates. It writes the date-only range to the show label
        /// with the earlier date first, so a start after the end is shown swapped: a start on day 5
        /// and an end on day 3 gives day 3 到 day 5. It does nothing before the template supplies
        /// the label.
        /// </summary>
        private static void PreviewMouseDownBottonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwCalendarFrame jwCalendarFrame = d as JwCalendarFrame;

            if (jwCalendarFrame._labelShowContent != null)
            {
                if (System.DateTime.Compare(jwCalendarFrame.SelectedStartDate, jwCalendarFrame.SelectedEndDate) > 0)
                    jwCalendarFrame._labelShowContent.Text = jwCalendarFrame.SelectedEndDate.ToString(FormatConstant.DATE_FORMAT) +
                        " 到 " + jwCalendarFrame.SelectedStartDate.ToString(FormatConstant.DATE_FORMAT);
                else
                    jwCalendarFrame._labelShowContent.Text = jwCalendarFrame.SelectedStartDate.ToString(FormatConstant.DATE_FORMAT) +
                        " 到 " + jwCalendarFrame.SelectedEndDate.ToString(FormatConstant.DATE_FORMAT);
            }
        }
        public String DateWord 
        {
            get { return (String)GetValue(DateWordProperty); }
            set { SetValue(DateWordProperty, value); }
        }

        public Visibility QuickVisible
        {
            get { return (Visibility)GetValue(QuickVisibleProperty); }
            set { SetValue(QuickVisibleProperty, value); }
        }

        /// <summary>
        /// Chooses DateWord by comparing the calendar days of both dates with ranges counted from
        /// today; the first matching branch wins, and if none matches the custom word is used.
        /// </summary>
        private void setDateWord(DateTime aStartDate, DateTime aEndDate)
        {
            if (aStartDate.Date == DateTime.Now.Date && aEndDate.Date == DateTime.Now.Date)
            {
                DateWord = "今天";
            }

            else if (aStartDate.Date == DateTime.Now.AddDays(-1).Date && aEndDate.Date == DateTime.Now.AddDays(-1).Date)
            {
                DateWord = "昨天";
            }
            else if (aStartDate.Date == GetMondayDate().AddDays(1).Date && aEndDate.Date == DateTime.Now.AddDays(-1).Date)
            {
                // Matched when the start is GetMondayDate() plus one day, the Monday of the
                // current week, and the end is yesterday.
                DateWord = "这周";
            }
            else if (aStartDate.Date == GetMondayDate().AddDays(-6).Date && aEndDate.Date == GetMondayDate().Date)
            {
                // Matched for the previous Monday through the Sunday before this week, which is
                // the range the PreWeek case builds.
                DateWord = "这周";
            }
            else if (aStartDate.Date == DateTime.Now.AddDays(-7).Date && aEndDate.Date == DateTime.Now.AddDays(-1).Date)
            {
                DateWord = "上周";
            }
            else if (aStartDate.Date == DateTime.Now.AddDays(-DateTime.Now.Day + 1).Date && aEndDate.Date == DateTime.Now.AddDays(-1).Date)
            {
                // The start here is AddDays(-Day + 1), day 1 of this month; on day 15, for
                // example, it subtracts 14 days.
                DateWord = "本月";
            }
            else if (aStartDate.Date == DateTime.Now.AddDays(-DateTime.Now.Day + 1).AddMonths(-1).Date && aEndDate.Date == DateTime.Now.AddDays(-DateTime.Now.Day).Date)
            {
                // Matched for day 1 of last month through the day before this month's day 1, which
                // is all of last month.
                DateWord = "上月";
            }
            else if (aStartDate.Date == DateTime.Now.AddDays(-30).Date && aEndDate.Date == DateTime.Now.AddDays(-1).Date)
            {
                DateWord = "过去30天";
            }
            else
            {
                DateWord = "自定义";
            }
        }

        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        public void SetCustomDate(DateTime startDate, DateTime endDate)
        {
            // Marks the range custom, clamps startDate up to StartDate and endDate down to EndDate
            // by calendar day, syncs the pickers and raises SelectedDateChanged with null event
            // args. Errors are logged and not rethrown.
            try
            {
                SelectedDateType = EReportDateType.Custom;
                if (StartDate.HasValue)
                {
                    // A clamped start takes StartDate's full value, time of day included, and not
                    // startDate's time.
                    if (startDate.Date < StartDate.Value.Date)
                    {
                        SelectedStartDate = StartDate.Value;
                    }
                    else
                    {
                        SelectedStartDate = startDate;
                    }
                }
                else
                {
                    SelectedStartDate = startDate;
                }


                if (EndDate.HasValue)  
                {
                    if (endDate.Date > EndDate.Value.Date)
                    {
                        SelectedEndDate = EndDate.Value;
                    }
                    else
                    {
                        SelectedEndDate = endDate;
                    }
                }
                else
                {
                    SelectedEndDate = endDate;
                }

                // Once the template is applied, the property setters above already move the
                // pickers; these assignments repeat that step.
                if (_jwCalendarStart != null)
                {
                    _jwCalendarStart.SelectedDate = SelectedStartDate;
                }
                if (_jwCalendarEnd != null)
                {
                    _jwCalendarEnd.SelectedDate = SelectedEndDate;
                }

                // Unlike a panel commit, this path neither calls setContent nor unchecks the
                // toggle.
                this.SelectedDateChanged?.Invoke(this, null);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SetCustomDate", ex);
            }
        }

        /// <summary>
        /// Commits the pickers' dates. The optional DateCheckCallback can veto; otherwise the dates
        /// are copied into the dependency properties, the toggle is unchecked, both labels are
        /// rewritten and SelectedDateChanged is raised with the caller's sender and args. Returns
        /// false only on a veto, and the callers here ignore the result.
        /// </summary>
        private bool HideCalendarPanel(object sender, RoutedEventArgs e)
        {
            if (DateCheckCallback != null)
            {
                try
                {
                    // The popup is needed only to change StaysOpen around the callback, so it is
                    // looked up on first use.
                    if (_popup == null)
                    {
                        _popup = this.GetTemplateChild("PART_Calendar_Popup") as Popup;
                    }

                    if (_popup != null)
                    {
                        // With StaysOpen false a WPF popup closes on a click outside it, so
                        // StaysOpen is set to true while the callback runs.
                        _popup.StaysOpen = true;
                    }
                    bool bFlag = DateCheckCallback(_jwCalendarStart.SelectedDate, _jwCalendarEnd.SelectedDate);
                    if (_popup != null)
                    {
                        _popup.StaysOpen = false;
                    }
                    // On a veto nothing is committed and the panel stays as it is, picks included.
                    if (!bFlag)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("GetHistoricalData_Click.DateCheckCallback", ex);
                }
            }

            // End is committed before start. Each assignment runs the change callback, so the show
            // label is rewritten twice and ends up showing both new dates.
            SelectedEndDate = _jwCalendarEnd.SelectedDate;
            SelectedStartDate = _jwCalendarStart.SelectedDate;
            toggleButton.IsChecked = false;
            setMainButton();

            setContent();
            if (this.SelectedDateChanged != null)
                this.SelectedDateChanged(sender, e);
            return true;
        }

        /// <summary>
        /// Writes the date-only range, earlier date first, to the toggle and DateTimeString; when
        /// SelectedDateType is None and HideNoneType is false it writes the placeholder instead. It
        /// reads the pickers and not the committed properties, and it does nothing before the
        /// template is applied.
        /// </summary>
        private void setMainButton()
        {
            if (toggleButton != null)
            {
                if (!HideNoneType && SelectedDateType == EReportDateType.None)
                {
                    toggleButton.Content = DateTimeString = "未选择日期";
                    return;
                }
                DateTime startDate = _jwCalendarStart.SelectedDate;
                DateTime endDate = _jwCalendarEnd.SelectedDate;

                if (System.DateTime.Compare(startDate, endDate) > 0)
                    toggleButton.Content = DateTimeString = endDate.ToString(FormatConstant.DATE_FORMAT) + " 到 " + startDate.ToString(FormatConstant.DATE_FORMAT);
                else
                    toggleButton.Content = DateTimeString = startDate.ToString(FormatConstant.DATE_FORMAT) + " 到 " + endDate.ToString(FormatConstant.DATE_FORMAT);
            }
        }

        /// <summary>
        /// Follows the same rules as setMainButton but includes times and targets the main label;
        /// both methods share DateTimeString, so whichever runs last decides its value.
        /// </summary>
        private void setContent()
        {
            if (_labelMainContent != null)
            {
                if (!HideNoneType && SelectedDateType == EReportDateType.None)
                {
                    _labelMainContent.Text = DateTimeString = "未选择日期";
                    return;
                }
                DateTime startDate = _jwCalendarStart.SelectedDate;
                DateTime endDate = _jwCalendarEnd.SelectedDate;

                if (System.DateTime.Compare(startDate, endDate) > 0)
                    _labelMainContent.Text = DateTimeString = endDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND) + " 到 " + startDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND);
                else
                    _labelMainContent.Text = DateTimeString = startDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND) + " 到 " + endDate.ToString(FormatConstant.DATE_FORMAT_HOUR_MINUTE_SECOND);
            }
        }

        /// <summary>
        /// Only the label changes here; the committed dates wait for a commit.
        /// </summary>
        private void Calendar_Start_Changed(object sender, RoutedEventArgs e)
        {
            SelectedDateType = EReportDateType.Custom;
            setContent();
        }

        private void Calendar_End_Changed(object sender, RoutedEventArgs e)
        {
            SelectedDateType = EReportDateType.Custom;
            setContent();
        }

        private void Button_clear_Click(object sender, RoutedEventArgs e)
        {
            toggleButton.IsChecked = false;
        }

        /// <summary>
        /// Sets the type to Custom before committing, so the labels show the dates even if the type
        /// was None.
        /// </summary>
        private void Button_Clear_Click(object sender, RoutedEventArgs e)
        { 
            SelectedDateType = EReportDateType.Custom;
            HideCalendarPanel(sender, e); 
        }

        /// <summary>
        /// Acts only for buttons whose Tag is a boxed EReportDateType and ignores others, including
        /// untagged ones. The range is computed and put into the pickers first, then committed
        /// through HideCalendarPanel. A type the switch in SetDateTypeDate does not handle, such as
        /// Custom, leaves both dates at today's midnight before clamping.
        /// </summary>
        private void GetHistoricalData_Click(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;
            if (button != null && button.Tag != null && button.Tag.GetType() == typeof(EReportDateType))
            {
                SelectedDateType = (EReportDateType)button.Tag;
                SetDateTypeDate(SelectedDateType);
                HideCalendarPanel(sender, e);
            }
        }

        /// <summary>
        /// 设置按钮的日期
        /// </summary>
        /// <param name="aDateType">日期类型</param>
        public void SetDateType(EReportDateType aDateType)
        {
            // Public form of SetDateTypeDate that also raises SelectedDateChanged with null args;
            // the two methods differ only in that last step.
            try
            {
                SelectedDateType = aDateType;
                // These are the values for types the switch does not list.
                DateTime startDate = DateTime.Now.Date;
                DateTime endDate = DateTime.Now.Date;
                switch (aDateType)
                {
                    case EReportDateType.None://无
                        // None keeps the current time of day instead of midnight.
                        startDate = DateTime.Now;
                        endDate = DateTime.Now;
                        DateWord = "未选择日期";
                        break;
                    case EReportDateType.Today://今天
                        startDate = DateTime.Now.Date;
                        endDate = DateTime.Now.Date;
                        DateWord = "今天";
                        break;
                    case EReportDateType.Yestoday://昨天
                        startDate = DateTime.Now.AddDays(-1).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "昨天";
                        break;
                    case EReportDateType.ThreeDays://过去三天
                        // Covers three days ending yesterday: today minus 3 through today minus 1.
                        startDate = DateTime.Now.AddDays(-3).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去三天";
                        break;
                    case EReportDateType.SevenDays://过去七天
                        startDate = DateTime.Now.AddDays(-7).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去七天";
                        break;
                    case EReportDateType.ThirtyDays:// 过去30天
                        startDate = DateTime.Now.AddDays(-30).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去30天";
                        break;
                    case EReportDateType.PreWeek://上周
                        // GetMondayDate returns the Sunday before this week's Monday, so minus 6
                        // days is the previous Monday; the range is last Monday through last
                        // Sunday, with Date dropping the time.
                        startDate = GetMondayDate().AddDays(-6).Date;
                        endDate = GetMondayDate().Date;
                        DateWord = "这周";
                        break;
                    case EReportDateType.PreMonth://上月
                        // On day 15, AddDays(-14) gives day 1 of this month and AddMonths(-1)
                        // gives day 1 of last month; AddDays(-15) gives the last day of last
                        // month.
                        startDate = DateTime.Now.AddDays(-DateTime.Now.Day + 1).AddMonths(-1).Date;
                        endDate = DateTime.Now.AddDays(-DateTime.Now.Day).Date;
                        DateWord = "上月";
                        break;
                }

                // Clamping compares calendar days only, and an unset bound leaves that side
                // unclamped.
                if (StartDate.HasValue)
                {
                    if (startDate.Date < StartDate.Value.Date)
                    {
                        SelectedStartDate = StartDate.Value;
                    }
                    else
                    {
                        SelectedStartDate = startDate;
                    }
                }
                else
                {
                    SelectedStartDate = startDate;
                }


                if (EndDate.HasValue)
                {
                    if (endDate.Date > EndDate.Value.Date)
                    {
                        SelectedEndDate = EndDate.Value;
                    }
                    else
                    {
                        SelectedEndDate = endDate;
                    }
                }
                else
                {
                    SelectedEndDate = endDate;
                }

                if (_jwCalendarStart != null)
                {
                    _jwCalendarStart.SelectedDate = SelectedStartDate;
                }
                if (_jwCalendarEnd != null)
                {
                    _jwCalendarEnd.SelectedDate = SelectedEndDate;
                }

                this.SelectedDateChanged?.Invoke(this, null);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SelectedDateChanged", ex);
            }
        }

        /// <summary>
        /// Computes the range for a type, clamps it and moves the pickers without raising
        /// SelectedDateChanged, leaving that to HideCalendarPanel after the veto check.
        /// </summary>
        public void SetDateTypeDate(EReportDateType aDateType)
        {
            try
            {
                SelectedDateType = aDateType;
                DateTime startDate = DateTime.Now.Date;
                DateTime endDate = DateTime.Now.Date;
                switch (aDateType)
                {
                    case EReportDateType.None://无
                        startDate = DateTime.Now;
                        endDate = DateTime.Now;
                        DateWord = "未选择日期";
                        break;
                    case EReportDateType.Today://今天
                        startDate = DateTime.Now.Date;
                        endDate = DateTime.Now.Date;
                        DateWord = "今天";
                        break;
                    case EReportDateType.Yestoday://昨天
                        startDate = DateTime.Now.AddDays(-1).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "昨天";
                        break;
                    case EReportDateType.ThreeDays://过去三天
                        startDate = DateTime.Now.AddDays(-3).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去三天";
                        break;
                    case EReportDateType.SevenDays://过去七天
                        startDate = DateTime.Now.AddDays(-7).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去七天";
                        break;
                    case EReportDateType.ThirtyDays:// 过去30天
                        startDate = DateTime.Now.AddDays(-30).Date;
                        endDate = DateTime.Now.AddDays(-1).Date;
                        DateWord = "过去30天";
                        break;
                    case EReportDateType.PreWeek://上周
                        startDate = GetMondayDate().AddDays(-6).Date;
                        endDate = GetMondayDate().Date;
                        DateWord = "这周";
                        break;
                    case EReportDateType.PreMonth://上月
                        startDate = DateTime.Now.AddDays(-DateTime.Now.Day + 1).AddMonths(-1).Date;
                        endDate = DateTime.Now.AddDays(-DateTime.Now.Day).Date;
                        DateWord = "上月";
                        break;
                }

                if (StartDate.HasValue)
                {
                    if (startDate.Date < StartDate.Value.Date)
                    {
                        SelectedStartDate = StartDate.Value;
                    }
                    else
                    {
                        SelectedStartDate = startDate;
                    }
                }
                else
                {
                    SelectedStartDate = startDate;
                }


                if (EndDate.HasValue)
                {
                    if (endDate.Date > EndDate.Value.Date)
                    {
                        SelectedEndDate = EndDate.Value;
                    }
                    else
                    {
                        SelectedEndDate = endDate;
                    }
                }
                else
                {
                    SelectedEndDate = endDate;
                }

                if (_jwCalendarStart != null)
                {
                    _jwCalendarStart.SelectedDate = SelectedStartDate;
                }
                if (_jwCalendarEnd != null)
                {
                    _jwCalendarEnd.SelectedDate = SelectedEndDate;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SelectedDateChanged", ex);
            }
        }

        /// <summary>
        /// Forwards the panel grid's Loaded event unchanged, so subscribers get the grid as sender.
        /// </summary>
        private void PopupPanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.PopupPanelLoaded != null)
            {
                this.PopupPanelLoaded(sender, e);
            }
        }

        /// <summary>
        /// Subtracts the weekday number from now, counting Sunday as 7, so the result is the Sunday
        /// just before the current Monday-based week, with the time of day kept. On a Wednesday (3)
        /// it goes back 3 days, and on a Sunday it goes back 7.
        /// </summary>
        private DateTime GetMondayDate()
        {   
            int i =(int)DateTime.Now.DayOfWeek;
            if (i == 0) i = 7;
            return DateTime.Now.AddDays(-i);
        }

        public bool HideTodayType
        {
            get
            {
                return _hideTodayType;
            }
            set
            {
                _hideTodayType = value;
            }
        }

        public bool IsShowClear
        {
            get { return (bool)GetValue(IsShowClearProperty); }
            set
            {
                SetValue(IsShowClearProperty, value);
            }
        }

        public static readonly DependencyProperty IsShowClearProperty =
            DependencyProperty.Register("IsShowClear", typeof(Boolean), typeof(JwCalendarFrame), new PropertyMetadata(false));

        public bool? ShowClearIsChecked
        {
            get { return (bool?)GetValue(ShowClearIsCheckedProperty); }
            set
            {
                SetValue(ShowClearIsCheckedProperty, value);
            }
        }

        public static readonly DependencyProperty ShowClearIsCheckedProperty =
            DependencyProperty.Register("ShowClearIsChecked", typeof(Boolean?), typeof(JwCalendarFrame), new PropertyMetadata(false));
    }
}
