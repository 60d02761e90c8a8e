using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// Only some fields apply, depending on GeoPositionType. Radius must fall within 350–5000 for
    /// DEFINED_COORDS and 350–10000 for POI or AOI, and is left unset for PREDEFINED. Coordinates
    /// apply only to DEFINED_COORDS or POI, and the address fields only to POI.
    /// </summary>
    public class GeoLocationItem
    {
        /// <summary>
        /// 位置半径，当GeoPositionType为DEFINED_COORDS时，位置半径取值范围为350～5000，
        /// 当GeoPositionType=POI或AOI时，取值范围为350～10000，
        /// 当GeoPositionType=PREDEFINED时，不需要传递Radius。默认350
        /// </summary>
        public long? Radius { get; set; }

        /// <summary>
        /// 位置包含的省市区、商圈、地标或名胜景区，当GeoPositionType为CITY、DISTRICT、POI或AOI时，需传递该参数
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 经度，当GeoPositionType为DEFINED_COORDS或POI时有效
        /// </summary>
        public double? Long { get; set; }

        /// <summary>
        /// 纬度，当GeoPositionType为DEFINED_COORDS或POI时有效
        /// </summary>
        public double? Lat { get; set; }

        /// <summary>
        /// 城市名称，当GeoPositionType为POI时有效
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 街道号，当GeoPositionType为POI时有效
        /// </summary>
        public string StreetNumber { get; set; }

        /// <summary>
        /// 地段，当GeoPositionType为POI时有效
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// 区域，当GeoPositionType为POI时有效
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 省份，当GeoPositionType为POI时有效
        /// </summary>
        public string Province { get; set; }
    }
}
