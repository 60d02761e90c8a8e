using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class RegionEditModel
    {
        public RegionEditModel()
        {
            // replace starts as true, so a new instance has it on unless a caller turns it off.
            this.replace = true;
        }

        /// <summary>
        /// 地域投放类型 0：默认创意覆盖全域 1：创意覆盖指定区域 2：注册账户下创意覆盖指定区域 3：应用创意单个地域投放
        /// </summary>
        public int rtype { get; set; }

        /// <summary>
        /// 地域id，地域定向类型为“单元落地地域”时必选；
        /// 最大数量：1000
        /// </summary>
        public int[] regions { get; set; }

        public bool replace { get; set; }

        /// <summary>
        /// 默认创意的地域推广词 最大数量：10
        /// 地域投放类型“单元落地地域”时必选
        /// </summary>
        public int[] same_regions { get; set; }

        public bool isM { get; set; }

        /// <summary>
        /// 应用创意单个地域溢价 最大数量：最大数量： (200 – 单元地域数)
        /// </summary>
        public RegionPriceFactor[] regions_price { get; set; }
    }

    public class RegionPriceFactor
    {
        public int regionId { get; set; }
        public double priceFactor { get; set; }
    }

}
