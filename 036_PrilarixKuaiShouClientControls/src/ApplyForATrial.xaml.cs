/*
 * Hosts a trial-application flow. It starts on the ApplyMain view and, when that view's trial
 * button is clicked, posts a trial request for the current user. It then switches to the
 * ApplySuccess view and tells it whether to show the plain submitted state or the under-review
 * state. View switching goes through ChangeUC, which hides the current view, shows the new one and
 * pushes the previous one onto a stack.
 */
using Prilarix.Control;
using QuaveNor.Ellanix.V4;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ApplyForATrial.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyForATrial
    {
        private UserControl currentUc;
        private Stack<UserControl> ucStack;
        public ApplyForATrial()
        {
            ucStack = new Stack<UserControl>();
            InitializeComponent();
            this.InitContol();
        }

        private void InitContol()
        {
            // ApplyMain is the first visible view, and ChangeUC needs currentUc set before any
            // switch.
            currentUc = ApplyMain;
            Button_Close.Click += Button_Close_Click;
            ApplyMain.JwButton_Trial.Click += JwButton_Trial_Click;
        }
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
        private void JwButton_Trial_Click(object sender, RoutedEventArgs e)
        {
            //申请试用
            Result result = UserTrial.Post(new UserTrial.PostModel() { AppId = 302, SourceAppId = 302, Name = User.UName });
            // A success shows the submitted state with its auto-close countdown. Error code 901004
            // shows the under-review state instead, and any other failure is logged.
            if (result.Status == ResutStatus.Success)
            {
                this.ApplySuccess.SetAuditting();
            }
            else
            {
                if (result.Header.Code == 901004)
                {
                    this.ApplySuccess.SetAuditting(true);
                }
                else
                {
                    LogHelper.Log.Error("申请试用失败，错误：" + result.Header.Code + ",消息：" + result.Header.Msg);
                    this.ApplyMain.Label_Error.Visibility = this.Visibility;
                }
            }
            // This runs for every outcome of the request, so the ApplySuccess view replaces
            // ApplyMain whichever branch was taken.
            this.ChangeUC(this.ApplySuccess);
         
        }
        /// <summary>
        /// Passing isBack as true skips recording the outgoing view. A null control returns after
        /// that recording step, with no visibility change.
        /// </summary>
        private void ChangeUC(UserControl control, bool isBack = false)
        {
            if (!isBack)
            {
                ucStack.Push(currentUc);
            }
            if (control == null)
            {
                return;
            }
            currentUc.Visibility = Visibility.Collapsed;
            control.Visibility = Visibility.Visible;
            currentUc = control;
        }
    }
}
