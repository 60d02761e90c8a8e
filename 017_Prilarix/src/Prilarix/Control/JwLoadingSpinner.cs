/*
 * A WPF loading indicator whose look is driven by dependency properties: mask, status text, spin
 * flag, duration, icon, size, margin, brushes and flip. Visibility changes all pass through the
 * private Show(bool), which compares against the isShow flag under a lock and only then applies
 * visibility, spin and cleared text through InvokeOnCheck. DelayShow starts a per-instance
 * DispatcherTimer whose single tick shows the control and stops the timer. EndShow stops that
 * timer before hiding, and changes to Delay update the timer's interval. The SetContent methods
 * format progress text and assign Content through InvokeOnCheck.
 */
using App.Media.Extensions;
using Prilarix.Common;
using Logging;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prilarix.Control
{
    public partial class JwLoadingSpinner : System.Windows.Controls.Control
    {
        /// <summary>
        /// 加载状态的时候是否遮住底下的控件，无法进行交互操作,默认为不遮罩
        /// </summary>
        public static readonly DependencyProperty ShowMaskProperty =
            DependencyProperty.Register(nameof(ShowMask), typeof(bool), typeof(JwLoadingSpinner),
                new PropertyMetadata(false));

        /// <summary>
        /// 获取或者设置 <see cref="ShowMask"/>内容。
        /// </summary>
        public bool ShowMask
        {
            get { return (bool)GetValue(ShowMaskProperty); }
            set { this.SetValue(ShowMaskProperty, value); }
        }

        /// <summary>
        /// 加载状态的时候需要显示的内容或者文字
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(string), typeof(JwLoadingSpinner),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// 获取或者设置 <see cref="Content"/>内容。
        /// </summary>
        public string Content
        {
            // Show(bool) clears this text both when showing and when hiding, so text set by the
            // SetContent methods only lasts until the next real visibility change.
            get { return (string)GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerSpin"/>是否转动。
        /// </summary>
        public static readonly DependencyProperty SpinnerSpinProperty =
            DependencyProperty.Register(nameof(SpinnerSpin), typeof(bool), typeof(JwLoadingSpinner),
                new PropertyMetadata(true));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerSpin"/>内容。
        /// </summary>
        public bool SpinnerSpin
        {
            // Defaults to true; Show(bool) sets it true when revealing the control and false when
            // collapsing it.
            get { return (bool)GetValue(SpinnerSpinProperty); }
            set { this.SetValue(SpinnerSpinProperty, value); }
        }

        /// <summary>
        /// The form 013's ModuleNewCopy calls; hands on to <see cref="SpinnerSpin"/>.
        /// </summary>
        public bool IsSpinning { get => SpinnerSpin; set => SpinnerSpin = value; }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerDuration"/>转一圈的时间。
        /// </summary>
        public static readonly DependencyProperty SpinnerDurationProperty =
            DependencyProperty.Register(nameof(SpinnerDuration), typeof(double), typeof(JwLoadingSpinner),
                new PropertyMetadata((double)2));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerDuration"/>转一圈的时间。
        /// </summary>
        public double SpinnerDuration
        {
            get { return (double)GetValue(SpinnerDurationProperty); }
            set { this.SetValue(SpinnerDurationProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerIcon"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerIconProperty =
            DependencyProperty.Register(nameof(SpinnerIcon), typeof(FontAwesomeIcon), typeof(JwLoadingSpinner),
                new PropertyMetadata(FontAwesomeIcon.Spinner));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerIcon"/>
        /// </summary>
        public FontAwesomeIcon SpinnerIcon
        {
            get { return (FontAwesomeIcon)GetValue(SpinnerIconProperty); }
            set { this.SetValue(SpinnerIconProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerHeight"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerHeightProperty =
            DependencyProperty.Register(nameof(SpinnerHeight), typeof(double), typeof(JwLoadingSpinner),
                new PropertyMetadata((double)60));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerHeight"/>
        /// </summary>
        public double SpinnerHeight
        {
            get { return (double)GetValue(SpinnerHeightProperty); }
            set { this.SetValue(SpinnerHeightProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerWidth"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerWidthProperty =
            DependencyProperty.Register(nameof(SpinnerWidth), typeof(double), typeof(JwLoadingSpinner),
                new PropertyMetadata((double)60));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerWidth"/>
        /// </summary>
        public double SpinnerWidth
        {
            get { return (double)GetValue(SpinnerWidthProperty); }
            set { this.SetValue(SpinnerWidthProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerMargin"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerMarginProperty =
            DependencyProperty.Register(nameof(SpinnerMargin), typeof(Thickness), typeof(JwLoadingSpinner),
                new PropertyMetadata(new Thickness(0, 0, 0, 0)));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerMargin"/>
        /// </summary>
        public Thickness SpinnerMargin
        {
            get { return (Thickness)GetValue(SpinnerMarginProperty); }
            set { this.SetValue(SpinnerMarginProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerBackground"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerBackgroundProperty =
            DependencyProperty.Register(nameof(SpinnerBackground), typeof(Brush), typeof(JwLoadingSpinner),
                new PropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerBackground"/>
        /// </summary>
        public Brush SpinnerBackground
        {
            get { return (Brush)GetValue(SpinnerBackgroundProperty); }
            set { this.SetValue(SpinnerBackgroundProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerForeground"/>。
        /// </summary>
        public static readonly DependencyProperty SpinnerForegroundProperty =
            DependencyProperty.Register(nameof(SpinnerForeground), typeof(Brush), typeof(JwLoadingSpinner),
                new PropertyMetadata(ColorExtensions.ParseBrush("DefaultForegroundBrush")));

        /// <summary>
        /// 获取或者设置 <see cref="SpinnerForeground"/>
        /// </summary>
        public Brush SpinnerForeground
        {
            get { return (Brush)GetValue(SpinnerForegroundProperty); }
            set { this.SetValue(SpinnerForegroundProperty, value); }
        }

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerOrientation"/>是否进行图形翻转。
        /// </summary>
        public static readonly DependencyProperty SpinnerOrientationProperty =
            DependencyProperty.Register(nameof(SpinnerOrientation), typeof(FlipOrientation), typeof(JwLoadingSpinner),
                new PropertyMetadata(FlipOrientation.Normal));

        /// <summary>
        /// 绑定或者设置 <see cref="SpinnerOrientation"/>是否进行图形翻转。
        /// </summary>
        public FlipOrientation SpinnerOrientation
        {
            get { return (FlipOrientation)GetValue(SpinnerOrientationProperty); }
            set { this.SetValue(SpinnerOrientationProperty, value); }
        }

        /// <summary>
        /// Property-changed callback registered on DelayProperty; it pushes the new Delay into the
        /// existing timer so the next DelayShow waits the new length of time.
        /// </summary>
        private static void OnDelayPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwLoadingSpinner obj = d as JwLoadingSpinner;
                if (obj == null)
                {
                    return;
                }

                // The timer is created in the instance constructor, and this guard skips the
                // update if the callback ever runs without one.
                if (obj.myTimer != null)
                {
                    // Delay is taken as milliseconds: a Delay of 250 gives a 250 ms interval. Any
                    // exception from this assignment is caught and logged below instead of
                    // escaping the property system.
                    obj.myTimer.Interval = new TimeSpan(0, 0, 0, 0, obj.Delay);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(OnDelayPropertyChanged), ex);
            }
        }

        /// <summary>
        /// 获取或设置延迟显示的时间,默认为100毫秒
        /// </summary>
        public int Delay
        {
            get { return (int)GetValue(DelayProperty); }
            set { this.SetValue(DelayProperty, value); }
        }

        public static readonly DependencyProperty DelayProperty =
            DependencyProperty.Register(nameof(Delay), typeof(int), typeof(JwLoadingSpinner),
                new PropertyMetadata(100, OnDelayPropertyChanged));

        /// <summary>
        /// Overriding the default style key makes WPF look up this control's own default style and
        /// template by its type instead of the base Control's.
        /// </summary>
        static JwLoadingSpinner()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwLoadingSpinner), new FrameworkPropertyMetadata(typeof(JwLoadingSpinner)));
        }

        /// <summary>
        /// One timer per instance, shared by DelayShow, EndShow, the tick handler and the Delay
        /// callback.
        /// </summary>
        private DispatcherTimer myTimer;
        /// <summary>
        /// Last visibility state requested through Show(bool). It starts false, and a request for
        /// the state already recorded does nothing.
        /// </summary>
        private bool isShow;

        public JwLoadingSpinner()
        {
            myTimer = new DispatcherTimer();
            // Delay is read at construction, normally the 100 ms default; values assigned later
            // reach the timer through OnDelayPropertyChanged.
            myTimer.Interval = new TimeSpan(0, 0, 0, 0, Delay);
            myTimer.Tick += new EventHandler(MyTimer_Tick);
        }

        /// <summary>
        /// Runs once after DelayShow's wait. The stop in finally makes the timer one-shot even if
        /// Show throws, so the control is not re-shown every interval.
        /// </summary>
        private void MyTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                Show(true);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(ex);
            }
            finally
            {
                if (myTimer.IsEnabled)
                {
                    myTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Shared by Show, Hide, EndShow and the timer tick. The flag decides whether anything
        /// changes, and the UI updates run only on a real transition.
        /// </summary>
        private void Show(bool val)
        {
            try
            {
                bool needact = false;
                // The lock makes the compare-and-set on isShow atomic when calls come from several
                // threads, so only the caller that flips the flag schedules UI work.
                lock (this)
                {
                    if (isShow != val)
                    {
                        isShow = val;
                        needact = true;
                    }
                }

                if (needact)
                {
                    // The closure reads the isShow field when it runs, not the val passed in, so a
                    // later call that flips the flag first has its state applied.
                    this.InvokeOnCheck(() =>
                    {
                        Action action = () =>
                        {
                            if(isShow)
                            {
                                // Clearing the text keeps stale progress from a previous run from
                                // appearing; spinning is switched on before the control becomes
                                // visible.
                                this.Content = string.Empty;
                                this.SpinnerSpin = true;
                                this.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                this.Content = string.Empty;
                                // When hiding, the control is collapsed first and spinning stops
                                // after, so no frame shows a visible, stopped spinner.
                                this.Visibility = Visibility.Collapsed;
                                this.SpinnerSpin = false;
                            }
                        };
                        action();
                    }, nameof(Show));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(Show), ex);
            }
        }

        /// <summary>
        /// Writes progress as a percentage with two decimals. For example, 3 of 8 gives 37.50%. If
        /// either count is zero the text stays "0.00%", which also avoids dividing by zero.
        /// </summary>
        public void SetContentPercent(int aCurrentCount, int aMaxCount)
        {
            try
            {
                double _percent = 0;
                string _StrPercent = "0.00%";
                if (aCurrentCount == 0 || aMaxCount == 0)
                {
                    _percent = 0;
                }
                else
                {
                    // The cast to double avoids integer division; 3 / 8 in ints would give 0.
                    _percent = (aCurrentCount / (double)aMaxCount) * 100;
                    _StrPercent = _percent.ToString("0.00") + "%";
                }

                // The string is computed on the calling thread, and only the assignment to Content
                // goes through InvokeOnCheck.
                this.InvokeOnCheck(() =>
                {
                    this.Content = _StrPercent;
                }, "SetContent");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SetContent", ex);
            }
        }

        public void SetContentCount(int aCurrentCount, int aMaxCount)
        {
            try
            {
                // Shows the raw counts without checking them, for example 3 and 8 give "(3/8)"; a
                // current count above the maximum is shown as is.
                string _StrCount = string.Format("({0}/{1})", aCurrentCount, aMaxCount);

                this.InvokeOnCheck(() =>
                {
                    this.Content = _StrCount;
                }, "SetContent");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("ZLSetContent", ex);
            }
        }

        /// <summary>
        /// Sets arbitrary text. Because Show(bool) clears Content on each transition, text meant to
        /// be seen should be set after the control is shown.
        /// </summary>
        public void SetContent(string aContent)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    this.Content = aContent;
                }, "SetContent");
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("SetContent", ex);
            }
        }

        /// <summary>
        /// Shows at once without touching the timer; a delayed show still pending later calls
        /// Show(true) again, which does nothing because isShow is already true.
        /// </summary>
        public void Show()
        {
            Show(true);
        }

        /// <summary>
        /// Hides at once but leaves a pending delayed show running, so its tick can still reveal
        /// the control afterwards; EndShow stops the timer first.
        /// </summary>
        public void Hide()
        {
            Show(false);
        }

        /// <summary>
        /// 延迟一定时间后开始加载
        /// </summary>
        public void DelayShow()
        {
            try
            {
                // Stopping before starting restarts the countdown, so each call pushes the show
                // out by a full Delay. With Delay 100, calls at 0 ms and 80 ms show the control at
                // about 180 ms.
                if (myTimer.IsEnabled)
                {
                    myTimer.Stop();
                }
                myTimer.Start();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(DelayShow), ex);
            }
        }

        /// <summary>
        /// 结束加载显示
        /// </summary>
        public void EndShow()
        {
            try
            {
                // The timer is stopped before hiding so a pending tick cannot re-show the control
                // afterwards. If work finishes before Delay elapses, the spinner never appears.
                if (myTimer != null && myTimer.IsEnabled)
                {
                    myTimer.Stop();
                }
                Show(false);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(nameof(EndShow), ex);
            }
        }
    }
}
