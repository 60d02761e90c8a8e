using QuaveNor.Feed.Qianchuan;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// 地域(返回数据使用)
    /// </summary>
    public class TargetRegionData
    {
        /// <summary>
        /// 地区粒度
        /// </summary>
        public EDistrict? RegionType { get; set; }

        /// <summary>
        /// 地区ID
        /// </summary>
        public int[] Region { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public ELocationType? LocationType { get; set; }
    }

}
