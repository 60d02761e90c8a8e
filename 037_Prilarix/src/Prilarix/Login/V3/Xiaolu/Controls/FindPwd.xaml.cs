/*
 * Handles the SMS step of password recovery. Sending requests a code for the typed mobile number
 * and keeps the returned code. A one-second DispatcherTimer then drives a 60-second countdown
 * while the send button is disabled. Submitting compares the user's code with the stored one and
 * sets IsSmsVerified on a match. Send must succeed before submit can pass, because submit rejects
 * an empty stored code.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Validation;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// Interaction logic for FindPwd.xaml
    /// </summary>
    public partial class FindPwd : UserControl
    {
        public FindPwd()
        {
            InitializeComponent();

            this.Button_Submit.Click += new RoutedEventHandler(Button_Click_Find);
            this.Button_SendSMS.Click += new RoutedEventHandler(Button_Click_Send);
            // The timer is created stopped. Each one-second interval fires OnTimerTick on this
            // control's dispatcher, so ticks run on the UI thread and can update the button.
            _timer = new DispatcherTimer(new TimeSpan(0, 0, 0, 1), System.Windows.Threading.DispatcherPriority.Normal, new EventHandler(OnTimerTick), this.Dispatcher);

            ResetCountDown();
        }

        #region PrivateMember

        private DispatcherTimer _timer;

        /// <summary>
        /// _count is the countdown length in seconds; ResetCountDown copies it back into
        /// _countDown.
        /// </summary>
        private int _count = 60;
        private int _countDown = 60;

        private string smsCode_Server;

        #endregion PrivateMember

        #region PublicProperty

        internal bool IsSmsVerified { get; set; } = false;

        #endregion

        #region UIEvent

        private void Button_Click_Send(object sender, RoutedEventArgs e)
        {
            string mobile = this.TextBox_Mobile.Text.Trim();
            if (!NumericValidator.IsDigitsStartingWithOne(mobile))
            {
                this.Label_Error.Content = "您输入的手机号码有误";
                return;
            }
            // The returned string is kept as the expected code. Null or empty means the send
            // failed, and no countdown starts.
            smsCode_Server = Api.User.SendSms(mobile, QuaveNor.Ellanix.User.SmsType.ResetPwd);
            if (string.IsNullOrEmpty(smsCode_Server))
            {
                this.Label_Error.Content = "获取验证码失败";
                return;
            }
            OpenCountDown();
        }

        private void Button_Click_Find(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(smsCode_Server))
            {
                this.Label_Error.Content = "请先获取手机验证码"; ;
                return;
            }
            if (!NumericValidator.AllDigits(this.TextBox_Mobile.Text.Trim()))
            {
                this.Label_Error.Content = "您输入的手机号码有误";
                return;
            }
            string smsCode_User = this.TextBox_SMS.Text.Trim();
            if (string.IsNullOrEmpty(smsCode_User))
            {
                this.Label_Error.Content = "请先输入验证码";
                return;
            }
            // string.Equals here is an ordinal, case-sensitive comparison against the code that
            // SendSms returned.
            if (!smsCode_User.Equals(smsCode_Server))
            {
                this.Label_Error.Content = "验证码有误";
                return;
            }
            // Once set, this stays true; a later mismatch does not clear it.
            IsSmsVerified = true;
        }
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Example: after OpenCountDown, the first tick takes 60 to 59 and shows 59s. The
            // sixtieth tick reaches 0, and ResetCountDown re-enables the button.
            System.Threading.Interlocked.Decrement(ref _countDown);
            if (_countDown > 0)
            {
                this.Button_SendSMS.Content = ("重新发送(") + _countDown + "s)";
            }
            else
            {
                ResetCountDown();
            }
        }
        #endregion

        #region Tools

        private void OpenCountDown()
        {
            lock (this)
            {
                this.Button_SendSMS.Content = ("发送验证码");
                this.Button_SendSMS.IsEnabled = false;
                if (_timer != null)
                {
                    _timer.Stop();
                }
                // Calling Stop before Start restarts the one-second interval from now.
                _timer.Start();
            }
        }

        private void ResetCountDown()
        {
            lock (this)
            {
                _countDown = _count;
                this.Button_SendSMS.Content = ("发送验证码");
                this.Button_SendSMS.IsEnabled = true;
                if (_timer != null)
                {
                    _timer.Stop();
                }
            }
        }
        #endregion

    }
}
