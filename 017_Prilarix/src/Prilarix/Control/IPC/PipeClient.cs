/*
 * Wraps a named-pipe link to a server process in a request/response client that can also answer
 * requests the server sends back. Connect builds one PipeClientCombo on first use and hooks its
 * disconnect, receive and handshake events. It can then block on a named semaphore handed over by
 * the handshake, start a heartbeat timer and raise ConnectedEvent. SendMsg stamps each package
 * with this process id and a fresh request id, then waits in a response table keyed by that pair
 * until Instance_ReceiveMsgEvent stores the matching Response there. Incoming Request,
 * RequestNoResponse and ACK_Request packages go to ReceiveMsgEvent or are answered directly over
 * the same Instance.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Logging;
using ProtoSerialization;
using ResponseStore;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// Pipe客户端
    /// 内部会自动进行线程池投放，执行内部的任何参数，外部不需要进行线程池投放
    /// </summary>
    public class PipeClient
    {
        /// <summary>
        /// Request id counter shared by SendMsg and R_ACK_Request; it is only advanced through
        /// Interlocked.Increment, so concurrent senders get distinct ids starting at 1.
        /// </summary>
        private long _requestId = 0;
        /// <summary>
        /// Zero means not yet looked up; CurrentProcessId fills it on first read.
        /// </summary>
        private int _processId = 0;
        /// <summary>
        /// Process id cached after the first call, used as the Pid header and as the first key into
        /// the response table on both the waiting and the storing side.
        /// </summary>
        private int CurrentProcessId
        {
            get
            {
                if (_processId == 0)
                {
                    _processId = Process.GetCurrentProcess().Id;
                }

                return _processId;
            }
        }

        //服务端PipeName
        private string _serverName = string.Empty;

        private bool _autoReconnect = false;
        /// <summary>
        /// When true, every successful Connect starts or rearms the heartbeat timer.
        /// </summary>
        private bool _pulse = true;

        /// <summary>
        /// Holds responses keyed by (process id, request id); SendMsg waits and takes from it,
        /// R_Response stores into it and a disconnect calls ReleaseWaiters on it.
        /// </summary>
        private ResponseTable _pipeResponseTable = new ResponseTable();
        /// <summary>
        /// Set by Instance_HandshakeSuccessEvent and waited on in Connect; Connect disposes and
        /// clears it before each new connect attempt.
        /// </summary>
        private Semaphore _connectedSignal;

        /// <summary>
        /// 管道客户端实例
        /// </summary>
        public IPipeClient Instance { get; set; }

        /// <summary>
        /// Only stores settings; no connection is made until Connect is called.
        /// </summary>
        public PipeClient(string aServerName, bool aAutoReconnect = false, bool aPulse = true)
        {
            _serverName = aServerName;
            _autoReconnect = aAutoReconnect;
            _pulse = aPulse;
        }

        /// <summary>
        /// 连接命名管道服务端
        /// </summary>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        public bool Connect(int aTimeout = 300 * 1000)
        {
            try
            {
                // Without a server pipe name no PipeClientCombo can be built, so Connect fails
                // early and logs why.
                if (string.IsNullOrEmpty(_serverName))
                {
                    LogRegistry.SecondaryLog.Error("Pipe客户端有向服务端建立连接先决条件不满足！没有指定服务端管道名称！");
                    return false;
                }

                //连接服务端
                if (Instance == null)
                {
                    // The combo and its three event subscriptions are made once per PipeClient, so
                    // repeated Connect calls reuse them and never subscribe a handler twice.
                    Instance = new PipeClientCombo(_serverName, _autoReconnect);
                    Instance.DisconnectEvent += Instance_DisconnectEvent;
                    Instance.ReceiveMsgEvent += Instance_ReceiveMsgEvent;
                    Instance.HandshakeSuccessEvent += Instance_HandshakeSuccessEvent;
                }

                //客户端与服务端创建连接过程：
                //先实例化ClientPipeCombo，连接命名管道；
                //然后Instance.Connnect()方法，先获取到第一个命名管道成功，将命名管道客户端初始化；
                //继而创建共享内存，并且将共享内存编号发送给服务端；
                //服务端收到共享内存编号后，打开共享内存，并且回复OK响应；
                //客户端收到回复的OK响应后，触发ClientPipeCombo事件，进而通知本类客户端已经与服务端创建了连接；
                //为了让程序息息相关依赖创建连接这一动作，需要添加信号量等待机制，因为上层程序通常会在创建连接之后就直接发送消息，如果连接未创建好，那么消息也无法发送成功；

                //重置信号量
                if (_connectedSignal != null)
                {
                    // Clearing the old semaphore first means the check after Instance.Connect only
                    // sees a semaphore created by this attempt's handshake.
                    _connectedSignal.Dispose();
                    _connectedSignal = null;
                }

                // The default timeout of 300 * 1000 ms is the five minutes named below; the same
                // value also bounds the semaphore wait, so the total can reach about twice that.
                bool result = Instance.Connect(aTimeout);
                //默认5分钟超时
                if (_connectedSignal != null)
                {
                    // If the handshake event did not set a semaphore during Instance.Connect, this
                    // block is skipped and the result of Instance.Connect stands alone.
                    if (aTimeout == 0)
                    {
                        // A timeout of 0 means wait on the semaphore with no limit.
                        result = _connectedSignal.WaitOne();
                    }
                    else
                    {
                        result = _connectedSignal.WaitOne(aTimeout);
                    }
                }

                // Heartbeat and ConnectedEvent only follow a successful connect; a failed one just
                // returns false.
                if (result)
                {
                    //启动脉冲
                    if (_pulse)
                    {
                        // Start_Pulse creates the timer only once; later successful connects
                        // rearm the existing one.
                        Start_Pulse();
                    }

                    //在线程池中通知上层程序已经连接了服务端
                    Prilarix.Common.ThreadHelper.Pool(Pool_ConnectedEvent, "");
                }

                // False here covers a failed pipe connect as well as a semaphore wait that ran
                // out.
                return result;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端有向服务端建立连接错误！", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭客户端与服务端的连接
        /// </summary>
        public void Close()
        {
            try
            {
                if (Instance != null)
                {
                    Instance.Close();
                }
            }
            catch (Exception ex)
            {
                // Close only closes the combo; the pulse timer keeps ticking, and T_Pulse sends
                // nothing while IsConnected is false.
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// 判断是否已经建立连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            try
            {
                if (Instance != null)
                {
                    return Instance.IsConnected();
                }
                return false;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("管道客户端判断命名管道是否连接服务端错误处理异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// 向服务端发送消息
        /// </summary>
        /// <param name="aMsgType"></param>
        /// <param name="aValue"></param>
        /// <param name="aRoute"></param>
        /// <param name="aTimeout"></param>
        /// <returns></returns>
        public IpcResponse SendMsg(EIpcMsgType aMsgType, byte[] aValue,
            string aRoute = "", int aTimeout = 0,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe,
            EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            try
            {
                //客户端发出的消息，RT是服务端的路由名称，服务端可以很方便的找到自己的路由
                //服务端发出的消息，RT是客户端的路由名称，客户端可以分辨出那些是根据路由处理的，那些是根据PID处理的

                //如果没有连接，那么直接返回Response
                if (!IsConnected())
                {
                    // Checked before a request id is taken, so calls made while disconnected do
                    // not advance the counter.
                    return IpcResponseLib.Client.NotConnect;
                }

                IpcMsgPackage msgPackage = new IpcMsgPackage();
                msgPackage.Head.P = aProtocol;
                msgPackage.Head.Pid = CurrentProcessId;
                // Interlocked.Increment keeps request ids unique across threads; the heartbeat
                // uses -1, which never collides with these positive ids.
                msgPackage.Head.Rid = Interlocked.Increment(ref _requestId);
                // Tells the receiver which protocol to reply on; R_Request on the far side of this
                // class uses RP as the protocol of its response.
                msgPackage.Head.RP = aResponseProtocol;
                // Route name for the receiver, per the comment above; an empty string is the
                // default.
                msgPackage.Head.RT = aRoute;
                msgPackage.Head.T = aMsgType;
                msgPackage.Data = aValue;

                //发送消息
                bool sendResult = Instance.SendMsg(msgPackage);
                // A failed send returns before any waiting, so nothing is left parked in the
                // response table for this request id.
                if (!sendResult)
                {
                    //发送消息失败，则返回失败，消息失败的原因记录日志
                    return IpcResponseLib.Client.SendMsgFail;
                }

                //无响应，直接退出
                //示例：
                //接收方收到此消息之后，不返回任何数据出来
                //所有的消息交互过程都是建立在Request/Response机制下的。所以接收方顶多在接收到消息之后，扫一眼消息确认不要的消息之后立即抛弃
                if (aMsgType == EIpcMsgType.RequestNoResponse)
                {
                    return IpcResponseLib.Client.NoResponse;
                }

                //等待响应，其实就是循环去监测一次IResponse是否有了响应
                IpcResponse response = null;

                bool result = false;
                // Any non-positive timeout is passed to WaitResponse as 0.
                if (aTimeout <= 0)
                {
                    result = _pipeResponseTable.WaitResponse(CurrentProcessId, msgPackage.Head.Rid, 0);
                }
                else
                {
                    result = _pipeResponseTable.WaitResponse(CurrentProcessId, msgPackage.Head.Rid, aTimeout);
                }

                // A false result from the wait is treated as a timeout; this includes the case
                // where a disconnect made ReleaseWaiters end the wait.
                if (!result)
                {
                    //等待响应超时
                    LogRegistry.SecondaryLog.Error("建立响应超时！");
                    return IpcResponseLib.Client.ResponseTimeout;
                }

                // TakeResponse uses the same (process id, request id) key the wait used, matching
                // the pair R_Response stores under.
                var respMsgData = _pipeResponseTable.TakeResponse(CurrentProcessId, msgPackage.Head.Rid);
                // An empty payload is reported separately from a payload that fails to
                // deserialize.
                if (respMsgData == null || respMsgData.Length == 0)
                {
                    //服务端没有响应自己
                    return IpcResponseLib.Client.ResponseDataIsNull;
                }

                response = ProtoSerializer.Deserialize<IpcResponse>(respMsgData);
                if (response == null)
                {
                    //没有响应相关类中的static IpcResponse属性中定义的模型
                    return IpcResponseLib.Client.ResponseDataIllegal;
                }

                //最终一条正常情况的消息处理结束
                return response;
            }
            catch (Exception ex)
            {
                // Any exception anywhere in the send, wait or deserialize path ends up as the
                // generic system error response.
                LogRegistry.SecondaryLog.Error("系统出错！", ex);
                return IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 连接成功事件
        /// </summary>
        public event Action ConnectedEvent;

        /// <summary>
        /// 断开连接时事件
        /// </summary>
        public event Action DisconnectedEvent;

        /// <summary>
        /// 接收信息事件
        /// </summary>
        public event Func<IpcMsgPackage, IpcResponse> ReceiveMsgEvent;


        /// <summary>
        /// 心跳时间默认5分钟
        /// </summary>
        private int _pulse_internal = 5 * 60 * 1000;
        /// <summary>
        /// 心跳
        /// </summary>
        private Timer _tmr_pulse = null;
        /// <summary>
        /// 开启发送心跳
        /// </summary>
        private void Start_Pulse()
        {
            // The timer is one-shot (period Timeout.Infinite), so at most one tick is pending and
            // T_Pulse is the one that schedules the next.
            try
            {
                if (_tmr_pulse == null)
                {
                    _tmr_pulse = new Timer(T_Pulse, null, _pulse_internal, Timeout.Infinite);
                }
                else
                {
                    // A later connect rearms the existing timer instead.
                    _tmr_pulse.Change(_pulse_internal, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Sends a Pulse package with request id -1 and no data when the link is up; it does not
        /// wait for a reply.
        /// </summary>
        private void T_Pulse(object obj)
        {
            try
            {
                if (Instance != null && Instance.IsConnected())
                {
                    IpcMsgPackage pulse = new IpcMsgPackage();
                    pulse.Head.P = EPipeProtocol.Pipe;//心跳只能用Pipe协议
                    pulse.Head.Pid = CurrentProcessId;
                    pulse.Head.Rid = -1;
                    pulse.Head.RP = EPipeProtocol.Pipe;//心跳只能用Pipe协议
                    pulse.Head.RT = string.Empty;
                    pulse.Head.T = EIpcMsgType.Pulse;
                    pulse.Data = null;//暂时无数据

                    Instance.SendMsg(pulse);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
            finally
            {
                // Rearming sits in finally so a failed send or exception still schedules the next
                // tick; with Instance null the chain stops.
                if (_tmr_pulse != null)
                {
                    if (Instance != null)
                    {
                        // The timer is re-armed after every tick. While the link is down a tick
                        // sends nothing, and heartbeats resume once the link is back.
                        _tmr_pulse.Change(_pulse_internal, Timeout.Infinite);
                    }
                }
            }
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="package"></param>
        private void Instance_ReceiveMsgEvent(IpcMsgPackage package)
        {
            try
            {
                // Null packages or headers from the combo are dropped silently.
                if (package == null || package.Head == null)
                {
                    return;
                }

                switch (package.Head.T)
                {
                    case EIpcMsgType.ACK_Request:
                        R_ACK_Request(package);
                        break;
                    case EIpcMsgType.Request:
                        R_Request(package);
                        break;
                    case EIpcMsgType.RequestNoResponse:
                        R_RequestNoResponse(package);
                        break;
                    case EIpcMsgType.Response:
                        R_Response(package);
                        break;
                    // Other types, such as Pulse or ACK_Response arriving here, are ignored.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// 握手成功事件信号
        /// </summary>
        /// <param name="aSemaName"></param>
        private void Instance_HandshakeSuccessEvent(string aSemaName)
        {
            try
            {
                // Named system semaphore with initial count 0 and maximum 1; the name comes from
                // the handshake, so another process using the same name can signal it and wake
                // Connect's wait.
                _connectedSignal = new Semaphore(0, 1, aSemaName);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// 断开服务端
        /// </summary>
        private void Instance_DisconnectEvent()
        {
            try
            {
                // Called before DisconnectedEvent so that SendMsg calls waiting on this process
                // id's entries are handled first.
                _pipeResponseTable.ReleaseWaiters(CurrentProcessId);

                if (DisconnectedEvent != null)
                {
                    // The handler is queued through ThreadHelper.Pool rather than invoked on the
                    // combo's event thread.
                    Prilarix.Common.ThreadHelper.Pool(Pool_DisconnectedEvent, nameof(Pool_DisconnectedEvent));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Stores the payload under the request id the server echoed back, which is what wakes the
        /// matching SendMsg wait; it is dropped if the link is already down.
        /// </summary>
        private void R_Response(IpcMsgPackage package)
        {
            try
            {
                //先校验连接状态
                if (Instance == null || !Instance.IsConnected()) { return; }

                //合法性校验
                if (package == null || package.Head == null) { return; }

                //响应结果的话，直接放入响应表等待
                _pipeResponseTable.StoreResponse(CurrentProcessId, package.Head.Rid, package.Data);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Handles a request from the server by asking ReceiveMsgEvent for an IpcResponse and
        /// sending it back as a Response package.
        /// </summary>
        private void R_Request(IpcMsgPackage package)
        {
            try
            {
                //先校验连接状态
                if (Instance == null || !Instance.IsConnected()) { return; }

                //合法性校验
                if (package == null || package.Head == null) { return; }


                //我本身是客户端，但是收到一个请求消息，客户端应该如何做呢？
                //只有在特殊情况下，客户端才能是接收请求的角色
                //示例，可以建立多个命名管道之间的连接
                //定向调用请根据Request路由执行上层程序给定的逻辑，记录一下PID

                IpcResponse response = new IpcResponse();

                if (ReceiveMsgEvent != null)
                {
                    try
                    {
                        response = ReceiveMsgEvent(package);
                    }
                    catch (Exception ex)
                    {
                        // A throwing handler still produces a reply, carrying the system error
                        // response.
                        response = IpcResponseLib.System.Error;
                        LogRegistry.SecondaryLog.Error("", ex);
                    }
                }

                //直接发送响应消息
                var rsp = new IpcMsgPackage();
                // The reply goes out on the protocol the request asked for in RP.
                rsp.Head.P = package.Head.RP;
                rsp.Head.Pid = CurrentProcessId;
                // Echoing the request id lets the sender's response table match this reply to its
                // waiting call.
                rsp.Head.Rid = package.Head.Rid;
                rsp.Head.RP = package.Head.RP;
                // The route name is echoed unchanged.
                rsp.Head.RT = package.Head.RT;
                rsp.Head.T = EIpcMsgType.Response;
                // The IpcResponse is serialized with ProtoSerializer, the same format SendMsg
                // deserializes on its side.
                rsp.Data = ProtoSerializer.Serialize<IpcResponse>(response);

                Instance.SendMsg(rsp);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Same handler call as R_Request, but its return value is discarded and nothing is sent
        /// back.
        /// </summary>
        private void R_RequestNoResponse(IpcMsgPackage package)
        {
            try
            {
                //先校验连接状态
                if (Instance == null || !Instance.IsConnected()) { return; }

                //合法性校验
                if (package == null || package.Head == null) { return; }

                if (ReceiveMsgEvent != null)
                {
                    try
                    {
                        ReceiveMsgEvent(package);
                    }
                    catch (Exception ex)
                    {
                        LogRegistry.SecondaryLog.Error("", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Answers an ACK_Request with an empty ACK_Response over the pipe so the peer's wait, as
        /// in the example below, does not time out.
        /// </summary>
        private void R_ACK_Request(IpcMsgPackage package)
        {
            try
            {
                //先校验连接状态
                if (Instance == null || !Instance.IsConnected()) { return; }

                //合法性校验
                if (package == null || package.Head == null) { return; }

                //示例：
                //PIPE1的PIPE客户端向自己的PIPE1的PIPE服务端发送一条PING消息，接到此消息后，如果不进行响应，那么随后自己的PIPE1的PIPE客户端会倒计时超时！
                //创建响应
                IpcMsgPackage response = new IpcMsgPackage();
                response.Head.P = EPipeProtocol.Pipe;
                response.Head.Pid = CurrentProcessId;
                // The ACK reply takes a new id from the shared counter instead of echoing the
                // incoming Rid, so each ACK also advances the ids SendMsg uses.
                response.Head.Rid = Interlocked.Increment(ref _requestId);
                response.Head.RP = EPipeProtocol.Pipe;
                response.Head.RT = string.Empty;
                response.Head.T = EIpcMsgType.ACK_Response;
                response.Data = null;

                //发送响应
                Instance.SendMsg(response);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("", ex);
            }
        }

        /// <summary>
        /// Runs through ThreadHelper.Pool from Connect; with no subscribers it does nothing.
        /// </summary>
        private void Pool_ConnectedEvent()
        {
            ConnectedEvent?.Invoke();
        }

        /// <summary>
        /// Runs through ThreadHelper.Pool from Instance_DisconnectEvent, which queues it only when
        /// at least one handler was attached at that moment.
        /// </summary>
        private void Pool_DisconnectedEvent()
        {
            DisconnectedEvent?.Invoke();
        }
    }
}
