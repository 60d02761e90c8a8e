/*
 * ImageItem keeps up to thirteen image file paths, each with a display name, in numbered slots,
 * along with id, style, size and video data. Setters for the slots, names, Id and No raise
 * PropertyChanged so bound controls refresh. IsH reads the picture in slot 1 to find its
 * orientation, but only for some styles. That orientation decides which group Add fills: slot 1
 * first, then slots 2 to 7 or slots 8 to 13. IsHFull, IsVFull and IsFull count the same groups
 * through GetSubItems, Clear empties them again, and Copy and CopyTo duplicate an item.
 */
using Prilarix.Common;
using QuaveNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// WrapPanelImage下的组件
    /// </summary>
    public class ImageItem : INotifyPropertyChanged
    {
        #region 图片

        /// <summary>
        /// 图片地址
        /// </summary>
        public string Image1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter has no equality check, so assigning the same path still raises
                // PropertyChanged. Slot 1 is not part of CoverImage, so only Image1 is announced
                // here.
                _image1 = value;
                NotifyPropertyChanged("Image1");
            }
        }
        private string _image1Name;
        public string Image2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                // CoverImage reads _image2, so its change is raised together with Image2.
                _image2 = value;
                NotifyPropertyChanged("Image2");
                NotifyPropertyChanged("CoverImage");
            }
        }
        private string _image2Name;
        public string Image3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image3; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image3 = value;
                NotifyPropertyChanged("Image3");
            }
        }
        private string _image3Name;
        public string Image4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image4; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image4 = value;
                NotifyPropertyChanged("Image4");
            }
        }
        private string _image4Name;
        public string Image5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image5; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image5 = value;
                NotifyPropertyChanged("Image5");
            }
        }
        private string _image5Name;
        public string Image6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image6; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image6 = value;
                NotifyPropertyChanged("Image6");
            }
        }
        private string _image6Name;
        public string Image7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image7; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image7 = value;
                NotifyPropertyChanged("Image7");
            }
        }
        private string _image7Name;
        public string Image8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image8; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                // CoverImage falls back to _image8, so bound covers are told to refresh when this
                // slot changes.
                _image8 = value;
                NotifyPropertyChanged("Image8");
                NotifyPropertyChanged("CoverImage");
            }
        }
        private string _image8Name;
        public string Image9
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image9; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image9 = value;
                NotifyPropertyChanged("Image9");
            }
        }
        private string _image9Name;
        public string Image10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image10; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image10 = value;
                NotifyPropertyChanged("Image10");
            }
        }
        private string _image10Name;
        public string Image11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image11; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image11 = value;
                NotifyPropertyChanged("Image11");
            }
        }
        private string _image11Name;
        public string Image12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image12; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image12 = value;
                NotifyPropertyChanged("Image12");
            }
        }
        private string _image12Name;
        public string Image13
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image13; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                _image13 = value;
                NotifyPropertyChanged("Image13");
            }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string Image1Name
        {
            // Every name setter raises only its own property name, even when the value is
            // unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image1Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image1Name = value;
                NotifyPropertyChanged("Image1Name");
            }
        }
        private string _image13Name;
        public string Image2Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image2Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image2Name = value;
                NotifyPropertyChanged("Image2Name");
            }
        }
        private string _image1;
        public string Image3Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image3Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image3Name = value;
                NotifyPropertyChanged("Image3Name");
            }
        }

        private string _image2;
        public string Image4Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image4Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image4Name = value;
                NotifyPropertyChanged("Image4Name");
            }
        }

        private string _image3;
        public string Image5Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image5Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image5Name = value;
                NotifyPropertyChanged("Image5Name");
            }
        }

        private string _image4;
        public string Image6Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image6Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image6Name = value;
                NotifyPropertyChanged("Image6Name");
            }
        }

        private string _image5;
        private string _image6;
        private string _image7;
        public string Image7Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image7Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image7Name = value;
                NotifyPropertyChanged("Image7Name");
            }
        }
        private string _image8;
        public string Image8Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image8Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image8Name = value;
                NotifyPropertyChanged("Image8Name");
            }
        }
        private string _image9;
        public string Image9Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image9Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image9Name = value;
                NotifyPropertyChanged("Image9Name");
            }
        }
        private string _image10;
        public string Image10Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image10Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image10Name = value;
                NotifyPropertyChanged("Image10Name");
            }
        }
        private string _image11;
        public string Image11Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image11Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image11Name = value;
                NotifyPropertyChanged("Image11Name");
            }
        }
        private string _image12;
        public string Image12Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image12Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image12Name = value;
                NotifyPropertyChanged("Image12Name");
            }
        }
        private string _image13;
        public string Image13Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image13Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image13Name = value;
                NotifyPropertyChanged("Image13Name");
            }
        }
        #endregion

        private string _imageId;

        /// <summary>
        /// ImageId and the plain properties after it raise no PropertyChanged. A binding to them
        /// only sees the value present when the binding first reads it.
        /// </summary>
        public string ImageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _imageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _imageId = value; }
        }
        private string _image;

        /// <summary>
        /// 图片远程地址,缩略图
        /// </summary>
        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _image = value; }
        }
        private string _imageUrl;

        /// <summary>
        /// 远程图片地址
        /// </summary>
        public string ImageUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _imageUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _imageUrl = value; }
        }
        private int _height;

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Hieght
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _height; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _height = value; }
        }
        private int _width;

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _width = value; }
        }
        private int _isHorizontal;

        /// <summary>
        /// 是否为横向图片1:正常 2:反转
        /// </summary>
        public int IsHorizontal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isHorizontal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isHorizontal = value; }
        }
        private MyUriEx _videoUri;

        public MyUriEx VideoUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _videoUri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _videoUri = value; }
        }
        private long? _videoId;

        public long? VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _videoId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _videoId = value; }
        }
        private int _isVideoType;

        public int IsVideoType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isVideoType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isVideoType = value; }
        }

        /// <summary>
        /// css转的guid
        /// </summary>
        private string _guid;

        /// <summary>
        /// CSS转的guid
        /// </summary>
        public string Guid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _guid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _guid = value; }
        }

        /// <summary>
        /// Style drives several computed members: 3, 111 and 112 enable IsH, 111 and 112 shrink
        /// MaxCount to 1, and 2, 102 and 104 change the range IsFull checks. Its setter raises
        /// nothing, so those values are not re-announced when Style changes.
        /// </summary>
        private int _style;

        /// <summary>
        /// 对应option/style
        /// </summary>
        public int Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _style; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _style = value; }
        }

        private bool? _isH;

        /// <summary>
        /// 该图片是否为横向图
        /// </summary>
        internal bool? IsH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Orientation only exists for styles 3, 111 and 112, and only while slot 1 names a
                // file that exists. File.Exists returns false for a null or empty path, so an item
                // with an empty slot 1 reports null.
                if ((Style == 3 || Style == 111 || Style == 112) && File.Exists(_image1))
                {
                    // The cache is consulted only after the style and file checks. A cached value
                    // is therefore hidden, and null returned, once Style changes or the slot 1
                    // file disappears.
                    if (_isH != null) return _isH;
                    // The bitmap is opened only to read its size, and the using block releases the
                    // file handle at once. A file that is not a readable image makes the Bitmap
                    // constructor throw from this getter.
                    using (var image = new Bitmap(_image1))
                    {
                        // Example: 800 by 600 gives true, 600 by 800 gives false, and a square 500
                        // by 500 also gives false.
                        _isH = image.Width > image.Height;
                    }
                    return _isH;
                }
                return null;
            }
        }
        private int _id;

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        private int _no = 1;

        /// <summary>The slot number the image controls (ImageSingle, ImageVideo) show and bind as "No".</summary>
        public int No
        {
            get { return _no; }
            set
            {
                _no = value;
                NotifyPropertyChanged("No");
            }
        }


        /// <summary>
        /// 添加一张图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(string image, string imageName, bool isH = false)
        {
            // The item's orientation, not the isH argument, picks the branch first. The argument
            // is consulted only when the item is known to be vertical. Each branch fills the first
            // empty slot of its group, testing emptiness with IsNullOrEmpty.
            if (IsH != null)
            {
                // A horizontal item keeps slot 1 for the picture that defined its orientation and
                // adds into slots 2 to 7.
                if (IsH == true)
                {
                    if (string.IsNullOrEmpty(_image2))
                    {
                        Image2 = image;
                        Image2Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image3))
                    {
                        Image3 = image;
                        Image3Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image4))
                    {
                        Image4 = image;
                        Image4Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image5))
                    {
                        Image5 = image;
                        Image5Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image6))
                    {
                        Image6 = image;
                        Image6Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image7))
                    {
                        Image7 = image;
                        Image7Name = imageName;
                        // Filling the group's last slot still returns false. A caller adding in a
                        // loop stops here with slot 7 taken.
                        return false;
                    }
                }
                else if (isH == true)
                {
                    // Reached for a vertical item when the caller passes isH true: the picture
                    // goes into slots 8 to 13. Slot 13 gives the same false-on-last result as slot
                    // 7.
                    if (string.IsNullOrEmpty(_image8))
                    {
                        Image8 = image;
                        Image8Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image9))
                    {
                        Image9 = image;
                        Image9Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image10))
                    {
                        Image10 = image;
                        Image10Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image11))
                    {
                        Image11 = image;
                        Image11Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image12))
                    {
                        Image12 = image;
                        Image12Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image13))
                    {
                        Image13 = image;
                        Image13Name = imageName;
                        return false;
                    }
                }
                else
                {
                    // A vertical item adding without isH uses slots 2 to 7, the same group a
                    // horizontal item uses.
                    if (string.IsNullOrEmpty(_image2))
                    {
                        Image2 = image;
                        Image2Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image3))
                    {
                        Image3 = image;
                        Image3Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image4))
                    {
                        Image4 = image;
                        Image4Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image5))
                    {
                        Image5 = image;
                        Image5Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image6))
                    {
                        Image6 = image;
                        Image6Name = imageName;
                        return true;
                    }
                    else if (string.IsNullOrEmpty(_image7))
                    {
                        Image7 = image;
                        Image7Name = imageName;
                        return false;
                    }
                }
            }
            else
            {
                // With no orientation, the first picture lands in slot 1. Example: Style 3, empty
                // item. Add(a) fills slot 1. If a exists as a file, the next Add sees IsH from a's
                // size and moves to one of the branches above.
                if (string.IsNullOrEmpty(_image1))
                {
                    Image1 = image;
                    Image1Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image2))
                {
                    Image2 = image;
                    Image2Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image3))
                {
                    Image3 = image;
                    Image3Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image4))
                {
                    Image4 = image;
                    Image4Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image5))
                {
                    Image5 = image;
                    Image5Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image6))
                {
                    Image6 = image;
                    Image6Name = imageName;
                    return true;
                }
                else if (string.IsNullOrEmpty(_image7))
                {
                    Image7 = image;
                    Image7Name = imageName;
                    return false;
                }
            }
            // Reached only when every slot of the chosen group is already non-empty. Nothing is
            // written.
            return false;
        }

        /// <summary>
        /// 横图是否满了
        /// </summary>
        public bool IsHFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var n = 0;
                // A horizontal item counts sub-items 1 to MaxCount (slots 2 to 7); any other item,
                // including one with null IsH, counts sub-items 7 to 6+MaxCount (slots 8 to 13).
                // Example: Style 111 vertical checks only sub-item 7 (slot 8), so one picture
                // there makes this true.
                if (IsH == true)
                {
                    for (var i = 1; i <= MaxCount; i++)
                    {
                        // GetSubItems builds a fresh thirteen-element array on every iteration, so
                        // each check allocates a new set of sub-items.
                        if (!string.IsNullOrEmpty(GetSubItems()[i].Image))
                            n++;
                    }
                }
                else
                {
                    for (var i = 7; i <= 6 + MaxCount; i++)
                    {
                        if (!string.IsNullOrEmpty(GetSubItems()[i].Image))
                            n++;
                    }
                }
                return n == MaxCount;
            }
        }

        public int MaxCount
        {
            // Styles 111 and 112 hold a single picture per group. Every other style holds six,
            // matching the six slots in 2 to 7 and in 8 to 13.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Style == 111 || Style == 112 ? 1 : 6; }
        }

        /// <summary>
        /// 竖图是否满了
        /// </summary>
        public bool IsVFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var n = 0;
                // This check always looks at sub-items 1 to MaxCount (slots 2 to 7) whatever the
                // orientation. For styles 111 and 112 only slot 2 matters.
                for (var i = 1; i <= MaxCount; i++)
                {
                    if (!string.IsNullOrEmpty(GetSubItems()[i].Image))
                        n++;
                }
                return n == MaxCount;
            }
        }

        /// <summary>
        /// 全部图片是否已经满了
        /// </summary>
        public bool IsFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int start, end;
                // Styles 2, 102 and 104 check sub-items 0 to 2 (slots 1 to 3). Otherwise a
                // horizontal item checks sub-items 1 to 6 and any other item checks 7 to 12.
                // MaxCount is not applied here.
                if (Style == 2 || Style == 102 || Style == 104)
                    start = 0;
                else if (IsH == true)
                    start = 1;
                else
                    start = 7;
                if (Style == 2 || Style == 102 || Style == 104)
                    end = 2;
                else if (IsH == true)
                    end = 6;
                else
                    end = 12;
                int n = 0;
                for (var i = start; i <= end; i++)
                {
                    if (!string.IsNullOrEmpty(GetSubItems()[i].Image))
                        n++;
                }
                // n + start == end + 1 is the same as n equalling the range length. Example:
                // horizontal gives start 1 and end 6, so all six must be set (6 + 1 == 7). Style 2
                // needs all three, since 3 + 0 == 3.
                return n + start == end + 1;
            }
        }

        /// <summary>
        /// 是否还有图片
        /// </summary>
        public bool HasItem
        {
            // All thirteen sub-items are scanned regardless of style or orientation, so a picture
            // in any slot counts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Array.Exists(GetSubItems(), a => !string.IsNullOrEmpty(a.Image)); }
        }

        /// <summary>
        /// 当类型为8的时候,取这个属性
        /// 优先取第一张图,再取c1
        /// </summary>
        public string CoverImage
        {
            // Slot 2 wins only if it is set and the file exists on disk. Otherwise slot 8 is
            // returned unchecked, which may be null or a missing file.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.IsNullOrEmpty(_image2) || !File.Exists(_image2) ? _image8 : _image2; }
        }

        /// <summary>The slots as ImageMulitipleEdit reads them: index n is slot n+1 (GetSubItems).</summary>
        internal ImageSubItem[] Images => GetSubItems();

        /// <summary>
        /// 得到
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ImageSubItem[] GetSubItems()
        {
            // Each call returns a new array with new sub-items. Index i is built from slot i+1,
            // and i is also passed as the sub-item's position. Names are read through their
            // properties, which return the same backing fields.
            return new ImageSubItem[]
            {
                new ImageSubItem(_image1,Image1Name,this,0),
                new ImageSubItem(_image2,Image2Name,this,1),
                new ImageSubItem(_image3,Image3Name,this,2),
                new ImageSubItem(_image4,Image4Name,this,3),
                new ImageSubItem(_image5,Image5Name,this,4),
                new ImageSubItem(_image6,Image6Name,this,5),
                new ImageSubItem(_image7,Image7Name,this,6),
                new ImageSubItem(_image8,Image8Name,this,7),
                new ImageSubItem(_image9,Image9Name,this,8),
                new ImageSubItem(_image10,Image10Name,this,9),
                new ImageSubItem(_image11,Image11Name,this,10),
                new ImageSubItem(_image12,Image12Name,this,11),
                new ImageSubItem(_image13,Image13Name,this,12),
            };
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageItem Copy()
        {
            // Fields are written directly, so no PropertyChanged is raised on the new item. The
            // cached orientation carries over with _isH. ImageId, Image, ImageUrl, Hieght, width,
            // Guid and No are not set and keep their defaults, including No = 1.
            return new ImageItem()
            {
                _image1 = _image1,
                _image2 = _image2,
                _image3 = _image3,
                _image4 = _image4,
                _image5 = _image5,
                _image6 = _image6,
                _image7 = _image7,
                _image8 = _image8,
                _image9 = _image9,
                _image10 = _image10,
                _image11 = _image11,
                _image12 = _image12,
                _image13 = _image13,
                _image1Name = _image1Name,
                _image2Name = _image2Name,
                _image3Name = _image3Name,
                _image4Name = _image4Name,
                _image5Name = _image5Name,
                _image6Name = _image6Name,
                _image7Name = _image7Name,
                _image8Name = _image8Name,
                _image9Name = _image9Name,
                _image10Name = _image10Name,
                _image11Name = _image11Name,
                _image12Name = _image12Name,
                _image13Name = _image13Name,
                _id = _id,
                Style = Style,
                IsVideoType = IsVideoType,
                _isH = _isH,
                IsHorizontal = IsHorizontal,
                VideoId = VideoId,
                VideoUri = VideoUri,
            };
        }

        /// <summary>
        /// 复制到
        /// </summary>
        /// <param name="imageItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(ImageItem imageItem)
        {
            // Unlike Copy, assignments go through the target's setters. The target raises
            // PropertyChanged for every slot and name, for CoverImage twice (through Image2 and
            // Image8), and for Id.
            imageItem.Image1 = Image1;
            imageItem.Image2 = Image2;
            imageItem.Image3 = Image3;
            imageItem.Image4 = Image4;
            imageItem.Image5 = Image5;
            imageItem.Image6 = Image6;
            imageItem.Image7 = Image7;
            imageItem.Image8 = Image8;
            imageItem.Image9 = Image9;
            imageItem.Image10 = Image10;
            imageItem.Image11 = Image11;
            imageItem.Image12 = Image12;
            imageItem.Image13 = Image13;

            imageItem.Image1Name = Image1Name;
            imageItem.Image2Name = Image2Name;
            imageItem.Image3Name = Image3Name;
            imageItem.Image4Name = Image4Name;
            imageItem.Image5Name = Image5Name;
            imageItem.Image6Name = Image6Name;
            imageItem.Image7Name = Image7Name;
            imageItem.Image8Name = Image8Name;
            imageItem.Image9Name = Image9Name;
            imageItem.Image10Name = Image10Name;
            imageItem.Image11Name = Image11Name;
            imageItem.Image12Name = Image12Name;
            imageItem.Image13Name = Image13Name;

            // Only these scalar members are carried across. The target's ImageId, Image, ImageUrl,
            // sizes, Guid and No keep whatever they already held.
            imageItem.Id = Id;
            imageItem.Style = Style;
            imageItem.IsVideoType = this.IsVideoType;
            // The private cache is copied so the target reports the source's orientation without
            // reopening the slot 1 bitmap. It is still subject to the Style and file checks in
            // IsH.
            imageItem._isH = _isH;
            imageItem.IsHorizontal = IsHorizontal;
            imageItem.VideoId = VideoId;
            imageItem.VideoUri = VideoUri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear(int onlyH = 1)
        {
            // Slot 1 is emptied only when there is no orientation. A horizontal or vertical item
            // keeps the picture its orientation was read from. After this, File.Exists(null) is
            // false, so IsH stays null.
            if (IsH == null)
                _image1 = null;
            // onlyH 1 clears the group matching the orientation. onlyH 2 clears slots 2 to 7 only
            // for a vertical item. Any other value clears slots 2 to 13. Names are never cleared,
            // and fields are set directly, so no PropertyChanged (including CoverImage) is raised.
            if (onlyH == 1)
            {
                // A null IsH is treated like horizontal here, so an item with no orientation ends
                // up in the branch that clears slots 2 to 7.
                if (IsH != false)
                {
                    _image2 = null;
                    _image3 = null;
                    _image4 = null;
                    _image5 = null;
                    _image6 = null;
                    _image7 = null;
                }
                else
                {
                    _image8 = null;
                    _image9 = null;
                    _image10 = null;
                    _image11 = null;
                    _image12 = null;
                    _image13 = null;
                }
            }
            else if (onlyH == 2)
            {
                // For a horizontal or orientation-less item, mode 2 leaves every slot from 2
                // onward untouched.
                if (IsH == false)
                {
                    _image2 = null;
                    _image3 = null;
                    _image4 = null;
                    _image5 = null;
                    _image6 = null;
                    _image7 = null;
                }
            }
            else
            {
                // Slot 1 survives this full reset unless the check at the top already removed it.
                _image2 = null;
                _image3 = null;
                _image4 = null;
                _image5 = null;
                _image6 = null;
                _image7 = null;
                _image8 = null;
                _image9 = null;
                _image10 = null;
                _image11 = null;
                _image12 = null;
                _image13 = null;
            }
        }

        /// <summary>
        /// Raised by the slot, name, Id and No setters. The other properties never raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string property)
        {
            // With no subscribers the null-conditional call does nothing. Callers may pass any
            // name, for example CoverImage after Clear, to make bindings re-read a value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
