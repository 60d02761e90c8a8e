namespace QuaveNor.Model
{
    /// <summary>
    /// Carries a media entry's ID and its previous-day exposure cost, both as long.
    /// </summary>
    public class MMedias
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 昨日展现消耗
        /// </summary>
        public long pv { get; set; }
    }
}
