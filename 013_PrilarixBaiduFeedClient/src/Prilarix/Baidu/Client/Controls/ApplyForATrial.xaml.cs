/*
 * Hosts a trial-application popup that holds two pages: the apply page, shown first, and a result
 * page. Clicking the trial button sends a trial request for the cached user. A success reply, or
 * the one status code handled specially, sets up the result page and switches to it. Any other
 * reply logs its status and description and leaves the apply page in place with its error label
 * changed. The close button closes the window that hosts the popup.
 */
using Prilarix.Common;
using QuaveNor.Ellanix;
using log4net;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// ApplyForATrial.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyForATrial : Prilarix.Control.JwWindowPopup
    {
        /// <summary>
        /// Page that is visible now. It starts as the apply page and only ButtonToUserControl
        /// replaces it.
        /// </summary>
        private UserControl currentPage;
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each forward switch pushes the page being left onto this stack.
        /// </summary>
        private Stack<UserControl> stackPage;
        public ApplyForATrial()
        {
            InitializeComponent();
            this.currentPage = this.ApplyMain;
            this.stackPage = new Stack<UserControl>();
            this.Button_Close.Click += Button_Close_Click;
            this.ApplyMain.JwButton_Trial.Click += JwButton_Trial_Click;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void JwButton_Trial_Click(object sender, RoutedEventArgs e)
        {
            // The request goes out on the click handler's thread, and the reply is read as soon as
            // it returns.
            var aResult = User.Trial(EProduct.ProductFeedBaidu, EProduct.ProductFeedBaidu, User.UserCache.Mobile, User.UserCache.UserId);
            if (aResult.status == ResutStatus.ok)
            {
                this.ApplySuccess.SetAuditting();
            }
            else
            {
                // Status 901004 shows the already-queued wording in place of the success
                // countdown, and it still switches to the result page.
                if (aResult.head.s == 901004)
                {
                    this.ApplySuccess.SetAuditting(true);
                }
                else
                {
                    logger.Error("申请试用出错：" + aResult.head.s.ToString() + "," + aResult.head.des);
                    this.ApplyMain.Label_Error.Visibility = this.Visibility;
                    return;
                }
            }
            // Only the two accepted replies reach this line, because the error branch returns
            // before it.
            ButtonToUserControl(this.ApplySuccess);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonToUserControl(UserControl button, bool is_return = false)
        {
            // When is_return is true, the page being left is not pushed.
            if (!is_return)
            {
                this.stackPage.Push(this.currentPage);
            }
            // A null target returns after the push and leaves the current page visible.
            if (button == null)
                return;

            // The old page is collapsed before the new one is made visible, so only one page shows
            // at a time.
            this.currentPage.Visibility = Visibility.Collapsed;
            button.Visibility = Visibility.Visible;
            this.currentPage = button;
        }
    }
}
