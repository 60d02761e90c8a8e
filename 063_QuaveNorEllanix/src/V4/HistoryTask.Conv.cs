using System;
using System.Linq;
using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
    // 013 MainControl's task notice (HistoryTask.TaskNotifyEvent += HistoryTask_Notify(count)): the number of
    // history tasks still running, told when a task is added, ends or is deleted.
    public partial class HistoryTask
    {
        static Action<int> taskNotify;

        public static event Action<int> TaskNotifyEvent
        {
            add
            {
                if (taskNotify == null)
                {
                    AddTaskEvent += OnTaskAdded;
                    DeleteTaskEvent += task => NotifyRunning();
                }
                taskNotify += value;
            }
            remove { taskNotify -= value; }
        }

        // An added task tells again when it ends.
        static void OnTaskAdded(HistoryTaskItem task)
        {
            if (task?.Progress != null)
                task.Progress.CompleteCallback += c => NotifyRunning();
            NotifyRunning();
        }

        static void NotifyRunning()
        {
            var count = HistoryTaskCache.ToList().Count(c => c?.Progress != null && (c.Progress.State == ProgressState.None || c.Progress.State == ProgressState.Progress));
            taskNotify?.Invoke(count);
        }
    }
}
