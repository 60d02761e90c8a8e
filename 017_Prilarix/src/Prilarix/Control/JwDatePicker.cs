/*
 * A templated WPF date picker that shows a date and opens a JwCalendar from a toggle button,
 * keeping SelectedDate, StartDate and EndDate in step with that calendar. Values flow into the
 * calendar when it exists, when the template is applied, and each time the toggle is checked,
 * which also reloads the calendar view. A selection made in the calendar is written back to
 * SelectedDate, unchecks the toggle and raises SelectedDateChanged. The remaining classes are
 * bindable items for weeks, weekday headers, days and months; each setter raises PropertyChanged
 * with its own property name on every set, even when the value is unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public class JwDatePicker : System.Windows.Controls.Control
    {
        /// <summary>
        /// These back the CLR wrappers below so the values can be bound and styled; SelectedDate is
        /// non-nullable, while both range bounds allow null.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty;
        public static readonly DependencyProperty StartDateProperty;
        public static readonly DependencyProperty EndDateProperty;
        /// <summary>
        /// Template parts stay null until OnApplyTemplate finds them, which is why every change
        /// callback checks _JwCalendar before using it.
        /// </summary>
        private JwCalendar _JwCalendar;
        private ToggleButton _DatePickerToggleButton;

        /// <summary>
        /// Raised after a calendar selection has already been copied into SelectedDate, and it
        /// passes on the calendar's own event args.
        /// </summary>
        public event SelectionChangedEventHandler SelectedDateChanged;
        static JwDatePicker()
        {
            // The default is computed once, when the type is first initialized, so every instance
            // defaults to the day before that moment rather than the day before its own creation.
            SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime),
                typeof(JwDatePicker), new PropertyMetadata(DateTime.Now.AddDays(-1), PropertyChanged));
            StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime?),
                typeof(JwDatePicker), new PropertyMetadata());

            // Only EndDate gets a change callback here; a later EndDate change reaches an existing
            // calendar through that callback.
            EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime?),
                typeof(JwDatePicker), new PropertyMetadata(null, OnEndDatePropertyChangedCallback));
            // Makes WPF look up the theme style keyed by this type; that style's template must
            // contain PART_JwCalendar and PART_DatePickerToggleButton.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwDatePicker), new FrameworkPropertyMetadata(typeof(JwDatePicker)));
        }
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

        public JwDatePicker()
        {
        }


        /// <summary>
        /// Reads the value back from the instance rather than from e.NewValue. If the template is
        /// not applied yet, nothing is copied, and OnApplyTemplate pushes the value later.
        /// </summary>
        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            var jCelandar = d as JwDatePicker;
            if (jCelandar._JwCalendar != null)
            {
                jCelandar._JwCalendar.SelectedDate = jCelandar.SelectedDate;
            }
        }

        /// <summary>
        /// The same pattern as the SelectedDate callback, but it copies EndDate, and it does
        /// nothing until the calendar part exists.
        /// </summary>
        public static void OnEndDatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var jCelandar = d as JwDatePicker;
            if (jCelandar._JwCalendar != null)
            {
                jCelandar._JwCalendar.EndDate = jCelandar.EndDate;
            }
        }

        /// <summary>
        /// Copies StartDate into the calendar part, if there is one, in the same way as the EndDate
        /// callback.
        /// </summary>
        public static void OnStartDatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var jCelandar = d as JwDatePicker;
            if (jCelandar._JwCalendar != null)
            {
                jCelandar._JwCalendar.StartDate = jCelandar.StartDate;
            }
        }

        /// <summary>
        /// The old calendar's handler is detached before the part is replaced, so a re-templated
        /// picker stops reacting to a calendar that is no longer in its tree.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (_JwCalendar != null)
            {
                _JwCalendar.SelectedDateChanged -= _JwCalendar_SeletedDateChanged;
                _JwCalendar = null;
            }
            _JwCalendar = GetTemplateChild("PART_JwCalendar") as JwCalendar;
            _JwCalendar.SelectedDateChanged += _JwCalendar_SeletedDateChanged;
            // Both bounds are set before SelectedDate, so the calendar already holds its range
            // when the selection arrives.
            _JwCalendar.EndDate = EndDate;
            _JwCalendar.StartDate = this.StartDate;
            _JwCalendar.SelectedDate = this.SelectedDate;


            // Checked fires each time the button goes from unchecked to checked; the handler below
            // uses that moment to resync the calendar.
            _DatePickerToggleButton = GetTemplateChild("PART_DatePickerToggleButton") as ToggleButton;
            _DatePickerToggleButton.Checked += _DatePickerToggleButton_Checked;
        }

        /// <summary>
        /// Copies all three values again and calls ReLoadView on every opening. This way the
        /// calendar reflects changes that reached the picker, including StartDate, even when no
        /// callback forwarded them.
        /// </summary>
        private void _DatePickerToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (_JwCalendar != null)
            {
                _JwCalendar.EndDate = EndDate;
                _JwCalendar.StartDate = this.StartDate;
                _JwCalendar.SelectedDate = this.SelectedDate;
                _JwCalendar.ReLoadView();
            }
        }

        /// <summary>
        /// Setting SelectedDate runs the SelectedDate change callback, which writes the same value
        /// back into the calendar. Unchecking the toggle lets the next click raise Checked again
        /// and resync.
        /// </summary>
        private void _JwCalendar_SeletedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedDate = _JwCalendar.SelectedDate;
            _DatePickerToggleButton.IsChecked = false;
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, e);
            }
        }

    }



    /// <summary>
    /// A week row: a list of day items plus selection and disabled flags for the whole row.
    /// </summary>
    public class JwMWeekCollection : System.ComponentModel.INotifyPropertyChanged
    {
        #region Public Properties 

        bool _IsSelected;

        public bool IsSelected
        {
            get
            { return _IsSelected; }

            set
            {
                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }


        System.Collections.Generic.List<JwMDate> _Collection;

        /// <summary>
        /// Assigning a new list raises a notification, but adding to or removing from the same List
        /// raises none, because List&lt;T&gt; has no change events.
        /// </summary>
        public System.Collections.Generic.List<JwMDate> Collection
        {
            get
            { return _Collection; }

            set
            {
                _Collection = value;
                OnPropertyChanged("Collection");
            }
        }


        bool _Disable;

        public bool Disable
        {
            get
            { return _Disable; }

            set
            {
                _Disable = value;
                OnPropertyChanged("Disable");
            }
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Raises the event only when at least one handler is subscribed; bindings refresh only if
        /// the name matches the property exactly.
        /// </summary>
        void OnPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    /// <summary>
    /// A weekday header: display text paired with the DayOfWeek it labels.
    /// </summary>
    public class WeekDayItem : System.ComponentModel.INotifyPropertyChanged
    {
        #region Public Properties 

        private string _Text;

        public string Text
        {
            get
            { return _Text; }

            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }


        System.DayOfWeek _Value;

        public System.DayOfWeek Value
        {
            get
            { return _Value; }

            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// The same notification helper as in the week row, scoped to this class's own subscribers.
        /// </summary>
        void OnPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }


    /// <summary>
    /// A single day cell. The flags for another month, disabled, today and selected are only stored
    /// and announced here; whatever builds the grid decides their values.
    /// </summary>
    public class JwMDate : System.ComponentModel.INotifyPropertyChanged
    {
        #region Public Properties 

        private string _Text;

        public string Text
        {
            get
            { return _Text; }

            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }


        DateTime _Value;

        public DateTime Value
        {
            get
            { return _Value; }

            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }


        bool _IsSelected;

        public bool IsSelected
        {
            get
            { return _IsSelected; }

            set
            {
                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }


        /// <summary>
        /// Marks a day shown in the grid that lies outside the month being displayed, as this
        /// flag's name states; nothing in this class sets it.
        /// </summary>
        bool _OtherMonth;

        public bool OtherMonth
        {
            get
            { return _OtherMonth; }

            set
            {
                _OtherMonth = value;
                OnPropertyChanged("OtherMonth");
            }
        }

        bool _Disable;

        public bool Disable
        {
            get
            { return _Disable; }

            set
            {
                _Disable = value;
                OnPropertyChanged("Disable");
            }
        }




        bool _IsToday;

        public bool IsToday
        {
            get
            { return _IsToday; }

            set
            {
                _IsToday = value;
                OnPropertyChanged("IsToday");
            }
        }




        #endregion

        #region Private Methods 

        /// <summary>
        /// Notifies with the changed property's name whenever at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }


    /// <summary>
    /// A month cell for a month-level view: display text, the month's date value, and selection and
    /// disabled flags.
    /// </summary>
    public class JwMMonth : System.ComponentModel.INotifyPropertyChanged
    {
        #region Public Properties 

        private string _Text;

        public string Text
        {
            get
            { return _Text; }

            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }


        DateTime _Value;

        public DateTime Value
        {
            get
            { return _Value; }

            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }


        bool _IsSelected;

        public bool IsSelected
        {
            get
            { return _IsSelected; }

            set
            {
                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        bool _Disable;

        public bool Disable
        {
            get
            { return _Disable; }

            set
            {
                _Disable = value;
                OnPropertyChanged("Disable");
            }
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, passing the name given by the
        /// setter.
        /// </summary>
        void OnPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }

}
