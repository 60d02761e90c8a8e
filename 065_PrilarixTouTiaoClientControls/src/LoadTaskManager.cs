// Written because MainControl starts its loading through a LoadTaskManager that the part lacks
// (written from MainControl's calls). Run queues a step without blocking the caller (MainControl
// queues from the UI thread, and its steps invoke back onto it); steps queued between two waits run
// side by side, and WaitAll / WaitAllAndClear put a barrier in the queue, so later steps start only
// once every earlier one has finished. WaitAllAndClear also forgets the finished steps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.TouTiao.Client.Common;

namespace Prilarix.TouTiao.Client.Controls
{
    internal static class LoadTaskManager
    {
        private static readonly object sync = new object();
        private static readonly List<Task> pending = new List<Task>();
        private static Task barrier = Task.FromResult(0);

        internal static void Run(Action<object> action)
        {
            lock (sync)
            {
                pending.Add(barrier.ContinueWith(_ =>
                {
                    try
                    {
                        action?.Invoke(null);
                    }
                    catch (Exception ex)
                    {
                        Prilarix.TouTiao.Log.Logger.Error("加载任务出错。", ex);
                    }
                }));
            }
        }

        internal static void WaitAll()
        {
            lock (sync)
            {
                barrier = Task.WhenAll(pending.Concat(new[] { barrier }).ToArray());
            }
        }

        internal static void WaitAllAndClear()
        {
            lock (sync)
            {
                barrier = Task.WhenAll(pending.Concat(new[] { barrier }).ToArray());
                pending.Clear();
            }
        }

        /// <summary>
        /// The client's base data: the region list the targeting screens read (RegionHelper.Init,
        /// which loads it once and which nothing else starts).
        /// </summary>
        internal static void LoadBaseData(object obj)
        {
            RegionHelper.Init();
        }
    }
}
