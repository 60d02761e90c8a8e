/*
 * Wraps a pipe transport to provide request/response messaging between this process and connected
 * client processes. Start creates the transport and subscribes to its connect, disconnect and
 * receive callbacks. A new connection is sent an ACK_Request, and the client's ACK_Response
 * registers it by pipe name and process id. SendMsg stamps each message with a request id from a
 * shared counter, sends it, then blocks on the response correlator until OnReceiveMsg routes the
 * matching Response into it. Incoming Request messages go to ReceiveMsgEvent, and its result is
 * serialized back to the sender; Stop cancels pending waits and clears the registry before
 * stopping the transport.
 */
using System;
using System.Diagnostics;
using System.Threading;
using BackgroundWork;
using IpcClients;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using Logging;
using Serialization;
using Transport.Correlation;

namespace Prilarix.IPC
{
    /// <summary>
    /// Pipe服务端
    /// </summary>
    public class PipeServer
    {
        /// <summary>
        /// Holds only clients that finished the ACK handshake; SendMsg and OnReceiveMsg look
        /// clients up here by pid or pipe name, and OnDisconnect removes them.
        /// </summary>
        private IpcClientRegistry m_ClientManager;
        /// <summary>
        /// Cached id of this process; 0 means it has not been read yet, and the Pid property fills
        /// it on first use.
        /// </summary>
        private int m_Pid;
        /// <summary>
        /// Matches outgoing request ids with Response payloads from the receive callback: SendMsg
        /// waits on it, OnReceiveMsg_Req_Response fills it, and Stop and OnDisconnect cancel its
        /// waits.
        /// </summary>
        private ResponseCorrelator m_SyncDataManager;
        /// <summary>
        /// Request id counter shared by Broadcast, SendMsg and OnConnected; Interlocked.Increment
        /// gives concurrent senders distinct ids, the first being 1.
        /// </summary>
        private long m_SyncID = 0;
        /// <summary>
        /// Transport instance; null until Start runs, so every method that touches it checks for
        /// null or checks IsStarted first.
        /// </summary>
        private IPipeServer m_Server;
        private string m_PipeName;

        #region 公开的类模块函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aServerPipeName"></param>
        public PipeServer(string aServerPipeName)
        {
            m_ClientManager = new IpcClientRegistry();
            m_SyncDataManager = new ResponseCorrelator();
            // The name is only stored here; nothing listens until Start, which rejects a null or
            // empty name.
            PipeName = aServerPipeName;
        }

        /// <summary>
        /// 广播消息
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aProtocol"></param>
        /// <returns></returns>
        public IpcResponse Broadcast(byte[] aValue, string aRoute = "", EPipeProtocol aProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                // A missing or stopped transport yields the NotStart response instead of an
                // exception.
                if (!this.IsStarted())
                {
                    return IpcResponseLib.Server.NotStart;
                }

                IpcMsgPackage msg = new IpcMsgPackage();
                msg.Head.P = aProtocol;
                msg.Head.Pid = this.Pid;
                // Nothing waits on a broadcast, but it still consumes an id so that ids stay
                // unique across all messages sent from this server.
                msg.Head.Rid = Interlocked.Increment(ref m_SyncID);
                msg.Head.RP = EPipeProtocol.Pipe;
                msg.Head.RT = aRoute;
                // Marked as needing no reply, so receivers do not answer; aProtocol sets only P,
                // while the reply protocol RP is fixed to Pipe.
                msg.Head.T = EIpcMsgType.RequestNoResponse;
                msg.Data = aValue;
                // The transport reports failure as false, which maps to SendMsgFail.
                if (!this.Server.Broadcast(msg))
                {
                    return IpcResponseLib.Server.SendMsgFail;
                }

                // Success is reported as NoResponse because no reply is collected.
                return IpcResponseLib.Server.NoResponse;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into System.Error rather than rethrown, the
                // same pattern every public method here uses.
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 关闭与一个客户端的连接
        /// </summary>
        /// <param name="aPipeName"></param>
        /// <returns></returns>
        public bool Close(string aPipeName)
        {
            try
            {
                // Before Start the transport is null, so closing reports false.
                if (this.Server != null)
                {
                    return this.Server.Close(aPipeName);
                }
                return false;
            }
            catch(Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 判断服务端是否已启动
        /// </summary>
        /// <returns></returns>
        public bool IsStarted()
        {
            try
            {
                // A never-started server reports false instead of throwing.
                if (this.Server != null)
                {
                    return this.Server.IsStarted();
                }
                return false;
            }
            catch(Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 发送一个消息
        /// </summary>
        /// <param name="aPid"></param>
        /// <param name="aMsgType"></param>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aTimeout"></param>
        /// <param name="aProtocol"></param>
        /// <param name="aResponseProtocol"></param>
        /// <returns></returns>
        public IpcResponse SendMsg(int aPid, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "", int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe, EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                if(!this.IsStarted())
                {
                    return IpcResponseLib.Server.NotStart;
                }

                // Only clients registered through the ACK handshake can be found; an unknown pid
                // returns ClientNonExist without sending anything.
                IpcClientInfo info = this.m_ClientManager.GetByPid(aPid);
                if (info == null)
                {
                    return IpcResponseLib.Server.ClientNonExist;
                }
                return SendMsg(info, aMsgType, aValue, aRoute, aTimeout, aProtocol, aResponseProtocol);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 向某个客户端发送消息
        /// </summary>
        /// <param name="aPipeName"></param>
        /// <param name="aMsgType"></param>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aTimeout"></param>
        /// <param name="aProtocol"></param>
        /// <param name="aResponseProtocol"></param>
        /// <returns></returns>
        public IpcResponse SendMsg(string aPipeName, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "",
            int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe,
            EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                if (!this.IsStarted())
                {
                    return IpcResponseLib.Server.NotStart;
                }

                // Same lookup as the pid overload, keyed by the client's pipe name instead.
                IpcClientInfo info = this.m_ClientManager.GetByPipeName(aPipeName);
                if (info == null)
                {
                    return IpcResponseLib.Server.ClientNonExist;
                }
                return SendMsg(info, aMsgType, aValue, aRoute, aTimeout, aProtocol, aResponseProtocol);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// Common send path for both public overloads, which have already checked IsStarted and
        /// resolved the client.
        /// </summary>
        private IpcResponse SendMsg(IpcClientInfo aClientInfo, EIpcMsgType aMsgType, byte[] aValue, string aRoute = "",
            int aTimeout = 0, EPipeProtocol aProtocol = EPipeProtocol.Pipe,
            EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                IpcMsgPackage msg = new IpcMsgPackage();
                msg.Head.P = aProtocol;
                msg.Head.Pid = this.Pid;
                // The correlator keys a pending request by the client's Pid together with this
                // Rid, so each Rid must differ from those still waiting.
                msg.Head.Rid = Interlocked.Increment(ref m_SyncID);
                // Tells the client which protocol to use for its reply; OnReceiveMsg_Req_Request
                // on this side honours the same field.
                msg.Head.RP = aResponseProtocol;
                msg.Head.RT = aRoute;
                msg.Head.T = aMsgType;
                msg.Data = aValue;

                // If the send fails, no wait is started, so no correlator entry is left waiting.
                if (!this.Server.SendMsg(aClientInfo.PipeName, msg))
                {
                    return IpcResponseLib.Server.SendMsgFail;
                }
                //无需响应说明
                if (aMsgType == EIpcMsgType.RequestNoResponse)
                {
                    // Fire-and-forget messages return before the wait, so the correlator is never
                    // asked about this Rid.
                    return IpcResponseLib.Server.NoResponse;
                }


                bool retResult = false;
                // Zero and negative timeouts are both passed to WaitForResponse as 0; for example,
                // -5 and 0 reach the correlator in the same way.
                if (aTimeout <= 0)
                {
                    retResult = m_SyncDataManager.WaitForResponse(aClientInfo.Pid, msg.Head.Rid, 0);
                }
                else
                {
                    retResult = m_SyncDataManager.WaitForResponse(aClientInfo.Pid, msg.Head.Rid, aTimeout);
                }
                // A false result from the wait is logged and reported as ResponseTimeout, and the
                // response is not read.
                if (!retResult)
                {
                    Log.GetLogger().GetLog().Error(IpcResponseLib.Server.ResponseTimeout.Desc);
                    return IpcResponseLib.Server.ResponseTimeout;
                }

                //读取数据段
                byte[] rsp_byts = this.m_SyncDataManager.TakeResponse(aClientInfo.Pid, msg.Head.Rid);
                // The reply payload is expected to be a serialized IpcResponse; a null or
                // zero-length payload is reported separately from one that cannot be parsed.
                if (rsp_byts == null || rsp_byts.Length == 0)
                {
                    return IpcResponseLib.Server.ResponseDataIsNull;
                }
                // Decodes the bytes the peer produced with the same ProtoSerializer that
                // OnReceiveMsg_Req_Request uses for outgoing replies.
                IpcResponse response = ProtoSerializer.Deserialize<IpcResponse>(rsp_byts);
                if (response == null)
                {
                    // A null deserialization result is reported as ResponseDataIllegal rather than
                    // passed to the caller.
                    return IpcResponseLib.Server.ResponseDataIllegal;
                }
                return response;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 启动服务端
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            try
            {
                // Start refuses a null or empty pipe name before creating any transport.
                if (string.IsNullOrEmpty(this.PipeName))
                {
                    Log.GetLogger().GetLog().Error("服务名错误");
                    return false;
                }
                //创建类模块并启动
                if (this.Server == null)
                {
                    // The transport is created and its handlers subscribed only on the first
                    // Start, so calling Start again after Stop does not add duplicate
                    // subscriptions.
                    this.Server = new PipeServerCombo(this.PipeName);
                    this.Server.ConnectedEvent += new Action<string>(OnConnected);
                    this.Server.DisconnectEvent += new Action<string>(OnDisconnect);
                    this.Server.ReceiveMsgEvent += new Action<string, IpcMsgPackage>(OnReceiveMsg);
                }
                // The transport's own Start result is returned as-is.
                return this.Server.Start();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 停止服务端
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            try
            {
                if (this.Server != null)
                {
                    // Pending waits are cancelled first, so SendMsg callers blocked in
                    // WaitForResponse are released before the transport stops.
                    this.m_SyncDataManager.CancelAll();
                    // The registry is emptied, so after a restart each client must repeat the ACK
                    // handshake before SendMsg can find it.
                    this.m_ClientManager.Clear();
                    return this.Server.Stop();
                }
                // Returns false when Start has never created a transport.
                return false;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
                return false;
            }
        }

        #endregion

        #region 提供给外部的事件

        /// <summary>
        /// 客户端[连接其它]
        /// </summary>
        public event Action<IpcClientInfo> ConnectedEvent;

        /// <summary>
        /// 客户端[断开连接]
        /// </summary>
        public event Action<IpcClientInfo> DisconnectedEvent;

        /// <summary>
        /// 收到客户端[发送]来的消息和[请求]的消息
        /// </summary>
        public event Func<IpcClientInfo, IpcMsgPackage, IpcResponse> ReceiveMsgEvent;
        #endregion
        #region 类模块内部函数

        private int Pid
        {
            get
            {
                // Reads the process id once and reuses it for every message header.
                if (0 == m_Pid)
                {
                    m_Pid = Process.GetCurrentProcess().Id;
                }
                return m_Pid;
            }
        }

        /// <summary>
        /// Plain wrapper over m_Server with no null handling of its own.
        /// </summary>
        private IPipeServer Server
        {
            get
            {
                return m_Server;
            }
            set
            {
                m_Server = value;
            }
        }

        private string PipeName
        {
            get { return m_PipeName; }
            set { m_PipeName = value; }
        }

        /// <summary>
        /// 客户端连接成功回调
        /// </summary>
        /// <param name="aPipeName"></param>
        private void OnConnected(string aPipeName)
        {
            try
            {
                // Starts the handshake: the connecting pipe is not yet registered, and it becomes
                // reachable through SendMsg only after it answers with ACK_Response.
                IpcMsgPackage msg = new IpcMsgPackage();
                msg.Head.P = EPipeProtocol.Pipe;
                msg.Head.Pid = this.Pid;
                // Uses the same shared counter as normal sends, so handshake ids never collide
                // with request ids.
                msg.Head.Rid = Interlocked.Increment(ref this.m_SyncID);
                msg.Head.RP = EPipeProtocol.Pipe;
                msg.Head.RT = string.Empty;
                // An ACK_Request carries no body, as the existing comment notes; the client's
                // answer is handled in OnReceiveMsg_Req_ACKResponse.
                msg.Head.T = EIpcMsgType.ACK_Request;
                //ACKRequest类型时，消息体可以为空
                msg.Data = null;
                //发送请求
                this.Server.SendMsg(aPipeName, msg);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a failed handshake leaves the pipe connected but
                // unregistered.
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 客户端断开连接回调
        /// </summary>
        /// <param name="aPipeName"></param>
        private void OnDisconnect(string aPipeName)
        {
            // Declared outside the try so that the thread-pool lambda below can capture the
            // removed client.
            IpcClientInfo info = null;

            try
            {
                // Closes this server's side of the pipe before the client's bookkeeping is
                // removed.
                this.Server.Close(aPipeName);
                // Returns null for a pipe that never completed the handshake, in which case no
                // waits are cancelled and no event is raised.
                info = this.m_ClientManager.RemoveByPipeName(aPipeName);
                if (info != null)
                {
                    // Releases any SendMsg calls still waiting on replies from this client's pid.
                    this.m_SyncDataManager.CancelPending(info.Pid);
                    if (this.DisconnectedEvent != null)
                    {
                        //异步去通知广播客户端与服务器断开
                        BackgroundRunner.RunOnThreadPool(() =>
                        {
                            // Runs on the thread pool so subscriber code does not block the
                            // transport's disconnect callback; the null check is repeated because
                            // handlers may be removed before it runs.
                            this.DisconnectedEvent?.Invoke(info);
                        }, "通知断开连接");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("通知断开连接", ex);
            }
        }

        /// <summary>
        /// 收到消息的回调
        /// </summary>
        /// <param name="aPipeName"></param>
        /// <param name="aPackage"></param>
        private void OnReceiveMsg(string aPipeName, IpcMsgPackage aPackage)
        {
            try
            {
                // Malformed packages without a header are dropped silently.
                if (aPackage == null || aPackage.Head == null)
                {
                    return;
                }
                // A message without a pipe name cannot be tied to a client, so it is ignored.
                if (string.IsNullOrEmpty(aPipeName))
                {
                    return;
                }
                // ACK_Response is handled without a registry lookup because it is the message that
                // registers the client. The other types are dropped when the pipe is unregistered,
                // and types not listed are ignored.
                switch (aPackage.Head.T)
                {
                    case EIpcMsgType.ACK_Response:
                        OnReceiveMsg_Req_ACKResponse(aPipeName, aPackage);
                        break;
                    case EIpcMsgType.Request:
                        // Requests from pipes that have not completed the handshake get no reply
                        // at all.
                        IpcClientInfo i1 = this.m_ClientManager.GetByPipeName(aPipeName);
                        if (i1 == null)
                        {
                            return;
                        }
                        OnReceiveMsg_Req_Request(i1, aPackage);
                        break;
                    case EIpcMsgType.RequestNoResponse:
                        IpcClientInfo i3 = this.m_ClientManager.GetByPipeName(aPipeName);
                        if (i3 == null)
                        {
                            return;
                        }
                        OnReceiveMsg_Req_RequestNoResponse(i3, aPackage);
                        break;
                    case EIpcMsgType.Response:
                        IpcClientInfo i2 = this.m_ClientManager.GetByPipeName(aPipeName);
                        if (i2 == null)
                        {
                            return;
                        }
                        OnReceiveMsg_Req_Response(i2, aPackage);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 消息体:ACK请求响应
        /// </summary>
        /// <param name="aPipeName"></param>
        /// <param name="aPackage"></param>
        private void OnReceiveMsg_Req_ACKResponse(string aPipeName, IpcMsgPackage aPackage)
        {
            try
            {
                if (aPackage == null || aPackage.Head == null)
                {
                    return;
                }
                //添加
                IpcClientInfo info = this.m_ClientManager.AddClient(aPipeName, aPackage.Head.Pid);
                // If AddClient returns null, the method exits without signalling the client or
                // raising ConnectedEvent.
                if (info == null)
                {
                    return;
                }
                //提前解除阻塞，
                //让客户端继续执行
                Semaphore semaphore = new Semaphore(0, 1, aPipeName);
                //释放占用
                semaphore.Release();
                // The semaphore is named after the pipe, with an initial count of 0 and a maximum
                // of 1. If a semaphore of that name already exists, the constructor opens it, and
                // Release lets a process waiting on the same name continue. Dispose closes only
                // this handle.
                semaphore.Dispose();

                if (this.ConnectedEvent != null)
                {
                    // Unlike the disconnect notification, this event is raised synchronously on
                    // the transport's receive callback.
                    this.ConnectedEvent(info);
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 消息体:请求
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aPackage"></param>
        private void OnReceiveMsg_Req_Request(IpcClientInfo aClientInfo, IpcMsgPackage aPackage)
        {
            try
            {
                if (aPackage == null || aPackage.Head == null)
                {
                    return;
                }
                // If no handler is subscribed, the client still receives a default IpcResponse.
                IpcResponse response = new IpcResponse();
                //如果有注册收到消息的回调的话
                if (this.ReceiveMsgEvent != null)
                {
                    try
                    {
                        // Only the last subscriber's return value is used when several handlers
                        // are attached, as with any multicast Func delegate.
                        response = this.ReceiveMsgEvent(aClientInfo, aPackage);
                    }
                    catch (Exception ex)
                    {
                        // A handler exception becomes a System.Error reply, so the waiting client
                        // still gets an answer instead of timing out.
                        response = IpcResponseLib.System.Error;
                        Log.GetLogger().GetLog().Error(ex.Message, ex);
                    }
                }

                IpcMsgPackage msg = new IpcMsgPackage();
                // The reply travels on the protocol the requester asked for in RP.
                msg.Head.P = aPackage.Head.RP;
                msg.Head.Pid = this.Pid;
                // Echoes the request's Rid so the client's correlator can match this reply to its
                // waiting call.
                msg.Head.Rid = aPackage.Head.Rid;
                msg.Head.RP = aPackage.Head.RP;
                msg.Head.RT = aPackage.Head.RT;
                msg.Head.T = EIpcMsgType.Response;
                // The body is the serialized IpcResponse that SendMsg on the other side
                // deserializes.
                msg.Data = ProtoSerializer.Serialize<IpcResponse>(response);
                //发送请求
                this.Server.SendMsg(aClientInfo.PipeName, msg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 消息体:请求无需响应
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aPackage"></param>
        private void OnReceiveMsg_Req_RequestNoResponse(IpcClientInfo aClientInfo, IpcMsgPackage aPackage)
        {
            try
            {
                if (aPackage == null || aPackage.Head == null)
                {
                    return;
                }

                // The handler runs for its side effects only; its result is discarded and nothing
                // is sent back.
                IpcResponse response = new IpcResponse();
                //如果有注册收到消息的回调的话
                if (this.ReceiveMsgEvent != null)
                {
                    try
                    {
                        response = this.ReceiveMsgEvent(aClientInfo, aPackage);
                    }
                    catch (Exception ex)
                    {
                        // Handler errors are logged; the sender is not told about them.
                        response = IpcResponseLib.System.Error;
                        Log.GetLogger().GetLog().Error(ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 消息体:请求响应
        /// </summary>
        /// <param name="aClientInfo"></param>
        /// <param name="aPackage"></param>
        private void OnReceiveMsg_Req_Response(IpcClientInfo aClientInfo, IpcMsgPackage aPackage)
        {
            try
            {
                if(aPackage == null || aPackage.Head == null)
                {
                    return;
                }
                // Stores the reply under the sender's pid and the echoed Rid, which is the pair
                // SendMsg waits on and then reads with TakeResponse.
                this.m_SyncDataManager.SetResponse(aClientInfo.Pid, aPackage.Head.Rid, aPackage.Data);
            }
            catch(Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex.Message, ex);
            }
        }
        #endregion
    }
}
