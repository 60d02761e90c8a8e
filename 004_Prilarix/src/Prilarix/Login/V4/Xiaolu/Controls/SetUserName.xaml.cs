// Written from its callers: LoginRightContainer creates it for EXiaoluView.SetUserName; sets the signed-in user's name
// through QuaveNor.Ellanix.V4.User.SetUser and closes the login window with success.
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
    /// 设置姓名
    /// </summary>
    public partial class SetUserName : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = false;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public SetUserName()
        {
            InitializeComponent();
            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
        }

        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            string userName = this.JwTextBox_UserName.Text;
            if (string.IsNullOrEmpty(userName)) { ShowError("请输入你的姓名"); return; }
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = User.SetUser(userName);
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "设置姓名失败" : res.Header.Msg);
                    return;
                }
                InvokeHelper.Invoke(this, () => (Window.GetWindow(this) as JwWindowPopup)?.Close(true));
            });
        }

        public void SetValue(object data)
        {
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
