// Written from its callers: LoginRightContainer creates it for EXiaoluView.VerifyMobile; the mobile number and SMS code
// it takes are handed to SetPassword, which resets the password with them.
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
    /// 验证手机号（找回密码）
    /// </summary>
    public partial class VerifyMobile : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = true;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public VerifyMobile()
        {
            InitializeComponent();
            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
        }

        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            string mobile = this.JwTextBox_Mobile.Text;
            if (string.IsNullOrEmpty(mobile)) { ShowError("请输入手机号"); return; }
            string code = this.JwTextBox_Code.Text;
            if (string.IsNullOrEmpty(code)) { ShowError("请输入验证码"); return; }
            MoveNext(EXiaoluView.SetPassword, new[] { mobile, code });
        }

        public void SetValue(object data)
        {
            if (data is string mobile)
            {
                this.JwTextBox_Mobile.Text = mobile;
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
