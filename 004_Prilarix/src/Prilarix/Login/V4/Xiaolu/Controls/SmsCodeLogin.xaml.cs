// Written from its callers: LoginRightContainer creates it for EXiaoluView.SmsCodeLogin and, when the login
// window closes with success, reads JwComboBox_Mobile and JwCheckBox_AutoLogin. Signs in with the mobile
// number and the SMS code through QuaveNor.Ellanix.V4.Logon.Login.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Control;
using Prilarix.Login.V4.Interface;
using Prilarix.Login.V4.Xiaolu.Enum;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Login.V4.Xiaolu.Controls
{
    /// <summary>
    /// 短信验证码登录
    /// </summary>
    public partial class SmsCodeLogin : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = true;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public SmsCodeLogin()
        {
            InitializeComponent();
            var users = Config.GetUserLocalList();
            this.JwComboBox_Mobile.ItemsSource = users.Select(c => new JwComboBoxItem() { Key = c.UserName, Value = c.UserName }).ToList();
            this.JwComboBox_Mobile.Text = users.FirstOrDefault()?.UserName ?? string.Empty;
            this.JwButton_Login.Click += JwButton_Login_Click;
            this.JwButton_PasswordLogin.Click += (s, e) => MoveNext(EXiaoluView.PasswordLogin, this.JwComboBox_Mobile.Text);
        }

        private void JwButton_Login_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            string mobile = this.JwComboBox_Mobile.Text;
            if (string.IsNullOrEmpty(mobile)) { ShowError("请输入手机号"); return; }
            string code = this.JwTextBox_Code.Text;
            if (string.IsNullOrEmpty(code)) { ShowError("请输入验证码"); return; }
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = Logon.Login(new LoginInfo() { UserName = mobile, Code = code });
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "登录失败" : res.Header.Msg);
                    return;
                }
                MoveNext(EXiaoluView.SelectIdentity);
            });
        }

        public void SetValue(object data)
        {
            if (data is string mobile)
            {
                this.JwComboBox_Mobile.Text = mobile;
            }
        }

        /// <summary>
        /// A null or empty error hides the label; any text shows it.
        /// </summary>
        private void ShowError(string error = null)
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.JwLabel_ErrorTip.Content = error;
                this.JwLabel_ErrorTip.Visibility = string.IsNullOrEmpty(error) ? Visibility.Collapsed : Visibility.Visible;
            });
        }

        /// <summary>
        /// Asks the container for the next view, on the UI thread.
        /// </summary>
        private void MoveNext(EXiaoluView view, object value = null)
        {
            InvokeHelper.Invoke(this, () => MoveNextEvent?.Invoke(view, value));
        }
    }
}
