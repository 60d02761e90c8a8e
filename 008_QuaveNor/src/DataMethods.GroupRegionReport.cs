/*
 * Converts a region-level group report record into three parameter rows. Rows for Db.PlanList and
 * Db.GroupList come back through out parameters, and the region report row is the return value.
 * The plan and group rows share the record's PlanId, which ties a group to its plan. The report
 * row carries province and city along with display, click and cost figures and the derived CTR,
 * CPC and CPM.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Linq;

namespace QuaveNor
{
    using System.Runtime.CompilerServices;
    using Db = Prilarix.Data.SEM;

    public partial class DataMethods : IDataMethods
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] ConvertGroupRegionReportToParameterArray(GroupRegionReport infomode, out Parameter[] PlanList, out Parameter[] GroupList)
        {
            var pl = new ParameterArray() {
                              Db.PlanList.AccountId == infomode.AccountId,
                Db.PlanList.PlanId == infomode.PlanId,
                Db.PlanList.PlanName==infomode.PlanName,
                            };

            PlanList = pl.ToArray();

            // GroupId and PlanId here carry the same values as the report row's GroupId and the
            // plan row's PlanId.
            var gd = new ParameterArray() {
                Db.GroupList.GroupId == infomode.GroupId,
                Db.GroupList.GroupName==infomode.GroupName,
                Db.GroupList.PlanId==infomode.PlanId
                            };
            GroupList = gd.ToArray();

            var date = Tools.GetDate(infomode.Date);
            var paras = new ParameterArray() {
                Db.GroupReportRegion.GroupId == infomode.GroupId,
                Db.GroupReportRegion.Year == date.Year,
                Db.GroupReportRegion.Month == date.Month,
                Db.GroupReportRegion.Day == date.Day,
                Db.GroupReportRegion.Week == date.Week,
                Db.GroupReportRegion.Device == infomode.Device,
                Db.GroupReportRegion.Prov == infomode.Prov,
                Db.GroupReportRegion.City == infomode.City,
                Db.GroupReportRegion.Display == infomode.Display,
                Db.GroupReportRegion.Click == infomode.Click,
                Db.GroupReportRegion.Cost == infomode.Cost,
                Db.GroupReportRegion.CTR == MyConvert.Division(infomode.Click * 100, infomode.Display, 4),
                Db.GroupReportRegion.CPC == MyConvert.Division(infomode.Cost, infomode.Click, 4),
                Db.GroupReportRegion.CPM == MyConvert.Division(infomode.Cost * 1000d, infomode.Display, 4)
            };

            return paras.ToArray();
        }
    }
}
