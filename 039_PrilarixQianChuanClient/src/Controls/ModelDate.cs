/*
 * Holds delivery schedule settings for ad plans: a schedule type with an optional end date and a
 * selection flag, a start and end window that can copy itself, and a nullable schedule type with a
 * list of plan schedules that also copies itself. Each GetCopy returns a new outer object, so
 * later edits to the copy's own properties leave the source unchanged.
 */
using QuaveNor.Feed.Qianchuan;
using System;

namespace Prilarix.QianChuan.Client.Controls
{
    public class ModelDate
    {
        /// <summary>
        /// 投放时间类型
        /// </summary>
        public EScheduleType scheduletype { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 选中
        /// </summary>
        public bool Check { get; set; }
    }

    /// <summary>
    /// 定时广告投放
    /// </summary>
    public class ModelDeliveryDate
    {
        public EScheduleType ScheduleType { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public ModelDeliveryDate GetCopy()
        {
            // A field-by-field copy; the nullable dates are value types, so changing the copy's
            // dates never alters the original's.
            return new ModelDeliveryDate
            {
                ScheduleType = this.ScheduleType,
                EndDate = this.EndDate,
                StartDate = this.StartDate,
            };
        }
    }

    public class ModuleScheduleValue
    {
        public int? ScheduleType { get; set; }

        public System.Collections.Generic.List<QuaveNor.Feed.Qianchuan.PlanSchedule> Schedule { get; set; }

        internal ModuleScheduleValue GetCopy()
        {
            var nobj = new ModuleScheduleValue();
            // The copy always gets its own non-null list, even when Schedule is null, so adding or
            // removing entries on it leaves the source list untouched; the entries are the same
            // ones AddRange took from the source.
            nobj.Schedule = new System.Collections.Generic.List<QuaveNor.Feed.Qianchuan.PlanSchedule>();
            if (this.Schedule != null)
            {
                nobj.Schedule.AddRange(this.Schedule);
            }
            nobj.ScheduleType = this.ScheduleType;

            return nobj;
        }
    }
}
