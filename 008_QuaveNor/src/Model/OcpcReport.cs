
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
    }
}
