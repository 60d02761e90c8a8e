/*
 * Turns each region report into a report row plus a group row, writes the deduplicated groups
 * first, and then writes the report rows only when the group write reports a positive count,
 * returning the report write's count or -1.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionEvent(Auth auth, RegionReport[] infoArray)
        {
            var itemValues = new List<Parameters>();
            var groupValues = new Dictionary<long, Parameters>();
            foreach (var regionReport in infoArray)
            {
                itemValues.Add((Parameters)BuildGroupRegionReportParameters(regionReport, out ParameterArray group));
                // Keyed by GroupId, so reports that share a group yield one group row, and the
                // last report's parameters win.
                groupValues[regionReport.GroupId] = (Parameters)group;
            }

            if (TouTiao.GroupList
                    .InsertIgnoreNull(groupValues.Values.ToArray())
                    .ExecuteNonQuery(GetConnection(auth)) > 0)
            {
                return TouTiao.GroupRegionReport
                        .Insert(itemValues.ToArray())
                        .ExecuteNonQuery(GetConnection(auth));
            }

            // This means the group write returned zero or less, so no report rows were written.
            return -1;
        }
    }
}
