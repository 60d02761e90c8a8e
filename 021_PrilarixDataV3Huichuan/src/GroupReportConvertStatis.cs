/*
 * Runs the ad group statistics query at group level. ExecuteSelect stores device and day range in
 * SelectDate, then calls the inherited OnSelect with the GroupReport source, the
 * GroupReportConvert target and pairs on GroupId and Device only. The delivery mode and objective
 * type columns are exposed as properties but take no part in the pairing.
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
    public class GroupReportConvertStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns; deliveryMode and objectiveType hold number-coded values per their doc
        /// comments, and the class itself reads none of them.
        /// </summary>
        private readonly Column groupId;
        private readonly Column deliveryMode;
        private readonly Column objectiveType;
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
        /// 投放方式：0=优选 1=高级
        /// </summary>
        public Column DeliveryMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.deliveryMode;
            }
        }
        /// <summary>
        /// 营销目的；160：HUIJUHB、163：EDULEAD_INTEGRATION、164：HUIJUJUESE、
        /// </summary>
        public Column ObjectiveType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectiveType;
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
            // The Last bounds equal the current bounds, and this assignment replaces any range
            // from an earlier call. Device is stored unchecked.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Two identical arrays of two pairs each, GroupId and Device. Adding DeliveryMode or
            // ObjectiveType to the pairing means editing both arrays.
            return this.OnSelect(HuiChuan.GroupReport, HuiChuan.GroupReportConvert,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReport.GroupId,HuiChuan.GroupReportConvert.GroupId),
                  new ColumnPair(HuiChuan.GroupReport.Device,HuiChuan.GroupReportConvert.Device)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReport.GroupId,HuiChuan.GroupReportConvert.GroupId),
                  new ColumnPair(HuiChuan.GroupReport.Device,HuiChuan.GroupReportConvert.Device)}, dBIndex);
        }
    }
}
