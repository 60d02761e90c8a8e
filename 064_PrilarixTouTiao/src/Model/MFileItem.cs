/*
 * Plain property bag with no logic: two long ids, AccId and FileId, and four string fields.
 */
namespace Prilarix.TouTiao.Model
{
    public class MFileItem
    {
        public long AccId { get; set; }

        public long FileId { get; set; }

        public string FileFullFile { get; set; }

        public string FileMd5 { get; set; }

        public string FileTtUrl { get; set; }

        public string FileTtName { get; set; }
    }
}
