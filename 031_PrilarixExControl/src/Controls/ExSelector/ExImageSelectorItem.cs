namespace Prilarix.ExControl.Controls.ExSelector
{
    /// <summary>
    /// Plain data record for one selectable image. Its only logic is the derived Resolution text.
    /// </summary>
    public class ExImageSelectorItem
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName
        {
            get;
            set;
        }

        /// <summary>
        /// 图片Md5
        /// </summary>
        public string Md5
        {
            get;
            set;
        }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width
        {
            get;
            set;
        }

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height
        {
            get;
            set;
        }

        /// <summary>
        /// 图片分辨率
        /// </summary>
        public string Resolution
        {
            get
            {
                // Built on every read from Width and Height and never stored. Width 1920 and
                // Height 1080 give "1920×1080", joined with the multiplication sign rather than
                // the letter x.
                return $"{Width}×{Height}";
            }
        }

        /// <summary>
        /// 图片内容
        /// </summary>
        public string Image
        {
            get;
            set;
        }

        /// <summary>
        /// 图片URL地址
        /// </summary>
        public string ImageUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为新加入的图片？
        /// </summary>

        public bool IsAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 不带md5值的图片名称
        /// </summary>
        public string SimpleImageName
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Holds only the name and its Md5, with no size, content or address.
    /// </summary>
    public class ExImageMd5AndName
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName
        {
            get;
            set;
        }

        /// <summary>
        /// 图片Md5
        /// </summary>
        public string Md5
        {
            get;
            set;
        }
    }
}
