/*
 * Describes an image table as a Table with seven columns: video id, poster id, URL, MD5,
 * extension, height and width.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class ExtractImageManage : Table
    {
        /// <summary>
        /// VideoId and PosterId are the only id columns here; unlike ImageManage, this table has no
        /// ImageId.
        /// </summary>
        private readonly Column videoId;
        private readonly Column posterId;
        private readonly Column url;
        /// <summary>
        /// MD5 and Extension use the same property names as ImageManageMd5 and MaterialDeletedImage
        /// in this namespace.
        /// </summary>
        private readonly Column md5;
        private readonly Column extension;
        /// <summary>
        /// Height is declared before Width here, the reverse of ImageManage and
        /// MaterialDeletedImage.
        /// </summary>
        private readonly Column height;
        private readonly Column width;

        public Column VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return videoId; }
        }

        public Column PosterId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return posterId; }
        }

        public Column Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return url; }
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

        public Column Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return height; }
        }

        public Column Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
        }
    }
}
