/*
 * Hosts the trial-application popup. It starts on the ApplyMain view and posts a trial request
 * when that view's trial button is clicked. On success, or when a trial already exists, it
 * switches to the ApplySuccess view in the matching state. View switching keeps one visible
 * control as current and pushes earlier ones onto a stack.
 */
using Prilarix.Control;
using Prilarix.Common.Extensions;
using QuaveNor.Ellanix.V4;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ApplyForATrial.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyForATrial : JwWindowPopup
    {
        /// <summary>
        /// 当前视图
        /// </summary>
        private UserControl UserControl;

        /// <summary>
        /// 视图栈,用于返回的管理
        /// </summary>
        private Stack<UserControl> UserControlStack;

        public ApplyForATrial()
        {
            InitializeComponent();
            UserControlStack = new Stack<UserControl>();
            // Handlers are wired here, after InitializeComponent, because the named child controls
            // exist only once it has run.
            SetUserControl();
        }

        /// <summary>
        /// 设置视图
        /// </summary>
        private void SetUserControl()
        {
            // ApplyMain is the starting view, so the first SetView call hides it.
            UserControl = ApplyMain;
            Button_Close.Click += OnClose;
            ApplyMain.JwButton_Trial.Click += OnClickApplyTrial;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void OnClose(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 发起 申请试用API
        /// </summary>
        private void OnClickApplyTrial(object sender,RoutedEventArgs e)
        {
            // Post returns its result directly, so the click handler waits for the response before
            // it picks a view.
            var result = UserTrial.Post(new UserTrial.PostModel()
            {
                 AppId= 308,
                SourceAppId= 308,
                Name = User.UName
            });

            if (result.Status== ResutStatus.Success)
            {
                // 成功
                ApplySuccess.SetAuditting(); // 设置成功状态
            }
            else
            {
                // This code is handled like success, but in the auditing state, so the user still
                // reaches the success view.
                if (result.Header.Code == 901004)
                {
                    // 已有试用
                    ApplySuccess.SetAuditting(true); // 设置成功状态
                }
                else
                {
                    // 其它异常
                    LogHelper.mLog.Error("申请试用失败,code:" + result.Header.Code+",msg:"+ result.Header.Msg);
                    this.ApplyMain.Label_Error.Visibility = Visibility;
                    // Any other failure is logged and the popup stays on ApplyMain; the return
                    // skips the view switch.
                    return;
                }
            }
            this.SetView(this.ApplySuccess); // 切换成功视图
        }

        /// <summary>
        /// 设置视图
        /// </summary>
        /// <param name="userControl">要切换的视图</param>
        /// <param name="isNext">为 false 时将当前视图压入视图栈</param>
        void SetView(UserControl userControl, bool isNext = false)
        {
            // With the default isNext false, the outgoing view is pushed onto the stack before
            // switching.
            if (!isNext)
            {
                UserControlStack.Push(this.UserControl);
            }
            if (userControl == null )
                return;
            // The old view is hidden before the new one is shown and stored as current, so the
            // next switch hides the right control.
            this.UserControl.Visibility = System.Windows.Visibility.Collapsed;
            userControl.Visibility = System.Windows.Visibility.Visible;
            this.UserControl = userControl;
        }
    }
}
