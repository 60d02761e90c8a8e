// The Sogou main screen's background work queue (MainControl queues the user/organization load, the left
// tree load and the combo's refreshing marks on it), which no file of this part held under this name: the
// steps run one after another, in order, on the Sogou editor's own FIFOTaskQueueManager (029); Clear drops
// the steps not yet started.
using System;
using Prilarix.Editor.SogouSEM;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class BackgroundTaskQueue
    {
        private static readonly FIFOTaskQueueManager SQueue = new FIFOTaskQueueManager();

        public static void Enqueue(Action<object> aTask, object aParam = null)
        {
            if (aTask == null) return;
            SQueue.AddTask(new FIFOTaskItem(p => aTask(aParam)));
        }

        public static void Clear()
        {
            SQueue.ClearTask();
        }
    }
}
