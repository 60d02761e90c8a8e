/*
 * Plain carrier for one account's image upload: upload type, signature, file or URL, and file
 * name, with no logic.
 */
namespace QuaveNor.Toutiao.Model
{
    public class FileImageAd
    {
        public long AccountId { get; set; }
        public string UploadType { get; set; }
        public string ImageSignature { get; set; }
        public string ImageFile { get; set; }
        public string ImageUrl { get; set; }
        public string FileName { get; set; }
    }
}
