/*
 * Keeps an in-memory list of history tasks built from progress objects raised by report generation
 * and account download. Init wires both events to AddTask. AddTask keeps a set of progress keys so
 * that no second task is created for a key whose earlier progress has not completed.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor;
using static QuaveNor.Ellanix.V4.HistoryTask;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// 历史任务管理器
    /// </summary>
    public class HistoryTaskManager
    {
        public static Action OpenHistoryTasks;

        /// <summary>
        /// 历史任务缓存
        /// </summary>
        public static List<HistoryTaskItem> HistoryTaskCache = new List<HistoryTaskItem>();
        static HashSet<string> haseHeTasks = new HashSet<string>();

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            ReportManager.GenReportEvent += (e) =>
            {
                AddTask(e);
            };
            DownloadManager.GenDownAccountEvent += (e) =>
            {
                AddTask(e);
            };
        }

        /// <summary>
        /// 添加一个任务
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="reset">是否重案已经有的任务</param>
        /// <returns></returns>
        public static HistoryTaskItem AddTask(IProgress progress, bool reset = false)
        {
            // A progress that compares equal to a cached one returns the existing task, even when
            // reset is true.
            var last = HistoryTaskCache.Find(e => e.Progress.Equals(progress));
            if (last != null)
            {
                return last;
            }
            // A key still in the set means an earlier progress with it has not completed, and
            // without reset the call returns null. Null or empty keys are never stored, so they
            // never block.
            if (!reset && haseHeTasks.Contains(progress.Key))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(progress.Key))
                haseHeTasks.Add(progress.Key);

            // Completion frees the key, so a later progress with the same key can create a new
            // task.
            progress.CompleteCallback += (e) =>
            {
                if (haseHeTasks.Contains(e.Key))
                {
                    haseHeTasks.Remove(e.Key);
                }
            };
            var newTask = new HistoryTaskItem(progress);
            DataManager.Methods.ListEvent(new HistoryTaskItem[] { newTask });
            HistoryTaskCache.Add(newTask);
            return newTask;
        }
    }
}
