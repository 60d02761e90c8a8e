/*
 * Pairs a file name with its token as two settable strings.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class UploadFile
    {
        public string FileName { get; set; }
        public string FileToken { get; set; }
    }
}
