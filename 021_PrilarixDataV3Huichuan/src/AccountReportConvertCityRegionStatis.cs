/*
 * Runs the city-level account statistics query. ExecuteSelect records the requested device and day
 * range on the instance, then hands the AccountReportCityRegion source, the
 * AccountReportConvertCityRegion target and the column pairing to the inherited OnSelect. The five
 * readonly columns are exposed through getter-only properties for callers building on this class.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.AccountConvert
    /// </summary>
    public class AccountReportConvertCityRegionStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns for platform account, province, city, city code and account, assigned
        /// at most during construction and returned as they are by the getters.
        /// </summary>
        private readonly Column platId;
        private readonly Column prov;
        private readonly Column city;
        private readonly Column regionId;
        private readonly Column accountId;
        /// <summary>
        /// 平台账户Id
        /// </summary>
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.platId;
            }
        }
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
        /// 账户Id
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.accountId;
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
            // Both bounds go through DateTimeHelper.GetDay, and the start is not compared with the
            // end, so a start later than the end is passed on unchanged.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // Replaces any range left on this instance by an earlier call. The two Last bounds
            // copy the current bounds, so a query for days S to E stores S, E, S, E in the four
            // day fields. Device is stored as given, without checking it against the 0, 1 and 2
            // listed for it.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Both ColumnPair arrays pair the same five columns of the source table with their
            // counterparts in the convert table, in the same order: AccountId, Device, Prov, City
            // and RegionId. Keeping the two arrays identical means editing both together. dBIndex
            // is passed through untouched, and the SelectState from OnSelect is returned as is.
            return this.OnSelect(HuiChuan.AccountReportCityRegion, HuiChuan.AccountReportConvertCityRegion,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportCityRegion.AccountId,HuiChuan.AccountReportConvertCityRegion.AccountId),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.Device,HuiChuan.AccountReportConvertCityRegion.Device),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.Prov,HuiChuan.AccountReportConvertCityRegion.Prov),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.City,HuiChuan.AccountReportConvertCityRegion.City),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.RegionId,HuiChuan.AccountReportConvertCityRegion.RegionId)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportCityRegion.AccountId,HuiChuan.AccountReportConvertCityRegion.AccountId),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.Device,HuiChuan.AccountReportConvertCityRegion.Device),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.Prov,HuiChuan.AccountReportConvertCityRegion.Prov),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.City,HuiChuan.AccountReportConvertCityRegion.City),
                  new ColumnPair(HuiChuan.AccountReportCityRegion.RegionId,HuiChuan.AccountReportConvertCityRegion.RegionId)}, dBIndex);
        }
    }
}
