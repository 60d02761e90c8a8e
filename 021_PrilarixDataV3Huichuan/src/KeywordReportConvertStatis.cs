/*
 * Runs the keyword statistics query: ExecuteSelect stores device and day range in SelectDate, then
 * calls the inherited OnSelect with the KeywordReport source, the KeywordReportConvert target and
 * pairs on KeywordId and Device.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.KeywordConvert
    /// </summary>
    public class KeywordReportConvertStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly keyword column, the only column this class adds.
        /// </summary>
        private readonly Column keywordId;
        /// <summary>
        /// 关键词Id
        /// </summary>
        public Column KeywordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.keywordId;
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
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // The current and Last bounds hold the same GetDay results, overwriting any earlier
            // SelectDate. Neither the device nor the date order is checked.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Both arrays hold the same two pairs, KeywordId then Device; dBIndex passes through
            // unchanged.
            return this.OnSelect(HuiChuan.KeywordReport, HuiChuan.KeywordReportConvert,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.KeywordReport.KeywordId,HuiChuan.KeywordReportConvert.KeywordId),
                  new ColumnPair(HuiChuan.KeywordReport.Device,HuiChuan.KeywordReportConvert.Device)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.KeywordReport.KeywordId,HuiChuan.KeywordReportConvert.KeywordId),
                  new ColumnPair(HuiChuan.KeywordReport.Device,HuiChuan.KeywordReportConvert.Device)}, dBIndex);
        }
    }
}
