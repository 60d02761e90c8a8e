/*
 * Turns an array of Toutiao group reports into database rows. Each report yields one report row
 * and one row for its group, with the group rows keyed by group ID. The group rows are written
 * first, and the report rows are written only if that write changed any rows.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    ///<summary>数据管理</summary>
    public partial class DataMethods
    {
        #region 上报

        /// <summary>
        /// 上报内容
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns>报告行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReportEvent(Auth auth, QuaveNor.Model.GroupTtReport[] infoArray)
        {
            // The dictionary keeps only the last group parameters for each GroupId, so duplicate
            // IDs give one group row while every report still gets a row. If the group insert
            // affects zero rows, the report insert is skipped and -1 is returned. Otherwise the
            // method returns the report insert's row count.
            System.Collections.Generic.List<Parameters> reports = new System.Collections.Generic.List<Parameters>(); System.Collections.Generic.Dictionary<long, Parameters> groups = new System.Collections.Generic.Dictionary<long, Parameters>(); foreach (QuaveNor.Model.GroupTtReport report in infoArray) { ParameterArray groupParameters; reports.Add((Parameters)BuildGroupReportParameters(report, out groupParameters)); groups[report.GroupId] = (Parameters)groupParameters; }if (TouTiao.GroupList.InsertIgnoreNull(groups.Values.ToArray()).ExecuteNonQuery(GetQueryAuth(auth)) > 0) { return TouTiao.GroupReport.Insert(reports.ToArray()).ExecuteNonQuery(GetQueryAuth(auth)); } return -1;
        }

        #endregion
    }
}
