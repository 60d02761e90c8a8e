using System;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360 OCPC 投放包。Written from its callers (Prilarix.BllSEM and Data.V3.SEM
    /// BuildOcpcsParameters): only the members they store.
    /// </summary>
    [Serializable]
    public class OcpcInfo
    {
        public long AccountId { get; set; }
        /// <summary>投放包ID</summary>
        public long Id { get; set; }
        public string Title { get; set; }
        /// <summary>查重用的原值（存的是它的重复标记）</summary>
        public string Repeat { get; set; }
        public string ConversionBind { get; set; }
        public string CreateTime { get; set; }
        public int? Device { get; set; }
        public double? ExpAmt { get; set; }
        public string OcpcExtInfo { get; set; }
        public int? OperateStatus { get; set; }
        public string PlanBind { get; set; }
        public int? Stage { get; set; }
        public int? Status { get; set; }
        public int? Type { get; set; }
        public string UpdateTime { get; set; }
    }
}
