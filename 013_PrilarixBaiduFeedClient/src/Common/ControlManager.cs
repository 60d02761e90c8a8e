/*
 * Keeps static references to the main control and the material controls so any code can reach
 * them, and drives the main control's video-upload button. SwitchUploadVideoStatus sets the
 * button's caption and visibility and can remember a dialog window. Clicking the visible button
 * shows that window modally, and closing the window hides the button again. MainControl must be
 * assigned before either button method runs, since both dereference it.
 */
using System.Windows;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Materials.Conv;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class ControlManager
    {
        /// <summary>
        /// 主要控件
        /// </summary>
        public static MainControl MainControl { get; set; }

        /// <summary>
        /// 视频素材控件
        /// </summary>
        public static VideoControl VideoControl { get; set; }

        /// <summary>
        /// 图片素材控件
        /// </summary>
        public static ImageControl ImageControl { get; set; }

        /// <summary>
        /// 转化素材控件
        /// </summary>
        public static ConvControl ConvControl { get; set; }

        /// <summary>
        /// 文章素材控件
        /// </summary>
        public static ArticleControl ArticleControl { get; set; }

        /// <summary>
        /// 切换上传视频按钮状态
        /// </summary>
        /// <param name="isShow">是否展示</param>
        /// <param name="status">状态-1正常2激活</param>
        public static void SwitchUploadVideoStatus(bool isShow, int status, Window window = null)
        {
            if (window != null)
            {
                // A closed window cannot be shown again: its Closed event forgets it and hides the button.
                window.Closed -= ThisWindow_Closed;
                // Removing the handler before adding it keeps a single subscription when the same
                // window is passed more than once.
                window.Closed += ThisWindow_Closed;
                // Only one window is remembered at a time, so a new window replaces the previous
                // one.
                _thisWindow = window;
            }
            if (isShow)
            {
                // Status 1 and 2 select their own captions. Any other value still shows the
                // button, with the third caption.
                if (status == 1)
                {
                    MainControl.Button_VideoUpload.Content = "上传视频";
                }
                else if (status == 2)
                {
                    MainControl.Button_VideoUpload.Content = "申请自动上传";
                }
                else
                {
                    MainControl.Button_VideoUpload.Content = "不满足条件";
                }
                MainControl.Button_VideoUpload.Visibility = Visibility.Visible;
            }
            else
            {
                MainControl.Button_VideoUpload.Visibility = Visibility.Collapsed;
            }
            // The handler is detached first and re-attached only for a visible button, so repeated
            // calls never stack handlers. One click therefore opens the dialog once.
            MainControl.Button_VideoUpload.Click -= Button_VideoUpload_Click;
            if (MainControl.Button_VideoUpload.Visibility == Visibility.Visible)
            {
                MainControl.Button_VideoUpload.Click += Button_VideoUpload_Click;
            }
        }

        /// <summary>
        /// 是否展示上传视频按钮
        /// </summary>
        /// <returns></returns>
        public static bool UploadVideoIsShow()
        {
            return MainControl.Button_VideoUpload.Visibility == Visibility.Visible;
        }

        /// <summary>
        /// 弹窗
        /// </summary>
        private static Window _thisWindow;

        /// <summary>
        /// 上传视频按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Button_VideoUpload_Click(object sender, RoutedEventArgs e)
        {
            // When no window has been given, or the remembered one has closed, a click does
            // nothing.
            _thisWindow?.ShowDialog();
        }

        private static void ThisWindow_Closed(object sender, System.EventArgs e)
        {
            // A replaced window that closes later fails this check, so it neither clears the
            // current window nor hides the button.
            if (_thisWindow == sender)
            {
                _thisWindow = null;
                // Passing false hides the button and detaches its click handler. The omitted
                // window argument means nothing is re-subscribed.
                SwitchUploadVideoStatus(false, 0);
            }
        }
    }
}
