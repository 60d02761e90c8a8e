/*
 * Stores a batch of plan reports: each record yields report parameters and plan-list parameters,
 * plan rows are written first, and report rows are inserted only when that write returns a
 * non-negative count, otherwise -1 is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReportEvent(QuaveNor.Auth auth, QuaveNor.Model.PlanTtReport[] infoArray)
        {
            List<Parameters> list = new List<Parameters>();
            var dictionary = new Dictionary<long, Parameters>();
            foreach (var info in infoArray)
            {
                ParameterArray parameterArray;
                list.Add(BuildPlanReportParameters(info, out parameterArray));
                // Keyed by PlanId, so duplicate plans keep only the last record's parameters.
                dictionary[info.PlanId] = parameterArray;
            }

            if (TouTiao.PlanList.InsertIgnoreNull(dictionary.Values.ToArray()).ExecuteNonQuery(GetDatabase(auth)) >= 0)
                return TouTiao.PlanReport.Insert(list.ToArray()).ExecuteNonQuery(GetDatabase(auth));
            return -1;
        }
    }
}
