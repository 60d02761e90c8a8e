/*
 * Result page of the trial popup. SetAuditting chooses between two states. One is an
 * already-queued message with a plain close button. The other is a success message that starts a
 * one-second timer. Each tick relabels the close button with the remaining count, and the window
 * closes once the count reaches zero. The close button closes the window at any time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// ApplySuccess.xaml 的交互逻辑
    /// </summary>
    public partial class ApplySuccess : UserControl
    {
        /// <summary>
        /// The timer fires every second once started and runs until timer_Tick stops it.
        /// </summary>
        private Timer timer = new Timer(1000); //1000毫秒触发一次    
        /// <summary>
        /// The {0} placeholder is filled with the seconds remaining on each tick.
        /// </summary>
        private string completeButtonString = "关  闭（{0}）";
        /// <summary>
        /// Countdown start value. The first two ticks show 2 and then 1, and the third tick, about
        /// three seconds after start, closes the window.
        /// </summary>
        private int secondTimeout = 2;       
        public ApplySuccess()
        {
            InitializeComponent();
            this.JwButton_Complete.Click += button_complete_Click;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button_complete_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAuditting(bool isAuditting = false)
        {
            if (isAuditting)
            {
                this.TextBlock_AppState_Title.Text = "已在申请队列中";
                this.JwButton_Complete.Content = "关  闭";
            }
            else
            {
                this.TextBlock_AppState_Title.Text = "申请成功";
                timer.Elapsed += timer_Tick; //Timer控件Elapsed事件名        
                timer.Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_Tick(object sender, ElapsedEventArgs e)
        {
            if (secondTimeout <= 0)
            {    //然后停止计数器    
                timer.Stop();
                timer.Close();
                // System.Timers.Timer raises Elapsed on a pool thread, so access to the window and
                // the button goes through Dispatcher.Invoke to the UI thread.
                this.Dispatcher.Invoke(new Action(delegate
                {
                    Window.GetWindow(this).Close();
                }));
            }

            this.Dispatcher.Invoke(new Action(delegate
            {
                this.JwButton_Complete.Content = string.Format(completeButtonString, secondTimeout);
            }));
            secondTimeout = secondTimeout - 1;
        }
    }
}
