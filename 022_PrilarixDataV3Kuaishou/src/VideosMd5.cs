/*
 * Declares a table's columns: an MD5 value, a file extension, a cover extension and a PhotoId.
 * Each property returns its readonly backing field.
 */
namespace Prilarix.Data.V3.Kuaishou
{
    public class VideosMd5 : Table
    {
        public Column MD5 { get { return _MD5; } }
        private readonly Column _MD5;

        public Column Extension { get { return _Extension; } }
        private readonly Column _Extension;

        public Column CoverExtension { get { return _CoverExtension; } }
        private readonly Column _CoverExtension;

        public Column PhotoId { get { return _PhotoId; } }
        private readonly Column _PhotoId;
    }
}
