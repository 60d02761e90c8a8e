/*
 * Runs a named-pipe server that gives each connecting client its own pair of connections, one for
 * sending to the client and one for receiving from it. Start opens a shared handshake pipe and
 * starts a background accept thread. For each connection, AcceptLoop writes a newly generated
 * sub-pipe name, disconnects, and queues AcceptClient on the thread pool. AcceptClient builds the
 * pair and registers it in Clients under that name. SendMsg, Broadcast and Close look pairs up by
 * that name, and the two close callbacks remove them and raise DisconnectEvent. Stop sets
 * IsStopping, closes every pair, then connects a throwaway client so the blocked accept thread
 * wakes and exits.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using Prilarix.IPC.Model;
using Logging;
using PipeAndMemoryClients;
using PipeClients;
using PipeMessaging;
using PipeServer2;
using PipeUtilities;
using Messages = Resources.Messages;

namespace Prilarix.IPC
{
    /// <summary>
    /// 用 .NET NamedPipe 构建的服务端
    /// </summary>
    public class PipeServerCombo : IPipeServer
    {
        #region 变量、属性、构造方法

        /// <summary>
        /// 服务连接超时时间（单位：毫秒）
        /// </summary>
        private int ConnectTimeout
        {
            // Set by Start and passed to Connect2 for every per-client sending connection; the
            // parameterless Start stores -1.
            get; set;
        }

        /// <summary>
        /// 服务器管道
        /// </summary>
        private string ServerPipeName
        {
            get; set;
        }
        
        /// <summary>
        /// The handshake pipe, used only to tell each client its sub-pipe name; one instance is
        /// reused through Disconnect and is closed when AcceptLoop exits.
        /// </summary>
        private NamedPipeServerStream ServerStream
        {
            get; set;
        }

        /// <summary>
        /// Checked by AcceptLoop before and after each wait, and by AcceptClient, so the wake-up
        /// connection made by Stop is never treated as a real client.
        /// </summary>
        private bool IsStopping
        {
            get; set;
        }

        /// <summary>
        /// Becomes true only once the handshake stream exists, and false only at the end of a Stop
        /// that returns true.
        /// </summary>
        private bool IsRunning
        {
            get; set;
        }

        /// <summary>
        /// key：连接时生成的内部管道名称
        /// </summary>
        private ConcurrentDictionary<string, PipeMemoryPair> Clients
        {
            // An entry is added only after both halves of a client connected; Stop clears all
            // entries, and the two close callbacks remove single ones.
            get; set;
        }

        /// <summary>
        /// 关闭流时候为 true
        /// </summary>
        private bool IsAcceptClosed
        {
            // False while AcceptLoop runs and true once it has left; Stop uses it to decide
            // whether a wake-up connection and a forced shutdown are still needed.
            get; set;
        }

        /// <summary>
        /// 等待客户端连接的线程退出信号
        /// </summary>
        ManualResetEventSlim acceptExited;

        /// <summary>
        /// 等待客户端连接的线程
        /// </summary>
        private Thread AcceptThread
        {
            // Background thread running AcceptLoop, replaced on every Start.
            get; set;
        }

        /// <summary>
        /// 收到客户端消息事件
        /// </summary>
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;

        /// <summary>
        /// 客户端断开事件
        /// </summary>
        public event Action<string> DisconnectEvent;

        /// <summary>
        /// 客户端连接事件
        /// </summary>
        public event Action<string> ConnectedEvent;
        
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="aServerPipeName">管道服务名称（用于指定各个客户端的连接对象）</param>
        public PipeServerCombo(string aServerPipeName)
        {
            // Starts unset; AcceptLoop resets it on entry and sets it on exit, and Stop waits on
            // it for up to 2000 ms.
            this.acceptExited = new ManualResetEventSlim(false);
            this.ServerPipeName = aServerPipeName;
            this.Clients = new ConcurrentDictionary<string, PipeMemoryPair>();
        }
        #endregion
        
        #region 公开方法

        /// <summary>
        /// 是否启动
        /// </summary>
        /// <returns></returns>
        public bool IsStarted()
        {
            // Reports the flag only, not whether the accept thread is still alive.
            return this.IsRunning;
        }

        /// <summary>
        /// 服务端启动
        /// </summary>
        /// <returns></returns>
        public bool Start(int aTimeout)
        {
            try
            {
                if (string.IsNullOrEmpty(this.ServerPipeName))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xB42));
                    return false;
                }
                // A running server is stopped before restarting; if that Stop fails, Start returns
                // false and the old server is left as it was.
                if (this.IsRunning)
                {
                    if (!this.Stop())
                    {
                        Log.GetLogger().GetLog().Error(Messages.Get(0xB62));
                        return false;
                    }
                }
                // Stored before any accept work starts so each AcceptClient sees this run's
                // timeout.
                this.ConnectTimeout = aTimeout;
                this.ServerStream = PipeFactory.CreateServer(this.ServerPipeName);
                if (this.ServerStream == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xB88));
                    return false;
                }
                // Must be cleared before the thread starts, or AcceptLoop would leave at once
                // after a previous Stop.
                this.IsStopping = false;
                this.IsRunning = true;
                // 启动等待客户端连接线程
                this.AcceptThread = new Thread(AcceptLoop);
                // Background, so a thread still blocked in WaitForConnection does not keep the
                // process alive.
                this.AcceptThread.IsBackground = true;
                this.AcceptThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0x2F2), ex);
                return false;
            }
        }

        public bool Start()
        {
            // -1 is forwarded as the connect timeout for every client.
            return this.Start(-1);
        }

        /// <summary>
        /// 停止服务端
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            try
            {
                // Set first so the loop breaks after the wake-up connection and queued
                // AcceptClient calls return without registering anything.
                this.IsStopping = true;
                // 关闭客户端
                if (this.Clients != null && this.Clients.Count > 0)
                {
                    // Values are copied to a list so the loop does not walk the live dictionary
                    // while pairs are being closed.
                    var clientList = this.Clients.Values.ToList();
                    foreach (var item in clientList)
                    {
                        item.CloseAll();
                    }
                    this.Clients.Clear();
                }
                
                // 解除线程阻塞
                if (!this.IsAcceptClosed)
                {
                    // WaitForConnection blocks with no timeout, so a real client connection to
                    // ServerPipeName is the only way to release it; the loop then sees IsStopping
                    // and exits.
                    var client = PipeFactory.CreateClient(this.ServerPipeName, Messages.Get(0x3D4));
                    if (client == null)
                    {
                        Log.GetLogger().GetLog().Error(Messages.Get(0xBA8));
                    }
                    else
                    {
                        try
                        {
                            client.Connect(2000);
                            // Gives the accept thread up to 2000 ms to finish; on timeout the code
                            // simply continues.
                            this.acceptExited.Wait(2000);
                            PipeFactory.ClosePipe(client);
                        }
                        catch (Exception ex)
                        {
                            Log.GetLogger().GetLog().Error(Messages.Get(0xBCA), ex);
                            // Returning here leaves IsRunning true.
                            return false;
                        }
                    }
                }
                // Rechecked after the wake-up attempt; if the loop still has not exited, the
                // thread is aborted and the stream closed directly.
                if (!this.IsAcceptClosed)
                {
                    if (this.AcceptThread != null)
                    {
                        try
                        {
                            this.AcceptThread.Abort();
                        }
                        catch { }
                    }
                    PipeFactory.ClosePipe(this.ServerStream);
                }
                this.IsRunning = false;
                
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0x300), ex);
                return false;
            }
        }
        
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="aConnPipeName">连接管道名称</param>
        /// <param name="aMsg">消息报文</param>
        /// <returns></returns>
        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                PipeMemoryPair proxy;
                // aConnPipeName is the sub-pipe name given by ConnectedEvent and ReceiveMsgEvent.
                if (!this.Clients.TryGetValue(aConnPipeName, out proxy))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xBEE));
                    return false;
                }
                // Only the sending half is checked; the receiving half is not needed to send.
                if ((proxy.GetPipeClient()) == null || !proxy.GetPipeClient().IsUsable())
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xC0C));
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0x648));
                    return false;
                }
                // The result is whatever Enqueue returns for this message.
                return proxy.GetPipeClient().Enqueue(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xA8), ex);
                return false;
            }
        }

        /// <summary>
        /// 广播消息（给所有已连接客户端）
        /// </summary>
        /// <param name="aMsg">消息报文</param>
        /// <returns></returns>
        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                // No clients returns false without logging, unlike an invalid message.
                if (this.Clients == null || this.Clients.Count == 0)
                {
                    return false;
                }
                
                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xC2A));
                    return false;
                }

                // Unusable clients are skipped and Enqueue results ignored, so true only means the
                // message was valid and Clients was not empty when checked.
                var clientList = this.Clients.Values.ToList();
                foreach (var item in clientList)
                {
                    if (item.GetPipeClient() != null && item.GetPipeClient().IsUsable())
                    {
                        item.GetPipeClient().Enqueue(aMsg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0x25C), ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="aConnPipeName">连接管道名称</param>
        /// <returns></returns>
        public bool Close(string aConnPipeName)
        {
            try
            {
                PipeMemoryPair proxy;
                // An unknown name counts as success, so repeated calls are harmless.
                if (!this.Clients.TryGetValue(aConnPipeName, out proxy))
                {
                    return true;
                }
                // The entry is not removed from Clients here.
                proxy.CloseAll();
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0x4C), ex);
                return false;
            }
        }
        #endregion
        
        #region 私有方法

        /// <summary>
        /// 等待客户端连接
        /// </summary>
        private void AcceptLoop()
        {
            try
            {
                // Reset on every run so Stop waits on this run's exit rather than an earlier one.
                this.IsAcceptClosed = false;
                this.acceptExited.Reset();
                while (!this.IsStopping)
                {
                    if (this.ServerStream == null)
                    {
                        Log.GetLogger().GetLog().Error(Messages.Get(0xC5A));
                        break;
                    }

                    // Blocks until a client connects; during Stop that client is the wake-up
                    // connection.
                    this.ServerStream.WaitForConnection();
                    if (this.IsStopping)
                    {
                        break;
                    }
                    // A new name is derived from ServerPipeName for every accepted connection and
                    // becomes the client's key.
                    string _SubPipeName = PipeFactory.CreatePipeName(this.ServerPipeName);
                    // Writing the name and disconnecting are done as one step on the shared
                    // stream.
                    lock (this.ServerStream)
                    {
                        // Write the name of the data pipe to be used by
                        // this client.
                        PipeMessenger.SendText(this.ServerStream, _SubPipeName);
                        // Frees the single handshake instance so the next client can connect while
                        // this one moves to its sub-pipes.
                        this.ServerStream.Disconnect();
                    }
                    // Spawn a new thread for each request and continue waiting
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        AcceptClient(_SubPipeName);
                    });
                }
                this.IsAcceptClosed = true;
                return;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xC88), ex);
                return;
            }
            finally
            {
                // Runs however the loop ended, including after an exception, so Stop can rely on
                // the stream being closed and acceptExited being set.
                if (this.ServerStream != null)
                {
                    PipeFactory.ClosePipe(this.ServerStream);
                }
                this.IsAcceptClosed = true;
                this.acceptExited.Set();
            }
        }
        
        /// <summary>
        /// 接受客户端连接
        /// </summary>
        /// <param name="pipeName">子管道名称</param>
        private void AcceptClient(string pipeName)
        {
            try
            {
                // A connection queued just before Stop is dropped here.
                if (this.IsStopping)
                {
                    return;
                }
                
                // Add a client connection

                PipeMemoryPair client = new PipeMemoryPair();
                
                // Sending half: an outbound connection to a name formatted from pipeName, later
                // used by SendMsg and Broadcast.
                var s_conn = PipeFactory.CreateClient(string.Format(Messages.Get(0x472), pipeName), Messages.Get(0x3D4));
                if (s_conn == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xCB0));
                    return;
                }
                // Its PipeName is pipeName, so OnClientReconnectFailed can find the same Clients
                // entry.
                PipeClient2 s_conn_Inst = new PipeClient2(s_conn, pipeName, false, true, false);
                s_conn_Inst.ReconnectFailed = this.OnClientReconnectFailed;
                // Each failure below returns before registration, so no ConnectedEvent is raised
                // for that client.
                if (!s_conn_Inst.Connect2(this.ConnectTimeout))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xCDC));
                    return;
                }
                client.SetPipeClient(s_conn_Inst);

                // Receiving half: a server pipe, also named from pipeName, whose messages reach
                // OnReceive.
                var o_data = PipeFactory.CreateServer(string.Format(Messages.Get(0x4B4), pipeName));
                if (o_data == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xD12));
                    return;
                }
                // Given pipeName as its name, which OnReceive and OnConnectionClosed use as the
                // Clients key.
                PipeConnection o = new PipeConnection(o_data, pipeName, true, false);
                o.OnDisconnected = this.OnConnectionClosed;
                o.OnReceived = this.OnReceive;
                if (!o.Start())
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(0xD3E));
                    return;
                }
                client.SetMemoryClient(o);

                // The indexer replaces any existing entry with the same name rather than failing.
                this.Clients[pipeName] = client;
                
                // Raised on a thread-pool thread, not on the caller of Start.
                this.ConnectedEvent?.Invoke(pipeName);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xD74), ex);
            }
        }
        
        /// <summary>
        /// 收到数据消息回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        private void OnReceive(PipeConnection sender, IpcMsgPackage data)
        {
            // Exceptions from ReceiveMsgEvent handlers are caught and logged, so a failing handler
            // does not reach the connection that called OnReceive.
            try
            {
                // 调用数据回调
                ReceiveMsgEvent?.Invoke(sender.Name, data);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xDA0), ex);
            }
        }

        /// <summary>
        /// 通讯关闭回调
        /// </summary>
        /// <param name="sender"></param>
        private void OnConnectionClosed(PipeConnection sender)
        {
            try
            {
                // TryRemove succeeds once per entry, so even if both close callbacks fire for one
                // client, CloseAll and DisconnectEvent run only once.
                lock (this.Clients)
                {
                    if (this.Clients.TryRemove(sender.Name, out PipeMemoryPair client))
                    {
                        client.CloseAll();
                        // 调用断开事件
                        DisconnectEvent?.Invoke(sender.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xDCE), ex);
            }
        }
        
        /// <summary>
        /// 通讯关闭回调
        /// </summary>
        /// <param name="sender"></param>
        private void OnClientReconnectFailed(PipeClient2 sender)
        {
            try
            {
                lock (this.Clients)
                {
                    // Same removal as OnConnectionClosed, keyed by the sending half's PipeName,
                    // which equals the sub-pipe name.
                    if (this.Clients.TryRemove(sender.PipeName, out PipeMemoryPair client))
                    {
                        client.CloseAll();
                        // 调用断开事件
                        DisconnectEvent?.Invoke(sender.PipeName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(0xDCE), ex);
            }
        }
        #endregion
    }
}
