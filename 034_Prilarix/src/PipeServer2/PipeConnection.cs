/*
 * Wraps the server end of a named pipe. Start blocks until a client connects and then starts a
 * background send thread, a background receive thread, or both, depending on the flags. Send only
 * checks the package and queues it. The send thread takes queued packages and writes each one,
 * using either the pipe or the shared-memory path as its header selects. The receive thread reads
 * packages until the pipe disconnects or Close runs, hands each package to OnReceived on the
 * thread pool, and then raises OnDisconnected. Packages read while OnReceived is unset are
 * dropped, so set the handlers before Start.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using Logging;
using PipeUtilities;

namespace PipeServer2
{
    internal class PipeConnection
    {
        internal string Name;

        /// <summary>
        /// Server stream behind every connection check, read and write; Close passes it to
        /// PipeFactory.ClosePipe.
        /// </summary>
        private NamedPipeServerStream PipeName { get; set; }

        /// <summary>
        /// Set only by Close; both loops stop at their next check, and IsAvailable then returns
        /// false.
        /// </summary>
        private bool IsClosed { get; set; }

        /// <summary>
        /// Exists only when writing is enabled; Send adds to it, SendLoop takes from it, and a null
        /// item is the stop marker that Close adds.
        /// </summary>
        private BlockingCollection<IpcMsgPackage> BlockPipeMsgCollection { get; set; }

        private bool IsRecv { get; set; }

        private bool IsWrite { get; set; }

        /// <summary>
        /// Invoked on a thread-pool thread for each package read, so handler calls can overlap and
        /// finish in any order.
        /// </summary>
        internal Action<PipeConnection, IpcMsgPackage> OnReceived;
        /// <summary>
        /// Raised from the receive thread once its loop ends, whether the pipe disconnected or
        /// Close ran; it is never raised when receiving is disabled.
        /// </summary>
        internal Action<PipeConnection> OnDisconnected;

        internal PipeConnection(NamedPipeServerStream stream, string name, bool isRecv = true, bool isWrite = true)
        {
            PipeName = stream;
            Name = name;
            IsRecv = isRecv;
            IsWrite = isWrite;
            // Without write access no queue is created, and Send rejects packages before it would
            // reach the queue.
            if (IsWrite)
            {
                BlockPipeMsgCollection = new BlockingCollection<IpcMsgPackage>();
            }
        }

        internal bool Start()
        {
            try
            {
                // An already connected stream returns true without starting threads, so the loops
                // start only on the call that waited for the client.
                if (PipeName.IsConnected) return true;
                try
                {
                    // Blocks the calling thread until a client connects; a failure is logged and
                    // reported as false.
                    PipeName.WaitForConnection();
                }
                catch (Exception ex)
                {
                    Log.GetLogger().GetLog4NetLog().Error("NamedPipeServerStream服务端等待连接错误", ex);
                    return false;
                }
                // If the wait returns but the pipe is not connected, no threads start, yet Start
                // still returns true.
                if (PipeName.IsConnected)
                {
                    if (IsWrite)
                    {
                        new Thread(SendLoop) { IsBackground = true }.Start();
                    }

                    if (IsRecv)
                    {
                        new Thread(ReceiveLoop) { IsBackground = true }.Start();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("服务端 启动读写线程错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true once the package is queued, not once it is written; the write happens later
        /// on the send thread, and a write failure is only logged there.
        /// </summary>
        internal bool Send(IpcMsgPackage package)
        {
            try
            {
                if (!IsWrite)
                {
                    Log.GetLogger().GetLog4NetLog().Error("未开启写权限");
                    return false;
                }

                if (PipeName == null || !PipeName.IsConnected)
                {
                    Log.GetLogger().GetLog4NetLog().Error("未建立连接");
                    return false;
                }

                if (package == null || package.Head == null)
                {
                    Log.GetLogger().GetLog4NetLog().Error("推送消息为空");
                    return false;
                }

                if (BlockPipeMsgCollection != null)
                {
                    BlockPipeMsgCollection.Add(package);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("aNSCzHLdTHvOCQvTMA", ex);
                return false;
            }
        }

        internal void Close()
        {
            try
            {
                IsClosed = true;
                if (BlockPipeMsgCollection != null)
                {
                    // Null is the stop marker that wakes a SendLoop blocked in Take so it can
                    // exit; Send refuses null packages, so only Close queues one.
                    BlockPipeMsgCollection.Add(null);
                }

                PipeFactory.ClosePipe(PipeName);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("xYKCavyIwb7BaIqSeJ", ex);
            }
        }

        internal bool IsAvailable()
        {
            try
            {
                if (IsClosed)
                    return false;
                if (PipeName == null || !PipeName.IsConnected)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("tyrCjKmWhJukR6t6PA", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs on its own background thread and writes packages in queue order; an exception is
        /// logged and the loop moves on to the next package.
        /// </summary>
        private void SendLoop()
        {
            while (!IsClosed)
            {
                try
                {
                    var package = BlockPipeMsgCollection.Take();
                    if (package == null) break;

                    // A package taken while the pipe is disconnected is dropped, not requeued.
                    if (PipeName == null || PipeName.IsConnected == false)
                        continue;

                    // Packages with a protocol other than Pipe or Memory are discarded without
                    // logging.
                    switch (package.Head.P)
                    {
                        case EPipeProtocol.Pipe:
                            PipeMessaging.PipeMessenger.WritePackage(PipeName, package);
                            break;
                        case EPipeProtocol.Memory:
                            PipeMessaging.PipeMessenger.WriteSharedMemoryPackage(PipeName, package);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Log.GetLogger().GetLog4NetLog().Error("c4AaXCDB6pUBl6X02T", ex);
                }
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                if (IsRecv == false)
                    return;
                while (PipeName != null && PipeName.IsConnected)
                {
                    try
                    {
                        if (IsClosed)
                            break;
                        // A null result means nothing was read; the loop sleeps 1 ms and polls
                        // again while the pipe stays connected.
                        var _RecvMsg = PipeMessaging.PipeMessenger.ReadPackage(PipeName);
                        if (_RecvMsg == null)
                        {
                            Thread.Sleep(1);
                            continue;
                        }

                        if (OnReceived != null)
                        {
                            // _RecvMsg is declared inside the loop body, so each queued callback
                            // captures its own package.
                            ThreadPool.QueueUserWorkItem(o => { OnReceived(this, _RecvMsg); });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.GetLogger().GetLog4NetLog().Error("hgPsAXF7MAVggYmnMm", ex);
                    }
                }

                OnDisconnected?.Invoke(this);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("hgPsAXF7MAVggYmnMm", ex);
            }
        }
    }
}
