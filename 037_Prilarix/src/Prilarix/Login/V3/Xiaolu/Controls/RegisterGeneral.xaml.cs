/*
 * Drives the SMS-verification step of registration and displays the phone number whenever it is
 * set. Clicking the send button requests an SMS for that number, and a non-empty reply locks the
 * button behind a one-second dispatcher timer that counts down from 60. When the count reaches
 * zero, the timer stops, the count is refilled from SMSsendcount and the button is re-enabled.
 * IsAgreed switches the closing label and the submit-button text between two fixed wordings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// RegisterGeneral.xaml 的交互逻辑
    /// </summary>
    public partial class RegisterGeneral : UserControl
    {
        //全局SMS发送语音次数锁定
        private int SMSsendcount = 60;
        //SMS发送语音次数
        private int _SMS_Count = 60;
        //短信发送间隙
        private System.Windows.Threading.DispatcherTimer dispatcherTimerSMS;
        //是否安全提示
        private bool _Mode = false;

        private string _PhoneNum;
        internal string MobileNumber
        {
            get { return _PhoneNum; }
            set
            {
                _PhoneNum = value;
                Label_Mobile.Content = _PhoneNum;
            }
        }
        private string _Ticket;
        /// <summary>
        /// Holds whatever SendSms returned; the send handler treats an empty or null value as a
        /// failed send.
        /// </summary>
        internal string SmsCode { get => _Ticket; set => _Ticket = value; }
        internal bool IsAgreed
        {
            get => _Mode;
            set
            {
                _Mode = value;
                if (_Mode)
                {
                    Label_End.Content = "我们将保护您的个人隐私";
                    Button_Submit.Content = "注册";
                }
                else
                {
                    Label_End.Content = "后续忘记密码仍需通过验证";
                    Button_Submit.Content = "确定";
                }
            }
        }

        public RegisterGeneral()
        {
            InitializeComponent();

            this.Initialized();
        }

        void Initialized()
        {
            //短信发送
            this.Button_SendSMS.Click += Button_SendSMS_Click;

            this.Button_Agreement.Click += Button_Agreement_Click;

            // Created on this control's dispatcher, so Tick runs on the UI thread and can update
            // the button directly; the timer is not started here.
            this.dispatcherTimerSMS = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromSeconds(1), System.Windows.Threading.DispatcherPriority.Normal, Tick, this.Dispatcher);

            // Puts the button into its enabled, idle state with a full count before any SMS is
            // sent.
            TimeReset();
        }

        private void Button_Agreement_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://agreement.example/index.html");
            }
            catch (Exception ex)
            {
                Logging.Loggers.PrimaryLog.Error("隐私政策网页草链接出错", ex);
            }
        }

        //发送短信SMS
        private void Button_SendSMS_Click(object sender, RoutedEventArgs e)
        {
            //发送短信
            this.SmsCode = Prilarix.Login.V3.Xiaolu.Api.User.SendSms(this.MobileNumber, QuaveNor.Ellanix.User.SmsType.Register);

            //反馈信息
            if (string.IsNullOrEmpty(this.SmsCode))
            {
                this.Label_Error.Content = "短信发送失败，请重试！";
                return;
            }
            else
            {
                //开始倒数计时
                TimeDispatch();
            }
        }
        //定时器事件
        private void Tick(object sender, EventArgs e)
        {
            //自减时间
            Interlocked.Decrement(ref this._SMS_Count);
            // Example: starting at 60, the first tick drops the count to 59 and shows 59 seconds;
            // the sixtieth tick reaches 0 and hands over to TimeReset, which stops the timer and
            // refills the count.
            if (this._SMS_Count > 0)
            {
                this.Button_SendSMS.Content = "等待" + this._SMS_Count + "秒发送";
            }
            else
            {
                TimeReset();
            }
        }

        //倒数信息-发送
        private void TimeDispatch()
        {
            lock (this)
            {
                this.Button_SendSMS.Content = "等待60秒发送";
                this.Button_SendSMS.IsEnabled = false;

                // Stopping before starting restarts the one-second interval; the count is not
                // refilled here, so the countdown continues from the value TimeReset last set.
                if (this.dispatcherTimerSMS != null) this.dispatcherTimerSMS.Stop();
                this.dispatcherTimerSMS.Start();
            }


        }
        //倒数信息-重置
        private void TimeReset()
        {
            lock (this)
            {
                this._SMS_Count = this.SMSsendcount;
                this.Button_SendSMS.Content = "等待60秒发送";
                this.Button_SendSMS.IsEnabled = true;

                if (this.dispatcherTimerSMS != null) this.dispatcherTimerSMS.Stop();

            }

        }
    }
}
