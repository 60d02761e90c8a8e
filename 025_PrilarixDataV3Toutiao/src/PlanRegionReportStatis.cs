/*
 * Regional statistics per plan: the class exposes plan id, region code, city and province columns.
 * ExecuteSelect converts the dates to day values, records them with the device in SelectDate and
 * runs OnSelect over the TouTiao plan-region report table.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class PlanRegionReportStatis : TableReportStatis
    {
        private readonly Column _planId;

        public Column PlanId
        {
            get { return _planId; }
        }

 private readonly Column _regionCode;

        public Column RegionCode
        {
            get { return _regionCode; }
        }

 private readonly Column _cityName;

        public Column CityName
        {
            get { return _cityName; }
        }

 private readonly Column _provinceName;

        public Column ProvinceName
        {
            get { return _provinceName; }
        }

 public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // The comparison range is set equal to the requested range, with no check that the
            // start day precedes the end day.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = startDay,
                DayEnd = endDay,
                DayLastStart = startDay,
                DayLastEnd = endDay
            };

            // Columns are passed as region code, plan id, province, then city, an order that
            // differs from the field declarations above.
            return OnSelect(TouTiao.PlanRegionReport, new SqlColumn[]
           {
               TouTiao.PlanRegionReport.RegionCode,
               TouTiao.PlanRegionReport.PlanId,
               TouTiao.PlanRegionReport.ProvinceName,
               TouTiao.PlanRegionReport.CityName
           }, dBIndex);
        }
    }
}
