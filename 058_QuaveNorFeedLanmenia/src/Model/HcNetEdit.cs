/*
 * Pairs a list of target ids with one network string for a batch edit.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量网络编辑
    /// </summary>
    public class HcNetEdit
    {
        public long[] Ids { get; set; } = new long[0];
        public string Net { get; set; }
    }
}
