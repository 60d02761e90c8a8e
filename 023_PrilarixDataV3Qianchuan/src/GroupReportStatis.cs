/*
 * Runs statistics queries over the ad group report, keyed on its group ID column. ExecuteSelect
 * first converts the start and end dates to int day values with DateTimeHelper.GetDay and stores
 * them in SelectDate. It then hands QianChuan.GroupReport, a one-element column array holding that
 * report's GroupId, and the shard index to the inherited OnSelect, and returns the resulting
 * SelectState unchanged.
 */
using Prilarix.Data.V3;
using System;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告组统计
    /// </summary>
    public class GroupReportStatis : TableReportStatis
    {
        /// <summary>
        /// 广告组ID
        /// </summary>
		public Column GroupId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupId;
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

            // Both bounds go through the same GetDay conversion, so when the start and end dates
            // are the same DateTime, DayStart equals DayEnd.
            int nSelectStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            int nSelectEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);

            // SelectDate is replaced on every call, so it holds the range of the most recent
            // query. DayLastStart and DayLastEnd simply repeat DayStart and DayEnd.
            SelectDate = new TableReportStatis.MDateInfo()
            {
                Device = device,
                DayStart = nSelectStart,
                DayEnd = nSelectEnd,
                DayLastStart = nSelectStart,
                DayLastEnd = nSelectEnd
            };

            return OnSelect(QianChuan.GroupReport, 
            new SqlColumn[]{
                QianChuan.GroupReport.GroupId
                },
                dBIndex
                );

        }
        private readonly Column groupId;
    }
}
