namespace QuaveNor.Model
{
    /// <summary>
    /// A media inventory package; available tells whether its placements serve only after
    /// qualification review.
    /// </summary>
    public class MMediaPackages
    {
        /// <summary>
        /// 媒体包ID，后续若有创建设置媒体/版位的接口，需将该ID传入对应接口请求参数
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 媒体包名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 媒体包类型
        /// 0：全投媒体
        /// 1：内容联盟媒体
        /// 2：隐私联盟媒体
        /// 3 ：百科联盟媒体
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 说明信息
        /// </summary>
        public string tips { get; set; }
        /// <summary>
        /// 是否在资质审核后投放媒体版位
        /// true：是
        /// false：否
        /// </summary>
        public bool available { get; set; }
    }
}
