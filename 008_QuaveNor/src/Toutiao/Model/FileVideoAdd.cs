/*
 * Plain carrier for one account's video upload: signature, file and file name.
 */
namespace QuaveNor.Toutiao.Model
{
    public class FileVideoAdd
    {
        public long AccountId { get; set; }
        public string VideoSignature { get; set; }
        public string VideoFile { get; set; }
        public string Filename { get; set; }
    }
}
