namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// One convertible bond record with its underlying stock. Nothing here checks that the codes
    /// match each other or that convertTypes is non-null.
    /// </summary>
    public class ConvertChainInfoType
    {
        /// <summary>
        /// 债券代码
        /// </summary>
        public long convertId { get; set; }

        /// <summary>
        /// 债券名称
        /// </summary>
        public string convertName { get; set; }

        /// <summary>
        /// 正股代码
        /// </summary>
        public long convertChainId { get; set; }

        /// <summary>
        /// 正股名称
        /// </summary>
        public string convertChainName { get; set; }

        /// <summary>
        /// 转债类型
        /// ConvertType
        /// </summary>
        public ConvertType[] convertTypes { get; set; }

        /// <summary>
        /// A plain integer with no unit, range or default enforced by this class.
        /// </summary>
        public int roiAmount { get; set; }


    }

}
