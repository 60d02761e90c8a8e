/*
 * Ad-group report statistics table whose select converts a date range into day numbers, stores
 * them in SelectDate and hands off to the inherited OnSelect, grouped by ad-group id.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// 广告组报表统计表
    /// </summary>
    public class GroupReportStatis : TableReportStatis
    {
        /// <summary>
        /// NoInlining keeps each read of this column a real method call, so the JIT does not fold
        /// the getter into the caller.
        /// </summary>
        public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get => _groupId; }
        readonly Column _groupId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // DateTimeHelper.GetDay turns both ends of the range into day numbers before they go
            // into MDateInfo.
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The comparison range is set equal to the current one. With dayStart 10 and dayEnd
            // 12, both ranges are 10 to 12 and Device is 0. SelectDate is assigned before OnSelect
            // runs.
            SelectDate = new MDateInfo() { Device = 0, DayStart = dayStart, DayEnd = dayEnd, DayLastStart = dayStart, DayLastEnd = dayEnd, };
            // The grouping column comes from the shared KuaiShou.GroupReport table, and this
            // one-element array fills both of OnSelect's column arguments.
            var groupBydimensions = new Column[] { KuaiShou.GroupReport.GroupId };
            return OnSelect(KuaiShou.GroupReport, groupBydimensions, groupBydimensions, dBIndex);
        }
    }
}
