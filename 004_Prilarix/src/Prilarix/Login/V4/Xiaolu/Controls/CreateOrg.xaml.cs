/*
 * Collects an organisation name and the user's name, creates the organisation on a worker thread
 * and closes the hosting popup on success. If a callback was set through SetValue, it sends a
 * create-only request and passes the new OrgId to that callback; otherwise the full create request
 * runs. Errors from either request appear in the error label, and all UI changes are marshalled
 * back through InvokeHelper.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Prilarix.Control;
using Prilarix.Login.V4.Interface;
using Prilarix.Login.V4.Xiaolu.Enum;

namespace Prilarix.Login.V4.Xiaolu.Controls
{
    /// <summary>
    /// CreateOrg.xaml 的交互逻辑
    /// </summary>
    public partial class CreateOrg : UserControl, IView<EXiaoluView>
    {
        /// <summary>
        /// Set by SetValue; when non-null it selects the create-only path.
        /// </summary>
        private Action<object> _joinCallback;
        public bool CanBack { get; set; } = true;

        public CreateOrg()
        {
            InitializeComponent();

            this.JwButton_NextStep.Click += JwButton_NextStep_Click;
        }
        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            //校验数据
            ShowError();
            // The text is read here on the UI thread, before the work is queued, because the
            // worker thread must not touch the controls.
            string orgName = this.JwTextBox_OrgName.Text;
            // Only null or empty input is rejected, so a name made of spaces passes.
            if (string.IsNullOrEmpty(orgName)) { ShowError("请输入组织名称"); return; }

            string userName = this.JwTextBox_UserName.Text;
            if (string.IsNullOrEmpty(userName)) { ShowError("请输入你的姓名"); return; }
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                if (_joinCallback != null)
                {
                    var res = QuaveNor.Ellanix.V4.Organization.CreateOrganizationOnly(userName, orgName);
                    if (res.Status != QuaveNor.Ellanix.V4.ResutStatus.Success)
                    {
                        ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "创建组织失败" : res.Header.Msg);
                        return;
                    }
                    // Runs on the thread-pool thread, not the UI thread, and the popup closes only
                    // after it returns.
                    _joinCallback?.Invoke(res.Data.OrgId);
                }
                else
                {
                    var res = QuaveNor.Ellanix.V4.Organization.CreateOrganization(userName, orgName);
                    if (res.Status != QuaveNor.Ellanix.V4.ResutStatus.Success)
                    {
                        ShowError(string.IsNullOrEmpty(res.Header?.Msg) ? "创建组织失败" : res.Header.Msg);
                        return;
                    }
                }
                InvokeHelper.Invoke(this, () =>
                {
                    (Window.GetWindow(this) as JwWindowPopup)?.Close(true);
                });
            });
        }
        public void SetValue(object data)
        {
            // Any other data leaves the previous callback in place.
            if (data is Action<object> callback)
            {
                _joinCallback = callback;
            }
        }
        public event Action<EXiaoluView, object> MoveNextEvent;

        private void ShowError(string error = null)
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.JwLabel_ErrorTip.Content = error;
                // Calling with no argument clears and hides the label, which is what the click
                // handler does first.
                this.JwLabel_ErrorTip.Visibility = string.IsNullOrEmpty(error) ? Visibility.Collapsed : Visibility.Visible;

            });
        }
    }
}
