namespace QuaveNor.Model
{
    /// <summary>
    /// The industry property doc lists five coded ID kinds, 01 to 05, and the 05 app ID is
    /// documented as supported only by trueview.
    /// </summary>
    public class GetMItfFilter
    {
        /// <summary>
        /// 行业ID
        /// 01行业ID
        ///02地点ID
        ///03人群ID
        ///04关键词ID
        ///05app ID,仅trueview支持
        /// </summary>
        public string industry { get; set; }
        /// <summary>
        /// Plain strings sent as given; nothing here checks their format.
        /// </summary>
        public string behavior { get; set; }
        public string category { get; set; }
        public string query { get; set; }
    }

    /// <summary>
    /// The id holds the app package name rather than a number.
    /// </summary>
    public class MApp
    {
        /// <summary>
        /// 应用包名
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string name { get; set; }
    }

    /// <summary>
    /// 地理位置信息
    /// </summary>
    public class MCoordinate
    {
        /// <summary>
        /// 经度
        /// </summary>
        public decimal x { get; set; }

        ///<summary>
        /// 纬度
        /// </summary>
        public decimal y { get; set; }
    }

    /// <summary>
    /// 商圈地图
    /// </summary>
    public class MBizArea
    {
        /// <summary>
        /// 商圈ID
        /// </summary>
        public long id { get; set; }

        ///<summary>
        /// 商圈名
        /// </summary>
        public string name { get; set; }

        ///<summary>
        /// 子商圈
        /// </summary>
        public MBizArea[] children { get; set; }
    }
}
