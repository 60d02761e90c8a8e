/*
 * Runs the server end of a named-pipe IPC channel on top of a PipeServerCombo, tracking connected
 * clients and matching requests with their replies. Start creates the underlying server and hooks
 * its connect, disconnect and receive callbacks. On connect the server sends an ACK_Request, and
 * the client's ACK_Response registers the client's pipe name with its process id. SendMsg stamps
 * each message with a fresh request id and, when a reply is expected, blocks on the response table
 * keyed by client pid and request id until OnServerProcessClientResponse stores the matching data.
 * Incoming requests go to ReceiveMsgEvent, and a disconnect drops the client and releases anyone
 * waiting on it.
 */
using System;
using System.Threading;
using Prilarix.Common;
using System.Collections.Concurrent;
using ClientRegistry;
using ResponseStore;
using ProtoSerialization;
using Logging;

namespace Prilarix.Control.IPC
{
    public class PipeServer
    {
        #region 1、变量

        /// <summary>
        /// Maps connected clients by pipe name and by process id; entries are added only when an
        /// ACK_Response arrives and removed on disconnect or Stop.
        /// </summary>
        ClientTable mClientInfoDic = new ClientTable();

        int mProcessId = 0;
        /// <summary>
        /// Id of this process, stamped as Pid into every outgoing header; 0 means not yet read, so
        /// the first access queries the process and later accesses reuse the cached value.
        /// </summary>
        private int mCurrentProcessId
        {
            get
            {
                if (mProcessId == 0)
                    mProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
                return mProcessId;
            }
        }
        /// <summary>
        /// Holds replies from clients keyed by client pid and request id, and lets senders block
        /// until their reply arrives.
        /// </summary>
        ResponseTable mResponses = new ResponseTable();

        /// <summary>
        /// Shared request-id counter for every outgoing message; Interlocked.Increment keeps ids
        /// unique across threads, and the first id issued is 1.
        /// </summary>
        long mRequestId;

        /// <summary>
        /// Underlying pipe server; it stays null until Start, and Close, IsStarted, Stop and both
        /// senders treat null as not started.
        /// </summary>
        IPipeServer mPipeServer;
        private IPipeServer mServer
        {
            get { return mPipeServer; }
            set { mPipeServer = value; }
        }

        string mServerPipeName;
        /// <summary>
        /// Name the underlying server listens on; Start refuses to run when it is null or empty.
        /// </summary>
        private string mPipeNameOfServer
        {
            get { return mServerPipeName; }
            set { mServerPipeName = value; }
        }

        #endregion 1、变量


        #region 2、构造函数

        /// <summary>
        /// Only stores the pipe name; no pipe is opened until Start.
        /// </summary>
        public PipeServer(string aServerPipeName)
        {
            mPipeNameOfServer = aServerPipeName;
        }

        #endregion 2、构造函数


        #region 3 发送数据

        /// <summary>
        /// 在Server作为连接中枢时,进行数据广播。
        /// 1、Server连接了多个客户端,需要把数据广播至每一个客户端时,可以调用该方法。
        /// 2、不用发送对象来找到Client,数信息全部发送到管道。
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aProtocol"></param>
        /// <returns></returns>
        public IpcResponse Broadcast(byte[] aValue, string aRoute = "", EPipeProtocol aProtocol = EPipeProtocol.Pipe)
        {
            // Sends one RequestNoResponse message to every client through the underlying server,
            // so no reply is awaited and success yields NoResponse; the reply protocol is fixed at
            // Pipe whatever aProtocol is.
            try
            {
                if (IsStarted() == false)
                    return IpcResponseLib.Server.NotStart;

                IpcMsgPackage lMsg = new IpcMsgPackage();
                lMsg.Head.P = aProtocol;
                lMsg.Head.Pid = mCurrentProcessId;
                lMsg.Head.Rid = Interlocked.Increment(ref mRequestId);
                lMsg.Head.RP = EPipeProtocol.Pipe;
                lMsg.Head.RT = aRoute;
                lMsg.Head.T = EIpcMsgType.RequestNoResponse;
                lMsg.Data = aValue;

                if (mServer.Broadcast(lMsg) == false)
                    return IpcResponseLib.Server.SendMsgFail;

                return IpcResponseLib.Server.NoResponse;
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259824), error);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// Closes one client's pipe by name; returns false when the server was never created or the
        /// close throws.
        /// </summary>
        public bool Close(string aPipeName)
        {
            try
            {
                if (mServer != null)
                    return mServer.Close(aPipeName);

                return false;
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(8308), error);
                return false;
            }
        }

        public bool IsStarted()
        {
            try
            {
                if (mServer != null)
                    return mServer.IsStarted();

                return false;
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259846), error);
                return false;
            }
        }

        /// <summary>
        /// 发送消息.
        /// 发送类型根据aMsgType决定
        /// </summary>
        /// <param name="aPid"></param>
        /// <param name="aMsgType"></param>
        /// <param name="aProtocol"></param>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aTimeout"></param>
        /// <param name="aResponseProtocol"></param>
        /// <returns></returns>
        public IpcResponse SendMsg(int aPid, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "", int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe, EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                if (IsStarted() == false)
                    return IpcResponseLib.Server.NotStart;

                // Resolves the target by process id; an unknown pid returns ClientNonExist before
                // anything is sent.
                IpcClientInfo lClientInfo = mClientInfoDic.FindByPid(aPid);
                if (lClientInfo == null)
                    return IpcResponseLib.Server.ClientNonExist;
                return SendMsg(lClientInfo, aMsgType, aValue, aRoute, aTimeout, aProtocol, aResponseProtocol);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259388), error);
                return IpcResponseLib.System.Error;
            }
        }
        public IpcResponse SendMsg(string aPipeName, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "", int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe, EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                if (IsStarted() == false)
                    return IpcResponseLib.Server.NotStart;

                // Same as the pid overload, but looks the client up by the pipe name it connected
                // on.
                IpcClientInfo lClientInfo = mClientInfoDic.FindByPipeName(aPipeName);
                if(lClientInfo == null)
                    return IpcResponseLib.Server.ClientNonExist;
                return SendMsg(lClientInfo, aMsgType, aValue, aRoute, aTimeout, aProtocol, aResponseProtocol);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259388), error);
                return IpcResponseLib.System.Error;
            }
        }
        /// <summary>
        /// Does the actual send for both public overloads, which have already checked IsStarted and
        /// found the client, so mServer is used here without a null check.
        /// </summary>
        private IpcResponse SendMsg(IpcClientInfo aClientInfo, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "", int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe, EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                IpcMsgPackage lMsg = new IpcMsgPackage();
                lMsg.Head.P = aProtocol;
                lMsg.Head.Pid = mCurrentProcessId;
                // The client echoes this id in its Response, and the pair (client pid, id) is the
                // key that WaitResponse and TakeResponse use.
                lMsg.Head.Rid = Interlocked.Increment(ref mRequestId);
                lMsg.Head.RP = aResponseProtocol;
                lMsg.Head.RT = aRoute;
                lMsg.Head.T = aMsgType;
                lMsg.Data = aValue;
                if (mServer.SendMsg(aClientInfo.PipeName, lMsg) == false)
                    return IpcResponseLib.Server.SendMsgFail;

                // Fire-and-forget messages end here; every other message type waits for a reply.
                if (aMsgType == EIpcMsgType.RequestNoResponse)
                    return IpcResponseLib.Server.NoResponse;

                bool lResponse = false;
                // Zero and negative timeouts both reach WaitResponse as 0; a negative value is never
                // passed on.
                if (aTimeout <= 0)
                {
                    lResponse = mResponses.WaitResponse(aClientInfo.Pid, lMsg.Head.Rid, 0);
                }
                else
                {
                    lResponse = mResponses.WaitResponse(aClientInfo.Pid, lMsg.Head.Rid, aTimeout);
                }

                // A false result from WaitResponse is logged and reported as ResponseTimeout.
                if (lResponse == false)
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259868));
                    return IpcResponseLib.Server.ResponseTimeout;
                }

                // Example: a request with Rid 7 to pid 1200 waits above until
                // OnServerProcessClientResponse calls StoreResponse(1200, 7, data); TakeResponse
                // then hands back those bytes.
                byte[] lResult = mResponses.TakeResponse(aClientInfo.Pid, lMsg.Head.Rid);
                if (lResult == null || lResult.Length == 0)
                    return IpcResponseLib.Server.ResponseDataIsNull;

                // The reply bytes must hold a serialized IpcResponse; a null result from
                // deserialization is reported as ResponseDataIllegal.
                IpcResponse lResponse1 = ProtoSerializer.Deserialize<IpcResponse>(lResult);
                if (lResponse1 == null)
                    return IpcResponseLib.Server.ResponseDataIllegal;

                return lResponse1;
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259388), error);
                return IpcResponseLib.System.Error;
            }
        }

        #endregion 3 、发送数据


        #region 4 生命周期

        public bool Start()
        {
            try
            {
                if (string.IsNullOrEmpty(mPipeNameOfServer))
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259920));
                    return false;
                }

                // The combo server and its three handlers are created once; a later Start after
                // Stop reuses the same instance, so the handlers are not subscribed twice.
                if (mServer == null)
                {
                    mServer = new PipeServerCombo(mPipeNameOfServer);

                    mServer.ConnectedEvent += MPipeServer_ConnectedEvent;
                    mServer.DisconnectEvent += Psc_DisconnectEvent;
                    mServer.ReceiveMsgEvent += Pm_ReveiveMsgEvent;
                }
                return mServer.Start();
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259974), error);
                return false;
            }
        }

        public bool Stop()
        {
            try
            {
                if (mServer != null)
                {
                    // Pending responses and the client table are cleared before the server stops,
                    // so no stale pid or request id carries over into a later Start; without a
                    // server the method returns false.
                    mResponses.ClearAll();
                    mClientInfoDic.Clear();
                    return mServer.Stop();
                }
                return false;
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259988), error);
                return false;
            }
        }
        #endregion 4 生命周期


        #region 5 完成客户端通信


        #region 5.1 响应客户端的 连接/断开 事件

        /// <summary>
        /// 服务器端,当客户端连接后时触发.
        /// </summary>
        public event Action<IpcClientInfo> ConnectedEvent;


        /// <summary>
        /// First step of the handshake: a new pipe connection is not yet a known client, so the
        /// server sends an ACK_Request with no data, and the client counts as connected only once
        /// its ACK_Response reaches OnServerACKResponse.
        /// </summary>
        private void MPipeServer_ConnectedEvent(string aClientPipeName)
        {
            try
            {
                IpcMsgPackage lMsg = new IpcMsgPackage();
                lMsg.Head.P = EPipeProtocol.Pipe;
                lMsg.Head.Pid = mCurrentProcessId;
                lMsg.Head.Rid = Interlocked.Increment(ref mRequestId);
                lMsg.Head.RP = EPipeProtocol.Pipe;
                lMsg.Head.RT = string.Empty;
                lMsg.Head.T = EIpcMsgType.ACK_Request;
                lMsg.Data = null;

                this.mServer.SendMsg(aClientPipeName, lMsg);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(260000), error);
            }
        }

        /// <summary>
        /// 客户端断开
        /// </summary>
        public event Action<IpcClientInfo> DisconnectedEvent;

        /// <summary>
        /// Closes the pipe, forgets the client and releases senders waiting on replies from that
        /// pid; nothing beyond the close happens if the pipe name was never registered.
        /// </summary>
        private void Psc_DisconnectEvent(string aClientPipeName)
        {
            try
            {
                this.mServer.Close(aClientPipeName);
                IpcClientInfo lConnectInfo = mClientInfoDic.RemoveByPipeName(aClientPipeName);
                if ((lConnectInfo != null))
                {
                    this.mResponses.ReleaseWaiters(lConnectInfo.Pid);
                    if ((this.DisconnectedEvent != null))
                    {
                        // DisconnectedEvent runs on a pool thread so subscribers do not block the
                        // pipe callback; the handler is read again inside in case it was removed
                        // in the meantime.
                        ThreadHelper.Pool(() =>
                        {
                            this.DisconnectedEvent?.Invoke(lConnectInfo);
                        },Strings.StringTable.GetText(259568));
                    }
                }
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259568), error);
            }
        }

        #endregion 5.1 响应客户端的 连接/断开 事件


        #region 5.2 处理客户端发送的数据

        /// <summary>
        /// Handler for client requests; its return value is sent back for Request messages and
        /// discarded for RequestNoResponse messages.
        /// </summary>
        public event Func<IpcClientInfo, IpcMsgPackage, IpcResponse> ReceiveMsgEvent;

        private void Pm_ReveiveMsgEvent(string aClientPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                if (aMsg == null || aMsg.Head == null)
                    return;

                if(string.IsNullOrEmpty(aClientPipeName))
                    return;

                // ACK_Response needs no lookup because it is what registers the client; the other
                // three types are dropped silently when the pipe name has no registered client,
                // and any type not listed is ignored.
                switch (aMsg.Head.T)
                {
                    case EIpcMsgType.ACK_Response:
                        OnServerACKResponse(aClientPipeName, aMsg);
                        break;

                    case EIpcMsgType.Request:
                        IpcClientInfo lConnectInfo = mClientInfoDic.FindByPipeName(aClientPipeName);
                        if (lConnectInfo == null)
                            return;
                        //回复客户端的请求
                        OnServerResponseClient(lConnectInfo, aMsg);
                        break;

                    case EIpcMsgType.RequestNoResponse:
                        IpcClientInfo cInfo = mClientInfoDic.FindByPipeName(aClientPipeName);
                        if (cInfo == null)
                            return;
                        //处理请求，不回复
                        OnServerReceiveMsg(cInfo, aMsg);
                        break;

                    case EIpcMsgType.Response:
                        IpcClientInfo lcInfo = mClientInfoDic.FindByPipeName(aClientPipeName);
                        if (lcInfo == null)
                            return;
                        //收到了客户端的回复,进行处理
                        OnServerProcessClientResponse(lcInfo, aMsg);
                        break;

                }
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(260056), error);
            }
        }

        /// <summary>
        /// 服务器端，收到连接响应。
        /// 1、这时不用进行响应，只是将请求中的进程Id及客户端管道填写。
        /// </summary>
        /// <param name="aClientPipeName"></param>
        /// <param name="aMsg"></param>
        private void OnServerACKResponse(string aClientPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                if (aMsg == null || aMsg.Head == null)
                    return;

                // Binds the pipe name to the pid the client put in its header; a null result means
                // registration failed and neither the semaphore nor ConnectedEvent is touched.
                IpcClientInfo lInfo = mClientInfoDic.Register(aClientPipeName, aMsg.Head.Pid);
                if (lInfo == null)
                    return;

                // Opens or creates a system-wide semaphore named after the client pipe, with
                // initial count 0 and maximum 1, and releases it once, waking a thread in any
                // process that is waiting on that name.
                using (Semaphore semaphor = new Semaphore(0, 1, aClientPipeName))
                {
                    semaphor.Release();//唤醒等待线程
                }

                // ConnectedEvent fires synchronously on the receive callback's thread, and only
                // after registration succeeded.
                ConnectedEvent?.Invoke(lInfo);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(260114), error);
            }
        }

        /// <summary>
        /// 服务器收到客户端的请求，回复客户端
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aMsg"></param>
        private void OnServerResponseClient(IpcClientInfo aClientInfo, IpcMsgPackage aMsg)
        {
            try
            {
                if (aMsg == null || aMsg.Head == null)
                    return;


                // Without a handler the client still gets a reply, carrying a default IpcResponse.
                IpcResponse lResponse = new IpcResponse();
                if (this.ReceiveMsgEvent != null)
                {
                    try
                    {
                        lResponse = this.ReceiveMsgEvent(aClientInfo, aMsg);
                    }
                    catch (Exception error)
                    {
                        // A throwing handler still produces a reply, System.Error, so the client
                        // still receives a Response for its request id.
                        lResponse = IpcResponseLib.System.Error;
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259714), error);
                    }
                }

                IpcMsgPackage lResponseMsg = new IpcMsgPackage();
                // Both P and RP take the request's RP, and Rid and RT are echoed so the client can
                // match this reply to its pending request.
                lResponseMsg.Head.P = aMsg.Head.RP;//回复协议
                lResponseMsg.Head.Pid = mCurrentProcessId;
                lResponseMsg.Head.Rid = aMsg.Head.Rid;
                lResponseMsg.Head.RP = aMsg.Head.RP;//回复协议
                lResponseMsg.Head.RT = aMsg.Head.RT;
                lResponseMsg.Head.T = EIpcMsgType.Response;
                lResponseMsg.Data = ProtoSerializer.Serialize(lResponse);

                mServer.SendMsg(aClientInfo.PipeName, lResponseMsg);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259760), error);
            }
        }

        /// <summary>
        /// 服务器收到客户端的请求，不回复客户端
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aMsg"></param>
        private void OnServerReceiveMsg(IpcClientInfo aClientInfo, IpcMsgPackage aMsg)
        {
            try
            {
                if (aMsg == null || aMsg.Head == null)
                    return;

                IpcResponse lResponse = new IpcResponse();
                if (this.ReceiveMsgEvent != null)
                {
                    try
                    {
                        // The handler's return value is discarded, because no reply is sent for
                        // RequestNoResponse.
                        this.ReceiveMsgEvent(aClientInfo, aMsg);
                    }
                    catch (Exception error)
                    {
                        lResponse = IpcResponseLib.System.Error;
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259714), error);
                    }
                }
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(260152), error);
            }
        }

        /// <summary>
        /// 收到客户端回复，进行处理。
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aMsg"></param>
        private void OnServerProcessClientResponse(IpcClientInfo aClientInfo, IpcMsgPackage aMsg)
        {
            try
            {
                if (aMsg == null || aMsg.Head == null)
                    return;

                // Stores the client's reply bytes under its pid and the echoed request id, the
                // same key the sender in SendMsg is waiting on.
                mResponses.StoreResponse(aClientInfo.Pid, aMsg.Head.Rid, aMsg.Data);
            }
            catch (Exception error)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259684), error);
            }
        }

        #endregion 5.2 处理客户端发送的数据

        #endregion 5.完成客户端通信
    }
}
