/*
 * Provides a WPF drop-down control for choosing a date range. Two JwMonthCalendar parts hold the
 * working start and end, quick-select buttons fill them from an EReportDateType, and a submit
 * button commits them into the SelectedStartDate and SelectedEndDate dependency properties and
 * raises SelectedDateChanged. OnApplyTemplate must run before any interaction, because it looks up
 * the named template parts and wires every handler; until then the calendar-dependent display
 * methods do nothing. Every commit passes through base_PART_Submit_Button_Click, where an optional
 * DateCheckCallback can veto the range, and a quick-select click rolls back its changes when that
 * happens. The range is shown as "start ~ end" with the earlier date first, and the toggle button
 * and filter text show "無" while the type is None unless HideNoneType is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using log4net;

namespace Prilarix.Control
{
    [TemplatePart(Name = "PART_Submit_Button", Type = typeof(JwMonthCalendarFrame))]
    [TemplatePart(Name = "PART_Calendar_Start", Type = typeof(JwMonthCalendarFrame))]
    [TemplatePart(Name = "PART_Calendar_End", Type = typeof(JwMonthCalendarFrame))]
    public class JwMonthCalendarFrame : System.Windows.Controls.Control
    {
        /// <summary>
        /// Fetched lazily, on the first commit that has a DateCheckCallback, not in
        /// OnApplyTemplate, so it stays null until then.
        /// </summary>
        private Popup PART_Popup;
        /// <summary>
        /// Root grid of the drop-down panel; its Loaded event is forwarded as PopupPanelLoaded.
        /// </summary>
        private Grid PART_MonthCalendarFrame;
       
        /// <summary>
        /// Working start and end calendars; their dates are an uncommitted selection until a commit
        /// copies them into the selected-date properties.
        /// </summary>
        private JwMonthCalendar PART_Calendar_Start;
        private JwMonthCalendar PART_Calendar_End;

        /// <summary>
        /// Toggle button whose Content shows the range; checking it resets the calendars to the
        /// committed dates, and each commit unchecks it.
        /// </summary>
        private ToggleButton PART_SelectedDateButton;
        private Button PART_Submit_Button;
        /// <summary>
        /// Found under the template name PART_TodayText; shows the range currently in the calendars
        /// and is refreshed on each calendar change.
        /// </summary>
        private TextBlock DateFilterString;

        /// <summary>
        /// Quick-select buttons; each must carry an EReportDateType in its Tag, which
        /// DateTypeButton_Click reads to pick the range.
        /// </summary>
        private Button Button_None;
        private Button Button_Today;
        private Button Button_This_1;
        private Button Button_Month_1;
        private Button Button_Last_1;
        private Button Button_Last_3;
        private Button Button_Last_6;
        private Button Button_Year_1;

        /// <summary>
        /// Shows the committed range and is refreshed only by OnSelectedDateChanged, when either
        /// selected-date property changes.
        /// </summary>
        private TextBlock DateTimeText;
       
        /// <summary>
        /// 自訂的DateTime.ToString(Format)
        /// </summary>
        private string mDateTimeShowFormat = "yyyy-MM-dd";

        /// <summary>
        /// Set when base_PART_Submit_Button_Click commits the range
        /// </summary>
        private bool mRangeCommitted = false;

        /// <summary>
        /// 顯示選擇的日期範圍字串
        /// </summary>
        public string DateTimeString { get; private set; }
        /// <summary>
        /// 隱藏特定日期範圍類型
        /// </summary>
        public bool HideNoneType { get; set; } = false;
        /// <summary>
        /// 隱藏今日類型選擇
        /// </summary>
        public bool HideTodayType { get; set; } = false;

        /// <summary>
        /// Validator signature: it receives the calendars' start and end dates in that order, not
        /// sorted, and returns false to reject the commit.
        /// </summary>
        public delegate Boolean CalendarDateCheck(DateTime aStartDate, DateTime aEndDate);

        /// <summary>
        /// Optional; when null every commit is accepted. An exception thrown from it is logged and
        /// the range is committed anyway.
        /// </summary>
        public CalendarDateCheck DateCheckCallback;

        #region [Public event RoutedEventHandler<RoutedEventArgs>]

        /// <summary>
        /// 選擇改變事件
        /// </summary>
        public event RoutedEventHandler SelectedDateChanged;
        /// <summary>
        /// Raised with the grid's own sender and args each time the template's
        /// PartMonthCalendarFrame grid fires Loaded.
        /// </summary>
        public event RoutedEventHandler PopupPanelLoaded;

        #endregion

        #region [Public Dependency Property]

        /// <summary>
        /// The default DateTime.Now is evaluated once, when the type's static fields initialize, so
        /// every instance starts with that same moment, including its time of day. Both
        /// selected-date properties share OnSelectedDateChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedStartDateProperty = DependencyProperty.Register
            (
                "SelectedStartDate",
                typeof(DateTime),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(DateTime.Now, new PropertyChangedCallback(OnSelectedDateChanged))
            );

        public static readonly DependencyProperty SelectedEndDateProperty = DependencyProperty.Register
            (
                "SelectedEndDate",
                typeof(DateTime),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(DateTime.Now, new PropertyChangedCallback(OnSelectedDateChanged))
            );
        /// <summary>
        /// Records how the current range was chosen; None makes the display methods show "無", and
        /// calendar edits or a submit switch it to Custom.
        /// </summary>
        public static readonly DependencyProperty SelectedDateTypeProperty = DependencyProperty.Register
            (
                "SelectedDateType",
                typeof(EReportDateType),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(EReportDateType.None)
            );
        /// <summary>
        /// Lower and upper bounds used for clamping by SetCustomDate and SetDateTypeDate; the
        /// MinValue and MaxValue defaults mean nothing is clamped.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register
            (
                "StartDate",
                typeof(DateTime),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(DateTime.MinValue)
            );
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register
            (
                "EndDate",
                typeof(DateTime),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(DateTime.MaxValue)
            );

        public static readonly DependencyProperty QuickVisibleProperty = DependencyProperty.Register
            (
                "QuickVisible",
                typeof(Visibility),
                typeof(JwMonthCalendarFrame),
                new PropertyMetadata(Visibility.Visible)
            );

        /// <summary>
        /// 開始日期
        /// </summary>
        public DateTime SelectedStartDate
        {
            get { return (DateTime)GetValue(SelectedStartDateProperty); }
            // Bindings, styles and animations write through SetValue directly and skip this
            // setter, so only code that assigns the property pushes the value into the calendar
            // and refreshes the toggle text; the DateTimeText refresh runs in both cases through
            // OnSelectedDateChanged.
            set
            {
                SetValue(SelectedStartDateProperty, value);
                // Before the template is applied the value is only stored; OnApplyTemplate later
                // copies it into the calendar.
                if (this.PART_Calendar_Start != null)
                {
                    PART_Calendar_Start.SelectedDate = value;
                    ShowToggleBtnString();
                }
            }
        }
        /// <summary>
        /// 結束日期
        /// </summary>
        public DateTime SelectedEndDate
        {
            get { return (DateTime)GetValue(SelectedEndDateProperty); }
            set
            {
                SetValue(SelectedEndDateProperty, value);
                if (this.PART_Calendar_End != null)
                {
                    PART_Calendar_End.SelectedDate = value;
                    ShowToggleBtnString();
                }
            }
        }
        public EReportDateType SelectedDateType
        {
            get { return (EReportDateType)GetValue(SelectedDateTypeProperty); }
            set
            {
                SetValue(SelectedDateTypeProperty, value);
            }
        }
        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }
        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        /// <summary>
        /// Runs for both selected-date properties and reads both current values, so a change to
        /// either one re-renders the whole range. It is skipped while DateTimeText is null, before
        /// the template is applied.
        /// </summary>
        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwMonthCalendarFrame MonthCalendarFrame = d as JwMonthCalendarFrame;
            if (MonthCalendarFrame.DateTimeText != null)
            {
                DateTime xfirstDate = MonthCalendarFrame.SelectedStartDate;
                DateTime xlastDate = MonthCalendarFrame.SelectedEndDate;

                // Orders the pair for display only: when the start is after the end the text reads
                // "end ~ start", and the properties themselves are not swapped.
                if (DateTime.Compare(xfirstDate, xlastDate) > 0)
                {
                    MonthCalendarFrame.DateTimeText.Text = xlastDate.ToString(MonthCalendarFrame.mDateTimeShowFormat) + " ~ " + xfirstDate.ToString(MonthCalendarFrame.mDateTimeShowFormat);
                }
                else
                {
                    MonthCalendarFrame.DateTimeText.Text = xfirstDate.ToString(MonthCalendarFrame.mDateTimeShowFormat) + " ~ " + xlastDate.ToString(MonthCalendarFrame.mDateTimeShowFormat);
                }
            }
        }
        /// <summary>
        /// 快速選擇按鈕是否顯示
        /// </summary>
        public Visibility QuickVisible
        {
            get { return (Visibility)GetValue(QuickVisibleProperty); }
            set { SetValue(QuickVisibleProperty, value); }
        }

        #endregion

        #region [Public .Ctors]

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up the theme style keyed by this type, which
        /// supplies the template with the named parts.
        /// </summary>
        static JwMonthCalendarFrame()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwMonthCalendarFrame), new FrameworkPropertyMetadata(typeof(JwMonthCalendarFrame)));
        }

        #endregion

        #region [Public OnApplyTemplate]
        /// <summary>
        /// 在繪製UI畫面時做一些額外的調整動作
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Handlers are detached from the previous template's parts before new ones are
            // fetched, so reapplying the template does not leave old parts raising events into
            // this control.
            if (PART_MonthCalendarFrame != null)
            {
                PART_MonthCalendarFrame.Loaded -= new RoutedEventHandler(MonthCalendarFrame_Loaded);
                PART_MonthCalendarFrame = null;
            }
            PART_MonthCalendarFrame = (Grid)GetTemplateChild("PartMonthCalendarFrame");
            if (PART_MonthCalendarFrame != null)
            {
                PART_MonthCalendarFrame.Loaded += new RoutedEventHandler(MonthCalendarFrame_Loaded);
            }

            if (Button_This_1 != null)
                Button_This_1.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Month_1 != null)
                Button_Month_1.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Last_1 != null)
                Button_Last_1.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Last_3 != null)
                Button_Last_3.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Last_6 != null)
                Button_Last_6.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Year_1 != null)
                Button_Year_1.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_Today != null)
                Button_Today.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (Button_None != null)
                Button_None.Click -= new RoutedEventHandler(DateTypeButton_Click);
            if (PART_Calendar_Start != null)
                PART_Calendar_Start.SelectedDateChanged -= new RoutedEventHandler(DatePicker_SelectedDateChanged);
            if (PART_Calendar_End != null)
                PART_Calendar_End.SelectedDateChanged -= new RoutedEventHandler(DatePicker_SelectedDateChanged);
            if (PART_Submit_Button != null)
                PART_Submit_Button.Click -= new RoutedEventHandler(PART_Submit_Button_Click);

            // The casts and unconditional subscriptions below require every named part to exist in
            // the template with the expected type. HideNoneType and HideTodayType are read only
            // here, so they must be set before the template is applied.
            Button_None = (Button)GetTemplateChild("Button_None");
            if (HideNoneType)
            {
                Button_None.Visibility = Visibility.Collapsed;
            }
            Button_Today = (Button) GetTemplateChild("Button_Today");
            if (HideTodayType)
            {
                Button_Today.Visibility = Visibility.Collapsed;
            }
            Button_This_1 = (Button)GetTemplateChild("Button_This_1");
            Button_Month_1 = (Button)GetTemplateChild("Button_Month_1");
            Button_Last_1 = (Button)GetTemplateChild("Button_Last_1");// 上個月
            Button_Last_3 = (Button)GetTemplateChild("Button_Last_3");
            Button_Last_6 = (Button)GetTemplateChild("Button_Last_6");
            Button_Year_1 = (Button)GetTemplateChild("Button_Year_1");
            PART_Calendar_Start = (JwMonthCalendar)GetTemplateChild("PART_Calendar_Start");
            PART_Calendar_End = (JwMonthCalendar)GetTemplateChild("PART_Calendar_End");
            PART_SelectedDateButton = (ToggleButton)GetTemplateChild("PART_SelectedDateButton");
            PART_Submit_Button = (Button)GetTemplateChild("PART_Submit_Button");
            DateFilterString = (TextBlock)GetTemplateChild("PART_TodayText");

            DateTimeText = (TextBlock)GetTemplateChild("DateTimeText");

            Button_None.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Today.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_This_1.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Month_1.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Last_1.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Last_3.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Last_6.Click += new RoutedEventHandler(DateTypeButton_Click);
            Button_Year_1.Click += new RoutedEventHandler(DateTypeButton_Click);
            PART_Calendar_Start.SelectedDateChanged += new RoutedEventHandler(DatePicker_SelectedDateChanged);
            PART_Calendar_End.SelectedDateChanged += new RoutedEventHandler(DatePicker_SelectedDateChanged);
            PART_Submit_Button.Click += new RoutedEventHandler(PART_Submit_Button_Click);
            PART_SelectedDateButton.Checked += new RoutedEventHandler(CollapseSideButtonStack);

            // Seeds the calendars from the committed properties after the handlers are attached.
            PART_Calendar_Start.SelectedDate = SelectedStartDate;
            PART_Calendar_End.SelectedDate = SelectedEndDate;

            PART_SelectedDateButton.IsChecked = false;

            ShowToggleBtnString();
            // The first filter text is formatted directly in calendar order, without the None
            // check or the earlier-first swap that ShowDateString applies.
            DateFilterString.Text = this.PART_Calendar_Start.SelectedDate.ToString(mDateTimeShowFormat) + " ~ " + this.PART_Calendar_End.SelectedDate.ToString(mDateTimeShowFormat);
        }
        #endregion

        /// <summary>
        /// Runs when the toggle is checked: it discards uncommitted calendar edits by reloading the
        /// committed dates, then calls ReLoadView on each calendar.
        /// </summary>
        private void CollapseSideButtonStack(object sender, RoutedEventArgs e)
        {
            if (PART_Calendar_Start != null && PART_Calendar_End != null)
            {
                PART_Calendar_Start.SelectedDate = SelectedStartDate;
                PART_Calendar_End.SelectedDate = SelectedEndDate;

                PART_Calendar_Start.ReLoadView();
                PART_Calendar_End.ReLoadView();
            }
        }

        /// <summary>
        /// Marking the type Custom first makes the toggle and filter text show dates rather than
        /// "無" after the commit.
        /// </summary>
        private void PART_Submit_Button_Click(object sender, RoutedEventArgs e)
        {
            SelectedDateType = EReportDateType.Custom;
            base_PART_Submit_Button_Click(sender, e);
        }

        /// <summary>
        /// Shared commit path for the submit button and the quick-select buttons. Callers detect a
        /// veto through mRangeCommitted, which is set only after validation passes.
        /// </summary>
        private void base_PART_Submit_Button_Click(object sender, RoutedEventArgs e)
        {
            if (DateCheckCallback != null)
            {
                try
                {
                    // A popup that does not stay open closes when focus or a click goes outside
                    // it, so StaysOpen is held true while the callback runs, for instance while it
                    // shows a message box, and is restored afterwards.
                    if (PART_Popup == null)
                    {
                        PART_Popup = (Popup)GetTemplateChild("PART_Popup");
                    }
                    if (PART_Popup != null)
                    {
                        PART_Popup.StaysOpen = true;
                    }
                    bool xIsValid = DateCheckCallback(PART_Calendar_Start.SelectedDate, PART_Calendar_End.SelectedDate);
                    if (PART_Popup != null)
                    {
                        PART_Popup.StaysOpen = false;
                    }
                    // On rejection it returns before mRangeCommitted is set and before any
                    // property changes, so the calendars keep the rejected dates.
                    if (!xIsValid)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A throwing callback is logged and treated as no veto; execution continues
                    // into the commit below.
                    Logging.LogHolder.Control.Error("[MonthCalendarFrame_DateCheckCallback] ERROR MSG", ex);
                }
            }

            // Tells DateTypeButton_Click that validation passed and the range is being committed.
            mRangeCommitted = true;
            // These writes go through the CLR setters, which push each date back into its calendar
            // and refresh the toggle text; the end is written before the start.
            SelectedEndDate = PART_Calendar_End.SelectedDate;
            SelectedStartDate = PART_Calendar_Start.SelectedDate;
            PART_SelectedDateButton.IsChecked = false;
            ShowToggleBtnString();
            ShowDateString();

            // Forwards the triggering sender and args, so handlers see the clicked button rather
            // than this control as sender.
            if (this.SelectedDateChanged != null)
                this.SelectedDateChanged(sender, e);
        }

        /// <summary>
        /// A change in either calendar marks the range Custom and refreshes the filter text but
        /// does not commit: the selected-date properties change only on submit.
        /// </summary>
        private void DatePicker_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            SelectedDateType = EReportDateType.Custom;
            ShowDateString();
        }

        private void MonthCalendarFrame_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.PopupPanelLoaded != null)
                this.PopupPanelLoaded(sender, e);
        }
       
        /// <summary>
        /// Applies a quick-select range and commits it at once; if DateCheckCallback rejects it,
        /// the previous type and dates are restored.
        /// </summary>
        private void DateTypeButton_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the element that raised Click; a button whose Tag is missing or is
            // not an EReportDateType is ignored.
            Button xDateTypeButton = e.OriginalSource as Button;
            if (xDateTypeButton != null && xDateTypeButton.Tag != null && xDateTypeButton.Tag.GetType() == typeof(EReportDateType))
            {
                // Snapshot of the committed state, kept for the rollback below.
                EReportDateType xOldType = SelectedDateType;
                DateTime xOldStart = SelectedStartDate;
                DateTime xOldEnd = SelectedEndDate;
                SelectedDateType = (EReportDateType)xDateTypeButton.Tag;
                SetDateTypeDate(SelectedDateType);
                // Cleared right before the commit because an earlier successful commit leaves it
                // true.
                mRangeCommitted = false;
                base_PART_Submit_Button_Click(sender, e);
                // Restoring through the CLR setters also writes the old dates back into the
                // calendars, replacing the rejected range.
                if (!mRangeCommitted)
                {
                    SelectedStartDate = xOldStart;
                    SelectedEndDate = xOldEnd;
                    SelectedDateType = xOldType;
                    ShowToggleBtnString();
                    ShowDateString();
                }
            }
        }

        #region [Private AsToggleBtnString]
        /// <summary>
        /// Renders the toggle button text and DateTimeString from the calendars' working dates, not
        /// from the selected-date properties; the null check makes it do nothing before the
        /// template is applied.
        /// </summary>
        private void ShowToggleBtnString()
        {
            // 跳過第一次執行的Avalon設計師，我知道你很認真，但是這個真的會報底層錯誤
            // 後續請手動呼叫方法
            if(PART_SelectedDateButton != null)
            {
                // With HideNoneType set, a None type falls through and shows the dates instead of
                // "無".
                if (!HideNoneType && SelectedDateType == EReportDateType.None)
                {
                    PART_SelectedDateButton.Content = DateTimeString = "無";
                    return;
                }
                DateTime xfirstDate = PART_Calendar_Start.SelectedDate;
                DateTime xlastDate = PART_Calendar_End.SelectedDate;

                if (DateTime.Compare(xfirstDate, xlastDate) > 0)
                {
                    PART_SelectedDateButton.Content = DateTimeString = xlastDate.ToString(mDateTimeShowFormat) + " ~ " + xfirstDate.ToString(mDateTimeShowFormat);
                }
                else
                {
                    PART_SelectedDateButton.Content = DateTimeString = xfirstDate.ToString(mDateTimeShowFormat) + " ~ " + xlastDate.ToString(mDateTimeShowFormat);
                }
            }
        }
        /// <summary>
        /// Same rendering as ShowToggleBtnString, but into the filter text block; both methods
        /// write DateTimeString, so it holds whichever ran last.
        /// </summary>
        private void ShowDateString()
        {
            if (DateFilterString != null)
            {
                // 跳過第一次執行的Avalon設計師，我知道你很認真，但是這個真的會報底層錯誤
                // 後續請手動呼叫方法
                if (!HideNoneType && SelectedDateType == EReportDateType.None)
                {
                    DateFilterString.Text = DateTimeString = "無";
                    return;
                }
                DateTime xfirstDate = PART_Calendar_Start.SelectedDate;
                DateTime xlastDate = PART_Calendar_End.SelectedDate;

                if (DateTime.Compare(xfirstDate, xlastDate) > 0)
                {
                    DateFilterString.Text = DateTimeString = xlastDate.ToString(mDateTimeShowFormat) + " ~ " + xfirstDate.ToString(mDateTimeShowFormat);
                }
                else
                {
                    DateFilterString.Text = DateTimeString = xfirstDate.ToString(mDateTimeShowFormat) + " ~ " + xlastDate.ToString(mDateTimeShowFormat);
                }
            }
        }
        #endregion

        #region [Public SetDateRange]
        /// <summary>
        /// 設定起始日期以及結束日期
        /// 注意，呼叫此方法後，將會進入Custom自訂日期模式
        /// </summary>
        public void SetCustomDate(DateTime startDate, DateTime endDate)
        {
            // Unlike the submit path, this skips DateCheckCallback and raises SelectedDateChanged
            // with this control as sender and null args, so handlers must not read the args.
            try
            {
                // Set first so the toggle text refreshed by the setters below shows dates rather
                // than "無".
                SelectedDateType = EReportDateType.Custom;
                // 日期運算時間丟著不管
                if (startDate.Date < StartDate.Date)
                {
                    // Clamped to the bound value itself, time part included. Only the start is
                    // checked against the lower bound and only the end against the upper one, so a
                    // start later than EndDate is kept.
                    SelectedStartDate = StartDate;
                } else
                {
                    SelectedStartDate = startDate;
                }

                if (endDate.Date > EndDate.Date)
                {
                    SelectedEndDate = EndDate;
                } else
                {
                    SelectedEndDate = endDate;
                }

                if (PART_Calendar_Start != null)
                {
                    PART_Calendar_Start.SelectedDate = SelectedStartDate;
                }
                if (PART_Calendar_End != null)
                {
                    PART_Calendar_End.SelectedDate = SelectedEndDate;
                }

                // 手動觸發回傳
                if (this.SelectedDateChanged != null)
                    this.SelectedDateChanged(this, null);
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("[MonthCalendarFrame_SetDateRange] ERROR MSG = ", ex);
            }
        }
        /// <summary>
        /// 透過日期類型指定
        /// </summary>
        public void SetDateTypeDate(EReportDateType aDateType)
        {
            // Computes a range for the type, clamps it the same way as SetCustomDate and pushes it
            // into the properties and calendars. It neither validates nor raises
            // SelectedDateChanged; DateTypeButton_Click does both by committing afterwards.
            try
            {
                SelectedDateType = aDateType;
                DateTime xStartDate;
                DateTime xEndDate;

                // Default for any type without a case below, such as Custom: today to today at
                // midnight.
                xStartDate = DateTime.Now.Date;
                xEndDate = DateTime.Now.Date;
                switch (aDateType)
                {
                    case EReportDateType.Today:
                        xStartDate = DateTime.Now.Date;
                        xEndDate = DateTime.Now.Date;
                        break;
                    case EReportDateType.None:
                        // Keeps the current time of day, unlike the other cases, which use
                        // midnight.
                        xStartDate = DateTime.Now;
                        xEndDate = DateTime.Now;
                        break;
                    case EReportDateType.PreMonth:
                        // Both ends land on the same day one month back. AddMonths keeps the day
                        // number, clamped to the target month's length, so from the 31st into a
                        // 30-day month it gives the 30th.
                        xStartDate = DateTime.Now.AddMonths(-1).Date;
                        xEndDate = DateTime.Now.AddMonths(-1).Date;
                        break;
                    case EReportDateType.ThisMonth:
                        xStartDate = DateTime.Now.Date;
                        xEndDate = DateTime.Now.Date;
                        break;
                    case EReportDateType.LastThreeMonth:
                        // Runs from three months back to one month back on the same day number; on
                        // the 15th of month M that is day 15 of M-3 to day 15 of M-1.
                        xStartDate = DateTime.Now.AddMonths(-3).Date;
                        xEndDate = DateTime.Now.AddMonths(-1).Date;
                        break;
                    case EReportDateType.LastSixMonth:
                        xStartDate = DateTime.Now.AddMonths(-6).Date;
                        xEndDate = DateTime.Now.AddMonths(-1).Date;
                        break;
                    case EReportDateType.FromThisYear:
                        // From the first of January of the current year through today.
                        xStartDate = new DateTime(DateTime.Now.Year, 1, 1);
                        xEndDate = DateTime.Now.Date;
                        break;
                }

                // Same clamping as SetCustomDate: date parts are compared, and the bound is stored
                // as it is.
                if (xStartDate.Date < StartDate.Date)
                {
                    SelectedStartDate = StartDate;
                }
                else
                {
                    SelectedStartDate = xStartDate;
                }

                if (xEndDate.Date > EndDate.Date)
                {
                    SelectedEndDate = EndDate;
                }
                else
                {
                    SelectedEndDate = xEndDate;
                }

                if (PART_Calendar_Start != null)
                {
                    PART_Calendar_Start.SelectedDate = SelectedStartDate;
                }
                if (PART_Calendar_End != null)
                {
                    PART_Calendar_End.SelectedDate = SelectedEndDate;
                }
  
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("[MonthCalendarFrame_SetDateTypeRange] ERROR MSG = ", ex);
            }
        }
        #endregion

    }
}
