/*
 * Describes a table of deleted images as a Table with five columns: image URL, MD5, extension,
 * width and height. Each is a read-only field behind a non-inlined getter.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class MaterialDeletedImage : Table
    {
        /// <summary>
        /// The URL column is called ImageUrl here, whereas ImageManage and ExtractImageManage name
        /// theirs Url.
        /// </summary>
        private readonly Column imageUrl;
        private readonly Column md5;
        private readonly Column extension;
        /// <summary>
        /// Width comes before Height, as in ImageManage.
        /// </summary>
        private readonly Column width;
        private readonly Column height;

        public Column ImageUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageUrl; }
        }

        public Column MD5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return md5; }
        }

        public Column Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return extension; }
        }

        public Column Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
        }

        public Column Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return height; }
        }
    }
}
