/*
 * Runs the SMS-code step of registration. The send button requests a code for the stored mobile
 * number, keeps the returned token, then locks itself for a 60-second countdown. A one-second
 * DispatcherTimer on this control's dispatcher decrements _Count and relabels the button each
 * tick. When the count reaches zero, the unlock step resets the count, re-enables the button and
 * stops the timer. SetMobile must be called before the button is clicked, and GetSmsToken reads
 * the token back.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Threading;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using QuaveNor;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// RegisterGeneral.xaml 的交互逻辑
    /// </summary>
    public partial class RegisterGeneral : UserControl
    {
        /// <summary>
        /// Countdown length in seconds; _Count is set back to this on every unlock.
        /// </summary>
        private int _Count_Send = 60;
        private int _Count = 60;
        private System.Windows.Threading.DispatcherTimer NoticeTime;
        private string _mobile;
        private string _smsToken;

        internal string GetMobile()
        {
            return this._mobile;
        }
        internal void SetMobile(string value)
        {
            this._mobile = value;
        }
        internal string GetSmsToken()
        {
            return this._smsToken;
        }
        internal void SetSmsToken(string value)
        {
            this._smsToken = value;
        }
        public RegisterGeneral()
        {
            this._Count = this._Count_Send;
            InitializeComponent();
            this._EventBind();
        }


        private void _EventBind()
        {
            Button_SendSMS.Click += new RoutedEventHandler(MWIN_sendSMS_Click);

            #region 短信定时器
            // Ticks on this control's dispatcher, so the tick handler can change the button
            // directly without marshalling.
            this.NoticeTime = new DispatcherTimer(new TimeSpan(0, 0, 0, 1),
            DispatcherPriority.Normal, new EventHandler(dispatcherTimer_Tick), this.Dispatcher);
            #endregion

            // Stops the timer and sets the button's starting label, enabled state and count before
            // any click.
            this.unLockButton_SendSMS();
        }

        /// <summary>
        /// 发送验证码事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MWIN_sendSMS_Click(object sender, RoutedEventArgs e)
        {
            this.SetSmsToken(User.SendSms(this.GetMobile(), User.SmsType.Register));

            // A null or empty token means no code was sent; the button stays enabled and no
            // countdown starts.
            if (string.IsNullOrEmpty(this.GetSmsToken()))
            {
                this.Label_Error.Content = "已达最发送上限，请稍后处理。";
                return;
            }
            this.lockButton_SendSMS();
        }
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Worked example: after a lock _Count is 60, so the first tick shows 59s and the
            // sixtieth tick reaches 0 and unlocks.
            Interlocked.Decrement(ref this._Count);
            if (this._Count > 0)
            {
                this.Button_SendSMS.Content = "重发短信(" + this._Count.ToString() + "s)";
            }
            else
            {
                this.unLockButton_SendSMS();
            }
        }

        /// <summary>
        /// 锁定短信发送按钮
        /// </summary>
        private void lockButton_SendSMS()
        {
            // Locking does not reset _Count; it relies on the last unlock having set it back to
            // _Count_Send. Stopping before starting restarts the one-second interval.
            lock (this)
            {
                this.Button_SendSMS.Content = "重发短信(1min)";
                this.Button_SendSMS.IsEnabled = false; //按钮颜色
                if (this.NoticeTime != null)
                {
                    this.NoticeTime.Stop();
                }
                this.NoticeTime.Start();
            }
        }

        /// <summary>
        /// 注销短信发送按钮
        /// </summary>
        private void unLockButton_SendSMS()
        {
            lock (this)
            {
                this._Count = this._Count_Send;
                this.Button_SendSMS.Content = "短信验证码";
                this.Button_SendSMS.IsEnabled = true; //按钮颜色
                if (this.NoticeTime != null)
                {
                    this.NoticeTime.Stop();
                }
            }
        }
    }
}
