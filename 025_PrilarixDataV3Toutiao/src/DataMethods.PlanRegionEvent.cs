/*
 * Saves a batch of region reports by building one report row and one plan row per item, then
 * writing the plan rows before the report rows.
 */
using QuaveNor.Toutiao.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanRegionEvent(Auth auth, RegionReport[] infoArray)
        {
            List<Parameters> array = new List<Parameters>();
            // Keyed by PlanId, so reports sharing a plan give one plan row, and the last such
            // report's row wins.
            Dictionary<long, Parameters> dictionary = new Dictionary<long, Parameters>();
            foreach (RegionReport item in infoArray)
            {
                ParameterArray planparam;
                array.Add((Parameters)BuildPlanRegionReportParameters(item, out planparam));
                dictionary[item.PlanId] = (Parameters)planparam;
            }
            // A negative result from the plan write skips the report insert, and the method
            // returns -1.
            if (TouTiao.PlanList.InsertIgnoreNull(dictionary.Values.ToArray()).ExecuteNonQuery(GetAuth(auth)) >= 0)
            {
                return TouTiao.PlanRegionReport.Insert(array.ToArray()).ExecuteNonQuery(GetAuth(auth));
            }
            return -1;
        }
    }
}
