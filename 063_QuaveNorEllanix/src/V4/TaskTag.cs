using System;

namespace QuaveNor
{
    /// <summary>
    /// 任务标记: what a progress is doing, set on IProgress.TaskTag by the screens that start a task
    /// (upload, report, sub-account download) and read by HistoryTask.HistoryTaskItem to list it.
    /// </summary>
    public class TaskTag
    {
        /// <summary>任务类型</summary>
        public ETaskType? TaskType { get; set; }

        /// <summary>平台类型</summary>
        public EPlatform? Plat { get; set; }

        /// <summary>账号Id</summary>
        public long? AccountId { get; set; }

        /// <summary>任务详情 (stored serialized in the history item)</summary>
        public object TaskDetail { get; set; }

        /// <summary>任务类型描述 (优先级比枚举类型高)</summary>
        public string TaskTypeDesc { get; set; }

        /// <summary>是否显示取消</summary>
        public bool? ShowCancel { get; set; }

        /// <summary>运行类型</summary>
        public ERunType? RunType { get; set; }
    }

    /// <summary>
    /// 报表任务详情: the date range of a report task, read back from the history item's TaskDetail
    /// for its title.
    /// </summary>
    public class ReportTag
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
