/*
 * Turns region reports into one group row per group and one region/province row per report,
 * writing the groups first and the region rows only after that write affects at least one row.
 */
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GroupProvRegionEvent(QuaveNor.Auth auth, RegionReport[] infoArray)
        {
            List<Parameters> regions = new List<Parameters>();
            // Keyed by GroupId so reports sharing a group yield a single group row; a later report
            // replaces an earlier one's entry.
            Dictionary<long, Parameters> bases = new Dictionary<long, Parameters>();
            foreach (RegionReport datum in infoArray)
            {
                ParameterArray p;
                regions.Add(BuildGroupRegionProvParams(datum, out p));
                bases[datum.GroupId] = p;
            }

            // When the group insert affects zero rows, no region rows are written and the method
            // returns -1.
            if (TouTiao.GroupList.InsertIgnoreNull(bases.Values.ToArray()).ExecuteNonQuery(GetDbAccess(auth)) > 0)
            {
                return TouTiao.GroupRegionProvReport.Insert(regions.ToArray()).ExecuteNonQuery(GetDbAccess(auth));
            }
            return -1;
        }
    }
}
