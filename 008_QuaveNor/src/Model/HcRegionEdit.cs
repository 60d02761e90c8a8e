using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    /// <summary>
    /// Sets region targeting for the listed ad units; Regions holds detail codes for the chosen
    /// RegionType.
    /// </summary>
    public class HcRegionEdit
    {
        /// <summary>
        /// 操作对象
        /// </summary>
        public long[] Ids { get; set; }
        
        /// <summary>
        /// 方向包类型
        /// </summary>
        public ERegionType RegionType { get; set; }

        /// <summary>
        /// 方向包类型明细
        /// </summary>
        public int[] Regions { get; set; }
        
        /// <summary>
        /// 定向人群
        /// </summary>
        public string RegionPepole { get; set; }
    }
}
