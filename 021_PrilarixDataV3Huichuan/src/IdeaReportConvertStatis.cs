/*
 * Runs the ad creative statistics query. ExecuteSelect stores device and day range in SelectDate,
 * then calls the inherited OnSelect with the IdeaReport source, the IdeaReportConvert target and
 * pairs on IdeaId, Device, ObjectiveType and IdeaStyle. Of the six readonly columns exposed,
 * BindingTrackType, DeepBindingTrackType and PaidReason stay out of the pairing and are reachable
 * only through their getters.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.Idea
    /// </summary>
    public class IdeaReportConvertStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns set at most during construction; the values in PaidReason are coded 0
        /// to 2 as its doc comment lists, and the class does not read them.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column ideaStyle;
        private readonly Column objectiveType;
        private readonly Column bindingTrackType;
        private readonly Column deepBindingTrackType;
        private readonly Column paidReason;
        /// <summary>
        /// 创意Id
        /// </summary>
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaId;
            }
        }
        /// <summary>
        /// 创意样式
        /// </summary>
        public Column IdeaStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaStyle;
            }
        }
        /// <summary>
        /// 营销目的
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
        /// 投放类型
        /// </summary>
        public Column BindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bindingTrackType;
            }
        }
        /// <summary>
        /// 深度优化类型
        /// </summary>
        public Column DeepBindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.deepBindingTrackType;
            }
        }
        /// <summary>
        /// 付费原因：0：计算问题，非修改原因 1：直通车修改创意 2：强制修改创意的屏蔽词
        /// </summary>
        public Column PaidReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.paidReason;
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
            // Both bounds go through GetDay, with no check that the start comes first.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd copy DayStart and DayEnd, so a query for days S to E
            // stores S, E, S, E. The assignment replaces the previous SelectDate.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Both arrays carry the same four pairs in the same order, IdeaId, Device,
            // ObjectiveType and IdeaStyle, each linking a source column to the same-named convert
            // column. Pairing on another column such as BindingTrackType would need it in both
            // arrays. dBIndex is forwarded untouched.
            return this.OnSelect(HuiChuan.IdeaReport, HuiChuan.IdeaReportConvert,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.IdeaReport.IdeaId,HuiChuan.IdeaReportConvert.IdeaId),
                  new ColumnPair(HuiChuan.IdeaReport.Device,HuiChuan.IdeaReportConvert.Device),
                  new ColumnPair(HuiChuan.IdeaReport.ObjectiveType,HuiChuan.IdeaReportConvert.ObjectiveType),
                  new ColumnPair(HuiChuan.IdeaReport.IdeaStyle,HuiChuan.IdeaReportConvert.IdeaStyle)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.IdeaReport.IdeaId,HuiChuan.IdeaReportConvert.IdeaId),
                  new ColumnPair(HuiChuan.IdeaReport.Device,HuiChuan.IdeaReportConvert.Device),
                  new ColumnPair(HuiChuan.IdeaReport.ObjectiveType,HuiChuan.IdeaReportConvert.ObjectiveType),
                  new ColumnPair(HuiChuan.IdeaReport.IdeaStyle,HuiChuan.IdeaReportConvert.IdeaStyle)}, dBIndex);
        }
    }
}
