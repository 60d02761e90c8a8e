/*
 * Stores hourly plan report records after registering the plans they belong to. The converter
 * returns a Db.PlanReportHour row with display, click and cost figures plus the derived CTR, CPC
 * and CPM. Through an out parameter it also returns a Db.PlanList row of account, plan ID and plan
 * name. PlanHourReport_AddArrayEvent gathers both, runs InsertIgnore on the plan rows and then the
 * report Insert.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using Db = Prilarix.Data.SEM;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region PlanHourReport
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertPlanHourReportToParameterArray(PlanHourReport infoMode, out Parameter[] PlanList)
        {
            var pl = new ParameterArray() {
                    Db.PlanList.AccountId == infoMode.AccountId,
                    Db.PlanList.PlanId == infoMode.PlanId,
                    Db.PlanList.PlanName == infoMode.PlanName
                };

            // The plan row holds no date or hour columns, so one plan reported across several
            // hours yields identical plan rows.
            PlanList = pl.ToArray();
            var date = Tools.GetDate(infoMode.Date);
            var paras = new ParameterArray() {
                    Db.PlanReportHour.PlanId == infoMode.PlanId,
                    Db.PlanReportHour.Year == date.Year,
                    Db.PlanReportHour.Month == date.Month,
                    Db.PlanReportHour.Day == date.Day,
                    Db.PlanReportHour.Week == date.Week,
                    Db.PlanReportHour.Device == infoMode.Device,
                    Db.PlanReportHour.Hour == infoMode.Hour,
                    Db.PlanReportHour.Display == infoMode.Display,
                    Db.PlanReportHour.Click == infoMode.Click,
                    Db.PlanReportHour.Cost == infoMode.Cost,
                    Db.PlanReportHour.CTR == MyConvert.Division(infoMode.Click * 100, infoMode.Display, 4),
                    Db.PlanReportHour.CPC == MyConvert.Division(infoMode.Cost, infoMode.Click, 4),
                    Db.PlanReportHour.CPM == MyConvert.Division(infoMode.Cost * 1000d, infoMode.Display, 4)
                };

            return paras.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanHourReport_AddArrayEvent(Auth auth, PlanHourReport[] infoArray)
        {
            var paralist = new List<Parameter[]>();
            var planList = new List<Parameter[]>();

            foreach (var item in infoArray)
            {
                Parameter[] PlanList;
                paralist.Add(ConvertPlanHourReportToParameterArray(item, out PlanList));
                planList.Add(PlanList);
            }
            // Zero or more from the plan statement lets the report Insert run; a negative result
            // returns -1 and writes no hourly rows.
            if (Db.PlanList.InsertIgnore(Fetch(auth), planList.ToArray()).ExecuteNonQuery() >= 0)
            {
                return Db.PlanReportHour.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
            }
            else {
                return -1;
            }
        }
        #endregion
    }
}
