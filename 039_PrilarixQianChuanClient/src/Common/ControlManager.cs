/*
 * Holds the current main, image and video controls in static fields and drives the main control's
 * video-upload button from the upload status. SwitchUploadVideoStatus sets the button's text and
 * visibility and attaches a click handler that reopens the stored upload window as a modal dialog.
 * Closing that window clears it and hides the button. MainControl must be assigned before either
 * method that touches the button runs.
 */
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Client.Controls.Material.Image;
using Prilarix.QianChuan.Client.Controls.Material.Video;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.QianChuan.Client.Common
{
    public class ControlManager
    {
        //当前MainControl
        private static MainControl _mainControl;
        //当前素材上传
        private static ImageControl _imageControl;
        //当前视频上传
        private static VideoControl _videoControl;
        //素材上传-弹窗
        private static Window _uploadWindow;

        /// <summary>
        /// Static shared slot. SwitchUploadVideoStatus and UploadVideoIsShow read it without a null
        /// check, so it has to be set first.
        /// </summary>
        public static MainControl MainControl
        {
            get { return _mainControl; }
            set { _mainControl = value; }
        }

        public static ImageControl ImageControl
        {
            get { return _imageControl; }
            set { _imageControl = value; }
        }

        public static VideoControl VideoControl
        {
            get { return _videoControl; }
            set { _videoControl = value; }
        }

        /// <summary>
        /// 当前视频上传
        /// </summary>
        /// <param name="isShow">显示某些状态</param>
        /// <param name="status">1 - 上传中; 2 - 等待; 其他 - 失败</param>
        /// <param name="window">弹窗</param>
        public static void SwitchUploadVideoStatus(Boolean isShow, int status, Window window = null)
        {
            // A null window keeps the one stored earlier, so a later call that only updates the
            // status still lets the button reopen it.
            if (window != null)
            {
                // A closed window cannot be shown again: its Closed event forgets it and hides the button.
                window.Closed -= UploadWindow_Closed;
                window.Closed += UploadWindow_Closed;
                _uploadWindow = window;
            }
            // With isShow set, status 1 and 2 pick their own texts, and any other value, 0
            // included, shows the failure text.
            if (isShow)
            {
                if (status == 1)
                {
                    MainControl.Button_VideoUpload.Content = $"视频上传中";
                }
                else if (status == 2)
                {
                    MainControl.Button_VideoUpload.Content = $"视频等待上传";
                }
                else
                {
                    MainControl.Button_VideoUpload.Content = $"视频上传失败";
                }
                MainControl.Button_VideoUpload.Visibility = Visibility.Visible;
            }
            else
            {
                MainControl.Button_VideoUpload.Visibility = Visibility.Collapsed;
            }
            // The handler is detached first and reattached only while the button is visible. This
            // leaves at most one handler from here however often the method runs, and a hidden
            // button gets none.
            MainControl.Button_VideoUpload.Click -= Button_VideoUploadBazar_Click;
            if (MainControl.Button_VideoUpload.Visibility == Visibility.Visible)
            {
                MainControl.Button_VideoUpload.Click += Button_VideoUploadBazar_Click;
            }
        }

        private static void Button_VideoUploadBazar_Click(object sender, RoutedEventArgs e)
        {
            _uploadWindow?.ShowDialog();
        }

        private static void UploadWindow_Closed(object sender, EventArgs e)
        {
            // A window that a later call replaced is ignored here, so its closing does not hide
            // the button that now belongs to the newer window.
            if (_uploadWindow == sender)
            {
                _uploadWindow = null;
                SwitchUploadVideoStatus(false, 0);
            }
        }

        /// <summary>
        /// 视频上传按钮是否显示
        /// </summary>
        /// <returns></returns>
        public static Boolean UploadVideoIsShow()
        {
            return MainControl.Button_VideoUpload.Visibility == Visibility.Visible;
        }
    }
}
