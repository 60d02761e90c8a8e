/*
 * Shows a busy spinner only when work outlasts a short delay. Begin starts a 50 ms
 * DispatcherTimer, and its first tick shows the spinner and stops the timer. End stops any pending
 * timer and hides the spinner, so work that finishes within 50 ms never shows it. BusyText is a
 * dependency property, and its change callback fills the tip label or collapses it when the text
 * is empty. _busy holds the spinner state that was last applied, so a repeated SetBusy with the
 * same value does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Baidu.Feed;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.CustomControl
{
    /// <summary>
    /// EditorBusySign.xaml 的交互逻辑
    /// </summary>
    public partial class EditorBusySign : UserControl
    {
        #region 属性

        /// <summary>
        /// Gets or sets the busy text.
        /// </summary>
        /// <value>
        /// The busy text.
        /// </value>
        public string BusyText
        {
            get { return (string)GetValue(BusyTextProperty); }
            set { SetValue(BusyTextProperty, value); }
        }

        public static readonly DependencyProperty BusyTextProperty =
            DependencyProperty.Register("BusyText", typeof(string), typeof(EditorBusySign), new PropertyMetadata("", new PropertyChangedCallback(OnValueChanged)));
        /// <summary>
        /// Runs on every BusyText change; null and "" both clear and collapse the label.
        /// </summary>
        private static void OnValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if (source is EditorBusySign)
            {
                var userControl = source as EditorBusySign;

                if (string.IsNullOrEmpty(userControl.BusyText))
                {
                    userControl.Label_Tip.Content = "";
                    userControl.Label_Tip.Visibility = Visibility.Collapsed;
                }
                else
                {
                    userControl.Label_Tip.Content = userControl.BusyText;
                    userControl.Label_Tip.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion


        #region 变量

        private DispatcherTimer _dt;
        /// <summary>
        /// Spinner state last applied by SetBusy; it starts false, which matches a hidden spinner.
        /// </summary>
        private bool _busy;

        #endregion


        #region 构造方法

        public EditorBusySign()
        {
            InitializeComponent();

            _dt = new DispatcherTimer();
            // 50 ms delay before the spinner appears after Begin.
            _dt.Interval = new TimeSpan(0, 0, 0, 0, 50);
            _dt.Tick += new EventHandler(dt_Tick);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            try
            {
                // Stopping before starting restarts the countdown, so calling Begin again pushes
                // the spinner back by another 50 ms.
                if (_dt.IsEnabled)
                    _dt.Stop();
                _dt.Start();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// 结束
        /// </summary>
        public void End()
        {
            // Safe to call without Begin: the timer check covers an idle timer, and SetBusy(false)
            // does nothing when the spinner is already hidden.
            if (_dt != null && _dt.IsEnabled)
                _dt.Stop();
            SetBusy(false);
        }

        #endregion

        #region 私有方法

        private void dt_Tick(object sender, EventArgs e)
        {
            try
            {
                SetBusy(true);
                // The finally block still runs after this return and stops the timer, so each
                // Begin gives at most one tick.
                return;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                if (_dt.IsEnabled)
                    _dt.Stop();
            }
        }

        void SetBusy(bool busy)
        {
            try
            {
                lock (this)
                {
                    // An unchanged state returns early, so repeated calls do not touch the
                    // spinner's visibility.
                    if (_busy == busy)
                        return;
                    _busy = busy;

                    if (_busy)
                        ImageAwesome_Spinner.Visibility = Visibility.Visible;
                    else
                        ImageAwesome_Spinner.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Err:6082", ex);
            }
        }
        #endregion
    }
}
