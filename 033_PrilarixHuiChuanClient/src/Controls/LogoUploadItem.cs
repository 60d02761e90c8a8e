/*
 * Holds one logo image in an upload list, with its display width, MD5, file path, message and
 * upload status. Setters for Logo, LogoWidth, Message and Status raise PropertyChanged so bound
 * WPF views refresh, while Md5 and FilePath change silently, so a binding to them will not show
 * later changes.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using System.Windows.Threading;
using static QuaveNor.Ellanix.Cloud;
using Prilarix.Login;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class LogoUploadItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name and does nothing when no handler is
        /// subscribed; the name must match the property exactly or the binding will not refresh.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private System.Windows.Media.Imaging.BitmapImage m_Logo;
        /// <summary>
        /// 图片文件
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage Logo
        {
            get { return m_Logo; }
            // Notifies on every assignment, even when the same image is set again.
            set { m_Logo = value; NotifyPropertyChanged("Logo"); }
        }

        private double m_LogoWidth;
        /// <summary>
        /// 图片展示宽度
        /// </summary>
        public double LogoWidth
        {
            get { return m_LogoWidth; }
            set { m_LogoWidth = value; NotifyPropertyChanged("LogoWidth"); }
        }

        private string m_Md5;
        /// <summary>
        /// 图片MD5校验码
        /// </summary>
        public string Md5
        {
            get { return m_Md5; }
            set { m_Md5 = value; }
        }

        private string m_FilePath;
        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }

        private string m_Message;
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; NotifyPropertyChanged("Message"); }
        }

        /// <summary>
        /// Starts at 0, which the Status summary lists as not yet uploaded.
        /// </summary>
        private int status;
        /// <summary>
        /// 状态
        /// 0:未上传
        /// 1:上传中
        /// 2:上传成功
        /// -1:上传失败
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; NotifyPropertyChanged("Status"); }
        }
    }
}
