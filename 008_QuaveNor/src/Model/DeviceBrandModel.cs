namespace QuaveNor.Model
{
    /// <summary>
    /// 设备品牌定向配置
    /// </summary>
    public class DeviceBrandModel
    {
        /// <summary>
        /// 定向选中的品牌型号列表，开启品牌定向定价时，必填
        /// </summary>
        public long[] IncludedList { get; set; }

        /// <summary>
        /// 品牌型号版本
        /// </summary>
        public long[] Latitude { get; set; }
    }
}
