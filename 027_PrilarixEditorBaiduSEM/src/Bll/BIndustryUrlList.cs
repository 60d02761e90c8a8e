/*
 * Writes and removes IndustryUrlList rows, each linking a UrlInfoId to a group and plan;
 * BIndustryUrlEditor joins its editor rows to these on UrlInfoId.
 */
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public class BIndustryUrlList
    {
        public static int Delete(DBIndex aIndex,List<long> aIds)
        {
            return IndustryUrlList.Delete(IndustryUrlList.UrlInfoId == aIds.ToArray())
                .ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Takes PlanId and GroupId from an item read with PlanList and GroupList columns, cast to
        /// string, and links them to aId.
        /// </summary>
        public static int Insert(DBIndex aIndex,DataReaderItem item, long aId)
        {
            return IndustryUrlList.Insert(
                new Parameter[] {
                    IndustryUrlList.PlanId==(string)item[PlanList.PlanId],
                    IndustryUrlList.GroupId==(string)item[GroupList.GroupId],
                    IndustryUrlList.UrlInfoId==aId,
                }
                ).ExecuteNonQuery(aIndex);
        }
        public static int Insert(DBIndex aIndex,long aID, long aNewGroupId, long aNewPlanId)
        {
            return IndustryUrlList.Insert(GetInsertPara(aID, aNewGroupId, aNewPlanId)
                ).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Places aID under the group aNewGroupId and the plan aNewPlanId passed in.
        /// </summary>
        public static Parameter[] GetInsertPara(long aID, long aNewGroupId, long aNewPlanId)
        {
            return new Parameter[] {
                    IndustryUrlList.PlanId==aNewPlanId,
                    IndustryUrlList.GroupId==aNewGroupId,
                    IndustryUrlList.UrlInfoId==aID,
                };
        }
    }
}
