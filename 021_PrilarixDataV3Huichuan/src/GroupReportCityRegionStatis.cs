/*
 * Statistics query for the per-group city and region report. ExecuteSelect turns a device code and
 * a start/end date into day values, stores them in SelectDate, and then passes the report table
 * and a fixed column list to the base OnSelect.
 */
using System;
using Prilarix.Common;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class GroupReportCityRegionStatis : TableReportStatis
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
        /// <summary>
        /// 市
        /// </summary>
        public Column City { get; }
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The device and day range reach the base only through SelectDate, so it must be set
            // before OnSelect runs; the last-period range is just a copy of the current one.
            this.SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };
            // Five columns are selected: group, device, province, city and region. PlatId is not
            // among them.
            SqlColumn[] sqlSelectColumn = {
                HuiChuan.GroupReportCityRegion.GroupId,
            HuiChuan.GroupReportCityRegion.Device,
            HuiChuan.GroupReportCityRegion.Prov,
            HuiChuan.GroupReportCityRegion.City,
            HuiChuan.GroupReportCityRegion.RegionId};
            return base.OnSelect(HuiChuan.GroupReportCityRegion, sqlSelectColumn, dBIndex);
        }
    }
}
