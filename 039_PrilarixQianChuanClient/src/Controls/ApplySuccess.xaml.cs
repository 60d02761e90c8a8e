/*
 * Shows the outcome of a trial application. In the success state it starts a one-second
 * System.Timers.Timer countdown that relabels the complete button and then closes the window. In
 * the auditing state it only changes the texts and leaves closing to the button. Timer ticks run
 * off the UI thread, so every control access goes through the Dispatcher.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ApplySuccess.xaml 的交互逻辑
    /// </summary>
    public partial class ApplySuccess : System.Windows.Controls.UserControl
    {
        private Timer Timer;

        /// <summary>
        /// 显示的字符串格式
        /// </summary>
        private string StrFormat;

        /// <summary>
        /// 倒计时秒数
        /// </summary>
        private int Seconds = 2;

        public ApplySuccess()
        {
            InitializeComponent();
            Timer= new Timer(1000);
            StrFormat = "关闭（{0}）";
            // With the 1000 ms interval, tick one shows 关闭（2） and tick two shows 关闭（1）. Tick three
            // finds Seconds at 0 and closes, about three seconds after start.
            Seconds = 2;
            this.JwButton_Complete.Click += OnClose;
        }

        private void OnClose(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 设置申请状态
        /// </summary>
        /// <param name="isAuditting">是否是正在审核中的状态（默认false,非审核中的状态）</param>
        public void SetAuditting(bool isAuditting = false)
        {
            if (isAuditting)
            {
                this.TextBlock_AppState_Title.Text = "已申请，审核中...";
                this.JwButton_Complete.Content = "完成";
            }
            else
            {
                this.TextBlock_AppState_Title.Text = "申请成功";
                // Only the success state attaches the tick handler and starts the countdown.
                Timer.Elapsed += Timer_Elapsed;
                Timer.Start(); // 启动倒计时
            }
        }

        /// <summary>
        /// 计时器每1秒事件,倒计时自动关闭窗口
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (Seconds <= 0)
            {
                Timer.Stop();
                Timer.Close();
                // The window lookup and Close must run on the UI thread; ?. skips the close when
                // the control is no longer hosted in a window.
                this.Dispatcher.Invoke(new Action(() => Window.GetWindow(this)?.Close()));
                return;
            }
            // Invoke waits for the UI update, so the label shows the current value before the
            // decrement below.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.JwButton_Complete.Content = String.Format(StrFormat, Seconds);
            }));
            Seconds--;
        }
    }
}
