/*
 * Accepts clients on one main named pipe and moves each of them onto its own pair of per-client
 * pipes. A background listener thread waits on the main pipe, writes a newly made sub-pipe name to
 * the client, disconnects it, and queues work that opens two server pipes, the sub-pipe name plus
 * "S" and plus "C". When both connections have started, the pair is stored in a concurrent
 * dictionary under the sub-pipe name, and SendMsg, Broadcast and Close look it up there.
 * Disconnect callbacks remove the pair and raise DisconnectEvent. Stop wakes the blocked listener
 * by connecting to the main pipe itself.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using Connections;
using Prilarix.IPC.Model;
using log4net;
using Logging;
using PipeMessaging;
using PipeServer2;
using PipeUtilities;

namespace Prilarix.IPC
{
    /// <summary>
    /// 管道服务端-增强版---基于多管道轮询机制
    /// 
    /// 特点：
    /// 1.主管道：PipeName；
    /// 2.临时管道 PipeName[GUID]；
    /// </summary>
    public class PipeServerTurbo : IPipeServer
    {
        private static ILog MyLogger => Log.GetLogger().GetLog();

        /// <summary>
        /// 主管道名称
        /// </summary>
        private string MainPipeName { get; set; }

        /// <summary>
        /// 主管道-server
        /// </summary>
        private NamedPipeServerStream MainPipeServer { get; set; }

        /// <summary>
        /// 停止
        /// </summary>
        private bool IsStopSign { get; set; }
        /// <summary>
        /// 启动状态
        /// </summary>
        private bool IsStart { get; set; }

        /// <summary>
        /// 子管道集合
        /// </summary>
        private ConcurrentDictionary<string, PipeConnectionPair> SubPipeDic { get; set; }

        /// <summary>
        /// The listener thread resets this when it starts and sets it in its finally block. Stop
        /// waits on it for up to 2000 ms after its own wake-up connection, so the listener can
        /// leave its loop before the main pipe is closed.
        /// </summary>
        private ManualResetEventSlim _waitHandle;

        /// <summary>
        /// 标识监听线程是否已经结束
        /// </summary>
        private bool _IsMsgRead = false;

        /// <summary>
        /// 监听线程
        /// </summary>
        private Thread myThread { get; set; }

        /// <summary>
        /// 接收来自客户端的消息
        /// </summary>
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;

        /// <summary>
        /// 客户端断开
        /// </summary>
        public event Action<string> DisconnectEvent;

        /// <summary>
        /// 客户端连接
        /// </summary>
        public event Action<string> ConnectedEvent;

        /// <summary>
        /// Only stores the name and creates the dictionary and event. No pipe exists until Start
        /// runs.
        /// </summary>
        public PipeServerTurbo(string aServerPipeName)
        {
            this._waitHandle = new ManualResetEventSlim(false);
            this.MainPipeName = aServerPipeName;
            this.SubPipeDic = new ConcurrentDictionary<string, PipeConnectionPair>();
        }

        /// <summary>
        /// 是否启动
        /// </summary>
        /// <returns></returns>
        public bool IsStarted()
        {
            return this.IsStart;
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            try
            {
                // An empty name is rejected before any restart, so a server that is already
                // running is left as it is.
                if (string.IsNullOrEmpty(this.MainPipeName))
                {
                    MyLogger.Error("PipeName为空");
                    return false;
                }
                // Calling Start on a running server restarts it. If Stop fails, Start returns
                // false and does not create a new main pipe.
                if (this.IsStart)
                {
                    if (!this.Stop())
                    {
                        MyLogger.Error("管道Server端启动失败,Stop失败");
                        return false;
                    }
                }
                this.MainPipeServer = PipeFactory.CreateServer(this.MainPipeName);
                if (this.MainPipeServer == null)
                {
                    MyLogger.Error("管道Server端启动失败");
                    return false;
                }
                // The stop flag must be cleared before the thread starts. A flag left set by an
                // earlier Stop would make the new listener loop exit at once.
                this.IsStopSign = false;
                this.IsStart = true;
                this.myThread = new Thread(this.ServerThread);
                // As a background thread, the listener does not keep the process alive.
                this.myThread.IsBackground = true;
                this.myThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer Start发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            try
            {
                // The flag is raised first. The listener, woken by the connection below, then
                // breaks out instead of handing out a sub-pipe, and queued StartNewThread work
                // returns early.
                this.IsStopSign = true;
                //关闭子管道
                if (this.SubPipeDic != null && this.SubPipeDic.Count > 0)
                {
                    // Stops the pairs from a snapshot of the values, so the loop works over a
                    // fixed list even if the dictionary changes meanwhile.
                    var pipeList = this.SubPipeDic.Values.ToList();
                    foreach (PipeConnectionPair pipe in pipeList)
                    {
                        pipe.Stop();
                    }
                    this.SubPipeDic.Clear();
                }

                //clientStream关闭用于终止主管道 WaitForConnection 的阻塞
                if (!this._IsMsgRead)
                {
                    NamedPipeClientStream clientStream = PipeFactory.CreateClient(this.MainPipeName, ".");
                    if (clientStream == null)
                    {
                        MyLogger.Error("PipeServer Stop创建客户端管道失败");
                    }
                    else
                    {
                        try
                        {
                            //连接主管道
                            clientStream.Connect(2000);
                            // This waits for the listener's finally block to signal. If 2000 ms
                            // pass without a signal, Stop carries on anyway.
                            this._waitHandle.Wait(2000);
                            PipeFactory.ClosePipe(clientStream);
                        }
                        catch (Exception ex)
                        {
                            MyLogger.Error("PipeServer Stop关闭主管道客户端管道连接失败", ex);
                            // A failed wake-up makes Stop return false while IsStart stays true.
                            return false;
                        }
                    }
                }

                //关闭主管道
                if (!this._IsMsgRead)
                {
                    if (this.myThread != null)
                    {
                        try
                        {
                            // Any exception from Abort is swallowed, so closing the main pipe
                            // below still runs.
                            this.myThread.Abort();
                        }
                        catch { }
                    }

                    PipeFactory.ClosePipe(this.MainPipeServer);
                }
                this.IsStart = false;
                return true;
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer Stop发生错误", ex);
                return false;
            }
        }


        /// <summary>
        /// 给指定客户端发送消息
        /// </summary>
        /// <param name="aConnPipeName"></param>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                // The key is the sub-pipe name, the same one passed to ConnectedEvent and
                // ReceiveMsgEvent.
                if (!this.SubPipeDic.TryGetValue(aConnPipeName, out PipeConnectionPair channel))
                {
                    MyLogger.Error("SendMsg时未找到通道");
                    return false;
                }
                // Outgoing messages go only through FirstConnection, the "S" pipe.
                // SecondConnection is the side that receives.
                if (channel.FirstConnection == null || !channel.FirstConnection.IsAvailable())
                {
                    MyLogger.Error("SendMsg时找到的通道为null或未连接");
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    MyLogger.Error("消息格式错误");
                    return false;
                }
                return channel.FirstConnection.Send(aMsg);
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer SendMsg发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 广播消息给所有客户端
        /// </summary>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                // With no clients, Broadcast returns false, not true.
                if (this.SubPipeDic == null || this.SubPipeDic.Count == 0)
                {
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    MyLogger.Error("消息格式错误");
                    return false;
                }
                var dicList = this.SubPipeDic.Values.ToList();
                foreach (PipeConnectionPair pipe in dicList)
                {
                    // Unavailable connections are skipped. Each Send result is ignored, so true
                    // only means that sending was attempted.
                    if (pipe.FirstConnection != null && pipe.FirstConnection.IsAvailable())
                    {
                        pipe.FirstConnection.Send(aMsg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer Broadcast发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭客户端连接(当Recv线程关闭之后才会会调用Disconnect事件)
        /// </summary>
        /// <param name="aConnPipeName"></param>
        public bool Close(string aConnPipeName)
        {
            try
            {
                // An unknown or already removed name counts as success.
                if (!this.SubPipeDic.TryGetValue(aConnPipeName, out PipeConnectionPair channel))
                {
                    return true;
                }
                // The pair is stopped but not removed here. Removal and DisconnectEvent happen in
                // myHandleDisconnect when a connection reports that it has disconnected.
                channel.Stop();
                return true;
            }
            catch (Exception ex)
            {
                
                MyLogger.Error("PipeServer Close发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 服务端管道监听线程
        /// </summary>
        private void ServerThread()
        {
            try
            {
                // The flag and event are reset at the start of the thread, so Stop treats the
                // listener as running and waits for it.
                _IsMsgRead = false;
                this._waitHandle.Reset();
                //阻塞等待客户端连接
                while (!this.IsStopSign)
                {
                    if (MainPipeServer == null)
                    {
                        MyLogger.Error("ServerThread时mainPipeServer为null");
                        break;
                    }
                    MainPipeServer.WaitForConnection();//----阻塞----等待客户端连接 调用Stop方法时使用ClientStream连接此pipe以终止这个阻塞

                    // After a wake-up the flag is checked before a sub-pipe name is made. This way
                    // Stop's own connection is never handed a sub-pipe.
                    if (this.IsStopSign)
                    {
                        break;
                    }

                    //启动子管道
                    string subPipeName = PipeFactory.CreatePipeName(this.MainPipeName);

                    // Writing the name and disconnecting free the main pipe for the next client.
                    // The client is expected to reconnect on the sub-pipes.
                    lock (MainPipeServer)
                    {
                        PipeMessenger.SendText(MainPipeServer, subPipeName);
                        MainPipeServer.Disconnect();
                    }

                    // Per-client setup runs on the thread pool, so the listener goes straight back
                    // to waiting. For a sub-pipe name X, the pipes opened are "XS" and "XC".
                    ThreadPool.QueueUserWorkItem(o => StartNewThread(subPipeName));
                }
                _IsMsgRead = true;
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer ServerThread发生错误", ex);
            }
            finally
            {
                // The main pipe is closed whatever the reason for leaving the loop, including an
                // exception. The event is then set to release a waiting Stop.
                if (this.MainPipeServer != null)
                {
                    PipeFactory.ClosePipe(this.MainPipeServer);
                }
                _IsMsgRead = true;
                this._waitHandle.Set();
            }
        }

        private void StartNewThread(string aSubPipeName)
        {
            try
            {
                // If Stop ran between the hand-off and this point, no sub-pipes are created.
                if (this.IsStopSign)
                {
                    return;
                }

                PipeConnectionPair channel = new PipeConnectionPair();
                NamedPipeServerStream serverPipe = PipeFactory.CreateServer(string.Format("{0}S", aSubPipeName));
                if (serverPipe == null)
                {
                    MyLogger.Error("PipeServer StartNewThread时创建管道失败");
                    return;
                }
                // The connection's Name is the sub-pipe name without its suffix. The handlers use
                // it as the dictionary key.
                PipeConnection serverChannel = new PipeConnection(serverPipe, aSubPipeName, false, true);
                serverChannel.OnDisconnected = new Action<PipeConnection>(myHandleDisconnect);
                if (!serverChannel.Start())
                {
                    MyLogger.Error("PipeServer StartNewThread时ServerChannel启动失败");
                    return;
                }
                channel.FirstConnection = serverChannel;

                // The "C" pipe is the only one given a receive handler, so incoming messages
                // arrive only from it.
                NamedPipeServerStream clientPipe = PipeFactory.CreateServer(string.Format("{0}C", aSubPipeName));
                if (clientPipe == null)
                {
                    MyLogger.Error("PipeServer StartNewThread时创建管道失败");
                    return;
                }
                PipeConnection sendChannel = new PipeConnection(clientPipe, aSubPipeName, true, false);
                sendChannel.OnDisconnected = new Action<PipeConnection>(myHandleDisconnect);
                sendChannel.OnReceived = new Action<PipeConnection, IpcMsgPackage>(myHandleReceept);
                if (!sendChannel.Start())
                {
                    MyLogger.Error("PipeServer StartNewThread时ClientChannel启动失败");
                    return;
                }

                channel.SecondConnection = sendChannel;
                // The pair is registered only after both connections have started. The indexer
                // overwrites any entry with the same name.
                this.SubPipeDic[aSubPipeName] = channel;
                //OnConnected
                if (this.ConnectedEvent != null)
                {
                    // The event runs on the thread-pool thread, not on the listener.
                    this.ConnectedEvent(aSubPipeName);
                }
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer StartNewThread发生错误", ex);
            }
        }

        /// <summary>
        /// Forwards each message with the sub-pipe name, so a subscriber can reply through SendMsg.
        /// Exceptions thrown by subscribers are logged and not passed on.
        /// </summary>
        private void myHandleReceept(PipeConnection aChannel, IpcMsgPackage aMsg)
        {
            try
            {
                //receive
                if (this.ReceiveMsgEvent != null)
                {
                    this.ReceiveMsgEvent(aChannel.Name, aMsg);
                }
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer MyHandleReceept 发生错误", ex);
            }
        }

        private void myHandleDisconnect(PipeConnection aChannel)
        {
            try
            {
                lock (this.SubPipeDic)
                {
                    // Both connections of a pair share this handler. TryRemove makes sure only the
                    // first report stops the pair and raises DisconnectEvent, because a second
                    // report finds no entry.
                    if (this.SubPipeDic.TryRemove(aChannel.Name, out PipeConnectionPair pipe))
                    {
                        pipe.Stop();
                        if (this.DisconnectEvent != null)
                        {
                            this.DisconnectEvent(aChannel.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogger.Error("PipeServer MyHandleDisconnect 发生错误", ex);
            }
        }
    }
}
