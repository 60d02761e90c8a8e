/*
 * Saves a batch of reports by insert-ignoring one idea row per distinct IdeaId, then inserting
 * every report row, and returns the report insert's result or -1.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods:IDataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArrayEvent(Auth auth,IdeaTtReport[] infoArray)
        {
            List<Parameter[]> list = new List<Parameter[]>();
            // Keyed by IdeaId, so a repeated id keeps only the last item's parameters; three
            // reports for two ideas give two idea rows.
            Dictionary<long, Parameter[]> idIdeaList = new Dictionary<long, Parameter[]>();
            
            foreach (var item in infoArray)
            {
                list.Add(BuildIdeaTtReportParameters(item, out var p,true));
                idIdeaList[item.IdeaId] = p;
            }

            // Idea rows are written before reports, and a negative result skips the report insert.
            if (FeedToutiao.IdeaList.InsertIgnore(GetDataAuth(auth), idIdeaList.Values).ExecuteNonQuery() >= 0)
            {
              return FeedToutiao.IdeaReport.Insert(GetDataAuth(auth), list.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
    }

}
