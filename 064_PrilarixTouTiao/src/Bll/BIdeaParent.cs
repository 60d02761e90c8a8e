/*
 * Reads plan idea rows for one plan by building a select over the requested columns, filtering it
 * on the plan id, and running it against the database chosen from the account id.
 */
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Bll
{
    public class BIdeaParent
    {
        /// <summary>
        ///     获取创意
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static DataReader Select(long accId, long planId, params SqlColumn[] columns)
        {
            var cmd = Prilarix.Data.V3.TouTiao.PlanIdea.Select(columns);
            // A new WhereBuilder is assigned, so the plan id condition is the only filter.
            cmd.WhereBuilder = new WhereBuilder();
            cmd.WhereBuilder.And(Prilarix.Data.V3.TouTiao.PlanIdea.PlanId == planId);
            // The account id only picks the database index and is not part of the filter.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), cmd);
        }
    }
}
