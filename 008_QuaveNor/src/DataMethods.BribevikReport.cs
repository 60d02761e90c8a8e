/*
 * Builds one parameter row per BribevikReport record through GetBribevikReportParameter and writes
 * all rows to Db.BribevikReport in a single Insert, returning what ExecuteNonQuery returns.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Db = Prilarix.Data.SEM;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {


        #region BribevikReport

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BribevikReport_AddArrayEvent(Auth auth, BribevikReport[] infoArray)
        {
            var paralist = new List<Parameter[]>();
            // Rows keep the order of infoArray; a null array throws here.
            foreach (var item in infoArray)
            {
                paralist.Add(GetBribevikReportParameter(item));
            }
            return Db.BribevikReport.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
        }

        #endregion
    }
}
