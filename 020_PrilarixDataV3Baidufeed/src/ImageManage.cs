/*
 * Describes an image table as a Table with twelve columns: image id, URL, width, height, size,
 * format, add and modify times, image name, signature, source type and IsCollect.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class ImageManage : Table
    {
        /// <summary>
        /// ImageId is also a column of ImageManageMd5, which declares it beside MD5 and Extension.
        /// </summary>
        private readonly Column imageId;
        private readonly Column url;
        /// <summary>
        /// Width comes before Height here, as in MaterialDeletedImage; ExtractImageManage declares
        /// them the other way round.
        /// </summary>
        private readonly Column width;
        private readonly Column height;
        private readonly Column size;
        /// <summary>
        /// This table has a Format column but no Extension or MD5 column, unlike the other image
        /// tables in this namespace.
        /// </summary>
        private readonly Column format;
        /// <summary>
        /// AddTime and ModTime are two independent columns, and the class sets no rule between
        /// them.
        /// </summary>
        private readonly Column addTime;
        private readonly Column modTime;
        private readonly Column imageName;
        private readonly Column signature;
        /// <summary>
        /// SourceType and IsCollect close the column list and, like the rest, are read-only fields
        /// behind non-inlined getters.
        /// </summary>
        private readonly Column sourceType;
        private readonly Column isCollect;

        public Column ImageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageId; }
        }

        public Column Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return url; }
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

        public Column Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return size; }
        }

        public Column Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return format; }
        }

        public Column AddTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return addTime; }
        }

        public Column ModTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return modTime; }
        }

        public Column ImageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imageName; }
        }

        public Column Signature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return signature; }
        }

        public Column SourceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sourceType; }
        }

        public Column IsCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isCollect; }
        }
    }
}
