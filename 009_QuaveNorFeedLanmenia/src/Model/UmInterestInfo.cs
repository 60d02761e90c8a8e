/*
 * Forms a tree of interest points, where each node carries a value, name, children and an optional
 * parent id.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 媒体兴趣点
    /// </summary>
    public class UmInterestInfo
    {
        public long Value { get; set; }
        public string Name { get; set; }
        public UmInterestInfo[] Children { get; set; }
        public long? ParentId { get; set; }
    }
}
