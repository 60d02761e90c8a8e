/*
 * Holds per-item view data for an image and video picker: which files were picked, where they came
 * from, their size and their names. ImageSubItem wraps one image slot and copies every path or
 * name written to it into the matching numbered property (Image1 to Image13) of its parent
 * ImageItem. ImageSelectorItem and VideoSelectorItem are bindable records. Setting their name
 * property splits the name at the last dot into a bare name and an extension, then raises
 * PropertyChanged. VideoSelectorItem can also work out a missing MD5 from the file that its
 * VideoUri points to.
 */
using Prilarix.Common;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaveNor;
using Prilarix.Login.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.v3;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// One numbered image slot of an ImageItem. Index picks which of the parent's thirteen Image
    /// and ImageName property pairs this slot writes through to.
    /// </summary>
    public class ImageSubItem
    {
        /// <summary>
        /// 子索引
        /// </summary>
        int Index;

        /// <summary>
        /// Backing store for Image. The getter reads only this field and never reads back from
        /// Parent.
        /// </summary>
        string _Image;
        /// <summary>
        /// 图片路径
        /// </summary>
        public string Image
        {
            get { return _Image; }
            set
            {
                // The local value is stored before the Parent check, so a slot with no parent
                // still keeps and returns what was set.
                _Image = value;
                if (Parent == null)
                    return;
                // Index is zero-based against one-based parent properties. For example, Index 2
                // writes Parent.Image3.
                switch (Index)
                {
                    case 0:
                        Parent.Image1 = value;
                        break;
                    case 1:
                        Parent.Image2 = value;
                        break;
                    case 2:
                        Parent.Image3 = value;
                        break;
                    case 3:
                        Parent.Image4 = value;
                        break;
                    case 4:
                        Parent.Image5 = value;
                        break;
                    case 5:
                        Parent.Image6 = value;
                        break;
                    case 6:
                        Parent.Image7 = value;
                        break;
                    case 7:
                        Parent.Image8 = value;
                        break;
                    case 8:
                        Parent.Image9 = value;
                        break;
                    case 9:
                        Parent.Image10 = value;
                        break;
                    case 10:
                        Parent.Image11 = value;
                        break;
                    case 11:
                        Parent.Image12 = value;
                        break;
                    case 12:
                        Parent.Image13 = value;
                        break;
                    // An Index outside 0 to 12 keeps the value locally and never reaches the
                    // parent.
                    default:
                        break;
                }
            }
        }

        string _ImageName;
        /// <summary>
        /// 图片名
        /// </summary>
        public string ImageName
        {
            get { return _ImageName; }
            set
            {
                // Same write-through as Image, with the same Index mapping. An Index of 4, for
                // example, updates Parent.Image5Name.
                _ImageName = value;
                if (Parent == null)
                    return;
                switch (Index)
                {
                    case 0:
                        Parent.Image1Name = value;
                        break;
                    case 1:
                        Parent.Image2Name = value;
                        break;
                    case 2:
                        Parent.Image3Name = value;
                        break;
                    case 3:
                        Parent.Image4Name = value;
                        break;
                    case 4:
                        Parent.Image5Name = value;
                        break;
                    case 5:
                        Parent.Image6Name = value;
                        break;
                    case 6:
                        Parent.Image7Name = value;
                        break;
                    case 7:
                        Parent.Image8Name = value;
                        break;
                    case 8:
                        Parent.Image9Name = value;
                        break;
                    case 9:
                        Parent.Image10Name = value;
                        break;
                    case 10:
                        Parent.Image11Name = value;
                        break;
                    case 11:
                        Parent.Image12Name = value;
                        break;
                    case 12:
                        Parent.Image13Name = value;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 父
        /// </summary>
        ImageItem Parent;

        /// <summary>
        /// The constructor fills the backing fields directly instead of going through the setters.
        /// Building a slot therefore never writes to the parent, and only later assignments do.
        /// </summary>
        public ImageSubItem(string image, string imageName, ImageItem imageItem, int index)
        {
            Index = index;
            _Image = image;
            _ImageName = imageName;
            Parent = imageItem;
        }
    }


    /// <summary>
    /// 已选图片视频项
    /// </summary>
    public class ImageSelectorItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 图片名称（带后缀）
        /// </summary>
        string _ImageName;
        /// <summary>
        /// 渠道
        /// </summary>
        public EPlatform Plat { get; set; }
        /// <summary>
        /// 帐户id
        /// </summary>
        public long AccountId { get; set; }
        // The stored file size (013 ModuleNewCopy matches its brand image by it).
        public long? Size { get; set; }
        /// <summary>
        /// 图片名称（带后缀）
        /// </summary>
        public string ImageName
        {
            get { return _ImageName; }
            set
            {
                _ImageName = value;

                // Null and empty names skip the split. Extension then stays at its last value,
                // which is string.Empty on a new item.
                if (!string.IsNullOrEmpty(_ImageName))
                {
                    // A name with no dot yields one part and fails the length test. Extension and
                    // ImageNameWithoutExtension are then left as they were.
                    var aryStr = _ImageName.Split('.');
                    if (aryStr != null && aryStr.Length > 1)
                    {
                        // The last dot-separated part becomes the extension. For "banner.png" that
                        // is "png", and the bare name is "banner".
                        Extension = aryStr[aryStr.Length - 1];
                        ImageNameWithoutExtension = string.Join("", aryStr.Take(aryStr.Length - 1));
                    }
                }
                // ImageName is the only property of this class that raises PropertyChanged. Width,
                // Height, Image and the other setters notify no one.
                NotifyPropertyChanged("ImageName");
            }
        }
        /// <summary>
        /// 图片名称（不带后缀）
        /// </summary>
        public string ImageNameWithoutExtension { get; private set; }

        /// <summary>
        /// 后缀
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// md5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 素材id
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 分辨率
        /// </summary>
        public string Resolution
        {
            get
            {
                // Built on every read from Width and Height. With Width 1280 and Height 720 it
                // returns "1280×720", and with neither set it returns "0×0".
                return Width.ToString() + "×" + Height.ToString();
            }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// 图片Url
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 图片来源
        /// </summary>
        public int? SourceType { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime ModTime { get; set; }

        public ImageSelectorItem()
        {
            // Starting Extension at string.Empty means it reads as empty rather than null until a
            // name with a dot is set.
            Extension = string.Empty;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners are copied nowhere. The event is raised only if at least one handler is
        /// attached, and the argument is passed as the property name.
        /// </summary>
        public void NotifyPropertyChanged(string value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Marks whether this item has already been added.
        /// </summary>
        public bool IsAdd { get; set; }
    }


    public class VideoSelectorItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for VideoName. It is also the input that the setter splits into
        /// VideoNameWithoutExtension and Extension.
        /// </summary>
        private string _VideoName;
        /// <summary>
        /// 文件名（带后缀）
        /// </summary>
        public string VideoName
        {
            get { return _VideoName; }
            set
            {
                _VideoName = value;
                // Unlike ImageName, this setter has no null or empty check before the split.
                var aryStr = _VideoName.Split('.');
                if (aryStr != null && aryStr.Length > 1)
                {
                    Extension = aryStr[aryStr.Length - 1];
                    // The parts before the last one are joined with no separator to form the bare
                    // name. For "clip.mp4" that gives "clip", and the extension is "mp4".
                    VideoNameWithoutExtension = string.Join("", aryStr.Take(aryStr.Length - 1));
                }
                NotifyPropertyChanged("VideoName");
            }
        }
        /// <summary>
        /// 视频id
        /// </summary>
        public long VideoId { get; set; }
        /// <summary>
        /// 文件名（不带后缀）
        /// </summary>
        public string VideoNameWithoutExtension { get; private set; }
        /// <summary>
        /// 后缀
        /// </summary>
        public string Extension { get; private set; }
        /// <summary>
        /// An MD5 set from outside. When this is null or empty, the Md5 getter falls back to the
        /// file on disk.
        /// </summary>
        private string _Md5;
        /// <summary>
        /// md5
        /// </summary>
        public string Md5
        {
            get
            {
                // A stored value wins, so a hash assigned from outside is returned without
                // touching the file.
                if (!string.IsNullOrEmpty(_Md5))
                {
                    return _Md5;
                }
                // VideoUri is converted to a string path. If no file exists there, the getter
                // returns null instead of a hash.
                if (!System.IO.File.Exists((string)VideoUri))
                    return null;
                // The hash is computed from the file on each read that reaches this line. The
                // result is not written back to _Md5.
                return MyMD5.GetFileMD5((string)VideoUri);
            }
            set { _Md5 = value; }
        }

        /// <summary>
        /// 宽
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 分辨率
        /// </summary>
        public string Resolution
        {
            get
            {
                // Same format as the image version: Width 1080 and Height 1920 gives "1080×1920".
                return Width.ToString() + "×" + Height.ToString();
            }
        }
        /// <summary>
        /// 视频
        /// </summary>
        public MyUriEx VideoUri { get; set; }

        /// <summary>
        /// 截图路径
        /// </summary>
        public string ThumbnailImagePath { get; set; }

        /// <summary>
        /// 视频截图路径
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 视频完全路径
        /// </summary>
        public string VideoFullFile { get; set; }
        /// <summary>
        /// 是否横版
        /// </summary>
        public bool IsH
        {
            get
            {
                // The video counts as landscape only when it is strictly wider than it is tall. A
                // 1920×1080 video is true, while a square or portrait one is false.
                return Width > Height;
            }
        }
        /// <summary>
        /// 已添加
        /// </summary>
        public bool IsAdd { get; set; }

        /// <summary>
        /// 容量
        /// </summary>
        public double Capacity { get; set; }
        /// <summary>
        /// 时长
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 视频来源
        /// </summary>
        public int? SourceType { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime ModTime { get; set; }

        public VideoSelectorItem()
        {
            // As with images, Extension reads as empty until VideoName is given a name that
            // contains a dot.
            Extension = string.Empty;
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called only from the VideoName setter in this class. The event is raised only if a
        /// handler is attached.
        /// </summary>
        public void NotifyPropertyChanged(string value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(value));
            }
        }

    }
}
