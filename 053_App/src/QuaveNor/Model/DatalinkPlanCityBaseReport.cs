namespace QuaveNor.Model
{
    /// <summary>
    /// Adds province and city to the plan key, as the region (city) reports are keyed. Written from
    /// its callers: the city builders read Prov and City as int region codes.
    /// </summary>
    public class DatalinkPlanCityBaseReport : DatalinkPlanBaseReport
    {
        /// <summary>
        /// 省份
        /// </summary>
        public int Prov { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public int City { get; set; }
    }
}
