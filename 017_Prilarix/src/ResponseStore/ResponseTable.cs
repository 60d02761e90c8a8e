/*
 * Matches replies to blocked requesters, keyed by pipe id and then request id. A requester calls
 * WaitResponse, which creates the slot if needed and blocks on its event. The receiving side calls
 * StoreResponse, which fills Data and sets the event, and the requester then calls TakeResponse to
 * remove the slot and read the bytes. Because both WaitResponse and StoreResponse create a missing
 * slot, a reply that arrives before the wait starts is kept and the wait returns at once.
 * ReleaseWaiters and ClearAll wake waiters with null data when a pipe goes away.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Logging;
using RequestWaiting;

namespace ResponseStore
{
    internal class ResponseTable
    {
        /// <summary>
        /// 通道标识 -> rid -> 响应数据对象
        /// </summary>
        private ConcurrentDictionary<int, ConcurrentDictionary<long, ResponseSlot>> responses;
        private object syncRoot;

        public ResponseTable()
        {
            responses = new ConcurrentDictionary<int, ConcurrentDictionary<long, ResponseSlot>>();
            syncRoot = MyGuid.NewGuid();
        }

        /// <summary>
        /// 阻塞等待响应
        /// </summary>
        internal bool WaitResponse(int pipeId, long rid, int timeout = 0)
        {
            ManualResetEventSlim waitHandle = null;
            try
            {
                lock (syncRoot)
                {
                    // Slot creation happens under syncRoot so WaitResponse and StoreResponse for
                    // the same pipe and rid share one slot.
                    if (!responses.ContainsKey(pipeId))
                    {
                        responses[pipeId] = new ConcurrentDictionary<long, ResponseSlot>();
                    }

                    if (!responses[pipeId].ContainsKey(rid))
                    {
                        responses[pipeId][rid] = new ResponseSlot();
                    }

                    waitHandle = responses[pipeId][rid].GetWaitHandle();
                }

                bool signaled = false;
                // A timeout of 0 means wait without limit, not return immediately. Otherwise the
                // value is milliseconds: -1 also waits forever, and other negatives throw and are
                // logged as a false result.
                if (timeout == 0)
                {
                    // The wait runs outside the lock because StoreResponse needs syncRoot to
                    // signal this handle.
                    waitHandle.Wait();

                    signaled = true;
                }
                else
                {
                    signaled = waitHandle.Wait(timeout);
                }

                // The handle is disposed either way, but on success the slot stays in the table so
                // TakeResponse can read its Data.
                waitHandle.Dispose();


                //超时处理
                if (!signaled)
                {
                    LogRegistry.SecondaryLog.Error("超时等待请求回应");

                    // A timed-out slot is removed so TakeResponse for this rid finds nothing.
                    lock (syncRoot)
                    {
                        ConcurrentDictionary<long, ResponseSlot> slots;
                        responses.TryGetValue(pipeId, out slots);


                        if (slots != null)
                        {
                            ResponseSlot removed;
                            slots.TryRemove(rid, out removed);
                        }
                    }
                }

                return signaled;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("请求回应超时", ex);
                return false;
            }
        }

        internal void StoreResponse(int pipeId, long rid, byte[] data)
        {
            try
            {
                lock (syncRoot)
                {
                    if (!responses.ContainsKey(pipeId))
                    {
                        responses[pipeId] = new ConcurrentDictionary<long, ResponseSlot>();
                    }

                    if (!responses[pipeId].ContainsKey(rid))
                    {
                        responses[pipeId][rid] = new ResponseSlot();
                    }

                    // Data is assigned before Set so a woken waiter that calls TakeResponse sees
                    // the bytes. Example: StoreResponse(3, 7, bytes) before WaitResponse(3, 7,
                    // 5000) leaves a set handle, so the later wait returns true immediately.
                    responses[pipeId][rid].Data = data;
                    responses[pipeId][rid].GetWaitHandle().Set();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("设置响应出错", ex);
            }
        }

        internal void ReleaseWaiters(int pipeId)
        {
            try
            {
                ConcurrentDictionary<long, ResponseSlot> slots = null;

                lock (syncRoot)
                {
                    // Only the lookup needs the lock; the slot map is then walked outside it.
                    responses.TryGetValue(pipeId, out slots);
                }

                //通知线程，正在等待响应数据的管道已断开连接(设置数据为空)
                if (slots != null && slots.Count > 0)
                {
                    //通知等待数据回应线程
                    foreach (long key in slots.Keys.ToList())
                    {
                        ResponseSlot slot;
                        // Keys are copied with ToList, and each slot is re-read because it may
                        // have been taken meanwhile. Slots are left in place with null Data, so a
                        // woken requester's TakeResponse returns null.
                        if (slots.TryGetValue(key, out slot) && slot != null)
                        {
                            slot.Data = null;
                            slot.GetWaitHandle().Set();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("清除响应数据出错", ex);
            }
        }

        internal byte[] TakeResponse(int pipeId, long rid)
        {
            try
            {
                ResponseSlot slot = null;
                lock (syncRoot)
                {
                    ConcurrentDictionary<long, ResponseSlot> slots;
                    responses.TryGetValue(pipeId, out slots);
                    if (slots == null)
                    {
                        return null;
                    }

                    // Removing the slot makes each response readable once; a second TakeResponse
                    // for the same rid returns null.
                    slots.TryRemove(rid, out slot);
                    if (slot == null)
                    {
                        return null;
                    }
                }

                return slot.Data;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("检索响应数据失败", ex);
                return null;
            }
        }

        internal void ClearAll()
        {
            try
            {
                // Waiters are released before the table is cleared so no thread stays blocked on a
                // slot that is no longer reachable.
                List<int> pipeIds = responses.Keys.ToList();
                if (pipeIds != null)
                {
                    foreach (var id in pipeIds)
                    {
                        ReleaseWaiters(id);
                    }
                }

                lock (syncRoot)
                {
                    responses.Clear();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("清除全部响应数据出错", ex);
            }
        }
    }
}
