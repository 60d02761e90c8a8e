/*
 * Holds a plan's delivery hours as an array of PlanSchedule entries, together with a begin and end
 * date and a flag for a grouped date choice.
 */
using QuaveNor.Model;
using System;
using System.Runtime.Remoting.Messaging;
namespace Prilarix.HuiChuan.Model
{
    public class MSchedule
    {
        #region 传统赋值，
        /// <summary>
        /// 投放时段
        /// </summary>
        public PlanSchedule[] Schedules { get; set; }
        /// <summary>
        /// 日期范围
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 是否复选
        /// </summary>
        public Boolean IsGroupDate { get; set; }
        #endregion
    }
}
