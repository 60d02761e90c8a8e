/*
 * Spreads actions round-robin over a fixed set of FIFO task queues, created in the constructor, so
 * up to maxQueue actions can run side by side, one queue per slot.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 并行线程
    /// </summary>
    public class FIFOTaskQueueTask
    {
        List<Prilarix.Common.FIFOTaskQueue> mFIFOTaskQueueList;
        int mNowIndex;

        public FIFOTaskQueueTask(int maxQueue = 1)
        {
            mFIFOTaskQueueList = new List<Prilarix.Common.FIFOTaskQueue>();
            for (int i = 0; i < maxQueue; i++)
            {
                mFIFOTaskQueueList.Add(new Prilarix.Common.FIFOTaskQueue(null));
            }
        }

        public void AddTask(string key, Action action)
        {
            // The index wraps to zero once it passes the last queue, so with maxQueue 3 successive
            // calls land on queues 0, 1, 2, 0, 1, and so on.
            if (mNowIndex > mFIFOTaskQueueList.Count - 1)
            {
                mNowIndex = 0;
            }
            mFIFOTaskQueueList[mNowIndex].AddTask(null, (tq) =>
            {
                action?.Invoke();
            }, false);
            mNowIndex++;
        }
    }
}
