/*
 * Maps advertising plans to Column handles for id, type, status and pause state, creation channel,
 * create and update times, daily budget and its schedule, and the hosting project id and name.
 * Each column is a readonly field behind a NoInlining getter. CampaignType is the exception: it
 * has no field of its own and returns the same Column as PlanType.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class Plan : Table
    {
        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get => _planId; }
        readonly Column _planId;
        /// <summary>
        /// CampaignType also returns this column, so code using either property gets the same
        /// Column object.
        /// </summary>
        public Column PlanType { [MethodImpl(MethodImplOptions.NoInlining)] get => _planType; }
        readonly Column _planType;
        public Column Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; }
        readonly Column _status;
        public Column Pause { [MethodImpl(MethodImplOptions.NoInlining)] get => _pause; }
        readonly Column _pause;
        public Column CreateChannel { [MethodImpl(MethodImplOptions.NoInlining)] get => _createChannel; }
        readonly Column _createChannel;
        public Column CreateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _createTime; }
        readonly Column _createTime;
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _updateTime; }
        readonly Column _updateTime;
        /// <summary>
        /// DayBudget and DayBudgetSchedule are separate columns, and this class neither combines
        /// nor validates them.
        /// </summary>
        public Column DayBudget { [MethodImpl(MethodImplOptions.NoInlining)] get => _dayBudget; }
        readonly Column _dayBudget;
        public Column DayBudgetSchedule { [MethodImpl(MethodImplOptions.NoInlining)] get => _dayBudgetSchedule; }
        readonly Column _dayBudgetSchedule;
        /// <summary>
        /// The hosting project is kept as an id column plus a name column, both exposed side by
        /// side.
        /// </summary>
        public Column HostingProjectId { [MethodImpl(MethodImplOptions.NoInlining)] get => _hostingProjectId; }
        readonly Column _hostingProjectId;
        public Column HostingProjectName { [MethodImpl(MethodImplOptions.NoInlining)] get => _hostingProjectName; }
        readonly Column _hostingProjectName;
        // 036 IdeaControl's name for the plan type (the platform's campaign type).
        public Column CampaignType => PlanType;
    }
}
