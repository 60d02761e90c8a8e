using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using App.Logging;

namespace Prilarix.Common.Ipcc
{
    /// <summary>
    /// The static pool holds both the items a process adds through Client.Add and the mirrors that
    /// Remote.Add creates for other processes.
    /// </summary>
    public class IpcProgress
    {
        /// <summary>
        /// 通讯客户端
        /// </summary>
        public static class Client
        {
            /// <summary>
            /// Acts on routed messages that mirrors send back, using the id in the payload to find
            /// the original item in this process's pool; an id that is no longer pooled is ignored
            /// through the null-conditional call.
            /// </summary>
            internal class ServerHandler : RoutedBasic
            {
                public ServerHandler(IpcEndpoint ipc) : base(ipc)
                {
                    SetFunc<object>("remote->run", (s, e) =>
                     {
                         progressPool.GetPogress(e.ToString())?.RunAsync();
                     });

                    SetFunc<object>("remote->cancel", (s, e) =>
                    {
                        progressPool.GetPogress(e.ToString())?.Cancel();
                    });
                }
            }
            /// <summary>
            /// Registered once in the static constructor and used by the proxy in remote for every
            /// call to the server.
            /// </summary>
            static IpcClientChannel channel = new IpcClientChannel();
            /// <summary>
            /// Proxy to the server's Remote object; it stays null if GetObject threw, which is why
            /// the final call in Add uses ?. on it.
            /// </summary>
            static Remote remote;
            /// <summary>
            /// Built on Server.Source, the same endpoint that Add hands to the server as the
            /// source, so mirrors route their run and cancel messages to this handler.
            /// </summary>
            static ServerHandler routed = new ServerHandler(global::Prilarix.Common.Ipcc.Server.Source);
            static Client()
            {
                ChannelServices.RegisterChannel(channel, false);
                try
                {
                    // GetObject only builds a proxy from the URL, so a server that is not
                    // listening yet shows up later as failures inside Execute.
                    remote = (Remote)Activator.GetObject(typeof(Remote), IpcConst.GetIpcRemoteUrl(IpcConst.App.Progress));
                }
                catch (ArgumentNullException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                }
                catch (RemotingException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                }
                catch (MemberAccessException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                }
            }
            /// <summary>
            /// Runs one remote call and wraps its outcome in a Result: the returned string becomes
            /// Data with State Success, and the three caught exception kinds are logged and
            /// reported as RemoteFail. Other exception types are not caught and reach the caller. A
            /// null func yields Success with null Data.
            /// </summary>
            private static Result Execute(Func<string> func)
            {
                try
                {
                    var data = func?.Invoke();
                    return new Result() { State = State.Success, Data = data };
                }
                catch (ArgumentNullException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                    return new Result() { State = State.RemoteFail };
                }
                catch (RemotingException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                    return new Result() { State = State.RemoteFail };
                }
                catch (MemberAccessException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcli -> {ex.Message}", ex);
                    return new Result() { State = State.RemoteFail };
                }
            }

            /// <summary>
            /// The item joins the local pool first so that a run or cancel routed back from its
            /// mirror can find it; the callbacks are hooked next, and the server is told last.
            /// </summary>
            public static void Add(IProgress progress)
            {
                progressPool.Add(progress);
                // Each notice is forwarded as it fires; the Result from Execute is discarded, so a
                // failed forward is only logged.
                progress.StartRunCallback += (e) => Execute(() => { remote.InvokeStartEvent(e); return true.ToString(); });
                progress.ProgressCallback += (e) => Execute(() => { remote.InvokeProgressEvent(e); return true.ToString(); });
                progress.CompleteCallback += (e) => Execute(() => { remote.InvokeCompleteEvent(e); return true.ToString(); });
                var add = new RemoteInfo()
                {
                    Id = progress.Id,
                    Name = progress.Name,
                    Type = progress.Type,
                    Level = progress.Level,
                    RunType = progress.RunType,
                    State = progress.State,
                };
                // Groups also describe each child and hook the children's callbacks, because the
                // server keeps a separate mirror per child id and matches notices by id.
                if (progress.Type == ProgressType.Group)
                {
                    List<RemoteInfo> list = new List<RemoteInfo>();
                    // Casting assumes that an item whose Type is Group is a ProgressGroup.
                    foreach (var item in (progress as ProgressGroup).ToArray())
                    {
                        item.StartRunCallback += (e) => { Execute(() => { remote.InvokeStartEvent(e); return true.ToString(); }); };
                        item.ProgressCallback += (e) => { Execute(() => { remote.InvokeProgressEvent(e); return true.ToString(); }); };
                        item.CompleteCallback += (e) => { Execute(() => { remote.InvokeCompleteEvent(e); return true.ToString(); }); };
                        // Child entries leave Type and List unset; the server builds every child
                        // as a plain Progress mirror.
                        list.Add(new RemoteInfo()
                        {
                            Id = item.Id,
                            Name = item.Name,
                            Level = item.Level,
                            RunType = item.RunType,
                            State = item.State,
                        });
                    }
                    add.List = list.ToArray();
                }
                // Passing Server.Source tells the server where to route run and cancel requests
                // for the new mirror.
                Execute(() => { remote?.Add(global::Prilarix.Common.Ipcc.Server.Source, add); return true.ToString(); });
            }

            public static Result GetPogress(string progressid)
            {
                // Data carries the server's bool as text, for example "True" when its pool holds
                // progressid and "False" when it does not.
                return Execute(() => remote.GetPogress(progressid).ToString());
            }

            public static Result GetPogressByKey(string key)
            {
                return Execute(() => remote.GetPogressByKey(key).ToString());
            }

            /// <summary>
            /// Removal happens in this process's pool only; the lambda makes no remote call.
            /// </summary>
            public static Result Remove(string id)
            {
                return Execute(() =>
                     {
                         progressPool.Remove(id);
                         return true.ToString();
                     });
            }
        }

        // 进度池
        private static ProgressPool progressPool = new ProgressPool();
        // 远程映射缓存组
        private static Dictionary<string, IProgress> dictionary = new Dictionary<string, IProgress>();
        /// <summary>
        /// 远程新增了事件，本地池需添加
        /// </summary>
        public static event Action<IProgress> RemoteAddEvent;
        /// <summary>
        /// 分页获取进度池中的进度
        /// </summary>
        public static IEnumerable<IProgress> ToArray(int index = 0, int limit = 20)
        {
            // Being an iterator, this pages the pool only when enumeration begins, passing index
            // and limit through unchanged.
            foreach (var item in IpcProgress.progressPool.ToArray(index, limit))
                yield return item;
        }



        /// <summary>
        /// Serializable description of an item, sent by value to the server; List holds children
        /// only for groups, and Client.Add does not fill Key.
        /// </summary>
        [Serializable]
        public class RemoteInfo
        {
            public string Id { get; set; }
            public string Key { get; set; }
            public string Name { get; set; }
            public ProgressType Type { get; set; }
            public ProgressRun RunType { get; set; }
            public ProgressLevel Level { get; set; }
            public ProgressState State { get; set; }
            public RemoteInfo[] List { get; set; }
        }

        /// <summary>
        /// Each remote call gets a new instance, so the methods keep no instance state and work on
        /// the static pool and mirror dictionary.
        /// </summary>
        [Serializable]
        public class Remote : MarshalByRefObject
        {
            public void Add(IpcEndpoint source, RemoteInfo remote)
            {
                // An id already in the pool turns a repeated Add into a no-op, so registering the
                // same item twice yields one mirror.
                if (IpcProgress.progressPool.GetPogress(remote.Id) != null)
                {
                    return;
                }
                if (remote.Type == ProgressType.Group)
                {
                    ProgressGroup progressGroup = new ProgressGroup(remote.Id, remote.Name, null);
                    // Mirror entries are written and read under a lock because remoting calls can
                    // arrive on different threads.
                    lock (IpcProgress.dictionary) IpcProgress.dictionary[remote.Id] = progressGroup;
                    List<IProgress> progresses = new List<IProgress>();
                    // A group must carry a List; Client.Add sets it whenever Type is Group.
                    foreach (var item in remote.List)
                    {
                        Progress progress = new Progress(item.Id, item.Name, null);
                        lock (IpcProgress.dictionary) IpcProgress.dictionary[item.Id] = progress;
                        progresses.Add(progress);
                    }
                    progressGroup.SetChild(progresses.ToArray());
                    // With a null source the mirror gets no handlers, so running or cancelling it
                    // sends nothing back.
                    if (source != null)
                    {
                        // Only the group's id is sent back, and the client then runs or cancels
                        // the whole original group.
                        progressGroup.StartRunFunction = (parent) => { global::Prilarix.Common.Ipcc.Client.Remote(null, source, "remote->run", progressGroup.Id); };
                        progressGroup.cancelHandler = (parent) => { global::Prilarix.Common.Ipcc.Client.Remote(null, source, "remote->cancel", progressGroup.Id); };
                    }
                    // RemoteAddEvent fires after the mirror is in the pool, so subscribers can
                    // already look it up by id.
                    IpcProgress.progressPool.Add(progressGroup);
                    IpcProgress.RemoteAddEvent?.Invoke(progressGroup);
                }
                else
                {
                    Progress progress = new Progress(remote.Id, remote.Name, null);
                    lock (IpcProgress.dictionary) IpcProgress.dictionary[remote.Id] = progress;
                    if (source != null)
                    {
                        // Returns ProgressState.Progress at once, since the work runs in the
                        // source process and its state arrives later through InvokeProgressEvent
                        // and InvokeCompleteEvent.
                        progress.StartRunFunction = (pro, parent) => { global::Prilarix.Common.Ipcc.Client.Remote(null, source, "remote->run", progress.Id); return ProgressState.Progress; };
                        progress.CancelRunFunction = (pro) => { global::Prilarix.Common.Ipcc.Client.Remote(null, source, "remote->cancel", progress.Id); };
                    }
                    IpcProgress.progressPool.Add(progress);
                    IpcProgress.RemoteAddEvent?.Invoke(progress);
                }

            }

            /// <summary>
            /// Shared lookup for the three Invoke methods; a notice for an id with no mirror, such
            /// as one never added, is dropped.
            /// </summary>
            private static bool TryGetMirror(string id, out IProgress val)
            {
                lock (IpcProgress.dictionary)
                    return IpcProgress.dictionary.TryGetValue(id, out val);
            }

            public void InvokeStartEvent(ProgressNotice progress)
            {
                if (TryGetMirror(progress.Id, out var val))
                {
                    val.InovkeStartEvent(progress);
                }
            }
            public void InvokeProgressEvent(ProgressNotice progress)
            {
                if (TryGetMirror(progress.Id, out var val))
                {
                    val.InvokeProgressEvent(progress);
                }
            }
            public void InvokeCompleteEvent(ProgressNotice progress)
            {
                if (TryGetMirror(progress.Id, out var val))
                {
                    val.InvokeCompleteEvent(progress);
                }
            }

            /// <summary>
            /// Answers existence only; the client receives the bool as text in Result.Data.
            /// </summary>
            public bool GetPogress(string progressid)
            {
                return IpcProgress.progressPool.GetPogress(progressid) != null;
            }
            public bool GetPogressByKey(string key)
            {
                return IpcProgress.progressPool.GetPogressByKey(key) != null;
            }

            public void Remove(string id)
            {
                IpcProgress.progressPool.Remove(id);
            }

        }

        /// <summary>
        /// 执行端
        /// </summary>
        public static class Server
        {
            /// <summary>
            /// 开始监听
            /// </summary>
            public static void Start()
            {
                // Automatic running starts before the channel is registered and stays on even if
                // registration then throws.
                IpcProgress.progressPool.StartAutoRun(10);
                try
                {
                    IDictionary properties = new Hashtable();
                    properties["portName"] = IpcConst.GetIpcServerName(IpcConst.App.Progress);
                    // Setting authorizedGroup to the current account's name limits connections to
                    // the port to the account running this server.
                    using (var identity = WindowsIdentity.GetCurrent())
                    {
                        properties["authorizedGroup"] = identity.Name;
                    }
                    // TypeFilterLevel.Low limits which types the binary formatter will deserialize
                    // from incoming calls.
                    var formatter = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low };
                    ChannelServices.RegisterChannel(new IpcServerChannel(properties, formatter), false);
                    // Client URLs from IpcConst.GetIpcRemoteUrl have to resolve to this port name
                    // and this object name for proxies to reach Remote.
                    RemotingConfiguration.RegisterWellKnownServiceType(typeof(Remote), IpcConst.App.Progress.Remote, WellKnownObjectMode.SingleCall);
                }
                catch (ArgumentNullException ex)
                {
                    // Startup failures are logged and rethrown, whereas the client side only logs
                    // them.
                    LogHolder.ErrorLog.Error($"Ipcse -> {ex.Message}", ex);
                    throw ex;
                }
                catch (RemotingException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcse -> {ex.Message}", ex);
                    throw ex;
                }
                catch (MemberAccessException ex)
                {
                    LogHolder.ErrorLog.Error($"Ipcse -> {ex.Message}", ex);
                    throw ex;
                }
            }
        }
    }
}
