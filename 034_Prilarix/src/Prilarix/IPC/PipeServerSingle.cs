/*
 * Runs a named-pipe server that gives each client its own sub-pipe. A background thread blocks on
 * the main pipe. When a client connects, the thread writes a freshly generated sub-pipe name to
 * it, disconnects, and queues work that creates a server under that name, wraps it in a
 * PipeConnection and stores it in mPipeConns keyed by the name. SendMsg, Broadcast and Close find
 * connections in that dictionary. Received messages and disconnects are passed on through the
 * events together with the connection's name. Stop wakes the blocked listener by connecting to the
 * main pipe itself, then waits for the listener to close it.
 */
using Prilarix.IPC.Model;
using Logging;
using PipeMessaging;
using PipeServer2;
using PipeUtilities;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace Prilarix.IPC
{
    public class PipeServerSingle : IPipeServer
    {
        /// <summary>
        /// The string argument is the sending connection's name, which callers pass back to SendMsg
        /// or Close.
        /// </summary>
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;
        public event Action<string> DisconnectEvent;
        public event Action<string> ConnectedEvent;
        private string mPipeName;//管道名字
        private NamedPipeServerStream mMainPipe;
        /// <summary>
        /// Set by Stop and read by the listener loop and by queued acceptors, so sub-pipes still
        /// pending after Stop are never created.
        /// </summary>
        private bool mIsStop = false;
        /// <summary>
        /// Becomes true once the listener thread starts, and false only when Stop gets to its end.
        /// </summary>
        private bool mIsRunning = false;
        /// <summary>
        /// 子通道连接
        /// </summary>
        private ConcurrentDictionary<string, PipeConnection> mPipeConns;
        /// <summary>
        /// Written by the listener thread when it exits; Stop reads it to skip waking and closing a
        /// main pipe that is already closed.
        /// </summary>
        private bool mCloseedMainPipe = false;
        /// <summary>
        /// 事件
        /// 主通道连接成功的事件
        /// </summary>
        private ManualResetEventSlim mWaitForMainPipeEvent;
        /// <summary>
        /// Runs WaitClientConn; a new thread is made on every Start.
        /// </summary>
        private Thread mListartThread;
        public PipeServerSingle(string aServerPipeName)
        {
            mWaitForMainPipeEvent = new ManualResetEventSlim(false);
            mPipeName = aServerPipeName;
            mPipeConns = new ConcurrentDictionary<string, PipeConnection>();
        }
        public bool IsStarted()
        {
            return mIsRunning;
        }
        /// <summary>
        /// Calling Start on a running server first stops it, and Start fails if that Stop fails.
        /// </summary>
        public bool Start()
        {
            try
            {
                if (string.IsNullOrEmpty(mPipeName))
                {
                    Log.GetLogger().GetLog().Error("管道名称不能为空");
                    return false;
                }
                if (mIsRunning)
                {
                    if (!Stop())
                    {
                        Log.GetLogger().GetLog().Error("管道已经启动了.");
                        return false;
                    }
                }
                mMainPipe = PipeFactory.CreateServer(mPipeName);
                if (mMainPipe == null)
                {
                    Log.GetLogger().GetLog().Error("创建主通道失败.");
                    return false;
                }
                // Reset before the thread starts so the loop does not exit at once after an
                // earlier Stop.
                mIsStop = false;
                mIsRunning = true;
                //监控线程处理
                mListartThread = new Thread(WaitClientConn)
                {
                    IsBackground = true
                };
                mListartThread.Start();
                return true;
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("启动管道过程异常.", err);
                return false;
            }
        }
        public bool Stop()
        {
            try
            {
                mIsStop = true;
                //关闭所有子通道
                if (mPipeConns != null && mPipeConns.Count > 0)
                {
                    // Iterates a snapshot so that closing connections does not walk the live
                    // dictionary while entries may change.
                    foreach (var ac in mPipeConns.Values.ToList())
                    {
                        ac.Close();
                    }
                    mPipeConns.Clear();
                }
                //关闭主通道
                if (!mCloseedMainPipe)
                {
                    // WaitForConnection has no cancellation here, so connecting as a client
                    // unblocks it; the listener then sees mIsStop, leaves the loop, closes the
                    // main pipe in its finally block and sets the event.
                    NamedPipeClientStream stopConn = PipeFactory.CreateClient(mPipeName, ".");
                    if (stopConn == null)
                    {
                        Log.GetLogger().GetLog().Error("关闭管道失败，客户端创建失败.");
                    }
                    else
                    {
                        try
                        {
                            //尝试连接，触发服务器的连接回调
                            stopConn.Connect(2000);
                            //阻塞等待，主通道回调处理完毕
                            mWaitForMainPipeEvent.Wait(2000);

                            PipeFactory.ClosePipe(stopConn);
                        }
                        catch (Exception err)
                        {
                            Log.GetLogger().GetLog().Error("关闭服务管道失败，连接服务端失败。", err);
                            return false;
                        }
                    }
                }
                // Checked again because the listener may have set the flag during the wait; only
                // if it is still unset is the thread aborted and the pipe closed here.
                if (!mCloseedMainPipe)
                {
                    if (mListartThread != null)
                    {
                        try
                        {
                            mListartThread.Abort();
                        }
                        catch { }
                    }
                    PipeFactory.ClosePipe(mMainPipe);
                }
                mIsRunning = false;
                return true;
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("关闭管道过程异常", err);
                return false;
            }
        }
        /// <summary>
        /// aConnPipeName is the sub-pipe name given in ConnectedEvent. The method returns false for
        /// an unknown name, a connection that is no longer available, or a null message or head.
        /// </summary>
        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                if (!mPipeConns.TryGetValue(aConnPipeName, out PipeConnection connObj))
                {
                    Log.GetLogger().GetLog().Error("管道还未创建，无法发送数据。");
                    return false;
                }
                if (!connObj.IsAvailable())
                {
                    Log.GetLogger().GetLog().Error("管道已经失效，不能发送数据。");
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error("发送的数据不允许为空.");
                    return false;
                }
                return connObj.Send(aMsg);
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("发送数据异常", err);
                return false;
            }
        }
        /// <summary>
        /// Returns false when there are no connections and skips unavailable ones. The results of
        /// the individual sends are ignored, so it returns true even if every send fails.
        /// </summary>
        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                if (mPipeConns == null || mPipeConns.Count == 0)
                {
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error("广播的数据不允许为空.");
                    return false;
                }
                foreach (var ac in mPipeConns.Values.ToList())
                {
                    if (ac.IsAvailable())
                    {
                        ac.Send(aMsg);
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("服务端广播数据过程中异常", err);
                return false;
            }
        }

        /// <summary>
        /// Also returns true for an unknown or already unavailable name. The entry is not removed
        /// here; only OnDisconnectHandler removes entries.
        /// </summary>
        public bool Close(string aConnPipeName)
        {
            try
            {
                if (!mPipeConns.TryGetValue(aConnPipeName, out PipeConnection connObj))
                {
                    return true;
                }
                if (!connObj.IsAvailable())
                {
                    return true;
                }
                connObj.Close();
                return true;
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("关闭管道异常.", err);
                return false;
            }
        }
        private void WaitClientConn()
        {
            try
            {
                // Reset on each run so that a Stop during this run waits for this run's own exit
                // signal.
                mCloseedMainPipe = false;
                mWaitForMainPipeEvent.Reset();
                while (!mIsStop)
                {
                    if (mMainPipe == null)
                    {
                        Log.GetLogger().GetLog().Error("主管道为空无法继续监听.");
                        break;
                    }
                    //阻塞连接
                    mMainPipe.WaitForConnection();
                    if (mIsStop)
                    {
                        break;
                    }
                    // Each accepted client gets a new name derived from the main pipe name.
                    string mSubPipeName = PipeFactory.CreatePipeName(mPipeName);
                    lock (mMainPipe)
                    {
                        //数据传输过程禁止关闭.
                        PipeMessenger.SendText(mMainPipe, mSubPipeName);
                        // Disconnecting after the name is sent frees the same main pipe instance
                        // to accept the next client; only the name goes over the main pipe.
                        mMainPipe.Disconnect();
                    }
                    // Work is queued so the loop returns to waiting at once; the sub-pipe server
                    // is created only after the name has been sent.
                    ThreadPool.QueueUserWorkItem((o) =>
                    {
                        AccepterClientConn(mSubPipeName);
                    });
                }
                mCloseedMainPipe = true;
                return;
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("监听客户端连接过程出错.", err);
                return;
            }
            finally
            {
                //关闭主通道
                if (mMainPipe != null)
                {
                    PipeFactory.ClosePipe(mMainPipe);
                }
                mCloseedMainPipe = true;
                mWaitForMainPipeEvent.Set();
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. If creation or Start fails, the client that received this
        /// name never gets a registered connection.
        /// </summary>
        private void AccepterClientConn(string aSubPipeName)
        {
            try
            {
                if (mIsStop)
                {
                    return;
                }
                NamedPipeServerStream subPipe = PipeFactory.CreateServer(aSubPipeName);
                if (subPipe == null)
                {
                    Log.GetLogger().GetLog().Error("创建数据子通道失败.");
                    return;
                }
                PipeConnection connInfo = new PipeConnection(subPipe, aSubPipeName, true, true);
                connInfo.OnReceived = OnReceiveMsgHandler;
                connInfo.OnDisconnected = OnDisconnectHandler;
                if (!connInfo.Start())
                {
                    Log.GetLogger().GetLog().Error("启动数据子通道失败.");
                    return;
                }
                // Added only after Start succeeds. The indexer overwrites any existing entry with
                // the same name.
                mPipeConns[aSubPipeName] = connInfo;
                ConnectedEvent?.Invoke(aSubPipeName);
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("接受客户端连接回调异常.", err);
            }
        }

        /// <summary>
        /// Passes the connection's name with each message, so subscribers can reply through
        /// SendMsg. Exceptions thrown by subscribers are logged here and not passed on.
        /// </summary>
        private void OnReceiveMsgHandler(PipeConnection sender, IpcMsgPackage aMsg)
        {
            try
            {
                ReceiveMsgEvent?.Invoke(sender.Name, aMsg);
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("收到客户端消息回调异常.", err);
            }
        }
        /// <summary>
        /// Closes the connection, then removes it by sender.Name, which relies on that name
        /// matching the key used at registration, and finally raises DisconnectEvent.
        /// </summary>
        private void OnDisconnectHandler(PipeConnection sender)
        {
            try
            {
                sender.Close();
                mPipeConns.TryRemove(sender.Name, out PipeConnection temp);
                DisconnectEvent?.Invoke(sender.Name);
            }
            catch (Exception err)
            {
                Log.GetLogger().GetLog().Error("客户端断开回调异常.", err);
            }
        }
    }
}
