/*
 * Pairs a filename with a video id; FileVideoUpdateInfo holds a list of these.
 */
namespace QuaveNor.Toutiao.Model
{
    public class Videos
    {
        public string Filename { get; set; }

        public string VideoId { get; set; }
    }
}
