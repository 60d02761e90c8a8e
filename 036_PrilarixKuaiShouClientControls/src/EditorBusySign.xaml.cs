/*
 * Shows a spinner only when a busy period lasts longer than 50 ms, and shows a tip label only
 * while BusyText is non-empty. Begin restarts a one-shot DispatcherTimer whose tick reveals the
 * spinner. End stops the timer and hides the spinner. UpdateVisibilty keeps a visible flag so that
 * only real state changes touch the spinner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// EditorBusySign.xaml 的交互逻辑
    /// </summary>
    public partial class EditorBusySign : UserControl
    {
        /// <summary>
        /// The default is an empty string, and the change callback does not run for the default, so
        /// the label keeps its starting state until BusyText is first assigned.
        /// </summary>
        public static readonly DependencyProperty BusyTextProperty = DependencyProperty.Register(
                    "BusyText", typeof(string), typeof(EditorBusySign),
                    new PropertyMetadata("", OnBusyTextChanged));

        /// <summary>
        /// 繁忙提示
        /// </summary>
        public string BusyText
        {
            get { return (string)GetValue(BusyTextProperty); }
            set { SetValue(BusyTextProperty, value); }
        }
        private static void OnBusyTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Null or empty text collapses the label so it takes no layout space. Any other text
            // is copied into the label, which is then shown.
            if ((d as EditorBusySign) is EditorBusySign editorbusysign)
            {
                if (String.IsNullOrEmpty(editorbusysign.BusyText))
                {
                    editorbusysign.Label_Tip.Content = "";
                    editorbusysign.Label_Tip.Visibility = Visibility.Collapsed;
                }
                else
                {
                    editorbusysign.Label_Tip.Content = editorbusysign.BusyText;
                    editorbusysign.Label_Tip.Visibility = Visibility.Visible;
                }
            }
        }
        #region 开启提示
        // 开启显示状态标志（超过指定时间才显示）
        private DispatcherTimer dispatcherTimer;
        /// <summary>
        /// The spinner is shown and the timer is then stopped in finally, so the timer fires at
        /// most once per Begin, even if showing the spinner throws.
        /// </summary>
        private void SignTimerBack(object sender, EventArgs e)
        {
            try
            {
                this.UpdateVisibilty(true);
            }
            catch (Exception ex) { Global.Logger.Error( ex); }
            finally
            {
                if (dispatcherTimer.IsEnabled)
                {
                    dispatcherTimer.Stop();
                }
            }
        }
        /// <summary>
        /// 启动
        /// </summary>
        public EditorBusySign()
        {
            InitializeComponent();
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            // With a 50 ms delay, an End that comes within 50 ms of Begin stops the timer before
            // it ticks, so short operations never flash the spinner.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            dispatcherTimer.Tick += new System.EventHandler(this.SignTimerBack);
        }
        /// <summary>
        /// 启动一个定时器
        /// </summary>
        public void Begin()
        {
            try
            {
                // Stopping and restarting resets the countdown. For example, a second Begin 40 ms
                // after the first moves the reveal to 90 ms after the first call.
                if (dispatcherTimer.IsEnabled)
                {
                    dispatcherTimer.Stop();
                }
                dispatcherTimer.Start();
            }
            catch (Exception ex) { Global.Logger.Error( ex); }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public void End()
        {
            if (dispatcherTimer != null)
            {
                if (dispatcherTimer.IsEnabled)
                {
                    dispatcherTimer.Stop();
                }
            }
            // This runs even if the timer never fired. UpdateVisibilty ignores it when the spinner
            // is already marked hidden.
            this.UpdateVisibilty(false);
        }
        /// <summary>
        /// 更新可见状态
        /// </summary>
        /// <param name="v"></param>
        private void UpdateVisibilty(bool v)
        {
            try
            {
                lock (this)
                {
                    // Repeated calls with the same value do nothing, so the spinner's visibility
                    // is set only on a real transition.
                    if (visible != v)
                    {
                        visible = v;
                        if (visible)
                        {
                            this.ImageAwesome_Spinner.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            this.ImageAwesome_Spinner.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex) { Global.Logger.Error("更新忙碌状态发生异常：", ex); }
        }
        /// <summary>
        /// Holds the last state applied by UpdateVisibilty. It starts false, so an End before any
        /// tick changes nothing.
        /// </summary>
        private bool visible;
        #endregion
    }
}
