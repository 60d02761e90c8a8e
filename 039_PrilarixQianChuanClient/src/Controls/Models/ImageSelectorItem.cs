/*
 * Holds one image entry for an image selector: the file name, upload details such as id,
 * signature, url, size, format and dimensions, and add/error flags. Setting ImageName splits the
 * name on dots to fill Extension and ImageNameWithoutExtension, then raises PropertyChanged for
 * ImageName. No other setter raises the event, so a bound view sees later changes only to
 * ImageName.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Qianchuan;
using EMaterialType1 = QuaveNor.EMaterialType1;
namespace Prilarix.QianChuan.Client.Controls.Models
{
    public class ImageSelectorItem : INotifyPropertyChanged
    {
        private string imageName;
        public string ImageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                imageName = value;

                if (!string.IsNullOrEmpty(imageName))
                {
                    // Example: "a.b.png" splits to ["a","b","png"], giving Extension "png" and,
                    // joined with no separator, "ab", so inner dots are dropped. A null, empty or
                    // dot-free name leaves both derived values as they were.
                    var data = imageName.Split('.');
                    if (data != null && data.Length > 1)
                    {
                        Extension = data[data.Length - 1];
                        ImageNameWithoutExtension = string.Join(string.Empty, data.Take(data.Length - 1));
                    }
                }

                // The string must match the property name, or bindings to ImageName miss the
                // update.
                NotifyPropertyChanged("ImageName");
            }
        }

        public string Image { get; set; }

        public string Id { get; set; }

        public string Filename { get; set; }

        public string Signature { get; set; }

        public string Url { get; set; }

        public long Size { get; set; }

        public string Format { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public string FullFile { get; set; }

        public string Md5 { get; set; }
        public string ImageUrl { get; set; }

        public string Extension { get; private set; }

        /// <summary>
        /// 图片名称 不带后缀
        /// </summary>
        public string ImageNameWithoutExtension { get; private set; }
        public bool IsAdd { get; set; }

        public bool IsError { get; set; }

        public EMaterialType1 ImageType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string value)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(value));
        }

        public string Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null parts print as empty text: Width 1080 with Height null gives "1080x". No
                // change is announced when Width or Height changes.
                return Width + "x" + Height;
            }
        }

        /// <summary>
        /// 图片选择器实体构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageSelectorItem()
        {
            // Extension is empty rather than null until a dotted name is set.
            // ImageNameWithoutExtension stays null until then.
            Extension = string.Empty;
        }
    }
}
