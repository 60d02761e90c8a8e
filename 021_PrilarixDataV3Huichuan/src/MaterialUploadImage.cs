/*
 * Describes an uploaded-image material table as a Table subclass with eight readonly Column
 * fields, each created from its property name through nameof, a Chinese label and a null third
 * argument, and returned unchanged by a get-only property. Instances keep no other state and need
 * no call order.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialUploadImage : Table
    {
        private readonly Column id = new Column(nameof(Id), "图片素材ID", null);

        /// <summary>
        /// SrcImageUrl and HcImageUrl are two separate columns with their own labels, so code that
        /// reads one URL does not get the other.
        /// </summary>
        private readonly Column srcImageUrl = new Column(nameof(SrcImageUrl), "图片URL", null);

        private readonly Column name = new Column(nameof(Name), "图片素材名", null);

        /// <summary>
        /// Width, Height and Size are passed exactly like the text columns, with no extra argument,
        /// so this class states no unit or range for them.
        /// </summary>
        private readonly Column width = new Column(nameof(Width), "宽度", null);

        private readonly Column height = new Column(nameof(Height), "高度", null);

        private readonly Column size = new Column(nameof(Size), "大小", null);

        private readonly Column hcImageUrl = new Column(nameof(HcImageUrl), "水印图片URL", null);

        /// <summary>
        /// LocalStatus is the last field initialized when an instance is constructed, since
        /// initializers run in declaration order.
        /// </summary>
        private readonly Column localStatus = new Column(nameof(LocalStatus), "本地上传状态", null);

        public Column Id
        {
            get
            {
                return id;
            }
        }

        public Column SrcImageUrl
        {
            get
            {
                return srcImageUrl;
            }
        }

        public Column Name
        {
            get
            {
                return name;
            }
        }

        public Column Width
        {
            get
            {
                return width;
            }
        }

        public Column Height
        {
            get
            {
                return height;
            }
        }

        public Column Size
        {
            get
            {
                return size;
            }
        }

        public Column HcImageUrl
        {
            get
            {
                return hcImageUrl;
            }
        }

        public Column LocalStatus
        {
            get
            {
                return localStatus;
            }
        }
    }
}
