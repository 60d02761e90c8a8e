/*
 * Shows a spinner overlay only once a delay has passed, so short operations never make it appear.
 * Begin starts a DispatcherTimer whose interval is Delay milliseconds. The tick calls
 * VisibleProcess(true), which makes the control visible and starts the spinner, and the timer
 * stops after that one tick. End cancels a pending tick and hides the control. The _visible flag
 * makes repeated shows or hides do nothing. SetContentPercent and SetContentCount write progress
 * text into the label through the dispatcher, and every real show or hide clears that text.
 */
namespace Prilarix.ExControl
{
    using Prilarix.Common;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;

    public partial class ExIndicatorLoading : UserControl
    {
        public static readonly DependencyProperty ShowMaskProperty = DependencyProperty.Register("ShowMask", typeof(Visibility), typeof(ExIndicatorLoading), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// Each change to ShowContent runs OnShowContentChanged, which moves the spinner to leave
        /// room for the content.
        /// </summary>
        public static readonly DependencyProperty ShowContentProperty = DependencyProperty.Register("ShowContent", typeof(Visibility), typeof(ExIndicatorLoading), new PropertyMetadata(Visibility.Collapsed, new PropertyChangedCallback(OnShowContentChanged)));
        public static readonly DependencyProperty SpinnerHeightProperty = DependencyProperty.Register("SpinnerHeight", typeof(double), typeof(ExIndicatorLoading), new PropertyMetadata(60.0));
        public static readonly DependencyProperty SpinnerWidthProperty = DependencyProperty.Register("SpinnerWidth", typeof(double), typeof(ExIndicatorLoading), new PropertyMetadata(60.0));
        public static readonly DependencyProperty SpinnerMarginProperty = DependencyProperty.Register("SpinnerMargin", typeof(Thickness), typeof(ExIndicatorLoading), new PropertyMetadata(new Thickness(0.0, 0.0, 0.0, 0.0)));
        /// <summary>
        /// Delay is in milliseconds and defaults to 100. OnDelayChanged copies a new value into the
        /// timer's interval.
        /// </summary>
        public static readonly DependencyProperty DelayProperty = DependencyProperty.Register("Delay", typeof(int), typeof(ExIndicatorLoading), new PropertyMetadata(100, new PropertyChangedCallback(OnDelayChanged)));
        public static readonly DependencyProperty SpinnerBackgroundProperty = DependencyProperty.Register("SpinnerBackground", typeof(Brush), typeof(ExIndicatorLoading), new PropertyMetadata(Brushes.Transparent));
        /// <summary>
        /// The timer fires once per Begin: tmr_Tick stops it after the first tick, and End stops it
        /// before it fires.
        /// </summary>
        private DispatcherTimer _timer;
        /// <summary>
        /// This flag records whether the last applied VisibleProcess call showed the control, so
        /// only a change of state touches the UI.
        /// </summary>
        private bool _visible;

        public Visibility ShowMask
        {
            get
            {
                return (Visibility) base.GetValue(ExIndicatorLoading.ShowMaskProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.ShowMaskProperty, value);
            }
        }

        private static void OnShowContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ExIndicatorLoading instance = d as ExIndicatorLoading;
                if (instance != null)
                {
                    // When content is shown, the spinner gets a top margin of 10, otherwise zero.
                    // This writes the spinner's Margin directly and does not read the
                    // SpinnerMargin property.
                    if (instance.ShowContent == Visibility.Visible)
                    {
                        instance.ImageAwesome_Spinner.Margin = new Thickness(0.0, 10.0, 0.0, 0.0);
                    }
                    else
                    {
                        instance.ImageAwesome_Spinner.Margin = new Thickness(0.0);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error("ExIndicatorLoading::OnShowContentChanged()", exception);
            }
        }

        public Visibility ShowContent
        {
            get
            {
                return (Visibility) base.GetValue(ExIndicatorLoading.ShowContentProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.ShowContentProperty, value);
            }
        }

        public double SpinnerHeight
        {
            get
            {
                return (double) base.GetValue(ExIndicatorLoading.SpinnerHeightProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.SpinnerHeightProperty, value);
            }
        }

        public double SpinnerWidth
        {
            get
            {
                return (double) base.GetValue(ExIndicatorLoading.SpinnerWidthProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.SpinnerWidthProperty, value);
            }
        }

        public Thickness SpinnerMargin
        {
            get
            {
                return (Thickness) base.GetValue(ExIndicatorLoading.SpinnerMarginProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.SpinnerMarginProperty, value);
            }
        }

        private static void OnDelayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ExIndicatorLoading instance = d as ExIndicatorLoading;
                if (instance != null)
                {
                    // _timer is assigned only after InitializeComponent in the constructor, so a
                    // change that arrives earlier finds it null. The constructor then reads the
                    // current Delay itself.
                    if (instance._timer != null)
                    {
                        // A Delay of 250 gives an interval of 250 ms.
                        instance._timer.Interval = new TimeSpan(0, 0, 0, 0, instance.Delay);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error("ExIndicatorLoading::OnDelayChanged()", exception);
            }
        }

        public int Delay
        {
            get
            {
                return (int) base.GetValue(ExIndicatorLoading.DelayProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.DelayProperty, value);
            }
        }

        public Brush SpinnerBackground
        {
            get
            {
                return (Brush) base.GetValue(ExIndicatorLoading.SpinnerBackgroundProperty);
            }
            set
            {
                base.SetValue(ExIndicatorLoading.SpinnerBackgroundProperty, value);
            }
        }

        public ExIndicatorLoading()
        {
            this.InitializeComponent();
            this._timer = new DispatcherTimer();
            // This reads whatever Delay holds at this point, which is 100 unless it was already
            // set.
            this._timer.Interval = new TimeSpan(0, 0, 0, 0, this.Delay);
            this._timer.Tick += new EventHandler(this.tmr_Tick);
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                // The control is revealed only if End has not run before the delay elapsed.
                this.VisibleProcess(true);
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }
            finally
            {
                // Stopping in finally keeps the timer one-shot even if showing the control throws.
                if (this._timer.IsEnabled)
                {
                    this._timer.Stop();
                }
            }
        }

        private void VisibleProcess(bool b)
        {
            try
            {
                lock (this)
                {
                    // Invoke runs the block synchronously on the UI thread, so Begin and End
                    // callers on other threads still update the control safely. On the UI thread
                    // itself, such as from the tick, it runs directly.
                    base.Dispatcher.Invoke((Action) delegate {
                        // Showing an already shown control or hiding a hidden one does nothing,
                        // and the label text is kept in that case.
                        if (this._visible != b)
                        {
                            this._visible = b;
                            if (this._visible)
                            {
                                // This clears progress text left over from an earlier run before
                                // the spinner reappears.
                                this.Label_Content.Content = string.Empty;
                                this.ImageAwesome_Spinner.SpinnerSpin = true;
                                this.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.Label_Content.Content = string.Empty;
                                this.Visibility = Visibility.Collapsed;
                                this.ImageAwesome_Spinner.SpinnerSpin = false;
                            }
                        }
                    }, new object[0]);
                }
            }
            catch (Exception exception)
            {
                Log.Error("VisibleProcess()", exception);
            }
        }

        public void Begin()
        {
            try
            {
                // Stopping first resets the countdown, so a second Begin pushes the reveal back by
                // a full Delay.
                if (this._timer.IsEnabled)
                {
                    this._timer.Stop();
                }
                this._timer.Start();
            }
            catch (Exception exception)
            {
                Log.Error("ExIndicatorLoading::Begin()", exception);
            }
        }

        public void End()
        {
            try
            {
                // Cancelling the pending tick first ensures the control cannot appear after End
                // has returned. VisibleProcess then hides it if it was shown.
                if ((this._timer != null) && this._timer.IsEnabled)
                {
                    this._timer.Stop();
                }
                this.VisibleProcess(false);
            }
            catch (Exception exception)
            {
                Log.Error("ExIndicatorLoading::End()", exception);
            }
        }

        public bool IsBegin()
        {
            try
            {
                // The result is true only while the delay is still counting down. Once the control
                // is shown, the timer has stopped, so this returns false even though the indicator
                // is visible.
                if ((this._timer != null) && this._timer.IsEnabled)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                Log.Error("ExIndicatorLoading::IsBegin()", exception);
                return false;
            }
        }

        public void SetContentPercent(int aCurrentCount, int aMaxCount)
        {
            try
            {
                double num = 0.0;
                string _StrPercent = " 0%";
                // If either count is zero, the text stays " 0%" with a leading space. Otherwise it
                // is the percentage with three decimals: 1 of 3 gives "33.333%" and 3 of 3 gives
                // "100.000%". The decimal separator follows the current culture.
                if ((aCurrentCount == 0) || (aMaxCount == 0))
                {
                    num = 0.0;
                }
                else
                {
                    num = aCurrentCount / ((double) aMaxCount);
                    num *= 100.0;
                    _StrPercent = num.ToString("F3") + "%";
                }
                // The label is set through the dispatcher, so progress can be reported from a
                // worker thread.
                base.Dispatcher.Invoke((Action) (() => this.Label_Content.Content = _StrPercent), new object[0]);
            }
            catch (Exception exception)
            {
                Log.Error("SetContentPercent()", exception);
            }
        }

        public void SetContentCount(int aCurrentCount, int aMaxCount)
        {
            try
            {
                // The counts are shown as given, so 5 and 20 give "5/20", and zero or out-of-range
                // values are not checked.
                string _StrCount = string.Format("{0}/{1}", aCurrentCount, aMaxCount);
                base.Dispatcher.Invoke((Action) (() => this.Label_Content.Content = _StrCount), new object[0]);
            }
            catch (Exception exception)
            {
                Log.Error("SetContentCount()", exception);
            }
        }
    }
}
