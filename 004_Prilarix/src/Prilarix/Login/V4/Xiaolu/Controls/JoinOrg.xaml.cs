// Written from its callers: LoginRightContainer creates it for EXiaoluView.JoinOrg; joins an organization by its invite
// key through QuaveNor.Ellanix.V4.Invite.JoinOrgByInviteCode, then goes back to the identity list.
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
    /// 加入组织
    /// </summary>
    public partial class JoinOrg : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = true;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public JoinOrg()
        {
            InitializeComponent();
            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
        }

        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            string inviteKey = this.JwTextBox_InviteKey.Text;
            if (string.IsNullOrEmpty(inviteKey)) { ShowError("请输入邀请码"); return; }
            string userName = this.JwTextBox_UserName.Text;
            if (string.IsNullOrEmpty(userName)) { ShowError("请输入你的姓名"); return; }
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = Invite.JoinOrgByInviteCode(userName, inviteKey);
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "加入组织失败" : res.Header.Msg);
                    return;
                }
                MoveNext(EXiaoluView.SelectIdentity);
            });
        }

        public void SetValue(object data)
        {
            if (data is string inviteKey)
            {
                this.JwTextBox_InviteKey.Text = inviteKey;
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
