/*
 * Converts each idea report into a report row and an idea-list row, writes one idea-list row per
 * idea first, then all report rows, and returns the report insert result or -1.
 */
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


using QuaveNor;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Int32 IdeaReportEvent(QuaveNor.Auth auth, QuaveNor.Model.IdeaTtReport[] infoArray)
        {
            List<Parameters> info1 = new List<Parameters>();
            // Keyed by IdeaId, so when an idea repeats, only its last converted row is kept.
            Dictionary<Int64, Parameters> info2 = new Dictionary<Int64, Parameters>();
            foreach (QuaveNor.Model.IdeaTtReport a in infoArray)
            {
                ParameterArray info;
                info1.Add((Parameters)ConvertIdeaReport(a, out info));
                info2[a.IdeaId] = (Parameters)info;
            }
            // Report rows are inserted only when the idea-list write returns zero or more; a
            // negative result skips them.
            if (0 <= TouTiao.IdeaList.InsertOrIgnore(info2.Values.ToArray()).ExecuteNonQuery(externalAuth(auth)))
                return TouTiao.IdeaReport.Insert(info1.ToArray()).ExecuteNonQuery(externalAuth(auth));
            else
                return -1;
        }
    }
}
