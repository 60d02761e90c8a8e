/*
 * A WPF control that shows a month on a toggle button and uses a month calendar from its template.
 * OnApplyTemplate finds both template parts, moves handlers from any earlier parts to the new ones
 * and settles the StartDate/EndDate range between picker and calendar. After that, the property
 * callbacks forward range changes to the calendar. Clicking the button reloads the calendar view.
 * A pick in the calendar rewrites the button text, unchecks the button and raises
 * SelectedDateChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public class JwMonthPicker : System.Windows.Controls.Control
    {

        /// <summary>
        /// Null until a template supplies a JwMonthCalendar named PART_FloatPanel.
        /// </summary>
        private JwMonthCalendar mMonthCalendar = null;
        /// <summary>
        /// Null until a template supplies a ToggleButton named PART_DropDownText.
        /// </summary>
        private ToggleButton mTextBlock = null;

        /// <summary>
        /// MinValue and MaxValue are only defaults, and OnApplyTemplate checks the value source to
        /// tell them from values set on the picker.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime), typeof(JwMonthPicker), new PropertyMetadata(DateTime.MinValue, new PropertyChangedCallback(startChange)));
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime), typeof(JwMonthPicker), new PropertyMetadata(DateTime.MaxValue, new PropertyChangedCallback(endChange)));
        /// <summary>
        /// The default is the first day of the current month, computed once when the property is
        /// registered during static initialization.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime), typeof(JwMonthPicker), new PropertyMetadata(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)));
        static JwMonthPicker()
        {

            // Makes WPF look up the default style keyed by this type, which provides the template
            // and its named parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwMonthPicker), new FrameworkPropertyMetadata(typeof(JwMonthPicker)));
        }


        /// <summary>
        /// Forwards the new start to the calendar only if the template has been applied; otherwise
        /// OnApplyTemplate pushes it later.
        /// </summary>
        private static void startChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var calandar = d as JwMonthPicker;
            if (null == calandar)
            {
                return;
            }
            if (null != calandar.mMonthCalendar)
            {
                calandar.mMonthCalendar.StartDate = calandar.StartDate;
            }
        }
        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }
        private static void endChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var calandar = d as JwMonthPicker;
            if (null != calandar.mMonthCalendar)
            {
                calandar.mMonthCalendar.EndDate = calandar.EndDate;
            }
        }
        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }
        public event System.Windows.Controls.SelectionChangedEventHandler SelectedDateChanged;
        /// <summary>
        /// Detaching the handlers first keeps a reapplied template from leaving handlers on the old
        /// parts or subscribing twice.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (null != mMonthCalendar)
            {
                mMonthCalendar.SelectedDateChanged -= SelectedTime;
            }
            if (null != mTextBlock)
            {
                mTextBlock.Click -= MTextBlock_Click;
            }
            mMonthCalendar = this.GetTemplateChild("PART_FloatPanel") as JwMonthCalendar;
            mTextBlock = this.GetTemplateChild("PART_DropDownText") as ToggleButton;
            if (null != mMonthCalendar)
            {
                mMonthCalendar.SelectedDateChanged += SelectedTime;
            }
            if (null != mTextBlock)
            {
                // Values set on the picker before the template was applied are pushed to the
                // calendar now, because the callbacks had no calendar to push them to then.
                // Otherwise the picker takes the calendar's range.
                if (DependencyPropertyHelper.GetValueSource(this, EndDateProperty).BaseValueSource == BaseValueSource.Default)
                    this.EndDate = mMonthCalendar.EndDate;
                else
                    mMonthCalendar.EndDate = this.EndDate;
                // Start is settled the same way as end, so a value set on the picker wins over the
                // calendar's.
                if (DependencyPropertyHelper.GetValueSource(this, StartDateProperty).BaseValueSource == BaseValueSource.Default)
                    this.StartDate = mMonthCalendar.StartDate;
                else
                    mMonthCalendar.StartDate = this.StartDate;
                // For a selected date in March of some year, the button shows that year, then the
                // culture's date separator, then 03.
                mTextBlock.Content = this.SelectedDate.ToString("yyyy/MM");
               
                mTextBlock.Click += MTextBlock_Click;
              
            }
        }

        /// <summary>
        /// Runs on every click, both when the button is checked and when it is unchecked.
        /// </summary>
        private void MTextBlock_Click(object sender, RoutedEventArgs e)
        {
           if(mMonthCalendar != null)
            {
                mMonthCalendar.ReLoadView();
            }
        }

        /// <summary>
        /// Handles the calendar's SelectedDateChanged and shows the picker's own SelectedDate, not
        /// a value from the event.
        /// </summary>
        private void SelectedTime(object sender, RoutedEventArgs e)
        {
            mTextBlock.Content = this.SelectedDate.ToString("yyyy/MM");
            mTextBlock.IsChecked = false;
            if (null != SelectedDateChanged)
            {
                // The added and removed lists are always empty, so handlers have to read
                // SelectedDate.
                this.SelectedDateChanged(this, new SelectionChangedEventArgs(e.RoutedEvent, new List<JwMDate>(), new List<JwMDate>()));
            }
        }
    }
}
