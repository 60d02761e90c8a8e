/*
 * Keeps one registry of pipe clients indexed two ways, by process id and by pipe name, with both
 * dictionaries pointing at the same IpcClientInfo instance. Register writes the entry into both
 * maps, and the Find methods read one map. Each Remove method deletes from the map it was given,
 * then uses the removed client's other key to delete the twin entry. Register, Find and Remove
 * take syncRoot so the two maps change together; the Contains methods and Clear rely only on
 * ConcurrentDictionary's own thread safety. Every method logs and swallows exceptions, returning
 * null or false instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Logging;

namespace ClientRegistry
{
    /// <summary>
    /// 客户端字典管理
    /// </summary>
    internal class ClientTable
    {
        #region 定义
        /// <summary>
        /// 客户端字典:管道名称字符串、进程(弹窗管理端)ID
        /// </summary>
        private readonly ConcurrentDictionary<string, IpcClientInfo> clientsByPipeName;
        /// <summary>
        /// Holds the same IpcClientInfo instances as clientsByPipeName, keyed by the process id.
        /// </summary>
        private readonly ConcurrentDictionary<int, IpcClientInfo> clientsByPid;
        private readonly object syncRoot;

        public ClientTable()
        {
            clientsByPipeName = new ConcurrentDictionary<string, IpcClientInfo>();
            clientsByPid = new ConcurrentDictionary<int, IpcClientInfo>();
            syncRoot = MyGuid.NewGuid();
        }

        #endregion
        #region 方法
        #region 增加

        /// <summary>
        /// 客户端加入
        /// </summary>
        /// <returns>加入的客户端信息</returns>
        internal IpcClientInfo Register(string pipeName, int pid)
        {
            try
            {
                lock (syncRoot)
                {
                    IpcClientInfo client = new IpcClientInfo
                    {
                        PipeName = pipeName,
                        Pid = pid,
                    };

                    // The indexer replaces any client already stored under this pid or this pipe
                    // name rather than failing, so a repeat registration returns a fresh instance.
                    // A null pipeName makes the second assignment throw, which is logged and turns
                    // into a null result.
                    clientsByPid[pid] = client;
                    clientsByPipeName[pipeName] = client;

                    return client;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端加入出错", ex);
                return null;
            }

        }
        #endregion
        #region 查询

        /// <summary>
        /// 根据管道标识查询
        /// </summary>
        internal IpcClientInfo FindByPid(int pid)
        {
            try
            {

                lock (syncRoot)
                {
                    IpcClientInfo client;
                    // TryGetValue leaves client null when the pid is absent, so a miss returns
                    // null rather than throwing.
                    clientsByPid.TryGetValue(pid, out client);

                    return client;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端查询出错", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据管道名称查询
        /// </summary>
        internal IpcClientInfo FindByPipeName(string pipeName)
        {
            try
            {
                lock (syncRoot)
                {
                    IpcClientInfo client;
                    // A null pipeName throws inside TryGetValue; the catch logs it and returns
                    // null, the same result as an unknown name.
                    clientsByPipeName.TryGetValue(pipeName, out client);

                    return client;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端查询出错", ex);
                return null;
            }

        }

        #endregion
        #region 移除

        /// <summary>
        /// 根据管道标识移除
        /// </summary>
        internal IpcClientInfo RemoveByPid(int pid)
        {
            try
            {
                lock (syncRoot)
                {
                    IpcClientInfo client = null;
                    // Removes by pid first, because the removed client's PipeName is the only way
                    // to find its entry in the other map.
                    clientsByPid.TryRemove(pid, out client);

                    if (client == null)
                    {
                        return null;
                    }

                    string pipeName = client.PipeName;
                    // The out argument overwrites client, so the value returned is the instance
                    // removed from clientsByPipeName, or null if that name was not present.
                    // Example: with {Pid=42, PipeName="p1"} in both maps, RemoveByPid(42) removes
                    // both entries and returns that client.
                    clientsByPipeName.TryRemove(pipeName, out client);

                    return client;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端移除出错", ex);
                return null;
            }

        }
        /// <summary>
        /// 根据管道名称移除
        /// </summary>
        internal IpcClientInfo RemoveByPipeName(string pipeName)
        {
            try
            {
                lock (syncRoot)
                {
                    IpcClientInfo client = null;
                    clientsByPipeName.TryRemove(pipeName, out client);

                    if (client == null)
                    {

                        return null;
                    }

                    int pid = client.Pid;
                    // Works like RemoveByPid in reverse: the returned client is whatever TryRemove
                    // took out of clientsByPid for this client's Pid.
                    clientsByPid.TryRemove(pid, out client);

                    return client;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端移除出错", ex);
                return null;
            }
        }

        #endregion
        #region 查证
        /// <summary>
        /// 根据管道名称是否存在
        /// </summary>
        internal bool ContainsPipeName(string pipeName)
        {
            try
            {
                // Read without syncRoot, so the answer may not include a Register or Remove that
                // another thread is in the middle of.
                return clientsByPipeName.ContainsKey(pipeName);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端查证出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 根据管道标识是否存在
        /// </summary>
        internal bool ContainsPid(int pid)
        {
            try
            {
                return clientsByPid.ContainsKey(pid);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端查证出错", ex);
                return false;
            }
        }
        #endregion
        #region 清空
        internal void Clear()
        {

            try
            {
                // Drops every client from both indexes, the name index first and then the pid
                // index.
                clientsByPipeName.Clear();
                clientsByPid.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端清除出错", ex);
            }

        }
        #endregion

        #endregion
    }
}
