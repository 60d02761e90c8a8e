namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// One bond type entry. The array holding it is never sorted by optimal, so readers must order
    /// entries themselves.
    /// </summary>
    public class ConvertType
    {
        /// <summary>
        /// 债券类型
        /// </summary>
        public long convertType { get; set; }

        /// <summary>
        /// 债券类型名称
        /// </summary>
        public string convertTypeName { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int optimal { get; set; }
    }
}
