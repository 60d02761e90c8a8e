namespace QuaveNor.Model
{
    /// <summary>
    /// 地域定向
    /// </summary>
    public class GeoLocation
    {
        /// <summary>
        /// 地域类型
        /// REGION地域
        /// POI商圈
        /// CUSTOMLOCATION自定义地址
        /// </summary>
        public string[] LocationTypes { get; set; }

        /// <summary>
        /// 地域定向地域
        /// </summary>
        public long[] Regions { get; set; }

        /// <summary>
        /// 地域定向商圈
        /// </summary>
        public long[] BusinessDistricts { get; set; }

        /// <summary>
        /// 自定义地址
        /// </summary>
        public CustomLocations[] CustomLocations { get; set; }
    }

    /// <summary>
    /// 气温
    /// </summary>
    public class Temperature
    {
        /// <summary>
        /// 最低
        /// </summary>
        public long Min { get; set; }

        /// <summary>
        /// 最高
        /// </summary>
        public long Max { get; set; }
    }

    /// <summary>
    /// 自定义地址
    /// </summary>
    public class CustomLocations
    {
        /// <summary>
        /// 经度
        /// </summary>
        public float Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public float Latitude { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        public long Radius { get; set; }
    }
}
