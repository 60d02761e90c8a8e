// The Sogou main screen's background work queue (MainControl queues the user/organization load, the left
// tree load and the combo's refreshing marks on it), which no file of this part held: written in the
// plainest form its caller implies — the queued steps run one after another, in order, on one background
// thread; Clear drops the steps not yet started.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class BackgroundTaskQueue
    {
        private static readonly Queue<Action<object>> SQueue = new Queue<Action<object>>();
        private static bool _Running;

        public static void Enqueue(Action<object> aTask, object aParam = null)
        {
            if (aTask == null) return;
            lock (SQueue)
            {
                SQueue.Enqueue(p => aTask(aParam));
                if (_Running) return;
                _Running = true;
            }
            new Thread(Run) { IsBackground = true, Name = "BackgroundTaskQueue" }.Start();
        }

        public static void Clear()
        {
            lock (SQueue)
            {
                SQueue.Clear();
            }
        }

        private static void Run()
        {
            while (true)
            {
                Action<object> task;
                lock (SQueue)
                {
                    if (SQueue.Count == 0)
                    {
                        _Running = false;
                        return;
                    }
                    task = SQueue.Dequeue();
                }
                try { task(null); }
                catch (Exception ex) { Log4NetHelper.Error("BackgroundTaskQueue", ex); }
            }
        }
    }
}
