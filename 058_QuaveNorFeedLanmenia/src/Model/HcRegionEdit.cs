/*
 * Describes a batch region edit made of target ids, a region type, region codes and a free-text
 * field.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量编辑地域
    /// </summary>
    public class HcRegionEdit
    {
        /// <summary>
        /// Ids and Regions both start as empty arrays, so an unset list is empty, not null.
        /// </summary>
        public long[] Ids { get; set; } = new long[0];
        public ERegionType RegionType { get; set; }
        /// <summary>
        /// 地域,RegionType是Custom时必填，邮政级城市代码,省：2位数，市：4位数，县：6位数，每天最多修改10次
        /// </summary>
        public int[] Regions { get; set; } = new int[0];
        /// <summary>
        /// 除目标地域之外的用户观看以下内容时，会被识别为异常流量
        /// </summary>
        public string RegionPepole { get; set; }
    }
}
