/*
 * Wraps delegates as FIFOTaskItem objects and passes them to one static FIFOTaskQueueManager. Each
 * Queue method enqueues a fixed piece of work. Two of them fetch permission detail through
 * Permission.Get and, on an Ok result with data, publish it to AppConfig.PerDetail. Another runs
 * two refresh calls in sequence, and one enqueues a no-op.
 */
using Prilarix.KuaiShou;
using Prilarix.KuaiShou.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Runtime.CompilerServices;
namespace Prilarix.KuaiShou.Client.Tasks
{
    internal class BackgroundTaskQueue
    {
        /// <summary>
        /// Created once by the static initializer, so every caller enqueues into the same manager
        /// instance.
        /// </summary>
        private static FIFOTaskQueueManager taskQueue = new FIFOTaskQueueManager();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTask(Action<object> action,params object[] aTaskParam)
        {
            var taskItem = new FIFOTaskItem(action, aTaskParam);
            taskQueue.AddTask(taskItem);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueuePermissionRefresh()
        {
            AddTask(delegate(object obj)
            {
                try
                {
                    // On a non-Ok status or null Data, the earlier AppConfig.PerDetail value is
                    // left unchanged.
                    Result<Permission.Data<MFeedKuaiShouPerDetail>> result = Permission.Get<MFeedKuaiShouPerDetail>(302);
                    if (result.Status == ResutStatus.Ok && result.Data != null)
                    {
                        AppConfig.PerDetail = result.Data.Detail;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are caught inside the task and passed to Error, so a failed fetch
                    // does not propagate out of the delegate.
                    Pnm1i8LPjC4JakAmOJ.XJJhoOMLEvD5LNIxV8.RTkKoA3b7K.Error(y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(1597774), ex);
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueueBackgroundRefresh()
        {
            AddTask(delegate (object o)
            {
                // The two calls run in this order with no catch around them, so an exception from
                // the first call skips the second.
                xFGv8WPmfpTMaJIR4m.w9K8C7wHJkkxhmvrk4.aNmy84TRP();
                MLQHlNsNecuIJmS5Cv.QU5bwF3b9hM24ZwPc6.S0hKE2QAh();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueueEmptyTask()
        {
            AddTask(delegate (object obj)
            {
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueuePermissionLoad()
        {
            // Enqueues the method group, so the work matches QueuePermissionRefresh except for the
            // argument passed when reporting an error.
            AddTask(LoadPermission);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadPermission(object state)
        {
            try
            {
                Result<Permission.Data<MFeedKuaiShouPerDetail>> result = Permission.Get<MFeedKuaiShouPerDetail>(302);
                if (result.Status == ResutStatus.Ok && result.Data != null)
                {
                    AppConfig.PerDetail = result.Data.Detail;
                }
            }
            catch (Exception ex)
            {
                Pnm1i8LPjC4JakAmOJ.XJJhoOMLEvD5LNIxV8.RTkKoA3b7K.Error(y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(4058), ex);
            }
        }
    }
}
