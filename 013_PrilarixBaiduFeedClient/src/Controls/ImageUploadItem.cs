/*
 * Holds one image queued for upload as a bindable item: its preview bitmap, display width, file
 * path and content hash, plus a status code and a message. Image, ImageWidth, Message and Status
 * raise PropertyChanged when set, while Md5 and FilePath do not.
 */
using System;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 图片上传项
    /// </summary>
    public class ImageUploadItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name. When no handler is attached, the
        /// call does nothing.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public BitmapImage Image
        {
            get
            {
                return this.image;
            }

            set
            {
                this.image = value;
                this.NotifyPropertyChanged("""Image""");

            }
        }

        BitmapImage image;
        double imageWidth;
        public double ImageWidth
        {
            get
            {
                return this.imageWidth;
            }

            set
            {
                this.imageWidth = value;
                this.NotifyPropertyChanged("""ImageWidth""");

            }
        }



        public String Md5
        {
            get;
            set;
        }

        public String FilePath
        {
            get;
            set;
        }
        String message;
        public String Message
        {
            get
            {
                return this.message;
            }

            set
            {
                this.message = value;
                this.NotifyPropertyChanged("""Message""");

            }
        }

        int status;
        /// <summary>
        /// ModuleImageUpload sets this to 0 after an account change, to 1 while uploading, to 2 on
        /// success and to -1 on failure.
        /// </summary>
        public Int32 Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
                this.NotifyPropertyChanged("""Status""");

            }
        }
    }
}
