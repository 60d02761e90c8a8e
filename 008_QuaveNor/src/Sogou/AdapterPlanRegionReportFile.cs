/*
 * Wraps one split row of a regional plan report and builds a PlanRegionReport, turning the
 * province and city names into codes through RegionManager. Plan, name, date and count values are
 * read from the row through the index positions each time they are accessed. Device and AccountId
 * are not in the row and keep whatever was assigned before ToModel.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    public class AdapterPlanRegionReportFile : BasicAdapterFileSogou<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanRegionReport>
    {
        public AdapterPlanRegionReportFile(string[] values, RegionReportIndex index) : base(values, index)
        {
        }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public long PlanId => ToLong(Index.PlanIdIdx);

        public string PlanName => ToValueOriginal(Index.PlanNameIdx);

        public string ProvName => TotValue(Index.ProvNameIdx);

        public string CityName => TotValue(Index.CityNameIdx);

        public System.DateTime Date => ToDateTime(Index.DateIdx);

        public int Display => ToInt(Index.DisplayIdx);

        public int Click => ToInt(Index.ClickIdx);

        public double Cost => ToDouble(Index.CostIdx);

        public PlanRegionReport ToModel()
        {
            var rpt = new PlanRegionReport()
            {
                Device = Device,
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                ProvName = ProvName,
                CityName = CityName,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
            };
            rpt.Prov = RegionManager.ToCode(EPlatform.Sogou, ERegionLevel.Province, ProvName);
            rpt.City = RegionManager.ToCode(EPlatform.Sogou, ERegionLevel.City, CityName);
            // Equal province and city names let a code found at one level fill in a -1 at the
            // other. For example, City -1 with Prov 12 gives City 12. If both lookups fail, both
            // codes stay -1.
            if (rpt.ProvName == rpt.CityName)
            {
                if (rpt.Prov == -1)
                {
                    rpt.Prov = rpt.City;
                }
                else if (rpt.City == -1)
                {
                    rpt.City = rpt.Prov;
                }
            }
            // Unresolved codes stay -1 in the returned report; the only other effect is an error
            // entry naming both names.
            if (rpt.City == -1 || rpt.Prov == -1)
            {
                log4net.LogManager.GetLogger("global.log").Error("省市未识别，pName:" + rpt.ProvName + ",cName:" + rpt.CityName);
            }
            return rpt;
        }
    }
}
