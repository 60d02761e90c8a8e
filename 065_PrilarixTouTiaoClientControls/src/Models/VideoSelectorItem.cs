// The TouTiao client's VideoSelectorItem (the rows of its image/video selectors and idea modules): written in
// the form of the QianChuan client's VideoSelectorItem (039), whose members those screens set, on the
// Toutiao EMaterialType1.
using QuaveNor;
using QuaveNor.Toutiao;
using EMaterialType1 = QuaveNor.Toutiao.EMaterialType1;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// VideoSelectorItem
    /// </summary>
    public class VideoSelectorItem : INotifyPropertyChanged
    {
        private string id;
        /// <summary>
        /// 视频ID
        /// </summary>
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { id = value; }
        }

        private long size;
        /// <summary>
        /// 视频大小
        /// </summary>
        public long Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { size = value; }
        }

        private string videoName;
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return videoName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { videoName = value; }
        }

        private string videoSignature;
        /// <summary>
        /// 视频签名
        /// </summary>
        public string VideoSignature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return videoSignature; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { videoSignature = value; }
        }

        private MyUriEx videoUri;

        public MyUriEx VideoUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return videoUri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { videoUri = value; }
        }

        private int width;
        /// <summary>
        /// 视频宽
        /// </summary>
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { width = value; }
        }

        private int height;
        /// <summary>
        /// 视频高
        /// </summary>
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return height; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { height = value; }
        }

        private double duration;
        /// <summary>
        /// 视频时长
        /// </summary>
        public double Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return duration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { duration = value; }
        }

        /// <summary>
        /// Built on each read from the int Width and Height. With neither set, the result is "0x0".
        /// </summary>
        public string Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Width + "x" + Height; }
        }

        private string posterUrl;
        /// <summary>
        /// 视频海报地址
        /// </summary>
        public string PosterUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return posterUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { posterUrl = value; }
        }

        /// <summary>
        /// Nullable so that a missing bit rate stays apart from a real value of zero.
        /// </summary>
        private int? bitRate;
        /// <summary>
        /// 视频码率
        /// </summary>
        public int? BitRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bitRate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bitRate = value; }
        }

        private string videoFullFile;
        /// <summary>
        /// 视频文件路径
        /// </summary>
        public string VideoFullFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return videoFullFile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { videoFullFile = value; }
        }

        private string thumbnailImagePath;
        /// <summary>
        /// 视频海报路径
        /// </summary>
        public string ThumbnailImagePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return thumbnailImagePath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { thumbnailImagePath = value; }
        }

        private string image;
        /// <summary>
        /// 视频海报
        /// </summary>
        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                image = value;
                // The poster image is the only property a bound view follows while the item is
                // shown. ImageId, PosterUrl and ThumbnailImagePath change silently.
                NotifyPropertyChanged("Image");
            }
        }

        private string imageId;
        /// <summary>
        /// 视频海报Id
        /// </summary>
        public string ImageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imageId = value; }
        }

        private string format;
        /// <summary>
        /// 视频格式
        /// </summary>
        public string Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { format = value; }
        }

        /// <summary>
        /// Kept apart from VideoName. Neither value is derived from the other, so each must be set
        /// on its own.
        /// </summary>
        private string fileName;
        /// <summary>
        /// 视频名称
        /// </summary>
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fileName = value; }
        }

        /// <summary>
        /// Marks the entry that stands for the add control rather than a real video, so code that
        /// goes through the items can check this flag before using the media fields.
        /// </summary>
        private bool isAddButton;
        /// <summary>
        /// 是否为添加按钮
        /// </summary>
        public bool IsAddButton
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isAddButton; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isAddButton = value; }
        }

        private EMaterialType1 imageType;
        /// <summary>
        /// 视频类型
        /// </summary>
        public EMaterialType1 ImageType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imageType = value; }
        }

        /// <summary>
        /// VideoSelectorItem
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoSelectorItem()
        { }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// NotifyPropertyChanged
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // The check is needed because the event is null while nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
