/*
 * Holds one queued upload image as a bindable item: the file path, a display width, the content
 * MD5, a status code and a message. Each of these except Md5 raises PropertyChanged when set, so
 * bound views refresh.
 */
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 图片上传文件
    /// </summary>
    public class ImageUploadItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // Listeners receive the literal property name passed in, so each setter must pass the
            // exact name its binding uses.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        private string _Image;
        public string Image
        {
            get
            {
                return _Image;
            }

            set
            {
                _Image = value;
                this.NotifyPropertyChanged("Image");
            }
        }

        private double _ImageWidth;
        public double ImageWidth
        {
            get
            {
                return _ImageWidth;
            }

            set
            {
                _ImageWidth = value;
                this.NotifyPropertyChanged("ImageWidth");
            }
        }

        private string _Md5;
        /// <summary>
        /// Md5 is the key ModuleImageUpload uses for duplicate detection and for removal, and it is
        /// set once when the item is created.
        /// </summary>
        public string Md5
        {
            get
            {
                return _Md5;
            }

            set
            {
                _Md5 = value;
            }
        }

        private string _Message;
        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                _Message = value;
                this.NotifyPropertyChanged("Message");
            }
        }

        private int _Status;
        /// <summary>
        /// ModuleImageUpload sets 0 on account change and 1 before an upload attempt. After the
        /// attempt it sets -1 on failure, with Message holding the error, or 2 on success.
        /// </summary>
        public int Status
        {
            get
            {
                return _Status;
            }

            set
            {
                _Status = value;
                this.NotifyPropertyChanged("Status");
            }
        }

    }
}
