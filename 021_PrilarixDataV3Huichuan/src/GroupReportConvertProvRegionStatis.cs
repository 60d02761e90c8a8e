/*
 * Runs the province-level ad group statistics query. ExecuteSelect stores device and day range in
 * SelectDate, then calls the inherited OnSelect with the GroupReportProvRegion source, the
 * GroupReportConvertProvRegion target and four column pairs. Compared with the city-level group
 * query there is no City column, and RegionId here is documented as a province code.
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
    public class GroupReportConvertProvRegionStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns for province, province code and ad group.
        /// </summary>
        private readonly Column prov;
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
        /// 省级城市编码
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
            // Dates become day values through GetDay, and start and end are not compared.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // All four day fields take the converted start and end, so days S to E are stored as
            // S, E, S, E, overwriting any previous SelectDate.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Each array pairs GroupId, Device, Prov and RegionId of the source with the same
            // columns of the target. Both hold these four pairs in the same order, and dBIndex is
            // forwarded as received.
            return this.OnSelect(HuiChuan.GroupReportProvRegion, HuiChuan.GroupReportConvertProvRegion,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportProvRegion.GroupId,HuiChuan.GroupReportConvertProvRegion.GroupId),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.Device,HuiChuan.GroupReportConvertProvRegion.Device),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.Prov,HuiChuan.GroupReportConvertProvRegion.Prov),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.RegionId,HuiChuan.GroupReportConvertProvRegion.RegionId)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportProvRegion.GroupId,HuiChuan.GroupReportConvertProvRegion.GroupId),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.Device,HuiChuan.GroupReportConvertProvRegion.Device),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.Prov,HuiChuan.GroupReportConvertProvRegion.Prov),
                  new ColumnPair(HuiChuan.GroupReportProvRegion.RegionId,HuiChuan.GroupReportConvertProvRegion.RegionId)}, dBIndex);
        }
    }
}
