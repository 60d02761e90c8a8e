// Written from its callers: LoginRightContainer creates it for EXiaoluView.PasswordLogin and, when the
// login window closes with success, reads JwComboBox_Mobile, PasswordBox_Password, JwCheckBox_AutoLogin
// and JwCheckBox_RemeberPwd. Signs in through QuaveNor.Ellanix.V4.Logon.Login.
using System;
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
    /// 账号密码登录
    /// </summary>
    public partial class PasswordLogin : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = true;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public PasswordLogin()
        {
            InitializeComponent();
            // The remembered accounts, most recent first; a remembered password fills the box.
            var users = Config.GetUserLocalList();
            this.JwComboBox_Mobile.ItemsSource = users.Select(c => new JwComboBoxItem() { Key = c.UserName, Value = c.UserName }).ToList();
            var last = users.FirstOrDefault();
            if (last != null)
            {
                this.JwComboBox_Mobile.Text = last.UserName;
                this.JwCheckBox_AutoLogin.IsChecked = last.IsAutoLogin;
                this.JwCheckBox_RemeberPwd.IsChecked = last.IsRemeberPwd;
                if (last.IsRemeberPwd)
                {
                    this.PasswordBox_Password.Password = last.UserPassword;
                }
            }
            this.JwButton_Login.Click += JwButton_Login_Click;
            this.JwButton_SmsCodeLogin.Click += (s, e) => MoveNextEvent?.Invoke(EXiaoluView.SmsCodeLogin, null);
            this.JwButton_ForgetPwd.Click += (s, e) => MoveNextEvent?.Invoke(EXiaoluView.VerifyMobile, null);
        }

        private void JwButton_Login_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            string mobile = this.JwComboBox_Mobile.Text;
            if (string.IsNullOrEmpty(mobile)) { ShowError("请输入手机号"); return; }
            string password = this.PasswordBox_Password.Password;
            if (string.IsNullOrEmpty(password)) { ShowError("请输入密码"); return; }
            this.JwButton_Login.IsEnabled = false;
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = Logon.Login(new LoginInfo() { UserName = mobile, Password = password });
                InvokeHelper.Invoke(this, () => this.JwButton_Login.IsEnabled = true);
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "登录失败" : res.Header.Msg);
                    return;
                }
                InvokeHelper.Invoke(this, () => MoveNextEvent?.Invoke(EXiaoluView.SelectIdentity, null));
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
    }
}
