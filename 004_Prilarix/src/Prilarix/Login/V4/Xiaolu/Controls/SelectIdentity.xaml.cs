// Written from its callers: LoginRightContainer creates it for EXiaoluView.SelectIdentity; lists the user's organizations
// (QuaveNor.Ellanix.V4.Organization), switches to the chosen one and closes the login window with success.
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
    /// 选择身份
    /// </summary>
    public partial class SelectIdentity : UserControl, IView<EXiaoluView>
    {
        public bool CanBack { get; set; } = false;

        public event Action<EXiaoluView, object> MoveNextEvent;

        public SelectIdentity()
        {
            InitializeComponent();
            this.Loaded += Identity_Loaded;
            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
            this.JwButton_CreateOrg.Click += (s, e) => MoveNext(EXiaoluView.CreateOrg);
            this.JwButton_JoinOrg.Click += (s, e) => MoveNext(EXiaoluView.JoinOrg);
        }

        private void Identity_Loaded(object sender, RoutedEventArgs e)
        {
            LoadIdentities();
        }

        /// <summary>
        /// Lists the signed-in user's organizations.
        /// </summary>
        private void LoadIdentities()
        {
            ShowError();
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = Organization.GetOrganizations();
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "获取组织列表失败" : res.Header.Msg);
                    return;
                }
                InvokeHelper.Invoke(this, () =>
                {
                    this.ListBox_Identity.ItemsSource = res.Data;
                    this.ListBox_Identity.SelectedIndex = res.Data?.FindIndex(c => c.OrgId == User.OrgId) ?? -1;
                });
            });
        }

        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            ShowError();
            var org = this.ListBox_Identity.SelectedItem as Organization.GetData;
            if (org == null) { ShowError("请选择身份"); return; }
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                var res = Organization.SwitchOrganization(org.OrgId);
                if (res.Status != ResutStatus.Success)
                {
                    ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "切换组织失败" : res.Header.Msg);
                    return;
                }
                // Fills User.OrgId, UserId and UId, which the container reads when the window closes.
                Organization.GetCurrentOrganization();
                // A user without a name sets it first; the window closes from SetUserName then.
                if (string.IsNullOrEmpty(User.UName))
                {
                    MoveNext(EXiaoluView.SetUserName);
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
