/*
 * Shows a year-at-a-time month picker. Template parts supply a year label, previous and next year
 * buttons, and a list filled with twelve month items for the shown year. Each item carries its
 * first-of-month date, a display text, a disabled flag from the StartDate–EndDate range and a
 * selected flag matching SelectedDate. Picking an item sets SelectedDate to that month and raises
 * SelectedDateChanged. The shared suppressNextSelectionChanged flag is set whenever a built year
 * contains the selected month, and it swallows the next such notice. The year buttons rebuild the
 * list without changing SelectedDate.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwMonthCalendar : System.Windows.Controls.Control
    {
        private Label yearLabel;
        private Button previousYearButton;
        private Button nextYearButton;
        private ListView monthListView;

        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue, so when no start is set, no earlier month is disabled.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register(Strings.StringTable.GetText(21438), typeof(DateTime), typeof(JwMonthCalendar), new PropertyMetadata(DateTime.MinValue));

        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        /// <summary>
        /// Defaults to DateTime.MaxValue, so when no end is set, no later month is disabled.
        /// </summary>
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register(Strings.StringTable.GetText(21460), typeof(DateTime), typeof(JwMonthCalendar), new PropertyMetadata(DateTime.MaxValue));
        /// <summary>
        /// Defaults to the first day of the current month, evaluated once when the type is
        /// initialized.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(Strings.StringTable.GetText(22338), typeof(DateTime), typeof(JwMonthCalendar), new PropertyMetadata(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)));
        public DateTime SelectedDate
        {
            get
            {
                return (DateTime)GetValue(SelectedDateProperty);
            }
            set
            {
                SetValue(SelectedDateProperty, value);
            }
        }

        /// <summary>
        /// Raised only from OnMonthSelectionChanged, which passes the ListView's selection
        /// arguments through.
        /// </summary>
        public event RoutedEventHandler SelectedDateChanged;

        static JwMonthCalendar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwMonthCalendar), new FrameworkPropertyMetadata(typeof(JwMonthCalendar)));
        }

        /// <summary>
        /// Set on construction and whenever a built month list contains the selected month. The
        /// next selection change that adds a month clears it and skips SelectedDateChanged.
        /// </summary>
        private bool suppressNextSelectionChanged;

        public JwMonthCalendar()
        {
            this.suppressNextSelectionChanged = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Detach the handlers from any previous template's parts, so reapplying the template
            // does not leave them subscribed twice.
            if (previousYearButton != null) { previousYearButton.Click -= OnPreviousYearClick; }
            if (nextYearButton != null) { nextYearButton.Click -= OnNextYearClick; }
            if (monthListView != null) { monthListView.SelectionChanged -= OnMonthSelectionChanged; }

            // The template must provide both buttons and the list under these names. A missing
            // part makes the subscriptions below throw, and a part of the wrong type fails the
            // cast.
            yearLabel = (Label)GetTemplateChild(Strings.StringTable.GetText(22366));
            previousYearButton = (Button)GetTemplateChild(Strings.StringTable.GetText(22400));
            nextYearButton = (Button)GetTemplateChild(Strings.StringTable.GetText(22434));
            monthListView = (ListView)GetTemplateChild(Strings.StringTable.GetText(22470));
            previousYearButton.Click += OnPreviousYearClick;
            nextYearButton.Click += OnNextYearClick;
            // A SelectedDate outside StartDate..EndDate is replaced by StartDate before the list
            // is built.
            if (this.SelectedDate < this.StartDate || this.SelectedDate > this.EndDate)
            {
                this.SelectedDate = this.StartDate;
            }
            ReLoadView();
            // Subscribed after ReLoadView, so filling the list here does not run the handler.
            monthListView.SelectionChanged += OnMonthSelectionChanged;
        }

        private void OnMonthSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Removals and items that are not months are ignored.
            if (e.AddedItems.Count == 0 || !(e.AddedItems[0] is JwMMonth month)) { return; }

            // SelectedDate is updated even when the event is suppressed.
            this.SelectedDate = month.Value;
            if (this.suppressNextSelectionChanged)
            {
                this.suppressNextSelectionChanged = false;
                return;
            }
            SelectedDateChanged?.Invoke(sender, e);
        }

        private void OnNextYearClick(object sender, RoutedEventArgs e)
        {
            // Steps from the year shown in the label, not from SelectedDate; for example, a label
            // of 2024 gives 2025. SelectedDate stays unchanged, and range limits only disable
            // items rather than stopping navigation.
            int year = MyConvert.ToInt(yearLabel.Content, 0) + 1;
            yearLabel.Content = year;
            monthListView.ItemsSource = BuildMonths(year);
        }

        private void OnPreviousYearClick(object sender, RoutedEventArgs e)
        {
            int year = MyConvert.ToInt(yearLabel.Content, 0) - 1;
            yearLabel.Content = year;
            monthListView.ItemsSource = BuildMonths(year);
        }

        public void ReLoadView()
        {
            // The label is optional here, though both year buttons read it.
            if (yearLabel != null)
            {
                yearLabel.Content = this.SelectedDate.Year.ToString();
            }
            monthListView.ItemsSource = BuildMonths(this.SelectedDate.Year);
        }

        private List<JwMMonth> BuildMonths(int year)
        {
            List<JwMMonth> months = new List<JwMMonth>
            {
                new JwMMonth { Value = new DateTime(year, 1, 1), Text =Strings.StringTable.GetText(22512), Disable = IsMonthDisabled(year, 1), IsSelected=IsMonthSelected(year,1) },
                new JwMMonth { Value = new DateTime(year, 2, 1), Text =Strings.StringTable.GetText(22520), Disable = IsMonthDisabled(year, 2), IsSelected=IsMonthSelected(year,2)  },
                new JwMMonth { Value = new DateTime(year, 3, 1), Text = Strings.StringTable.GetText(22528), Disable = IsMonthDisabled(year, 3), IsSelected=IsMonthSelected(year,3)  },
                new JwMMonth { Value = new DateTime(year, 4, 1), Text = Strings.StringTable.GetText(22536), Disable = IsMonthDisabled(year, 4), IsSelected=IsMonthSelected(year,4)  },
                new JwMMonth { Value = new DateTime(year, 5, 1), Text = Strings.StringTable.GetText(22544), Disable = IsMonthDisabled(year, 5), IsSelected=IsMonthSelected(year,5)  },
                new JwMMonth { Value = new DateTime(year, 6, 1), Text = Strings.StringTable.GetText(22552), Disable = IsMonthDisabled(year, 6), IsSelected=IsMonthSelected(year,6)  },
                new JwMMonth { Value = new DateTime(year, 7, 1), Text = Strings.StringTable.GetText(22560), Disable = IsMonthDisabled(year, 7), IsSelected=IsMonthSelected(year,7)  },
                new JwMMonth { Value = new DateTime(year, 8, 1), Text = Strings.StringTable.GetText(22568), Disable = IsMonthDisabled(year, 8), IsSelected=IsMonthSelected(year,8)  },
                new JwMMonth { Value = new DateTime(year, 9, 1), Text = Strings.StringTable.GetText(22576), Disable = IsMonthDisabled(year, 9), IsSelected=IsMonthSelected(year,9)  },
                new JwMMonth { Value = new DateTime(year, 10, 1), Text = Strings.StringTable.GetText(22584), Disable = IsMonthDisabled(year, 10), IsSelected=IsMonthSelected(year,10)  },
                new JwMMonth { Value = new DateTime(year, 11, 1), Text =Strings.StringTable.GetText(22594), Disable = IsMonthDisabled(year, 11),IsSelected=IsMonthSelected(year,11)  },
                new JwMMonth { Value = new DateTime(year, 12, 1), Text = Strings.StringTable.GetText(22604), Disable = IsMonthDisabled(year, 12), IsSelected=IsMonthSelected(year,12) },
            };
            // True only when this year is SelectedDate's year. Otherwise the flag is cleared, so
            // picking a month after moving to another year raises the event at once.
            suppressNextSelectionChanged= months.Exists(o=>o.IsSelected);
            return months;
        }

        private bool IsMonthDisabled(int year, int month)
        {
            // Example with StartDate 2023-03-15 and EndDate 2024-06-01: every month of 2022 or
            // 2025 is disabled here.
            if (year < this.StartDate.Year || year > this.EndDate.Year)
            {
                return true;
            }
            // Null means neither boundary year applies and ends as false. In the example, months
            // 1–2 of 2023 and months 7–12 of 2024 are disabled. When both dates fall in the same
            // year, both checks combine with OR.
            bool? disabled = null;
            if (year == this.StartDate.Year)
            {
                disabled = month < this.StartDate.Month;
            }
            if (year == this.EndDate.Year)
            {
                disabled = disabled.HasValue ? disabled.Value || month > this.EndDate.Month : month > this.EndDate.Month;
            }
            return disabled.GetValueOrDefault();
        }

        private bool IsMonthSelected(int year, int month)
        {
            // Compares year and month only; the day of SelectedDate is ignored.
            if (year == this.SelectedDate.Year)
            {
                return month == this.SelectedDate.Month;
            }
            return false;
        }
    }
}
