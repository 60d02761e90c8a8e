/*
 * Keeps a static cache of history task items built from progress objects raised by report and
 * download-account events. Init subscribes the handlers, each of which calls AddTask. AddTask
 * returns the cached item for an equal progress, or else records its key, wraps it in a new item,
 * passes that to ListEvent and caches it.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3.Ellanix;
using static QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.LanmeNia
{
    public class HistoryTaskManager
    {
        /// <summary>
        /// 打开历史任务
        /// </summary>
        public static Action OpenHistoryTasks;
        public static List<HistoryTaskItem> HistoryTaskCache = new List<HistoryTaskItem>();
        /// <summary>
        /// Keys of progress objects that have an item and have not completed yet.
        /// </summary>
        private static HashSet<string> _progressKeys = new HashSet<string>();

        public static void Init()
        {
            // Each call to Init adds another subscription.
            ReportManager.GenReportEvent += OnGenReportEvent;
            DownloadManager.GenDownAccountEvent += OnGenDownAccountEvent;
        }

        public static HistoryTaskItem AddTask(IProgress progress, bool userOwTaskTag = true, bool reset = false)
        {
            var task = HistoryTaskCache.Find(o => o.Progress.Equals(progress));
            if (task != null)
            {
                return task;
            }
            if (!reset)
            {
                // Without reset, a second progress carrying a pending key gets null instead of a
                // duplicate item.
                if (_progressKeys.Contains(progress.Key))
                {
                    return null;
                }
            }
            if (!string.IsNullOrEmpty(progress.Key))
            {
                _progressKeys.Add(progress.Key);
            }
            // Releasing the key on completion lets that key be queued again.
            progress.CompleteCallback += o => {
                if (_progressKeys.Contains(o.Key))
                {
                    _progressKeys.Remove(o.Key);
                }
            };
            var historyTask = new HistoryTaskItem(progress, null, 1, null) { Product = (QuaveNor.EProduct)307 };
            Prilarix.Data.V3.Ellanix.DataManager.Methods.ListEvent(new HistoryTaskItem[]
            {
                historyTask
            });
            HistoryTaskCache.Add(historyTask);
            return historyTask;
        }

        private static void OnGenReportEvent(IProgress o)
        {
            AddTask(o);
        }

        private static void OnGenDownAccountEvent(IProgress o)
        {
            AddTask(o, false);
        }

        public static void RemoveTaskCache(string taskId)
        {
            var cache = HistoryTaskCache.Find(o => o.TaskId == taskId);
            if (cache == null) return;
            // Only the cache entry goes; its key stays until the progress completes.
            HistoryTaskCache.Remove(cache);
        }
    }
}
