/*
 * Wraps one split row of a regional account report and builds an AccountRegionReport, turning the
 * province and city names into codes through RegionManager. Names, date and counts are read from
 * the row through the index positions on each access. Plat, Device and AccountId are not in the
 * row, so they hold whatever was assigned before ToModel.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    public class AdapterAccountRegionReportFile : BasicAdapterFileSogou<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountRegionReport>
    {
        public AdapterAccountRegionReportFile(string[] values, RegionReportIndex index) : base(values, index)
        {
        }

        public int Plat { get; set; }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public string ProvName => TotValue(Index.ProvNameIdx);

        public string CityName => TotValue(Index.CityNameIdx);

        public System.DateTime Date => ToDateTime(Index.DateIdx);

        public int Display => 0;

        public int Click => ToInt(Index.ClickIdx);

        public double Cost => ToDouble(Index.CostIdx);

        public AccountRegionReport ToModel()
        {
            var rpt = new AccountRegionReport()
            {
                Plat = Plat,
                Device = Device,
                AccountId = AccountId,
                ProvName = ProvName,
                CityName = CityName,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
            };
            rpt.Prov = RegionManager.ToCode(EPlatform.Sogou, ERegionLevel.Province, ProvName);
            rpt.City = RegionManager.ToCode(EPlatform.Sogou, ERegionLevel.City, CityName);
            // When the province and city names are equal, a failed lookup (-1) at one level takes
            // the code found at the other. For example, Prov -1 and City 12 gives Prov 12. If both
            // codes are -1, nothing changes.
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
            // A report with an unresolved code is still returned with -1 in it; the miss is only
            // logged, together with both names.
            if (rpt.City == -1 || rpt.Prov == -1)
            {
                log4net.LogManager.GetLogger("global.log").Error("省市未识别，pName:" + rpt.ProvName + ",cName:" + rpt.CityName);
            }
            return rpt;
        }
    }
}
