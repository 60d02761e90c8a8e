/*
 * Statistics query for the group report. It stores the device and day range in SelectDate and then
 * selects from HuiChuan.GroupReport through the base OnSelect.
 */
using Prilarix.Common;
using QuaveNor.V3;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class GroupReportStatis : TableReportStatis
    {
        /// <summary>
        /// 单元ID  PlanId-GroupId
        /// </summary>
        public Column GroupId { get; }
        /// <summary>
        /// 投放版式 DeliveryMode
        /// </summary>
        public Column DeliveryMode { get; }

        public Column ObjectiveType { get; }
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            this.SelectDate = new MDateInfo { Device = device, DayStart = dayStart, DayEnd = dayEnd, DayLastStart = dayStart, DayLastEnd = dayEnd };
            // Only GroupId and ObjectiveType are selected here. DeliveryMode is declared on this
            // class but is not in the select list.
            return base.OnSelect(HuiChuan.GroupReport, new SqlColumn[] {
            HuiChuan.GroupReport.GroupId,
            HuiChuan.GroupReport.ObjectiveType }, dBIndex);
        }
    }
}
