/*
 * Runs a named-pipe server that gives each client its own private sub-pipe. A background thread
 * accepts clients on the well-known pipe. For each one it writes back a freshly made unique
 * sub-pipe name, disconnects, and queues a thread-pool item that opens a server stream under that
 * name. That item registers a PipeServerChannel in a dictionary keyed by the sub-pipe name. Send,
 * broadcast and close look channels up in that dictionary, and the channel callbacks forward
 * messages and disconnects to the public events. Stopping sets a flag, closes all channels, then
 * wakes the blocked accept loop with a throwaway local client connection.
 */
using Channels;
using Logging;
using Native;
using PipeTransport;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Prilarix.Control.IPC
{
    public class PipeServerSingle : IPipeServer
    {
        private string mServerPipeName; //服务器管道

        private NamedPipeServerStream mServerPipe;          //服务器管道
        /// <summary>
        /// Read by the accept loop after each wait and by sub-pipe setup. Stop sets it before its
        /// wake-up connection so the loop breaks instead of handing out another sub-pipe.
        /// </summary>
        private bool mConnLoopStop;                         //是否停止监听
        /// <summary>
        /// True from a successful Start until Stop returns true. IsStarted reports it, and Start
        /// uses it to decide whether to stop first.
        /// </summary>
        private bool mLoopIsRunning;                        //是否正在监听
        /// <summary>
        /// Entries are added only after a sub-pipe channel connects. They are removed by
        /// DisconnectSoon or cleared by Stop.
        /// </summary>
        private ConcurrentDictionary<string, PipeServerChannel> mConnDictionary;   //连接字典(key：子管道名)
        /// <summary>
        /// False while the accept loop runs; the loop's finally block sets it true on exit. Stop
        /// reads it to decide whether it still has to wake or abort the loop thread.
        /// </summary>
        private bool mIsConn;
        /// <summary>
        /// Reset when the accept loop begins and set in its finally block. Stop waits on it for up
        /// to 2000 ms after the wake-up connection.
        /// </summary>
        private ManualResetEventSlim mResetEventSlim;
        private Thread mServerConnLoopThread;               //接收客户端连接线程
        
        /// <summary>
        /// Raised with the sub-pipe name as the client key.
        /// </summary>
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;    //接收消息回调
        public event Action<string> DisconnectEvent;                    //客户端断开连接回调
        public event Action<string> ConnectedEvent;                     //连接成功回调

        public PipeServerSingle(string aServerPipeName)
        {
            // Created unsignaled, so a wait in Stop ends only when the loop has exited or the wait
            // times out.
            mResetEventSlim = new ManualResetEventSlim(false);
            this.mServerPipeName = aServerPipeName;
            mConnDictionary = new ConcurrentDictionary<string, PipeServerChannel>();
        }

        /// <summary>
        /// 判断管道是否已经启动，假如已经启动，即表示不能再启动
        /// </summary>
        /// <returns></returns>
        public bool IsStarted()
        {
            return this.mLoopIsRunning;
        }

        /// <summary>
        /// 启动管道服务器
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            try
            {
                if (string.IsNullOrEmpty(this.mServerPipeName))
                {
                    LogRegistry.SecondaryLog.Error("启动IPC服务失败，原因：未提供管道名");
                    return false;
                }
                // A running server is stopped first; if that fails, the start is abandoned while
                // the old loop may still hold the pipe.
                if (this.mLoopIsRunning && !Stop())
                {
                    LogRegistry.SecondaryLog.Error("启动IPC失败，原因：无法关闭已经启动的管道服务！");
                    return false;
                }
                this.mServerPipe = PipeFactory.CreateServerStream(this.mServerPipeName);
                if (this.mServerPipe == null)
                {
                    LogRegistry.SecondaryLog.Error("启动管道服务器失败，无法创建管道");
                    return false;
                }
                // The stop flag is cleared before the thread starts so the new loop does not exit
                // at once after an earlier Stop.
                this.mConnLoopStop = false;
                this.mLoopIsRunning = true;
                mServerConnLoopThread = new Thread(StartConnLoop);//重建开启线程          
                // Marked as background so a thread still blocked in WaitForConnection does not
                // keep the process alive.
                mServerConnLoopThread.IsBackground = true;
                mServerConnLoopThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("启动管道服务器失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭管道服务器
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            try
            {
                // Set first so that when the wake-up connection releases WaitForConnection, the
                // loop breaks instead of handing out a sub-pipe. Queued SubPipeProcess calls also
                // return early once it is set.
                this.mConnLoopStop = true;
                #region 先去关闭要关闭的连接
                if (mConnDictionary != null && mConnDictionary.Count > 0)
                {
                    // ToList takes a snapshot, so the dictionary can change while channels are
                    // being closed without disturbing the enumeration.
                    foreach (var item in mConnDictionary.Values.ToList())
                    {
                        item.Close();
                    }
                    mConnDictionary.Clear();
                }
                #endregion

                // The loop is blocked in WaitForConnection and cannot see the flag, so a local
                // client connects to release it. The loop then breaks, and its finally block
                // closes the server pipe and sets the event, which ends the 2000 ms wait early.
                if (!this.mIsConn)
                {
                    NamedPipeClientStream clientStream = PipeFactory.CreateClientStream(this.mServerPipeName, "localhost");
                    if (clientStream == null)
                    {
                        LogRegistry.SecondaryLog.Error("无法创建客户端管道连接");
                    }
                    else
                    {
                        try
                        {
                            clientStream.Connect(2000);
                            mResetEventSlim.Wait(2000);
                            PipeFactory.CloseStream(clientStream);
                        }
                        catch (Exception connEx)
                        {
                            LogRegistry.SecondaryLog.Error("客户端关闭管道服务器失败", connEx);
                            return false;
                        }
                    }
                }
                // If the loop still has not exited after the wait, the thread is aborted and the
                // server pipe is closed here. Exceptions from Abort are swallowed.
                if (!mIsConn)
                {
                    if (mServerConnLoopThread != null)
                    {
                        try
                        {
                            mServerConnLoopThread.Abort();
                        }
                        catch
                        {
                        }
                    }
                    PipeFactory.CloseStream(mServerPipe);
                }
                this.mLoopIsRunning = false;
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("关闭管道服务器失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 服务器单独向一个客户端发送消息
        /// </summary>
        /// <param name="aConnPipeName">接收客户端管道名（新创建的connPipeName）</param>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                // Checks run in order: the name is known, the channel is alive, and the message
                // and its head are present. Each failure logs and returns false without sending.
                if (!mConnDictionary.TryGetValue(aConnPipeName,out PipeServerChannel conn))
                {
                    LogRegistry.SecondaryLog.Error("发送消息失败，原因：该客户端不存在");
                    return false;
                }
                if(!conn.IsAlive())
                {
                    LogRegistry.SecondaryLog.Error("发送消息失败，原因：客户端未连接");
                    return false;
                }
                if(aMsg==null || aMsg.Head==null)
                {
                    LogRegistry.SecondaryLog.Error("发送消息失败，原因：消息缺少头部信息");
                    return false;
                }
                return conn.Send(aMsg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("发送消息失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 广播式发送消息到所有客户端
        /// </summary>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                // With no clients it returns false without logging, unlike the missing-head case.
                if (mConnDictionary == null || mConnDictionary.Count == 0) return false;

                if (aMsg==null || aMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error("发送消息失败，原因：消息缺少头部信息");
                    return false;
                }
                // Works on a snapshot and skips dead channels. Individual Send results are
                // ignored, so true only means the message had a head and the loop finished.
                foreach(var item in mConnDictionary.Values.ToList())
                {
                    if (item.IsAlive())
                    {
                        item.Send(aMsg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("发送消息失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="aConnPipeName">连接管道名（accept接受连接时得到的子管道名）</param>
        /// <returns></returns>
        public bool Close(string aConnPipeName)
        {
            try
            {
                // Unknown or dead names count as success, so repeated calls are harmless. The
                // entry is not removed here; removal happens in DisconnectSoon or Stop.
                if (!mConnDictionary.TryGetValue(aConnPipeName, out PipeServerChannel conn))
                {
                    return true;
                }
                if (!conn.IsAlive())
                {
                    return true;
                }
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("关闭连接失败", ex);
                return false;
            }
        }
        #region 内部方法
        /// <summary>
        /// Runs on the dedicated thread created by Start. It exits when the stop flag is seen, when
        /// the pipe is missing, or on an exception.
        /// </summary>
        private void StartConnLoop()
        {
            try
            {
                mIsConn = false;
                mResetEventSlim.Reset();
                while (!mConnLoopStop)
                {
                    if (mServerPipe == null)
                    {
                        LogRegistry.SecondaryLog.Error("启动管道服务器连接循环失败，原因：管道服务器创建失败");
                        break;
                    }
                    // Blocks until a client connects; Stop's wake-up connection also ends this
                    // wait.
                    mServerPipe.WaitForConnection();
                    if (mConnLoopStop)
                    {
                        break;//防止调用Stop后还继续执行后续代码
                    }
                    // Each accepted client gets a new unique name derived from the server pipe
                    // name.
                    string subPipeName = PipeFactory.MakeUniqueName(mServerPipeName);
                    // The write and the Disconnect are done under a lock on the pipe object.
                    // Disconnecting frees the well-known pipe so it can accept the next client.
                    lock (mServerPipe)
                    {
                        PipeHelper.WriteString(mServerPipe, subPipeName);      //告知客户端子管道名，创建新子管道用的。此时客户端中止等待，一直等新管道创建
                        mServerPipe.Disconnect();                       //由mServerPipe释放连接，和客户端相连的是另一个子管道
                    }
                    // Sub-pipe setup runs on the thread pool so the loop returns to
                    // WaitForConnection at once. Each lambda captures that iteration's own name.
                    ThreadPool.QueueUserWorkItem(o => SubPipeProcess(subPipeName)); //开个子管道，和客户端相连，交互信息
                }
                mIsConn = true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道服务器连接循环失败", ex);
            }
            finally
            {
                // This block runs on every exit path, so Stop can rely on the event being set and
                // mIsConn being true once the loop ends.
                if (mServerPipe != null)
                {
                    PipeFactory.CloseStream(mServerPipe);
                }
                mIsConn = true;
                mResetEventSlim.Set();
            }
        }
        /// <summary>
        /// 子管道处理
        /// </summary>
        /// <param name="aSubPipeName"></param>
        private void SubPipeProcess(string aSubPipeName)
        {
            try
            {
                // An item queued before Stop that runs after the flag is set creates no sub-pipe.
                if (mConnLoopStop)
                {
                    return;
                }
                NamedPipeServerStream subPipe = PipeFactory.CreateServerStream(aSubPipeName);
                if (subPipe == null)
                {
                    LogRegistry.SecondaryLog.Error("启动子管道处理线程失败，原因：子管道创建失败");
                    return;
                }
                PipeServerChannel conn = new PipeServerChannel(subPipe,aSubPipeName,true, true);
                // The channel reports back through these two callbacks, each of which identifies
                // the client by the channel's PipeName.
                conn.Disconnected = DisconnectSoon;
                conn.MessageReceived = DisconnReceiveMessageSoonectSoon;
                
                bool start = conn.Connect();
                if (!start)
                {
                    LogRegistry.SecondaryLog.Error("启动子管道处理线程失败，原因：无法启动子管道");
                    return;
                }
                // Registered only after Connect succeeds, so SendMsg and Broadcast never see a
                // channel whose connect failed. The indexer overwrites any existing entry with the
                // same name.
                mConnDictionary[aSubPipeName] = conn;
                ConnectedEvent?.Invoke(aSubPipeName);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("启动子管道处理线程失败", ex);
            }
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="msg"></param>
        private void DisconnReceiveMessageSoonectSoon(PipeServerChannel actor,IpcMsgPackage msg)
        {
            // Subscriber exceptions are logged here rather than passed back into the channel that
            // raised the callback.
            try
            {
                ReceiveMsgEvent?.Invoke(actor.PipeName, msg);
            }
            catch(Exception ex)
            {
                LogRegistry.SecondaryLog.Error("接收消息回调异常", ex);
            }
        }
        /// <summary>
        /// 客户端断开连接
        /// </summary>
        /// <param name="actor"></param>
        private void DisconnectSoon(PipeServerChannel actor)
        {
            try
            {
                // Closes the channel, removes its entry by sub-pipe name, then notifies
                // subscribers. TryRemove simply finds nothing if Stop has already cleared the
                // dictionary.
                actor.Close();
                mConnDictionary.TryRemove(actor.PipeName, out PipeServerChannel conn);
                DisconnectEvent?.Invoke(actor.PipeName);
            }
            catch(Exception ex)
            {
                LogRegistry.SecondaryLog.Error("断开连接回调异常", ex);
            }
        }
        #endregion
    }
}
