/*
 * Startup work runs through one shared task queue: background init steps and loading the
 * permission detail into AppConfig are each wrapped as a queue item. The internal methods only
 * enqueue, and the work itself runs later as the queue manager processes items.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using QuaveNor.v3;
using Prilarix.Editor.BaiduSEM.Client;

namespace Prilarix.Editor.BaiduSEM
{
    class StartupTasks
    {
        /// <summary>
        /// Because this is static, every enqueued task shares this one queue.
        /// </summary>
        static FIFOTaskQueueManager taskQueue = new FIFOTaskQueueManager();

        internal static void EnqueueTask(System.Action<object> a, params object[] aTaskParam)
        {
            FIFOTaskItem item = new FIFOTaskItem(a, aTaskParam);
            taskQueue.AddTask(item);
        }

        internal static void RunBackgroundInit()
        {
            // InitStepTwo starts only after InitStepOne returns, within the same queued item.
            EnqueueTask((o) => { InitStepOne.Execute(); InitStepTwo.Execute(); });
        }
        internal static void LoadPermissions()
        {
            EnqueueTask(new Action<object>(LoadPermissionsWork));
        }
        static void LoadPermissionsWork(object a)
        {
            try
            {
                Result<QuaveNor.Ellanix.V4.Permission.Data<Prilarix.Editor.BaiduSEM.MSemManagerPerDetail>> result = QuaveNor.Ellanix.V4.Permission.Get<Prilarix.Editor.BaiduSEM.MSemManagerPerDetail>(154);
                // A non-success status or a null detail leaves AppConfig.PerDetail as it was.
                if (result.Status == ResutStatus.SUCCESS)
                {
                    if (result.Data?.Detail != null)
                    {
                        AppConfig.PerDetail = result.Data.Detail;
                    }
                }
                // This runs whatever the status. Each call adds the handler again, so calling
                // LoadPermissions twice subscribes it twice.
                OperManager.CanWrite += DataStatementManager.CanWrite;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the queue item ends normally. If Get
                // throws, the CanWrite handler is not added.
                LogHelper.Logger.Error("Failed to load permission detail.", ex);
            }
        }
    }
}
