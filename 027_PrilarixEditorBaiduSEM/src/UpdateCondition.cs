/*
 * Plain data holder pairing an ID and a Repeat value with an ETagType tag and a LocalStatus
 * string.
 */
namespace Prilarix.Editor.BaiduSEM
{
    public class UpdateCondition
    {
        public long ID { get; set; }
        public long Repeat { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
    }
}
