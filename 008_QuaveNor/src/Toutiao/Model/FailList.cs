/*
 * Plain property bag for one failed item: a video or image id, a target advertiser id and an
 * integer failure code.
 */
namespace QuaveNor.Toutiao.Model
{
    public class FailList
    {
        public string VideoId { get; set; }

        public string ImageId { get; set; }

        public long TargetAdvertiserId { get; set; }

        public int FailReason { get; set; }
    }
}
