/*
 * Shows a busy overlay with a spinner and optional progress text, but only after a configurable
 * delay. Begin restarts a one-shot DispatcherTimer whose Interval follows the Delay property, and
 * when it ticks, Show(true) makes the control visible and the timer stops itself. End cancels a
 * pending tick and hides the control, so work that finishes within Delay milliseconds never shows
 * the overlay. The two SetContent methods format progress text and write it on the UI thread
 * through the Dispatcher, as Show does.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// The look comes from the default style keyed to this type in the static constructor, and this
    /// class itself writes only Content, Spin and its own Visibility, all through Show and the
    /// SetContent methods.
    /// </summary>
    public class JwLoading : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty ShowMaskProperty = DependencyProperty.Register("ShowMask", typeof(Visibility), typeof(JwLoading), new PropertyMetadata(Visibility.Collapsed));
        public Visibility ShowMask { get { return (Visibility)GetValue(ShowMaskProperty); } set { SetValue(ShowMaskProperty, value); } }

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(string), typeof(JwLoading), new PropertyMetadata(string.Empty));
        public string Content { get { return (string)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        public static readonly DependencyProperty SpinProperty = DependencyProperty.Register("Spin", typeof(bool), typeof(JwLoading), new PropertyMetadata(true));
        public bool Spin { get { return (bool)GetValue(SpinProperty); } set { SetValue(SpinProperty, value); } }


        public static readonly DependencyProperty SpinnerHeightProperty = DependencyProperty.Register("SpinnerHeight", typeof(double), typeof(JwLoading), new PropertyMetadata(60.0));
        public double SpinnerHeight { get { return (double)GetValue(SpinnerHeightProperty); } set { SetValue(SpinnerHeightProperty, value); } }

        public static readonly DependencyProperty SpinnerWidthProperty = DependencyProperty.Register("SpinnerWidth", typeof(double), typeof(JwLoading), new PropertyMetadata((double)60));
        public double SpinnerWidth { get { return (double)GetValue(SpinnerWidthProperty); } set { SetValue(SpinnerWidthProperty, value); } }

        public static readonly DependencyProperty SpinnerMarginProperty = DependencyProperty.Register("SpinnerMargin", typeof(Thickness), typeof(JwLoading), new PropertyMetadata(new Thickness(0, 0, 0, 0)));
        public Thickness SpinnerMargin { get { return (Thickness)GetValue(SpinnerMarginProperty); } set { SetValue(SpinnerMarginProperty, value); } }

        public static readonly DependencyProperty SpinnerBackgroundProperty = DependencyProperty.Register("SpinnerBackground", typeof(Brush), typeof(JwLoading), new PropertyMetadata(Brushes.Transparent));
        public Brush SpinnerBackground { get { return (Brush)GetValue(SpinnerBackgroundProperty); } set { SetValue(SpinnerBackgroundProperty, value); } }

        /// <summary>
        /// Delay is in milliseconds, so a value of 500 becomes a 500 ms Interval. Values assigned
        /// after construction, such as from XAML, reach the timer only through this callback.
        /// </summary>
        public static readonly DependencyProperty DelayProperty = DependencyProperty.Register("Delay", typeof(int), typeof(JwLoading), new PropertyMetadata(100, (sender, args) =>
        {
            try
            {
                JwLoading JW = sender as JwLoading;

                if (JW == null)
                {
                    return;
                }

                if (JW._StartTimer != null)
                {
                    JW._StartTimer.Interval = new TimeSpan(0, 0, 0, 0, JW.Delay);
                }
            }
            catch (Exception e)
            {
                Logging.Diagnostics2.AppLog.Error("转换[JWSpinner.Visibility]异常!", e);
            }
        }));
        public int Delay { get { return (int)GetValue(DelayProperty); } set { SetValue(DelayProperty, value); } }

        static JwLoading()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwLoading), new FrameworkPropertyMetadata(typeof(JwLoading)));
        }

        private DispatcherTimer _StartTimer;
        public JwLoading()
        {
            _StartTimer = new DispatcherTimer();
            // At this point Delay still holds its registered default of 100 ms, and later
            // assignments are applied by the Delay callback.
            _StartTimer.Interval = new TimeSpan(0, 0, 0, 0, Delay);
            _StartTimer.Tick += _StartTimerTick;
        }

        private void _StartTimerTick(object sender, EventArgs e)
        {
            try
            {
                Show(true);
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error(ex);
            }
            finally
            {
                // Stopping in finally makes the timer one-shot even when Show throws, so one Begin
                // produces at most one tick.
                if (_StartTimer.IsEnabled)
                {
                    _StartTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Records the last state applied by Show and starts false. Repeated calls with the same
        /// value do nothing, so Content is not cleared again while the overlay is already shown.
        /// </summary>
        private bool _IsVisible;
        private void Show(bool b)
        {
            try
            {
                // Invoke is synchronous, so callers on worker threads wait until the visual
                // state has changed. No lock is held around it: the UI thread may be entering
                // Show from the timer tick at the same time.
                this.Dispatcher.Invoke(new Action(
                     () =>
                     {
                         if (this._IsVisible != b)
                         {
                             this._IsVisible = b;
                             if (this._IsVisible)
                             {
                                 // Content is cleared on every transition, so text set by
                                 // SetContentPercent or SetContentCount before the tick is lost
                                 // when the overlay appears.
                                 Content = string.Empty;
                                 Spin = true;
                                 Visibility = Visibility.Visible;
                             }
                             else
                             {
                                 Content = string.Empty;
                                 Visibility = Visibility.Collapsed;
                                 Spin = false;
                             }
                         }
                     }));
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("ShowMask异常", ex);
            }
        }

        /// <summary>
        /// 动画开始
        /// </summary>
        public void Begin()
        {
            try
            {
                // Stopping before starting resets the countdown, so each Begin postpones the
                // overlay by a full Delay. With Delay at 100, two calls 80 ms apart show it 180 ms
                // after the first call.
                if (this._StartTimer.IsEnabled)
                {
                    this._StartTimer.Stop();
                }

                this._StartTimer.Start();
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("Prilarix ShowMask异常", ex);
            }
        }

        /// <summary>
        /// 动画结束
        /// </summary>
        public void End()
        {
            try
            {
                if (_StartTimer != null && this._StartTimer.IsEnabled)
                {
                    this._StartTimer.Stop();
                }

                // This runs even if the overlay never appeared, and in that case the _IsVisible
                // guard makes it do nothing.
                Show(false);
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("Prilarix ShowMask异常", ex);
            }
        }


        /// <summary>
        /// Reports only a pending delay. Once the tick has shown the overlay the timer is stopped,
        /// so this returns false while the overlay is visible.
        /// </summary>
        public bool IsBegin()
        {
            try
            {
                if (_StartTimer != null && this._StartTimer.IsEnabled)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("Prilarix ShowMask异常", ex);
                return false;
            }
        }

        public void SetContentPercent(int aCurrentCount, int aMaxCount)
        {
            try
            {
                double lTemp = 0;
                string lStrPercent = "0.00%";
                // If either count is zero, the result is "0.00%" with no division. Otherwise 3 of
                // 8 gives 37.5, which is formatted as "37.50%" with the current culture's decimal
                // separator. Counts are not clamped, so 12 of 8 gives "150.00%".
                if (aCurrentCount == 0 || aMaxCount == 0)
                {
                    lTemp = 0;
                }
                else
                {
                    lTemp = (aCurrentCount / (double)aMaxCount) * 100;
                    lStrPercent = lTemp.ToString("0.00") + "%";
                }

                // Invoke runs the write on the UI thread and blocks the caller until it is done,
                // so progress can be reported from a worker thread.
                this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Content = lStrPercent;
                    }));
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("", ex);
            }
        }

        public void SetContentCount(int aCurrentCount, int aMaxCount)
        {
            try
            {
                // Neither count is checked: 3 and 8 give "3/8", and 0 and 0 give "0/0".
                string lStrCount = string.Format("{0}/{1}", aCurrentCount, aMaxCount);
                this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Content = lStrCount;
                    }));
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("", ex);
            }
        }
    }

}
