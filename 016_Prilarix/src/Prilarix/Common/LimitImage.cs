using System;
using System.Drawing.Imaging;
using System.IO;

namespace Prilarix.Common
{
    /// <summary>
    /// 图片限制器。
    /// </summary>
    public class LimitImage : ILimit
    {
        /// <summary>
        /// 宽限制。
        /// </summary>
        private int? width;

        /// <summary>
        /// 最小宽限制。
        /// </summary>
        private int? minWidth;

        /// <summary>
        /// 最大宽限制。
        /// </summary>
        private int? maxWidth;

        /// <summary>
        /// 高限制。
        /// </summary>
        private int? height;

        /// <summary>
        /// 最小高限制。
        /// </summary>
        private int? minHeight;

        /// <summary>
        /// 最大高限制。
        /// </summary>
        private int? maxHeight;

        /// <summary>
        /// 文件大小限制。
        /// </summary>
        private int? fileSize;

        /// <summary>
        /// 图片格式。
        /// </summary>
        private ImageFormat[] imageFormats;

        /// <summary>
        /// 是否可为空，由于是检查图片文件，故为空值是没有意义的，此属性没有作用。
        /// </summary>
        private bool isNull;

        /// <summary>
        /// 初始化 LimitImage 类的新实例。
        /// </summary>
        public LimitImage()
        {
            // Starts with no allowed formats, so the format step in Check(string) rejects every
            // image until ImageFormats is given at least one entry.
            this.imageFormats = new ImageFormat[0];
        }

        /// <summary>
        /// 获取限制类型。
        /// </summary>
        public LimitType Type
        {
            get
            {
                return LimitType.Image;
            }
        }

        /// <summary>
        /// 获取或设置宽限制。
        /// </summary>
        public int? Width { get => this.width; set => this.width = value; }

        /// <summary>
        /// 获取或设置最小宽限制。
        /// </summary>
        public int? MinWidth { get => this.minWidth; set => this.minWidth = value; }

        /// <summary>
        /// 获取或设置最大宽限制。
        /// </summary>
        public int? MaxWidth { get => this.maxWidth; set => this.maxWidth = value; }

        /// <summary>
        /// 获取或设置高限制。
        /// </summary>
        public int? Height { get => this.height; set => this.height = value; }

        /// <summary>
        /// 获取或设置最小高限制。
        /// </summary>
        public int? MinHeight { get => this.minHeight; set => this.minHeight = value; }

        /// <summary>
        /// 获取或设置最大高限制。
        /// </summary>
        public int? MaxHeight { get => this.maxHeight; set => this.maxHeight = value; }

        /// <summary>
        /// 获取或设置文件大小限制。
        /// </summary>
        public int? FileSize { get => this.fileSize; set => this.fileSize = value; }

        /// <summary>
        /// 获取或设置图片格式。
        /// </summary>
        public ImageFormat[] ImageFormats { get => this.imageFormats; set => this.imageFormats = value; }

        /// <summary>
        /// 获取或设置是否可为空。
        /// </summary>
        public bool IsNull { get => this.isNull; set => this.isNull = value; }

        /// <summary>
        /// 检查对象是否符合限制。
        /// </summary>
        /// <param name="value">要检查的对象。</param>
        /// <returns>状态。</returns>
        public LimitState Check(object value)
        {
            // Treats the object's text form as a file path. A null value throws here rather than
            // returning NullValue.
            return this.Check(value.ToString());
        }

        /// <summary>
        /// 检查 short 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(short value)
        {
            // A number cannot name an image file, so every numeric overload reports NullValue
            // without looking at the value.
            return LimitState.NullValue;
        }

        /// <summary>
        /// 检查 int 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(int value)
        {
            return LimitState.NullValue;
        }

        /// <summary>
        /// 检查 long 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(long value)
        {
            return LimitState.NullValue;
        }

        /// <summary>
        /// 检查 double 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(double value)
        {
            return LimitState.NullValue;
        }

        /// <summary>
        /// 检查字符串是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(string value)
        {
            // The string is taken as a file path, relative paths resolving against the current
            // directory. A file that does not exist gives NullValue, the same code as an empty
            // value in the other limiters.
            FileInfo file = new FileInfo(value);
            if (!file.Exists)
            {
                return LimitState.NullValue;
            }

            // Size is compared in bytes before the image is decoded, so an oversized file is
            // rejected without being loaded. For example, with FileSize 102400 a 102401-byte file
            // fails and a 102400-byte file passes.
            if (this.FileSize != null && file.Length > this.FileSize.Value)
            {
                return LimitState.ImageSize;
            }

            // Decoding happens only after the cheap existence and size checks. A file that exists
            // but is not a readable image throws from this call instead of returning a status.
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(file.FullName))
            {
            // Format is checked before any dimension, so an image in a format not listed reports
            // ImageFormat even when its size is also out of range.
            if (!this.Contains(img.RawFormat))
            {
                return LimitState.ImageFormat;
            }

            // An exact Width is checked first. When it is set, MinWidth and MaxWidth can only fail
            // if they contradict it, and every width failure shares the single ImageWidth code.
            if (this.Width != null && img.Width != this.Width)
            {
                return LimitState.ImageWidth;
            }

            if (this.MinWidth != null && img.Width < this.MinWidth)
            {
                return LimitState.ImageWidth;
            }

            if (this.MaxWidth != null && img.Width > this.MaxWidth)
            {
                return LimitState.ImageWidth;
            }

            // Height is checked only after all width rules pass, so an image wrong in both
            // directions reports ImageWidth.
            if (this.Height != null && img.Height != this.Height)
            {
                return LimitState.ImageHeight;
            }

            if (this.MinHeight != null && img.Height < this.MinHeight)
            {
                return LimitState.ImageHeight;
            }

            if (this.MaxHeight != null && img.Height > this.MaxHeight)
            {
                return LimitState.ImageHeight;
            }

            // 检查通过
            return LimitState.Succcess;
            }
        }

        /// <summary>
        /// 检查指定的图片格式是否允许。
        /// </summary>
        /// <param name="format">要检查的图片格式。</param>
        /// <returns>是否允许。</returns>
        private bool Contains(ImageFormat format)
        {
            // Linear scan over the allowed formats. An empty array never matches, and a null array
            // throws here.
            for (int i = 0; i < this.ImageFormats.Length; i++)
            {
                // object.Equals goes through ImageFormat.Equals, which compares the format Guid.
                // So a decoded image's RawFormat matches static formats such as ImageFormat.Png,
                // and a null entry in the array never matches.
                if (object.Equals(this.ImageFormats[i], format))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
