/*
 * Carries a video's optional id, URL, local path and thumbnail path. Every constructor argument
 * defaults to null, so any field can be left unset.
 */
namespace Prilarix.Baidu.Feed.Client.Common
{
    public class VideoSimpleInfo
    {
        public VideoSimpleInfo()
        {
        }

        public VideoSimpleInfo(long? videoId = null, string url = null, string locPath = null, string thumbnailPath = null)
        {
            VideoId = videoId;
            Url = url;
            LocPath = locPath;
            ThumbnailPath = thumbnailPath;
        }

        public long? VideoId { get; set; }
        public string Url { get; set; }
        public string LocPath { get; set; }
        public string ThumbnailPath { get; set; }
    }
}
