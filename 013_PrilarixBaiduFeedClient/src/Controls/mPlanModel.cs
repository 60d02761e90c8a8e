/*
 * A settings object for an ad plan: name, budget, start and end time, an hourly schedule and
 * several optional switches. Copy builds a separate instance from these values.
 */
using QuaveNor.Model;
using System;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 方案规划
    /// </summary>
    public class mPlanModel
    {

        public bool IsTemp { get; set; }
        /// <summary>
        /// 方案名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }


        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 分时
        /// </summary>
        public PlanSchedule[] Schedule { get; set; }


        /// <summary>
        /// 返还方式
        /// </summary>
        public int? BsType { get; set; }


        /// <summary>
        /// 匹配
        /// </summary>
        public int? Bgtctltype { get; set; }

        /// <summary>
        /// 同步标识
        /// </summary>
        public string EshopType { get; set; }

        /// <summary>
        /// 交叉转化
        /// </summary>
        public int? ExcludeTrans { get; set; }


        /// <summary>
        /// 交叉转化时间
        /// </summary>
        public int? ExcludeTransFilterTime { get; set; }

        /// <summary>
        /// 仅限Deeplink唤端
        /// </summary>
        public bool? DeeplinkOnly { get; set; }


        /// <summary>
        /// 复制一份
        /// </summary>
        public mPlanModel Copy()
        {
            // Copies member by member. Strings and nullable value types can be assigned directly,
            // but the Schedule array is rebuilt with new PlanSchedule objects holding the same
            // Hour and Week. This keeps schedule edits on the copy from reaching the original. A
            // null Schedule stays null through the ?. operator.
            mPlanModel model = new mPlanModel()
            {
                PlanName = this.PlanName,
                Budget = this.Budget,
                StartTime = this.StartTime,

                BsType = this.BsType,
                Schedule = this.Schedule?.Select(schedule =>
                     new PlanSchedule()
                     {
                         Hour = schedule.Hour,
                         Week = schedule.Week
                     }).ToArray(),
                EndTime = this.EndTime,
                Bgtctltype = this.Bgtctltype,
                EshopType = this.EshopType,
                ExcludeTrans = this.ExcludeTrans,
                ExcludeTransFilterTime = this.ExcludeTransFilterTime,
                DeeplinkOnly = this.DeeplinkOnly,
            };

            return model;
        }
    }
}
