/*
 * Runs the city-level ad group statistics query. ExecuteSelect stores device and day range in
 * SelectDate, then calls the inherited OnSelect with the GroupReportCityRegion source, the
 * GroupReportConvertCityRegion target and five column pairs. It follows the account city query,
 * with GroupId in place of AccountId and no platform account column.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.GroupConvert
    /// </summary>
    public class GroupReportConvertCityRegionStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns for province, city, city code and ad group, returned unchanged by the
        /// getters below.
        /// </summary>
        private readonly Column prov;
        private readonly Column city;
        private readonly Column regionId;
        private readonly Column groupId;
        /// <summary>
        /// 省份名称
        /// </summary>
        public Column Prov
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.prov;
            }
        }
        /// <summary>
        /// 市级城市名称
        /// </summary>
        public Column City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.city;
            }
        }
        /// <summary>
        /// 市级城市编码
        /// </summary>
        public Column RegionId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regionId;
            }
        }
        /// <summary>
        /// 推广组Id
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.groupId;
            }
        }

        /// <summary>
        ///执行查询通过索引器
        /// </summary>
        /// <param name="device">设备0全部 1pc 2phone</param>
        /// <param name="dtStartDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        /// <param name="dBIndex">物理索引起始1年份2站点4月份7天8日</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // GetDay converts each bound, and the order of start and end is not checked.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // The Last bounds repeat DayStart and DayEnd, so a request for days S to E writes S,
            // E, S, E. Device is stored without validation.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Both arrays pair GroupId, Device, Prov, City and RegionId of the source with the
            // same columns of the target, identical in content and order, so edit them together.
            // dBIndex is forwarded as received, and whatever SelectState OnSelect returns is
            // passed back unchanged.
            return this.OnSelect(HuiChuan.GroupReportCityRegion, HuiChuan.GroupReportConvertCityRegion,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId,HuiChuan.GroupReportConvertCityRegion.GroupId),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.Device,HuiChuan.GroupReportConvertCityRegion.Device),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.Prov,HuiChuan.GroupReportConvertCityRegion.Prov),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.City,HuiChuan.GroupReportConvertCityRegion.City),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.RegionId,HuiChuan.GroupReportConvertCityRegion.RegionId)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId,HuiChuan.GroupReportConvertCityRegion.GroupId),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.Device,HuiChuan.GroupReportConvertCityRegion.Device),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.Prov,HuiChuan.GroupReportConvertCityRegion.Prov),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.City,HuiChuan.GroupReportConvertCityRegion.City),
                  new ColumnPair(HuiChuan.GroupReportCityRegion.RegionId,HuiChuan.GroupReportConvertCityRegion.RegionId)}, dBIndex);
        }
    }
}
