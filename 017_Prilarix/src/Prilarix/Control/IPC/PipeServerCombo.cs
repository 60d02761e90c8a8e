/*
 * Runs a named-pipe server that gives each connecting client its own pair of per-client pipes.
 * Start creates the listening stream and starts a background accept thread. Each accepted
 * connection is sent a unique sub-pipe name and then disconnected. A thread-pool item then builds
 * a MixedPipeClient from a client stream (primary, used by SendMsg and Broadcast) and a server
 * channel (secondary, whose messages surface through ReceiveMsgEvent). Workers live in a
 * concurrent dictionary keyed by sub-pipe name, which the send, close and disconnect paths share.
 * Stop sets the exit flag, closes all workers and connects a throwaway client so the blocked
 * accept thread can finish.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows;
using Channels;
using Ipc.Mixed;
using Ipc.Pipes;
using Logging;
using Native;
using PipeTransport;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// 实时多线程（主线程和工人线程）
    /// </summary>
    public class PipeServerCombo : IPipeServer
    {
        /// <summary>
        /// Passed to Connect2 when each client's primary pipe is opened.
        /// </summary>
        private int _timeoutWaitConnect;
        private string _pipeName;

        /// <summary>
        /// Listening stream reused for every handshake; the accept loop writes a sub-pipe name to
        /// it, then disconnects it so it can wait for the next client.
        /// </summary>
        private NamedPipeServerStream _serverPipe;
        /// <summary>
        /// Set true only by the accept thread when it leaves its loop; Stop reads it to decide
        /// whether the wake-up connect and the thread abort are still needed.
        /// </summary>
        private volatile bool _isQuitServer;

        /// <summary>
        /// Set after the accept thread is launched and cleared at the end of a successful Stop.
        /// </summary>
        private bool _isStart;

        /// <summary>
        /// 负责处理管道消息的类
        /// </summary>
        private ConcurrentDictionary<string, MixedPipeClient> _dicPipeWorker;

        /// <summary>
        /// 等待服务器退出的标志
        /// </summary>
        private volatile bool _hasServerExisted;

        /// <summary>
        /// Set in the accept thread's finally block, so Stop can wait up to 2000 ms for that thread
        /// to end.
        /// </summary>
        private readonly ManualResetEventSlim _serverPipeStopWaitHandle;
        private Thread _workerThread;

        /// <summary>
        /// Raised with the sub-pipe name when the secondary channel delivers a message; exceptions
        /// from handlers are caught and logged.
        /// </summary>
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;

        /// <summary>
        /// Raised with the sub-pipe name after either half of a worker disconnects and the worker
        /// is removed from the dictionary.
        /// </summary>
        public event Action<string> DisconnectEvent;

        /// <summary>
        /// Raised from a thread-pool thread only after both per-client pipes are connected and the
        /// worker is stored.
        /// </summary>
        public event Action<string> ConnectedEvent;

        public PipeServerCombo(string aServerPipeName)
        {
            _serverPipeStopWaitHandle = new ManualResetEventSlim(false);
            _pipeName = aServerPipeName;
            _dicPipeWorker = new ConcurrentDictionary<string, MixedPipeClient>();
        }


        public bool IsStarted()
        {
            return _isStart;
        }

        public bool Start(int aTimeout)
        {
            try
            {
                if (string.IsNullOrEmpty(_pipeName))
                {
                    LogRegistry.SecondaryLog.Error(Language.Not__serverPipeName__definition);
                    return false;
                }


                // A running server is stopped first; if that fails, Start gives up rather than
                // create a second listening stream on the same name.
                if (_isStart)
                    if (!Stop())
                    {
                        LogRegistry.SecondaryLog.Error(Language._pipe_must_stop_before_start);
                        return false;
                    }

                _timeoutWaitConnect = aTimeout;
                _serverPipe = PipeFactory.CreateServerStream(_pipeName);
                if (_serverPipe == null)
                {
                    LogRegistry.SecondaryLog.Error(Language._create_pipe_failed);
                    return false;
                }

                // Cleared before the thread starts so the accept loop does not exit immediately
                // after an earlier Stop.
                _hasServerExisted = false;
                _isStart = true;
                _workerThread = new Thread(AcceptWorkerOperation);
                _workerThread.IsBackground = true;
                _workerThread.Start();
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language.Pipe_service_start_failed, e);
                return false;
            }
        }

        /// <summary>
        /// Passes -1 as the timeout later given to Connect2 for each client's primary pipe.
        /// </summary>
        public bool Start()
        {
            return Start(-1);
        }

        /// <summary>
        /// If the wake-up connect throws, this returns false, _isStart stays true and the listening
        /// stream is not closed here.
        /// </summary>
        public bool Stop()
        {
            try
            {
                // Set first so the accept loop and any CreatePipeHandleWorker items still queued
                // see the stop request.
                _hasServerExisted = true;

                #region 关闭具体的连接

                if (_dicPipeWorker != null && _dicPipeWorker.Count > 0)
                {
                    // Iterates a snapshot list, so entries removed by other threads during Close
                    // do not disturb the loop.
                    foreach (var item in _dicPipeWorker.Values.ToList())
                    {
                        item.Close();
                    }

                    _dicPipeWorker.Clear();
                }

                #endregion

                #region 关闭连上自己的连接，为了跳出阻塞的WaitForConnection

                // WaitForConnection blocks, so a throwaway client connects to wake the accept
                // thread, which then sees _hasServerExisted, breaks out and sets the wait handle
                // in its finally block.
                if (!_isQuitServer)
                {
                    NamedPipeClientStream clientPipe = PipeFactory.CreateClientStream(_pipeName, Language._localhost);
                    if (clientPipe == null)
                        LogRegistry.SecondaryLog.Error(Language.Open_pipe_failed);
                    else
                        try
                        {
                            clientPipe.Connect(2000);
                            // The wait result is not checked; the block below handles a thread
                            // that still has not quit after 2000 ms.
                            _serverPipeStopWaitHandle.Wait(2000);
                            PipeFactory.CloseStream(clientPipe);
                        }
                        catch (Exception e)
                        {
                            LogRegistry.SecondaryLog.Error(Language._close_serverpipe_failed_when_stopServer, e);
                            return false;
                        }
                }

                #endregion

                // The accept thread has not reported quitting, so it is aborted and the listening
                // stream is closed from here.
                if (!_isQuitServer)
                {
                    if (_workerThread != null)
                        try
                        {
                            _workerThread.Abort();
                        }
                        catch
                        {
                            //ignored
                        }

                    PipeFactory.CloseStream(_serverPipe);
                }

                _isStart = false;
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._stop_pipe_service_failed, e);
                return false;
            }
        }


        /// <summary>
        /// Sends through the primary pipe of the named worker. Returns false if the name is
        /// unknown, the primary is null or not connected, or the message or its Head is null.
        /// </summary>
        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                MixedPipeClient client;
                if (!_dicPipeWorker.TryGetValue(aConnPipeName, out client))
                {
                    LogRegistry.SecondaryLog.Error(Language._pipe_not_connect);
                    return false;
                }

                if (client.GetPrimary() == null || !client.GetPrimary().IsConnected())
                {
                    LogRegistry.SecondaryLog.Error(Language._pipe_not_connect);
                    return false;
                }


                if (aMsg == null || aMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error(Language.prepare_to_write_to_server_failed__noControlOrActio);
                    return false;
                }

                return client.GetPrimary().Send(aMsg);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._call__SendMsg__error, e);
                return false;
            }
        }

        /// <summary>
        /// Returns false when there are no workers, even for a valid message. Otherwise it returns
        /// true regardless of individual Send results, and skips workers whose primary is not
        /// connected.
        /// </summary>
        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                if (_dicPipeWorker == null || _dicPipeWorker.Count == 0)
                    return false;

                if (aMsg == null || aMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error(Language.prepare_to_broadcast_to__server_failed__noControlOrAction);
                    return false;
                }

                foreach (var item in _dicPipeWorker.Values.ToList())
                {
                    if (item.GetPrimary() != null && item.GetPrimary().IsConnected())
                        item.GetPrimary().Send(aMsg);
                }

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language.Broadcast_to__failed_pipename, e);
                return false;
            }
        }

        /// <summary>
        /// An unknown name counts as success; this method closes the worker but does not remove it
        /// from the dictionary.
        /// </summary>
        public bool Close(string aConnPipeName)
        {
            try
            {
                MixedPipeClient client;
                if (!_dicPipeWorker.TryGetValue(aConnPipeName, out client))
                    return true;

                client.Close();
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._close__failed, e);
                return false;
            }
        }

        #region 工作函数

        /// <summary>
        /// 接受客户端的连接请求
        /// </summary>
        private void AcceptWorkerOperation()
        {
            try
            {
                // Reset here so the handle stays unsignalled until this run of the loop ends.
                _isQuitServer = false;
                _serverPipeStopWaitHandle.Reset();

                while (!_hasServerExisted)
                {
                    if (_serverPipe == null)
                    {
                        LogRegistry.SecondaryLog.Error(Language.AcceptWorkerOperation_serverPipe_is_null);
                        break;
                    }

                    // Blocks until a client connects, including the throwaway client Stop uses to
                    // wake this thread.
                    _serverPipe.WaitForConnection();

                    // A wake-up connection from Stop is dropped here without a handshake.
                    if (_hasServerExisted)
                        break;

                    var subPipeName = PipeFactory.MakeUniqueName(_pipeName);

                    // Writes the unique name to the connected client, then disconnects so the same
                    // stream can accept the next client; all further traffic uses the per-client
                    // pipes.
                    lock (_serverPipe)
                    {
                        PipeHelper.WriteString(_serverPipe, subPipeName);
                        _serverPipe.Disconnect();
                    }

                    // Setup runs on the thread pool so the loop returns to WaitForConnection at
                    // once; subPipeName is a new local on each iteration, so each work item gets
                    // its own name.
                    ThreadPool.QueueUserWorkItem(o => { CreatePipeHandleWorker(subPipeName); });
                }


                #region 赋值结束线程停止的句柄

                _isQuitServer = true;

                #endregion
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language.accept_client_pipe_failed, e);
            }
            finally
            {
                // Closes the listening stream and signals Stop on every exit path, including an
                // exception thrown by WaitForConnection.
                if (_serverPipe != null)
                    PipeFactory.CloseStream(_serverPipe);
                _isQuitServer = true;
                _serverPipeStopWaitHandle.Set();
            }
        }


        /// <summary>
        /// Builds one client's worker from the sub-pipe name a. It first connects a client stream
        /// named from Language._server0_out and a, storing it as primary. It then creates a server
        /// stream named from Language._server0_in and a, storing it as secondary. The worker is
        /// added and ConnectedEvent raised only if both connect; an early return leaves the worker
        /// out of the dictionary.
        /// </summary>
        private void CreatePipeHandleWorker(string a)
        {
            try
            {
                // Skips setup for items that were queued before Stop ran.
                if (_hasServerExisted)
                    return;

                MixedPipeClient worker = new MixedPipeClient();

                NamedPipeClientStream readPipe =
                    PipeFactory.CreateClientStream(string.Format(Language._server0_out, a), Language._localhost);

                if (readPipe == null)
                {
                    LogRegistry.SecondaryLog.Error(Language.open_read_pipe_failed);
                    return;
                }

                PipeClient2 ipcSockRead = new PipeClient2(readPipe, a, false, true, false);
                // A disconnect on the primary pipe removes the worker through removeWorker.
                ipcSockRead.OnDisconnected = removeWorker;

                //尝试连接管道,连不上就退出
                if (!ipcSockRead.Connect2(_timeoutWaitConnect))
                {
                    LogRegistry.SecondaryLog.Error(Language.connect_pipe_failed);
                    return;
                }

                worker.SetPrimary(ipcSockRead);


                NamedPipeServerStream writePipe =
                    PipeFactory.CreateServerStream(string.Format(Language._server0_in, a));
                if (writePipe == null)
                {
                    LogRegistry.SecondaryLog.Error(Language.open_write_pipe_failed);
                    return;
                }

                PipeServerChannel ipcSockWrite = new PipeServerChannel(writePipe, a, true, false);
                // A disconnect on this channel goes through onServerSideClientClosed, so both
                // halves can trigger removal of the same entry.
                ipcSockWrite.Disconnected = onServerSideClientClosed;
                ipcSockWrite.MessageReceived = SubPipeClient_ReceiveMsgEvent;
                //尝试连接管道,连不上就退出
                if (!ipcSockWrite.Connect())
                {
                    LogRegistry.SecondaryLog.Error(Language.connect_pipe_failed);
                    return;
                }

                worker.SetSecondary(ipcSockWrite);

                // Keyed by the sub-pipe name; SendMsg and Close look workers up by this same name.
                _dicPipeWorker[a] = worker;
                ConnectedEvent?.Invoke(a);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language.pipe_service_occur_error, e);
            }
        }

        void SubPipeClient_ReceiveMsgEvent(PipeServerChannel pipeClient, IpcMsgPackage msg)
        {
            try
            {
                ReceiveMsgEvent?.Invoke(pipeClient.PipeName, msg);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._call_receivePipMsgEvent_error, e);
            }
        }

        //当_client的连接点断开后，sender自动发送的事件
        void onServerSideClientClosed(PipeServerChannel sender)
        {
            try
            {
                // Holding the lock while calling TryRemove means that when both halves report a
                // disconnect, only one call closes the worker and raises DisconnectEvent.
                lock (_dicPipeWorker)
                {
                    MixedPipeClient value;
                    if (_dicPipeWorker.TryRemove(sender.PipeName, out value))
                    {
                        value.Close();
                        DisconnectEvent?.Invoke(sender.PipeName);
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._server_remove__worker_error, e);
            }
        }

        void removeWorker(PipeClient2 sender)
        {
            try
            {
                // Same removal as onServerSideClientClosed, triggered by the primary pipe's
                // disconnect.
                lock (_dicPipeWorker)
                {
                    MixedPipeClient value;
                    if (_dicPipeWorker.TryRemove(sender.PipeName, out value))
                    {
                        value.Close();
                        DisconnectEvent?.Invoke(sender.PipeName);
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error(Language._server_remove__worker_error, e);
            }
        }

        #endregion
    }
}
