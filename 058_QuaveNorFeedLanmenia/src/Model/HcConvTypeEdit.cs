/*
 * Pairs a list of target ids with one conversion filter value for a batch edit.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量转化类型编辑
    /// </summary>
    public class HcConvTypeEdit
    {
        public long[] Ids { get; set; } = new long[0];
        public EConvertFilter ConvertType { get; set; }
    }
}
