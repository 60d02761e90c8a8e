/*
 * Shows a trial-account request popup for the current user, then switches its content from the
 * ApplyMain panel to the ApplySuccess panel. _Current holds the panel on screen, and Replace swaps
 * visibility between panels, pushing the outgoing one onto _UserControls.
 */
using Prilarix.Control;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ApplyForATrial.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyForATrial : JwWindowPopup
    {
        UserControl _Current;
        /// <summary>
        /// Panels shown earlier, most recent on top. Replace pushes the outgoing panel here unless
        /// back is true.
        /// </summary>
        Stack<UserControl> _UserControls;
        public ApplyForATrial()
        {
            this._UserControls = new Stack<UserControl>();
            // DefaultEvent reads ApplyMain and Button_Close, which exist only after
            // InitializeComponent, so this order is required.
            InitializeComponent();
            DefaultEvent();

        }

        /// <summary>
        /// 默认操作和事件
        /// </summary>
        void DefaultEvent()
        {
            // Replace collapses _Current, so it must point at the visible starting panel before
            // the first Replace.
            this._Current = this.ApplyMain;

            this.Button_Close.Click += Button_Close_Click;
            this.ApplyMain.JwButton_Trial.Click += Button_SubmitAccount_Click;
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 更改显示区
        /// </summary>
        /// <param name="userControl"></param>
        private void Replace(UserControl userControl, bool back = false)
        {
            if (!back)
            {
                _UserControls.Push(_Current);
            }
            if (userControl == null)
                return;
            // The old panel is collapsed before the new one is shown, so only one panel takes the
            // content area at a time.
            _Current.Visibility = Visibility.Collapsed;
            userControl.Visibility = Visibility.Visible;
            _Current = userControl;
        }

        /// <summary>
        /// 提交申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SubmitAccount_Click(object sender, RoutedEventArgs e)
        {
            var result= QuaveNor.Ellanix.V4.UserTrial.Post(new SDK.Ellanix.V4.UserTrial.PostModel { Name = SDK.Ellanix.V4.User.UName, SourceAppId = 154, AppId = 154 });
            // A success with content calls SetAuditting(false). Header code 901004 calls
            // SetAuditting(true). Any other result is logged with its code and message.
            if (result.Status == SDK.Ellanix.V4.ResutStatus.SuccessWithContent)
            {
                ApplySuccess.SetAuditting(false);
            }
            else if (result.Header.Code == 901004)
            {
                ApplySuccess.SetAuditting(true);
            }
            else
            {
                Ioc.Logger.Error("申请试用帐户失败," + result.Header.Code + "," + result.Header.Msg);
                ApplyMain.Label_Error.Visibility = this.Visibility;
            }


            // Runs after all three branches, so ApplySuccess is shown even when the request
            // failed.
            Replace(ApplySuccess);
        }
    }
}
