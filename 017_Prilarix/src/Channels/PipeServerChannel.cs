/*
 * Wraps one connected NamedPipeServerStream as a message channel that uses the same stream for
 * both directions. Connect blocks until a client attaches, then starts background threads. A send
 * thread drains a BlockingCollection of IpcMsgPackage and writes each package to the pipe. A
 * receive thread reads packages and hands each one to MessageReceived on the thread pool. Send
 * only adds to the unbounded queue, and Close sets a shared flag, pushes a null sentinel to wake
 * the send thread and closes the stream; the receive thread raises Disconnected once its loop
 * ends.
 */
using Prilarix.Control.IPC;
using System;
using System.IO.Pipes;
using System.Threading;
using System.Collections.Concurrent;
using Logging;
using Native;
using PipeTransport;
using System.Security.Principal;
using System.Security.AccessControl;

namespace Channels
{
    /// <summary>
    /// 命名管道服务端通道
    /// </summary>
    class PipeServerChannel
    {
        /// <summary>
        /// 管道服务端名字
        /// </summary>
        internal string PipeName;

        /// <summary>
        /// 命名管道服务端
        /// </summary>
        NamedPipeServerStream _Pipe;

        /// <summary>
        /// 是否关闭
        /// </summary>
        bool _IsClose;

        /// <summary>
        /// 需要操作的队列
        /// </summary>
        BlockingCollection<IpcMsgPackage> _WaitWriteQueue;

        /// <summary>
        /// 是否自动接收
        /// </summary>
        bool _IsAutoRecv;

        /// <summary>
        /// 是否自动发送
        /// </summary>
        bool _IsAutoSend;

        /// <summary>
        /// 收到消息的回调
        /// </summary>
        internal Action<PipeServerChannel, IpcMsgPackage> MessageReceived;

        /// <summary>
        /// 连接关闭的回调
        /// </summary>
        internal Action<PipeServerChannel> Disconnected;

        /// <summary>
        /// Alias for _Pipe; this one stream serves reads in AutoRecvMsg and writes in AutoSendMsg,
        /// and the other private properties below likewise alias the fields above them.
        /// </summary>
        NamedPipeServerStream _RecvPipe { get => this._Pipe; set => _Pipe = value; }

        /// <summary>
        /// 是否关闭
        /// </summary>
        bool _IsPipeClose { get => this._IsClose; set => _IsClose = value; }

        /// <summary>
        /// Null when the channel was built with autoSend false; Send and Close check for null
        /// before using it.
        /// </summary>
        BlockingCollection<IpcMsgPackage> _WriteQueue { get => this._WaitWriteQueue; set => _WaitWriteQueue = value; }

        bool _AutoRecvLoop { get => this._IsAutoRecv; set => _IsAutoRecv = value; }

        bool _AutoSendLoop { get => this._IsAutoSend; set => _IsAutoSend = value; }

        internal PipeServerChannel(NamedPipeServerStream pipe, string pipeName, bool autoRecv = true, bool autoSend = true)
        {
            this._RecvPipe = pipe;
            this.PipeName = pipeName;
            this._AutoRecvLoop = autoRecv;
            this._AutoSendLoop = autoSend;

            // The queue exists only when a send thread will consume it; with autoSend false, Send
            // rejects messages before they reach the queue.
            if (this._AutoSendLoop)
            {
                // 只发送消息的Pipe， 不存在开启发送线程就不需要发送队列
                this._WriteQueue = new BlockingCollection<IpcMsgPackage>();
            }
        }

        /// <summary>
        /// 阻塞等待连接
        /// </summary>
        /// <returns></returns>
        internal bool Connect()
        {
            try
            {
                // An already connected pipe returns true without waiting and without starting
                // threads, so a repeated Connect does not add a second reader or writer.
                if (this._RecvPipe.IsConnected)
                {
                    return true;
                }

                try
                {
                    // Blocks the calling thread until a client connects; a failure here is logged
                    // and reported as false rather than thrown.
                    this._RecvPipe.WaitForConnection();
                }
                catch (Exception e1)
                {
                    LogRegistry.SecondaryLog.Error("Failed to WaitForConnection", e1);
                    return false;
                }


                // Threads start only once a client is present; both are background threads, so
                // they do not keep the process alive.
                if (this._RecvPipe.IsConnected)
                {
                    // 自动发送
                    if (this._AutoSendLoop)
                    {
                        // 一直循环发送队列数据
                        new Thread(this.AutoSendMsg) { IsBackground = true }.Start();
                    }

                    // 自动接收
                    if (this._AutoRecvLoop)
                    {
                        // 一直循环接收数据
                        new Thread(this.AutoRecvMsg) { IsBackground = true }.Start();
                    }

                }

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to WaitConnect to Pipf", e);
                return false;
            }

        }

        /// <summary>
        /// 把消息添加到队列
        /// </summary>
        /// <param name="ipcMsg"></param>
        /// <returns></returns>
        internal bool Send(IpcMsgPackage ipcMsg)
        {
            try
            {
                // Without the send thread nothing would ever drain the queue, so sending is
                // refused outright.
                if (this._AutoSendLoop == false)
                {
                    LogRegistry.SecondaryLog.Error("Cannot send msg, beacuse _AutoSendLoop is false.");
                    return false;
                }

                if (this._RecvPipe == null || this._RecvPipe.IsConnected == false)
                {
                    LogRegistry.SecondaryLog.Error("Failed to SendMsg, connect not avavlibal");
                    return false;
                }

                // AutoSendMsg treats null as its stop sentinel and reads Head.P to pick the
                // writer, so both must be present.
                if (ipcMsg == null || ipcMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error("IPC msg is null");
                    return false;
                }

                if (_WriteQueue != null)
                {
                    // Only enqueues; the write happens later on the send thread, so true means
                    // queued, not delivered.
                    this._WriteQueue.Add(ipcMsg);
                }

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to SendMsg", e);
                return false;
            }
        }

        internal void Close()
        {
            try
            {
                // The flag is set first so that when the sentinel wakes Take, the send loop
                // condition is already false and IsAlive reports false at once.
                this._IsPipeClose = true;
                if (this._WriteQueue != null)
                {
                    // 加入空，解除阻塞
                    this._WriteQueue.Add(null);
                }

                // CloseStream closes and disposes the stream and rethrows its errors, which this
                // catch logs instead of propagating.
                PipeFactory.CloseStream(this._RecvPipe);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Error in close", e);
            }
        }

        /// <summary>
        /// 是否连接到管道
        /// </summary>
        /// <returns></returns>
        internal bool IsAlive()
        {
            try
            {
                // A closed channel counts as dead even if the stream still reports a connection.
                if (this._IsPipeClose)
                {
                    return false;
                }

                if (this._RecvPipe == null || this._RecvPipe.IsConnected == false)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to IsConnectToPipe", e);
                return false;
            }
        }

        /// <summary>
        /// 自动发送消息循环，从队列中获取消息，写入到 管道
        /// </summary>
        void AutoSendMsg()
        {
            while (this._IsPipeClose == false)
            {
                try
                {
                    // Blocks until a message or the null sentinel from Close arrives.
                    IpcMsgPackage sendMsg = this._WaitWriteQueue.Take();

                    if (sendMsg == null)
                    {
                        break;
                    }

                    // Messages taken while the pipe is not connected are dropped, not put back.
                    if (this._RecvPipe == null || this._RecvPipe.IsConnected == false)
                    {
                        continue;
                    }

                    // Head.P selects the wire format; packages with any other value are taken off
                    // the queue and not written.
                    switch (sendMsg.Head.P)
                    {
                        case EPipeProtocol.Pipe:
                            PipeHelper.WritePackage(this._RecvPipe, sendMsg);
                            break;
                        case EPipeProtocol.Memory:
                            PipeHelper.WriteMemoryPackage(this._RecvPipe, sendMsg);
                            break;
                    }
                    
                }
                catch (Exception e)
                {
                    // Errors are logged per message and the loop goes on with the next one.
                    LogRegistry.SecondaryLog.Error("Error in AutoSendMsg", e);
                }
            }
        }
        

        /// <summary>
        /// 自动读取消息的循环，读取到消息后通知外部
        /// </summary>
        void AutoRecvMsg()
        {
            try
            {
                if (this._AutoRecvLoop == false)
                {
                    return;
                }

                // Runs until the client disconnects, the stream is cleared, or Close sets the
                // flag.
                while (this._RecvPipe != null && this._RecvPipe.IsConnected)
                {
                    try
                    {
                        if (this._IsPipeClose)
                        {
                            break;
                        }

                        var _RecvMsg = PipeHelper.ReadPackage(this._RecvPipe);

                        // A null read counts as no data yet; the 1 ms sleep keeps the loop from
                        // spinning.
                        if (_RecvMsg == null)
                        {
                            System.Threading.Thread.Sleep(1);
                            continue;
                        }
                        

                        if (MessageReceived != null)
                        {
                            // Handlers run on pool threads so a slow handler does not stall
                            // reading; as a result, handlers for consecutive messages may run
                            // concurrently or out of order. _RecvMsg is declared inside the loop,
                            // so each closure captures its own package.
                            ThreadPool.QueueUserWorkItem((o) =>
                            {
                                this.MessageReceived(this, _RecvMsg);
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        LogRegistry.SecondaryLog.Error("Error in recv, Exception", e);
                    }

                }

                // Raised when the loop ends for any of its reasons; an exception thrown by the
                // loop condition itself goes to the outer catch and skips this call.
                this.Disconnected?.Invoke(this);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Error in recv, Exception", e);
            }
           
        }
    }
}
