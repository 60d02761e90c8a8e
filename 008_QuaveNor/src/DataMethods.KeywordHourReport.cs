/*
 * Stores hourly keyword report records along with the keyword, group and plan rows they refer to.
 * For each record the converter returns the report row. It also fills three out parameters with
 * rows for Db.KeywordList, Db.GroupList and Db.PlanList, built from the record's plan, group and
 * keyword IDs and names. KeywordHourReport_AddArrayEventDefault collects the four lists in
 * infoArray order and runs InsertIgnore on keywords, groups and plans, in that order. It inserts
 * the report rows only when all three return zero or more.
 */
using Prilarix.Common;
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

        #region KeywordHourreportd

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertKeywordHourReportToParameterArray(KeywordHourReport infomode, out Parameter[] KeywordList, out Parameter[] GroupList, out Parameter[] PlanList)
        {
            // The keyword row carries PlanId and GroupId too, so the same plan and group IDs
            // appear across all three reference rows.
            var kl = new ParameterArray() {
                    Db.KeywordList.PlanId == infomode.PlanId,
                    Db.KeywordList.GroupId == infomode.GroupId,
                    Db.KeywordList.KeywordId == infomode.KeywordId,
                    Db.KeywordList.Keyword == infomode.Keyword
                };
            KeywordList = kl.ToArray();

            var gl = new ParameterArray() {
                    Db.GroupList.PlanId == infomode.PlanId,
                    Db.GroupList.GroupId == infomode.GroupId,
                    Db.GroupList.GroupName == infomode.GroupName,
                };
            GroupList = gl.ToArray();

            // A plan first seen through this report is stored under the report's plan name.
            var pl = new ParameterArray() {
                    Db.PlanList.AccountId == infomode.AccountId,
                    Db.PlanList.PlanId == infomode.PlanId,
                    Db.PlanList.PlanName == infomode.PlanName,
                };

            PlanList = pl.ToArray();

            var date = Tools.GetDate(infomode.Date);
            // The report row stores only KeywordId; the plan and group IDs go into the reference
            // rows instead.
            var paras = new ParameterArray() {
                    Db.KeywordReportHour.KeywordId == infomode.KeywordId,
                    Db.KeywordReportHour.Year == date.Year,
                    Db.KeywordReportHour.Month == date.Month,
                    Db.KeywordReportHour.Day == date.Day,
                    Db.KeywordReportHour.Week == date.Week,
                    Db.KeywordReportHour.Device == infomode.Device,
                    Db.KeywordReportHour.Hour == infomode.Hour,
                    Db.KeywordReportHour.Display == infomode.Display,
                    Db.KeywordReportHour.Click == infomode.Click,
                    Db.KeywordReportHour.Cost == infomode.Cost,
                    Db.KeywordReportHour.CTR == MyConvert.Division(infomode.Click * 100, infomode.Display, 4),
                    Db.KeywordReportHour.CPC == MyConvert.Division(infomode.Cost, infomode.Click, 4),
                    Db.KeywordReportHour.CPM == MyConvert.Division(infomode.Cost * 1000d, infomode.Display, 4),
                };

            return paras.ToArray();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordHourReport_AddArrayEventDefault(Auth auth, KeywordHourReport[] infoArray)
        {

            var paralist = new List<Parameter[]>();
            var keyword = new List<Parameter[]>();
            var group = new List<Parameter[]>();
            var plan = new List<Parameter[]>();

            foreach (var item in infoArray)
            {
                // These locals receive the out rows on each pass and are added to their lists at
                // once, so index i in every list comes from the same record.
                Parameter[] KeywordList, GroupList, PlanList;

                paralist.Add(ConvertKeywordHourReportToParameterArray(item, out KeywordList, out GroupList, out PlanList));

                keyword.Add(KeywordList);

                group.Add(GroupList);

                plan.Add(PlanList);

            }

            // The && chain stops at the first negative result: if the keyword statement returns
            // below zero, the group and plan statements never run, and -1 is returned without
            // writing to Db.KeywordReportHour.
            if (Db.KeywordList.InsertIgnore(Fetch(auth), keyword.ToArray()).ExecuteNonQuery() >= 0 &&
                    Db.GroupList.InsertIgnore(Fetch(auth), group.ToArray()).ExecuteNonQuery() >= 0 &&
                    Db.PlanList.InsertIgnore(Fetch(auth), plan.ToArray()).ExecuteNonQuery() >= 0)
            {
                return Db.KeywordReportHour.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
            }
            else {
                return -1;
            }

        }
        #endregion
    }
}
