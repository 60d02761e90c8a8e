/*
 * Pairs each sent request with its reply. Replies are stored in a two-level map keyed by queue id
 * and then by message id. The sender calls WaitForResponse, which blocks on the slot's event, and
 * then TakeResponse, which removes the slot and returns its payload. The receiving side calls
 * SetResponse to store the bytes and signal the waiter. CancelPending and CancelAll wake waiters
 * with a null payload. Either side can create a slot, so the order of calls does not matter.
 * mLockObj serializes the create, look-up and remove steps across the two levels.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Logging;
using Transport.Pending;

namespace Transport.Correlation
{
    /// <summary>
    /// 消息队列
    /// </summary>
    internal class ResponseCorrelator
    {
        /// <summary>
        /// 消息队列
        /// </summary>
        private ConcurrentDictionary<int, ConcurrentDictionary<long, ResponseSlot>> mQueueDic;

        /// <summary>
        /// 锁对象
        /// </summary>
        private object mLockObj;

        /// <summary>
        /// 初始化构造
        /// </summary>
        public ResponseCorrelator()
        {
            // Outer key is the queue id; inner map is keyed by message id and holds one
            // ResponseSlot per outstanding request.
            mQueueDic = new ConcurrentDictionary<int, ConcurrentDictionary<long, ResponseSlot>>();
            mLockObj = new object();
        }

        /// <summary>
        /// 添加等待对象并等待响应
        /// </summary>
        internal bool WaitForResponse(int aQueueId, long aMessageId, int aTimeout = 0)
        {
            try
            {
                ManualResetEventSlim lEvent = null;
                // The lock makes the two ContainsKey-then-create checks atomic, so a reply that
                // arrives at the same moment cannot end up in a different slot than the one being
                // waited on.
                lock (mLockObj)
                {
                    if (!mQueueDic.ContainsKey(aQueueId))
                    {
                        mQueueDic[aQueueId] = new ConcurrentDictionary<long, ResponseSlot>();
                    }

                    if (!mQueueDic[aQueueId].ContainsKey(aMessageId))
                    {
                        mQueueDic[aQueueId][aMessageId] = new ResponseSlot();
                    }

                    lEvent = mQueueDic[aQueueId][aMessageId].GetSignal();
                }

                var flag = false;
                // A timeout of 0 means wait with no limit. For example, 500 waits up to 500 ms,
                // and -1 also waits forever. Any other negative value throws, and the catch below
                // returns false.
                if (aTimeout == 0)
                {
                    lEvent.Wait();
                    flag = true;
                }
                else
                {
                    flag = lEvent.Wait(aTimeout);
                }

                lEvent.Dispose();

                // On a timeout the slot is removed, so a later TakeResponse for this id returns
                // null.
                if (!flag)
                {
                    Log.GetLogger().GetLog().Error("等待超时");

                    lock (mLockObj)
                    {
                        mQueueDic.TryGetValue(aQueueId, out var queue);
                        queue?.TryRemove(aMessageId, out _);
                    }
                }

                // True leaves the slot in place; the caller must call TakeResponse to read and
                // remove it, or the entry stays in the map.
                return flag;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Start", e);
                return false;
            }
        }

        /// <summary>
        /// 设置指定消息的响应结果
        /// </summary>
        internal void SetResponse(int aQueueId, long aMessageId, byte[] aResult)
        {
            try
            {
                lock (mLockObj)
                {
                    // Creating a missing slot here keeps a reply that arrives before the waiter
                    // registers. The event stays set, so a later Wait returns at once.
                    if (!mQueueDic.ContainsKey(aQueueId))
                    {
                        mQueueDic[aQueueId] = new ConcurrentDictionary<long, ResponseSlot>();
                    }

                    if (!mQueueDic[aQueueId].ContainsKey(aMessageId))
                    {
                        mQueueDic[aQueueId][aMessageId] = new ResponseSlot();
                    }

                    // The payload is stored before Set so that a waiter woken by the signal reads
                    // the new bytes. A second reply for the same id overwrites the first.
                    mQueueDic[aQueueId][aMessageId].SetPayload(aResult);
                    mQueueDic[aQueueId][aMessageId].GetSignal().Set();
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("SetResult", e);
            }
        }

        /// <summary>
        /// 取消指定队列Id下的所有等待
        /// </summary>
        internal void CancelPending(int aQueueId)
        {
            try
            {
                ConcurrentDictionary<long, ResponseSlot> waiterQueue = null;
                lock (mLockObj)
                {
                    // Only the lookup is locked; the slots are then signalled outside the lock
                    // from a snapshot of the keys, so entries added or removed meanwhile do not
                    // break the loop.
                    mQueueDic.TryGetValue(aQueueId, out waiterQueue);
                }

                if (waiterQueue != null && waiterQueue.Count > 0)
                {
                    var lIds = waiterQueue.Keys.ToList();
                    foreach (var lId in lIds)
                    {
                        if (waiterQueue.TryGetValue(lId, out var lResult) && lResult != null)
                        {
                            // A null payload lets a woken waiter see success from WaitForResponse
                            // and then null from TakeResponse. The slots themselves are not
                            // removed.
                            lResult.SetPayload(null);
                            lResult.GetSignal().Set();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("RemoveQueue", e);
            }
        }

        /// <summary>
        /// 删除指定队列Id下的指定消息Id，并返回其响应结果
        /// </summary>
        internal byte[] TakeResponse(int aQueueId, long aMessageId)
        {
            try
            {
                ResponseSlot result = null;
                lock (mLockObj)
                {
                    mQueueDic.TryGetValue(aQueueId, out var waiterQueue);
                    if (waiterQueue == null)
                    {
                        return null;
                    }

                    // The slot is removed before its payload is read, so each reply can be taken
                    // once; a second call returns null.
                    waiterQueue.TryRemove(aMessageId, out result);
                    if (result == null)
                    {
                        return null;
                    }
                }

                return result.GetPayload();
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("RemoveMessageQueue", e);
                return null;
            }
        }

        /// <summary>
        /// 清除所有消息队列
        /// </summary>
        internal void CancelAll()
        {
            try
            {
                // Every queue is woken first and the map is cleared afterwards, so no waiter is
                // left blocked on a slot that is no longer reachable.
                var lQueueIdList = mQueueDic.Keys?.ToList();
                if (lQueueIdList != null)
                {
                    foreach (var lQueueId in lQueueIdList)
                    {
                        CancelPending(lQueueId);
                    }
                }

                lock (mLockObj)
                {
                    // After clearing, TakeResponse returns null for every earlier id, including
                    // for waiters that CancelPending just woke.
                    mQueueDic.Clear();
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("ClearAll", e);
            }
        }
    }
}
