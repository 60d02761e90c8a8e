// Written from its callers: LoginRightContainer creates it for EXiaoluView.SetPassword; takes the mobile number and SMS
// code from VerifyMobile and resets the password through QuaveNor.Ellanix.V4.Password.EditPasswordUsingSmsCode.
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
    /// 设置新密码
    /// </summary>
    public partial class SetPassword : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = true;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public SetPassword()
        {
            InitializeComponent();
            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
        }

        /// <summary>
        /// Mobile number and SMS code handed on by VerifyMobile.
        /// </summary>
        private string[] _mobileCode;

        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            if (_mobileCode == null || _mobileCode.Length < 2) { ShowError("请先验证手机号"); return; }
            string password = this.PasswordBox_Password.Password;
            if (string.IsNullOrEmpty(password)) { ShowError("请输入新密码"); return; }
            if (password != this.PasswordBox_PasswordAgain.Password) { ShowError("两次输入的密码不一致"); return; }
            string mobile = _mobileCode[0];
            string code = _mobileCode[1];
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = QuaveNor.Ellanix.V4.Password.EditPasswordUsingSmsCode(mobile, code, password);
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "设置密码失败" : res.Header.Msg);
                    return;
                }
                MoveNext(EXiaoluView.PasswordLogin, mobile);
            });
        }

        public void SetValue(object data)
        {
            if (data is string[] mobileCode)
            {
                _mobileCode = mobileCode;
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
