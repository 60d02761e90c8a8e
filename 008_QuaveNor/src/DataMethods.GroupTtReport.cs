/*
 * Writes a batch of group reports by building report rows and per-group rows, inserting the groups
 * first and inserting the reports only if that insert affects rows.
 */
using System.Collections.Generic;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods:IDataMethods
    {
        #region 头条
        public int GroupReport_AddArrayEvent(Auth auth,QuaveNor.Model.GroupTtReport[] infoArray)
        {
            List<Parameter[]> ls = new List<Parameter[]>();
            // Keyed by GroupId, so a repeated group keeps only its last item's parameters.
            Dictionary<long, Parameter[]> keys = new Dictionary<long,Parameter[]>();
            foreach (var item in infoArray)
            {
                Parameter[] dataTables;
                ls.Add(InsertOrUpdateGroupReport(item, out dataTables));
                keys[item.GroupId] = dataTables;
            }

            // Returns -1 when no group rows are affected; otherwise it returns the report insert's
            // row count.
            if (FeedToutiao.GroupList.Insert(GetDataRoleID(auth), keys.Values).ExecuteNonQuery() > 0)
            {
                return FeedToutiao.GroupReport.Insert(GetDataRoleID(auth), ls.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
        #endregion
    }
}
