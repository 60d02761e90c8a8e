/*
 * Converts each region report to parameters and runs one account-region insert with all of them,
 * returning what ExecuteNonQuery reports.
 */
using QuaveNor.Toutiao.Model;
using QuaveNor;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountRegionEvent(QuaveNor.Auth auth, RegionReport[] infoArray)
        {
            List <Parameters> list = new List<Parameters>();
            // A null array throws here; an empty one still reaches the insert with no rows.
            foreach (RegionReport regionReport in infoArray)
            {
                list.Add(GetRegionReportParameters(regionReport));
            }
            return TouTiao.AccountRegionReport.Insert(list.ToArray()).ExecuteNonQuery(GetConnection(auth));
        }
    }
}
