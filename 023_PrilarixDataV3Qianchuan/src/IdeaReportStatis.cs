/*
 * Runs statistics queries over the creative report, keyed on the idea ID column. ExecuteSelect
 * converts the start and end dates to int day values with DateTimeHelper.GetDay and stores them
 * with the device in SelectDate. It then passes QianChuan.IdeaReport, a one-element array holding
 * that report's IdeaId, and the shard index to the inherited OnSelect, and returns the resulting
 * SelectState unchanged. It follows the same steps as GroupReportStatis, with the creative report
 * in place of the group report.
 */
using Prilarix.Data.V3;
using System;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意统计报表
    /// </summary>
    public class IdeaReportStatis : TableReportStatis
    {
        /// <summary>
        /// 创意ID
        /// </summary>
		public Column IdeaId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return ideaId;
			}
        }
        /// <summary>
        /// 附加创意表单点击率
        /// </summary>
		public Column AttachCreative_formCtrRate
        {
            // The property name keeps an underscore, AttachCreative_formCtrRate, while its field
            // is attachCreativeFormCtrRate. ExecuteSelect below passes only IdeaId to OnSelect,
            // not this column.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return attachCreativeFormCtrRate;
			}
        }
        /// <summary>
        /// 查询报表统计
        /// </summary>
        /// <param name="device">设备类型</param>
        /// <param name="dtStartDate">开始日期</param>
        /// <param name="dtEndDate">截至日期</param>
        /// <param name="dBIndex">查询分片</param>
        /// <returns>是否超时、数据集合</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, System.DateTime dtStartDate, System.DateTime dtEndDate, DBIndex dBIndex)
        {

            int nSelectStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            int nSelectEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);

            // SelectDate is overwritten on each call. DayLastStart and DayLastEnd repeat DayStart
            // and DayEnd, so when both dates are the same DateTime, all four day values are equal.
            SelectDate = new TableReportStatis.MDateInfo()
            {
                Device = device,
                DayStart = nSelectStart,
                DayEnd = nSelectEnd,
                DayLastStart = nSelectStart,
                DayLastEnd = nSelectEnd
            };

            return OnSelect(QianChuan.IdeaReport, 
            new SqlColumn[]{
                QianChuan.IdeaReport.IdeaId
                },
                dBIndex
                );

        }
        private readonly Column ideaId;
        private readonly Column attachCreativeFormCtrRate;
    }
}
