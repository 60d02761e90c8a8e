/*
 * Final view of the trial flow, shown by ApplyForATrial after SetAuditting picks its state. In the
 * under-review state it waits for the button click. Otherwise a one-second timer counts down on
 * the button text and then closes the host window. Timer ticks run off the UI thread, so every UI
 * change goes through the Dispatcher.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ApplySuccess.xaml 的交互逻辑
    /// </summary>
    public partial class ApplySuccess : UserControl
    {
        private Timer relandTime;
        private string timeMessage;
        /// <summary>
        /// Seconds left, decremented once per tick. Starting from 2, the button shows 2 and then 1,
        /// and the third tick, where the value has reached 0, stops the timer and closes the
        /// window.
        /// </summary>
        private int autoRelandTime;
        public ApplySuccess()
        {
            relandTime = new Timer(1000);
            timeMessage = "剩余{0}秒关闭界面";
            autoRelandTime = 2;
            InitializeComponent();
            JwButton_Complete.Click += JwButton_Complete_Click;
        }


        private void JwButton_Complete_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        public void SetAuditting(bool isAuditting = false)
        {
            if (isAuditting)
            {
                TextBlock_AppState_Title.Text = "申请已提交，正在审核中...";
                JwButton_Complete.Content = "确定";
            }
            else
            {
                TextBlock_AppState_Title.Text = "申请已提交";
                // Only this branch starts the countdown; the under-review branch leaves the window
                // open until the button is clicked.
                relandTime.Elapsed += RelandTime_Elapsed;
                relandTime.Start();
            }
        }
        private void RelandTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (autoRelandTime <= 0)
            {
                relandTime.Stop();
                relandTime.Close();
                this.Dispatcher.Invoke(new Action(() => Window.GetWindow(this).Close()));
            }
            this.Dispatcher.Invoke(new Action(() =>
            {
                JwButton_Complete.Content = string.Format(timeMessage, autoRelandTime);
            }));
            autoRelandTime--;
        }
    }
}
