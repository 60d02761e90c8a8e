/*
 * Provides an image-picker popup and a bindable item type for uploads. ModuleImage reports a
 * successful result with no data, ignores any value given to SetValue, and only sets its prompt
 * text from SetShow. ImageUploadItem holds one upload's image string, width, message, status, hash
 * and file path, and raises PropertyChanged for the first four so that WPF bindings refresh.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleImage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleImage : UserControlPopup, Interface.IResultFilter<ResultImageData>
    {
        public Models.Result<ResultImageData> Result
        {
            get { return result; }
            private set { result = value; }
        }

        public ModuleImage()
        {
            // BindPath is assigned before InitializeComponent runs, so it is already in place when
            // the XAML is loaded.
            this.BindPath = "result";
            Result = new Models.Result<ResultImageData>();
            InitializeComponent();
        }

        private Models.Result<ResultImageData> result;


        public Models.Result<ResultImageData> GetValue()
        {
            // Success is always given null, so callers never get image data back from this module.
            return Result.Success(null);
        }

        public override Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(ResultImageData data)
        {
        }
        public void SetShow(int curNum)
        {
            // A negative count leaves the prompt unchanged; for example, 5 gives 请选择(1-5张).
            if (curNum > -1)
            {
                this.SetDesc("请选择(1-" + curNum.ToString() + "张)");
            }
        }
    }

    /// <summary>
    /// The image picker's result, which carries no image data (GetValue answers null): written from
    /// ModuleImage, which alone names it.
    /// </summary>
    public class ResultImageData
    {
    }

    public class ImageUploadItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, and the null check makes this do nothing
        /// when there are no subscribers.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private string image;
        private double imageWidth;
        private string message;
        private int status;
        private string md5;
        private string filePath;
        /// <summary>
        /// Each notifying setter raises PropertyChanged even when the new value equals the old one.
        /// </summary>
        public string Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                NotifyPropertyChanged("Image");
            }
        }
        public double ImageWidth
        {
            get
            {
                return imageWidth;
            }
            set
            {
                imageWidth = value;
                this.NotifyPropertyChanged("ImageWidth");
            }
        }

        /// <summary>
        /// Md5 and FilePath set their fields without raising PropertyChanged, so a bound view does
        /// not refresh when they change.
        /// </summary>
        public string Md5
        {
            get { return md5; }
            set { md5 = value; }
        }
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
                NotifyPropertyChanged("Message");

            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                NotifyPropertyChanged("Status");
            }
        }

    }

}
