/*
 * Statistics query for the per-group province and region report. ExecuteSelect works like the city
 * version: it sets SelectDate from the device and the day values of both dates, then calls the
 * base OnSelect with a fixed list of columns.
 */
using Prilarix.Common;
using QuaveNor.V3;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class GroupReportProvRegionStatis : TableReportStatis
    {
        public Column Device { get; private set; }
        /// <summary>
        /// 计划ID PlanId
        /// </summary>
        public Column PlatId { get; }
        /// <summary>
        /// 单元ID  PlanId-GroupId
        /// </summary>
        public Column GroupId { get; }
        /// <summary>
        /// 省份 Prov
        /// </summary>
        public Column Prov { get; }
        /// <summary>
        /// 地域 RegionId
        /// </summary>
        public Column RegionId { get; }
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The device and day range reach the base only through SelectDate, so it must be set
            // before OnSelect runs; DayLastStart and DayLastEnd repeat the current range.
            this.SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };
            // The four selected columns are group, device, province and region; unlike the city
            // report, there is no City column.
            SqlColumn[] sqlSelectColumn = {
                HuiChuan.GroupReportProvRegion.GroupId,
            HuiChuan.GroupReportProvRegion.Device,
            HuiChuan.GroupReportProvRegion.Prov,
            HuiChuan.GroupReportProvRegion.RegionId };
            return base.OnSelect(HuiChuan.GroupReportProvRegion, sqlSelectColumn, dBIndex);
        }
    }
}
