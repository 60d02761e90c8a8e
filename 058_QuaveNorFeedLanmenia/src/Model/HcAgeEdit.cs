/*
 * Pairs a list of target ids with one age string for a batch edit.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量年龄编辑
    /// </summary>
    public class HcAgeEdit
    {
        public long[] Ids { get; set; } = new long[0];
        public string Age { get; set; }
    }
}
