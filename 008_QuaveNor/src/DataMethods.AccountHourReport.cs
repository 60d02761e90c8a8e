/*
 * Turns hourly account report records into column/value parameter rows and writes them to
 * Db.AccountReportHour in one Insert call. The converter splits each record's date into year,
 * month, day and week parts through Tools.GetDate. It also derives CTR, CPC and CPM from the
 * record's clicks, displays and cost.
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

        #region AccountHourReport
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertAccountHourReportToParameterArray(AccountHourReport infoMode)
        {
            // One GetDate call feeds all four date columns, so they always come from the same
            // parsed date.
            var date = Tools.GetDate(infoMode.Date);
            var paras = new ParameterArray() {
                    Db.AccountReportHour.PlatId == infoMode.Plat,
                    Db.AccountReportHour.AccountId == infoMode.AccountId,
                    Db.AccountReportHour.Year == date.Year,
                    Db.AccountReportHour.Month == date.Month,
                    Db.AccountReportHour.Day == date.Day,
                    Db.AccountReportHour.Week == date.Week,
                    Db.AccountReportHour.Device == infoMode.Device,
                    Db.AccountReportHour.Hour == infoMode.Hour,
                    Db.AccountReportHour.Display == infoMode.Display,
                    Db.AccountReportHour.Click == infoMode.Click,
                    Db.AccountReportHour.Cost == infoMode.Cost,
                    Db.AccountReportHour.CTR == MyConvert.Division(infoMode.Click * 100, infoMode.Display, 4),
                    Db.AccountReportHour.CPC == MyConvert.Division(infoMode.Cost, infoMode.Click, 4),
                    Db.AccountReportHour.CPM == MyConvert.Division(infoMode.Cost * 1000d, infoMode.Display, 4)
                };
            return paras.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountHourReport_AddArrayEvent(Auth auth, AccountHourReport[] infoArray)
        {
            var paralist = new List<Parameter[]>();
            // A null infoArray throws here; an empty array still reaches Insert with no rows.
            foreach (var item in infoArray)
            {
                paralist.Add(ConvertAccountHourReportToParameterArray(item));
            }
           return Db.AccountReportHour.Insert(Fetch(auth), paralist.ToArray()).ExecuteNonQuery();
        }
        #endregion
    }
}
