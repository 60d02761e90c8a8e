
namespace QuaveNor.Model
{
    /// <summary>
    /// Adds the plan id and conversion count to the basic report row. The lower-case property name
    /// is kept as it stands, which may matter if serialization maps names exactly.
    /// </summary>
    public class OcpcReport : BasicReport
    {
        /// <summary>
        /// OCPC线索优化方案ID
        /// </summary>
        public long ocpcPackPlanid { get; set; }
        /// <summary>
        /// 转化数
        /// </summary>
        public long Conv { get; set; }

        // The OCPC target-package report fields the SEM data methods (014, 024) store in the
        // OcpcReport / OcpcList tables.
        public long AccountId { get; set; }
        /// <summary>目标包ID</summary>
        public long TargetPackageId { get; set; }
        /// <summary>目标包名称（状态）</summary>
        public string PackPlanNameStatus { get; set; }
        public string OCPCLevel { get; set; }
        public string OCPCBidType { get; set; }
        public string OCPCConf { get; set; }
        public string ConvertType { get; set; }
        public long? FilteredConversionsSum { get; set; }
        public double? TransPrice { get; set; }

        // Set by the Baidu Download's OCPC conversion report (Download.cs): the page the rows came
        // from, and the seed and OCPC plans by id with the names looked up from the unit list.
        public string Url { get; set; }
        public long SeedPlanId { get; set; }
        public string SeedPlanName { get; set; }
        public long OcpcPlanId { get; set; }
        public string OcpcPlanName { get; set; }
    }
}
