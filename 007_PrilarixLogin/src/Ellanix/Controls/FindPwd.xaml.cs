/*
 * Runs the first step of recovering a password by phone. Button_SendSMS_Click checks the mobile
 * number, asks User.SendSms for a code, and stores both the returned code and the number it went
 * to. Button_Submit_Click later compares the typed number and code with those stored values, and
 * sets the verified flag only when every check passes. A one-second DispatcherTimer drives the
 * resend countdown on the UI thread, keeping the send button disabled until _curExpiration reaches
 * zero, when TimerReset enables it again. Each failed check shows a message in Label_Error and
 * ends the handler.
 */
namespace Prilarix.Login.Ellanix.Controls
{
    using App.Conditions;
    using QuaveNor;
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    /// <summary>
    /// FindPwd.xaml 的交互逻辑
    /// </summary>
    public partial class FindPwd : UserControl
    {
        /// <summary>
        /// Countdown length in seconds; TimerReset copies it into _curExpiration before each new
        /// countdown.
        /// </summary>
        int _smsInterval = 60;
        private int _curExpiration = 60;
        private string _smsCode;
        private string _smsMobile;
        /// <summary>
        /// 定时器
        /// </summary>
        DispatcherTimer _timer;
        /// <summary>
        /// Set to true only by Submit after all checks pass, and read through GetIsVerified.
        /// </summary>
        private bool _verifyed;

        internal bool GetIsVerified()
        {
            return _verifyed;
        }

        internal void SetIsVerified(bool value)
        {
            _verifyed = value;
        }


        public FindPwd()
        {
            InitializeComponent();

            //发送验证码
            Button_Submit.Click += Button_Submit_Click;
            Button_SendSMS.Click += Button_SendSMS_Click;
            //定时器
            _timer = new DispatcherTimer(new TimeSpan(0, 0, 0, 1), DispatcherPriority.Normal, timer_Tick, this.Dispatcher);
            // The control starts with the button enabled and the timer stopped; only a successful
            // send starts the countdown.
            TimerReset();



        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        private void Button_SendSMS_Click(object sender, RoutedEventArgs e)
        {
            string mobile = TextBox_Mobile.Text.Trim();
            if (!ConditionHelper.IsNumericStartingWithOne(mobile))
            {
                Label_Error.Content = "请输入格式正确的手机号";
                return;
            }

            // The returned code is kept so Submit can compare it locally; a null or empty result
            // counts as a failed send and starts no countdown.
            _smsCode = User.SendSms(mobile, User.SmsType.FindPwd);
            // The number is stored even when the send fails, but Submit checks _smsCode first.
            _smsMobile = mobile;
            if (string.IsNullOrEmpty(_smsCode))
            {
                Label_Error.Content = "发送验证码失败";
                return;
            }

            OnSMSTimer();
        }

        /// <summary>
        /// 提交 第一步
        /// </summary>
        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_smsCode))
            {
                Label_Error.Content = "请先获取短信验证码";
                return;
            }

            if (!ConditionHelper.IsAllDigits(TextBox_Mobile.Text.Trim()))
            {
                Label_Error.Content = "手机号格式错误";
                return;
            }

            // Rejects the code if the number field was changed after the code was sent to another
            // number.
            if (!TextBox_Mobile.Text.Trim().Equals(_smsMobile))
            {
                Label_Error.Content = "手机号与接收验证码的手机号不一致";
                return;
            }

            string _smsCodeRegister = TextBox_SMS.Text.Trim();
            if (string.IsNullOrEmpty(_smsCodeRegister))
            {
                Label_Error.Content = "短信验证码不能为空";
                return;
            }

            if (!_smsCodeRegister.Equals(_smsCode))
            {
                Label_Error.Content = "验证码错误";
                return;
            }
            SetIsVerified(true);
        }

        #region 定时发送验证码

        private void timer_Tick(object sender, EventArgs e)
        {
            //Interlocked.Decrement 原子操作 阻止采用先读再写操作
            Interlocked.Decrement(ref _curExpiration);
            // With the default of 60, the first tick shows 59 seconds, and the tick that reaches 0
            // resets the button instead.
            if (_curExpiration > 0)
            {
                Button_SendSMS.Content = "重发验证码·" + _curExpiration.ToString() + "秒";
            }
            else
            {
                TimerReset();
            }
        }

        private void OnSMSTimer()
        {
            lock (this)
            {
                Button_SendSMS.Content = "获取验证码";
                Button_SendSMS.IsEnabled = false;
                if (_timer != null)
                {
                    _timer.Stop();
                }
                // Stopping and then starting restarts the interval, so the first tick comes a full
                // second after the send.
                _timer.Start();
            }
        }

        private void TimerReset()
        {
            lock (this)
            {
                // Refills the count so the next send counts down from the full interval.
                _curExpiration = _smsInterval;
                Button_SendSMS.Content = "获取验证码";
                Button_SendSMS.IsEnabled = true;
                if (_timer != null)
                {
                    _timer.Stop();
                }
            }
        }
        #endregion
    }
}
