namespace QuaveNor.Model
{
    /// <summary>
    /// 全域受眾 AUDIENCE 物件
    /// </summary>
    public class ModelAudience
    {
        /// <summary>
        /// 受眾編號
        /// </summary>
        /// <example>22299999</example>
        public long audience { get; set; }

        /// <summary>
        /// 受眾包名稱
        /// </summary>
        /// <example>Hi北極熊</example>
        public string audienceName { get; set; }

        /// <summary>
        /// 受眾包類型
        /// </summary>
        /// <remarks>
        ///     * 目前恆為8 (SEARCH指兩網的社群類型)
        ///     *    2 : 網路用戶smart 
        ///     *    3 : COLLECTION
        ///     *    4 : ALLCATEGORY
        ///     *    5 : RESIDENCE
        ///     *    6 : GPS
        ///     *    7 : SEARCH_INTEREST
        ///     *    8 : SEARCH
        ///     *    9 : 再行銷名單
        ///     *    10: 類型名單
        ///     *    11: 再行銷名單3.0
        ///     *    12: 類型名單3.0
        /// </remarks>
        /// <example>8</example>
        public int Mode { get; set; }
    }
}
