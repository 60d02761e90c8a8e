
namespace QuaveNor.Model
{
    /// <summary>
    /// One day of a 360 OCPC package report: the basic figures plus the package, its plan, stage,
    /// remark, data source and conversion counts. Written from its caller (the BllSEM OCPC
    /// builder, which stores each member in the column of the same name).
    /// </summary>
    public class OcpcsReport : BasicReport
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// OCPC包id
        /// </summary>
        public long OcpcId { get; set; }
        /// <summary>
        /// OCPC包名称
        /// </summary>
        public string OcpcName { get; set; }
        /// <summary>
        /// 计划id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 阶段 (stored as its integer value)
        /// </summary>
        public int OcpcStage { get; set; }
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string OcpcStageName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public int OcpcRemark { get; set; }
        /// <summary>
        /// 备注名称
        /// </summary>
        public string OcpcRemarkName { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public int OcpcDataSource { get; set; }
        /// <summary>
        /// 数据来源名称
        /// </summary>
        public string OcpcDataSourceName { get; set; }
        /// <summary>
        /// 推广地址
        /// </summary>
        public string OcpcExtUrl { get; set; }
        /// <summary>
        /// 转化数
        /// </summary>
        public long Converts { get; set; }
        /// <summary>
        /// 实际转化数
        /// </summary>
        public long FactConverts { get; set; }
    }
}
