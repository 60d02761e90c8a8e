/*
 * Keeps a two-way index of IPC clients so one client can be found or removed by either its pipe
 * name or its process id. AddClient, the Get methods and the Remove methods take _syncRoot, so a
 * locked caller never sees one map updated without the other. The Contains methods and Clear do
 * not take the lock and rely only on the dictionaries' own thread safety. Every public operation
 * catches exceptions, logs them and returns null or false instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Logging;
using Resources;

namespace IpcClients
{
    class IpcClientRegistry
    {
        /// <summary>
        /// Both maps hold the same client objects, each stored under its PipeName in one map and
        /// its Pid in the other; the locked methods keep the two maps paired.
        /// </summary>
        private readonly ConcurrentDictionary<string, Prilarix.IPC.Model.IpcClientInfo> _clientsByPipeName;//pipeName主键
        private readonly ConcurrentDictionary<int, Prilarix.IPC.Model.IpcClientInfo> _clientsByPid;//pid主键
        /// <summary>
        /// Shared lock for all two-map updates and the locked lookups, so a lookup cannot run
        /// between the two halves of an add or remove.
        /// </summary>
        private readonly object _syncRoot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Prilarix.IPC.Model.IpcClientInfo AddClient(string pipeName, int pid)
        {
            try
            {
                lock (_syncRoot)
                {
                    Prilarix.IPC.Model.IpcClientInfo client = new Prilarix.IPC.Model.IpcClientInfo()
                    {
                        PipeName = pipeName,
                        Pid = pid
                    };
                    // Indexer assignment overwrites an existing entry for the same pid or name, so
                    // a re-added client replaces the old one; an old client matched by only one key
                    // is first dropped from its other key as well.
                    if (_clientsByPid.TryGetValue(pid, out var oldByPid) && oldByPid.PipeName != pipeName)
                        _clientsByPipeName.TryRemove(oldByPid.PipeName, out _);
                    if (_clientsByPipeName.TryGetValue(pipeName, out var oldByName) && oldByName.Pid != pid)
                        _clientsByPid.TryRemove(oldByName.Pid, out _);
                    // Example: if pid 7 is stored under "a", AddClient("b", 7) first drops "a"
                    // from the name map, then maps 7 and "b" to the new client, leaving a single
                    // entry per key.
                    _clientsByPid[pid] = client;
                    _clientsByPipeName[pipeName] = client;
                    return client;
                }

            }
            catch (Exception ex)
            {
                // On any exception the error is logged with a message looked up by numeric id and
                // null is returned, so callers must treat null as a failed add.
                Log.GetLogger().GetLog().Error(Messages.GetString(7504), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Prilarix.IPC.Model.IpcClientInfo GetByPid(int pid)
        {
            try
            {
                lock (_syncRoot)
                {
                    // TryGetValue leaves client null when the pid is absent, so null means either
                    // not registered or a logged failure.
                    _clientsByPid.TryGetValue(pid, out var client);
                    return client;
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7524), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Prilarix.IPC.Model.IpcClientInfo GetByPipeName(string pipeName)
        {
            // A null pipeName makes ConcurrentDictionary throw ArgumentNullException, which ends
            // up here as a logged null.
            try
            {
                lock (_syncRoot)
                {
                    _clientsByPipeName.TryGetValue(pipeName, out var client);
                    return client;
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7524), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Prilarix.IPC.Model.IpcClientInfo RemoveByPid(int pid)
        {
            try
            {
                lock (_syncRoot)
                {
                    // The pid entry is removed first, and its PipeName then gives the key for the
                    // matching name entry.
                    _clientsByPid.TryRemove(pid, out Prilarix.IPC.Model.IpcClientInfo client);
                    if (client == null)
                        return null;
                    var pipeName = client.PipeName;
                    // The result comes from this second removal, so if the name entry is already
                    // missing, the pid entry is still gone but null is returned.
                    _clientsByPipeName.TryRemove(pipeName, out client);
                    return client;
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7544), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Prilarix.IPC.Model.IpcClientInfo RemoveByPipeName(string pipeName)
        {
            try
            {
                lock (_syncRoot)
                {
                    // Mirror of RemoveByPid: the name entry goes first, and its Pid locates the
                    // other half.
                    _clientsByPipeName.TryRemove(pipeName, out Prilarix.IPC.Model.IpcClientInfo client);
                    if (client == null)
                        return null;
                    var pid = client.Pid;
                    // Here too the returned client is whatever the pid map held, or null if it
                    // held nothing.
                    _clientsByPid.TryRemove(pid, out client);
                    return client;
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7544), ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsPipeName(string pipeName)
        {
            try
            {
                // Read without _syncRoot; a null name throws inside ContainsKey and is reported as
                // false.
                return _clientsByPipeName.ContainsKey(pipeName);

            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7570), ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsPid(int pid)
        {
            try
            {
                // Read without _syncRoot, so the answer reflects only the pid map at this moment.
                return _clientsByPid.ContainsKey(pid);

            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7570), ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Clear()
        {
            try
            {
                // The two maps are emptied one after another without _syncRoot.
                _clientsByPipeName.Clear();
                _clientsByPid.Clear();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7588), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcClientRegistry()
        {
            _clientsByPipeName = new ConcurrentDictionary<string, Prilarix.IPC.Model.IpcClientInfo>();
            _clientsByPid = new ConcurrentDictionary<int, Prilarix.IPC.Model.IpcClientInfo>();
            // The lock object is the value returned by NewStringId and is used only as a lock
            // target.
            _syncRoot = Identifiers.GuidGenerator.NewStringId();
        }
    }
}
