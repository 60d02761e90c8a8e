/*
 * Describes an image by URL, MD5, extension and width and height, which may be absent.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class DeletedImageInfo
    {
        public string HcImageUrl { get; set; }
        public string Md5 { get; set; }
        public string Extension { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
    }
}
