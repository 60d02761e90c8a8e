/*
 * Saves a batch of region reports, writing one plan row per plan id first and the report rows only
 * when that write returns zero or more.
 */
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        public int PlanProvRegionEvent(Auth auth, RegionReport[] infoArray)
        {
            List<Parameters> listAll = new List<Parameters>();

            // Keyed by plan id, so the last report per plan id wins its plan row.
            var listPr = new Dictionary<long, Parameters>();
            foreach (var region in infoArray)
            {
                ParameterArray planParameters;
                listAll.Add(BuildRegionProvReportParameters(region, out planParameters));
                listPr[region.PlanId] = planParameters;
            }

            if (TouTiao.PlanList.InsertIgnoreNull(listPr.Values.ToArray()).ExecuteNonQuery(GetAuth(auth)) >= 0)
            {
                return TouTiao.PlanRegionProvReport.Insert(listAll.ToArray()).ExecuteNonQuery(GetAuth(auth));
            }

            // Report rows are never written on this path.
            return -1;
        }
    }
}
