namespace QuaveNor.Model
{
    /// <summary>
    /// 房价
    /// </summary>
    public class ResidentialCommunityPrice
    {
        /// <summary>
        /// 最低价（最终取值范围：大于等于该值）
        /// </summary>
        public long Min { get; set; }

        /// <summary>
        /// 最高价（最终取值范围：小于该值，当该值为0表示无上限）
        /// </summary>
        public long Max { get; set; }
    }
}
