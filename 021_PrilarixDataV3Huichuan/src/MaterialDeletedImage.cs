/*
 * Describes a table of deleted images with five columns, HcImageUrl, MD5, Extension, Width and
 * Height, each held in a readonly field and exposed by a get-only property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialDeletedImage;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialDeletedImage : Table
    {
        readonly Column _hcImageUrl;

        readonly Column _md5;

        readonly Column _extension;

        readonly Column _width;

        readonly Column _height;

        /// <summary>
        /// Each property only returns its field, so callers cannot replace a column.
        /// </summary>
        public Column HcImageUrl { get { return _hcImageUrl; } }

        public Column MD5 { get { return _md5; } }

        public Column Extension { get { return _extension; } }

        public Column Width { get { return _width; } }

        public Column Height { get { return _height; } }
    }
}
