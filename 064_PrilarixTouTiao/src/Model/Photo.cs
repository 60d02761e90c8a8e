/*
 * Loads one image file from disk into a frozen WPF BitmapImage. The constructor computes
 * everything once: the name without extension, the path, the pixel resolution and an MD5 value.
 * ToString returns the Uri built from the path.
 */
namespace Prilarix.TouTiao.Model
{
    using System;
    using System.IO;
    using System.Windows.Media.Imaging;
    /// <summary>
    /// 创意素材图片的数据模型
    /// </summary>
    public class Photo
    {
        private readonly Uri _uri;
        /// <summary>
        /// 图片名称,不包含后缀
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片本地路径
        /// </summary>
        public string Source { get; }
        /// <summary>
        /// 图片的Bitmap对象
        /// </summary>
        public BitmapImage Image { get; set; }
        /// <summary>
        /// 图片分辨率
        /// </summary>
        public string Resolution { get; set; }

        public string md5 { get; set; }

        /// <summary>
        ///  创建Photo对象
        /// </summary>
        /// <param name="path"></param>
        public Photo(string path)
        {
            this.Name = Path.GetFileNameWithoutExtension(path);
            this.Source = path;
            // new Uri(path) throws UriFormatException for a relative path, so the constructor
            // needs an absolute file path.
            this._uri = new Uri(path);
            this.Image = this.CreateImage(path);
            // Built from the pixel sizes; for example, a 1920 by 1080 image gives "1920x1080".
            this.Resolution = $"{Image.PixelWidth}x{Image.PixelHeight}";
            md5 = Prilarix.Common.MyMD5.GetFileMD5(this.Source);
        }
        /// <inheritdoc />
        public override string ToString()
        {
            return _uri.ToString();
        }
        /// <summary>
        /// 创建BitmapImage对象
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private BitmapImage CreateImage(string o)
        {
            BitmapImage bitmap = new BitmapImage();
            if (File.Exists(o))
            {
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                // The file is read fully into memory and OnLoad decodes it at EndInit. That lets
                // the stream be disposed right after without holding the file open. Freeze makes
                // the bitmap usable from threads other than the one that created it.
                using (Stream imageStream = new MemoryStream(File.ReadAllBytes(o)))
                {
                    bitmap.StreamSource = imageStream;
                    bitmap.EndInit();
                    bitmap.Freeze();
                }
            }
            return bitmap;
        }
    }
}
