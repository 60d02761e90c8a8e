/*
 * Wraps a named-pipe client connection with request/response correlation, a periodic keep-alive
 * and dispatch of server-initiated messages. Connect creates the underlying IPipeClient on first
 * use and wires its disconnect, receive and handshake callbacks. When the handshake produced a
 * semaphore, Connect waits on it, then arms the pulse timer and raises ConnectedEvent on the
 * thread pool. SendMsg stamps each outgoing package with this process id and a fresh request id,
 * then blocks in the ResponseCorrelator until OnReceiveMsg routes the matching Response through
 * HandleResponse. Incoming Request packages are answered through ReceiveMsgEvent, and a disconnect
 * calls the correlator's CancelPending for this process before DisconnectedEvent fires.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Logging;
using Messages = Resources.Messages;

using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using Serialization;

using Transport.Correlation;
using BackgroundWork;
using Bootstrap;

namespace Prilarix.IPC
{
    /// <summary>
    /// Holds one IPipeClient plus state shared by callers and transport callbacks; only _requestId
    /// is updated with Interlocked, and the other fields use plain reads and writes.
    /// </summary>
    public class PipeClient
    {
        /// <summary>
        /// Shared by SendMsg and HandleAckRequest; Interlocked.Increment makes the first id 1 and
        /// keeps ids distinct across threads within this instance, while the keep-alive uses -1,
        /// outside the positive ids handed out here.
        /// </summary>
        private long _requestId;

        /// <summary>
        /// Cached id where 0 means not yet read: the first GetProcessId call fetches it from
        /// Process.GetCurrentProcess and later calls reuse it, both in outgoing heads and as half
        /// of the correlator key.
        /// </summary>
        private int _processId;
        private int GetProcessId()
        {
            if (_processId == 0)
            {
                _processId = Process.GetCurrentProcess().Id;
            }
            return _processId;
        }

        private string _serverName;
        private string GetServerName()
        {
            return _serverName;
        }
        private void SetServerName(string value)
        {
            _serverName = value;
        }
        private bool _autoReconnect;
        private bool GetAutoReconnect()
        {
            return _autoReconnect;
        }
        private void SetAutoReconnect(bool value)
        {
            _autoReconnect = value;
        }
        private bool _pulse;
        private bool GetPulse()
        {
            return _pulse;
        }
        private void SetPulse(bool value)
        {
            _pulse = value;
        }

        /// <summary>
        /// Keyed by process id and request id: SendMsg waits on and takes entries, HandleResponse
        /// fills them, and OnDisconnect cancels this process's entries.
        /// </summary>
        private ResponseCorrelator _responseCorrelator;

        /// <summary>
        /// Set only by OnHandshakeSuccess and disposed at the start of each Connect; when present
        /// after Instance.Connect, waiting on it decides the connect result.
        /// </summary>
        private Semaphore _handshakeSemaphore;
        private Semaphore GetHandshakeSemaphore()
        {
            return _handshakeSemaphore;
        }
        private void SetHandshakeSemaphore(Semaphore value)
        {
            _handshakeSemaphore = value;
        }

        private IPipeClient _instance;

        /// <summary>
        /// An IPipeClient assigned here before Connect is used as is: Connect subscribes its own
        /// handlers only to the PipeClientCombo it creates when Instance is null.
        /// </summary>
        public IPipeClient Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public event Action ConnectedEvent;

        public event Action DisconnectedEvent;

        /// <summary>
        /// Handler for server-initiated Request and RequestNoResponse packages; as a multicast
        /// Func, only the last subscriber's return value is kept.
        /// </summary>
        public event Func<IpcMsgPackage, IpcResponse> ReceiveMsgEvent;

        #region 构造函数

        /// <summary>
        /// 构建命名管道客户端
        /// </summary>
        /// <param name="aServerName">连接服务器地址</param>
        /// <param name="aAutoReconnect">客户端断开时是否自动尝试重连</param>
        /// <param name="aPulse">是否允许向服务器发送脉冲包</param>
        public PipeClient(string aServerName, bool aAutoReconnect = false, bool aPulse = true)
        {
            StartupGuard.Initialize();
            _responseCorrelator = new ResponseCorrelator();

            // Keep-alive period in milliseconds: 300000 is five minutes, and the class shows no
            // way to change it.
            _pulseInterval = 300000;

            SetServerName(aServerName);
            SetAutoReconnect(aAutoReconnect);
            SetPulse(aPulse);
        }
        #endregion

        #region Connect 连接
        /// <summary>
        /// 同步连接到服务器
        /// </summary>
        /// <param name="aTimeout">连接到服务器后，等待服务器响应超时时间，0为永久</param>
        /// <returns>是否操作成功</returns>
        public bool Connect(int aTimeout = 300000)
        {
            // Returns false without throwing on an empty server name or any exception. With
            // aTimeout 5000, Instance.Connect gets 5000, and if a handshake semaphore exists
            // afterwards the result is replaced by whether it is signalled within another 5000 ms,
            // so the total wait can approach twice the timeout.
            try
            {
                if (string.IsNullOrEmpty(GetServerName()))
                {
                    Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(0));
                    return false;
                }
                if (Instance == null)
                {
                    Instance = new PipeClientCombo(GetServerName(), GetAutoReconnect());
                    Instance.DisconnectEvent += OnDisconnect;
                    Instance.ReceiveMsgEvent += OnReceiveMsg;
                    Instance.HandshakeSuccessEvent += OnHandshakeSuccess;
                }
                // Disposing the previous connection's semaphore first means a leftover one cannot
                // decide this attempt; only one created by OnHandshakeSuccess during
                // Instance.Connect is waited on.
                if (GetHandshakeSemaphore() != null)
                {
                    GetHandshakeSemaphore().Dispose();
                    SetHandshakeSemaphore(null);
                }
                bool blRet = Instance.Connect(aTimeout);
                // Without a handshake semaphore the result of Instance.Connect stands alone; with
                // one, aTimeout 0 waits with no limit.
                if (GetHandshakeSemaphore() != null)
                {
                    if (aTimeout == 0)
                    {
                        blRet = GetHandshakeSemaphore().WaitOne();
                    }
                    else
                    {
                        blRet = GetHandshakeSemaphore().WaitOne(aTimeout);
                    }
                }

                // Pulse and ConnectedEvent follow only a successful connect; the event runs on a
                // thread-pool thread, so its subscribers do not delay the return of Connect.
                if (blRet)
                {
                    if (GetPulse())
                    {
                        StartPulse();
                    }

                    BackgroundRunner.RunOnThreadPool(NotifyConnected, "");
                }
                return blRet;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(58), e);
                return false;
            }
        }

        /// <summary>
        /// Only the underlying client is closed: Instance stays set, so a later Connect reuses it
        /// with its handlers already attached, and errors are logged rather than thrown.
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
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(76), e);
            }
        }
        #endregion

        #region IsConnected() 是否连接
        /// <summary>
        /// 是否已连接到服务器
        /// </summary>
        /// <returns>是否操作成功</returns>
        public bool IsConnected()
        {
            // Reports false both when no client has been created yet and when the check throws.
            try
            {
                if (Instance != null)
                {
                    return Instance.IsConnected();
                }
                return false;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(90), e);
                return false;
            }
        }
        #endregion

        #region SendMsg 发送请求消息
        /// <summary>
        /// 发送请求消息并同步等待服务器响应
        /// </summary>
        /// <param name="aMsgType">消息类型</param>
        /// <param name="aValue">消息内容，当消息类型为Request时，服务端自行根据业务逻辑解析</param>
        /// <param name="aRoute">路由地址</param>
        /// <param name="aTimeout">超时时间</param>
        /// <returns>服务器响应消息（客户端内置响应类型IpcResponseLib.Client和框架响应类型IpcResponseLib.System）</returns>
        public IpcResponse SendMsg(EIpcMsgType aMsgType, byte[] aValue, string aRoute = "", int aTimeout = 0,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, EPipeProtocol aResponseProtocol = EPipeProtocol.Pipe)
        {
            // Failures come back as IpcResponseLib values instead of exceptions: NotConnect,
            // SendMsgFail, NoResponse for RequestNoResponse with no wait at all, ResponseTimeout,
            // ResponseDataIsNull for null or empty bytes, ResponseDataIllegal when deserializing
            // yields null, and System.Error for anything thrown.
            try
            {
                if (!IsConnected())
                {
                    return IpcResponseLib.Client.NotConnect;
                }

                //发送请求
                IpcMsgPackage sendMsgPackage = new IpcMsgPackage();
                sendMsgPackage.Head.P = aProtocol;
                sendMsgPackage.Head.Pid = GetProcessId();
                // Pid and Rid together identify the reply in the correlator; for example, the
                // third SendMsg on a fresh instance sends Rid 3 unless HandleAckRequest has taken
                // ids in between.
                sendMsgPackage.Head.Rid = Interlocked.Increment(ref _requestId);
                // RP tells the server which protocol to reply on; HandleRequest mirrors this by
                // sending its Response over the incoming request's RP.
                sendMsgPackage.Head.RP = aResponseProtocol;
                sendMsgPackage.Head.RT = aRoute;
                sendMsgPackage.Head.T = aMsgType;
                sendMsgPackage.Data = aValue;
                if (!Instance.SendMsg(sendMsgPackage))
                {
                    return IpcResponseLib.Client.SendMsgFail;
                }

                if (aMsgType == EIpcMsgType.RequestNoResponse)
                {
                    return IpcResponseLib.Client.NoResponse;
                }

                //接收响应
                bool blRes = false;
                // Any non-positive timeout is passed to the correlator as 0, so -1 and 0 behave
                // the same here.
                if (aTimeout <= 0)
                {
                    blRes = _responseCorrelator.WaitForResponse(GetProcessId(), sendMsgPackage.Head.Rid, 0);
                }
                else
                {
                    blRes = _responseCorrelator.WaitForResponse(GetProcessId(), sendMsgPackage.Head.Rid, aTimeout);
                }
                if (!blRes)
                {
                    Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(116));
                    return IpcResponseLib.Client.ResponseTimeout;
                }
                // The payload is taken only after a successful wait, using the same process id and
                // request id pair that the wait used.
                byte[] byRes = _responseCorrelator.TakeResponse(GetProcessId(), sendMsgPackage.Head.Rid);
                if (byRes == null || byRes.Length == 0)
                {
                    return IpcResponseLib.Client.ResponseDataIsNull;
                }
                IpcResponse ipcRes = ProtoSerializer.Deserialize<IpcResponse>(byRes);
                if (ipcRes == null)
                {
                    return IpcResponseLib.Client.ResponseDataIllegal;
                }
                else
                {
                    return ipcRes;
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(168), e);
                return IpcResponseLib.System.Error;
            }
        }
        #endregion

        #region ---------------- 脉冲代码 ----------------
        private int _pulseInterval;

        private Timer _pulseTimer;

        /// <summary>
        /// 启动脉冲消息
        /// </summary>
        private void StartPulse()
        {
            try
            {
                // Runs after each successful Connect.
                if (_pulseTimer == null)
                {
                    // One-shot timer with a period of -1. It is rearmed from OnPulseTimer after
                    // every tick; while the link is down a tick sends nothing. _pulseTimer is
                    // never reset to null, so a later Connect does not create a new timer.
                    _pulseTimer = new Timer(OnPulseTimer, null, _pulseInterval, -1);
                }
                else
                {
                    // A later Connect rearms the existing timer instead.
                    _pulseTimer.Change(_pulseInterval, -1);
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(186), e);
            }
        }

        /// <summary>
        /// Pulse heads carry Rid -1 and no data, and no reply is awaited, so pulses never touch the
        /// correlator.
        /// </summary>
        private void OnPulseTimer(object o)
        {
            try
            {
                if (Instance != null && Instance.IsConnected())
                {
                    IpcMsgPackage sendPackage = new IpcMsgPackage();
                    sendPackage.Head.P = EPipeProtocol.Pipe;
                    sendPackage.Head.Pid = GetProcessId();
                    sendPackage.Head.Rid = -1;
                    sendPackage.Head.RP = EPipeProtocol.Pipe;
                    sendPackage.Head.RT = string.Empty;
                    sendPackage.Head.T = EIpcMsgType.Pulse;
                    sendPackage.Data = null;
                    Instance.SendMsg(sendPackage);
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(186), e);
            }
            finally
            {
                // Rearming happens in finally, so a failed send does not stop the pulse, and a
                // link that drops and comes back (also by auto-reconnect) gets pulses again.
                if (_pulseTimer != null && Instance != null)
                {
                    _pulseTimer.Change(_pulseInterval, -1);
                }
            }
        }
        #endregion

        #region ---------------- 服务器消息处理 ----------------
        /// <summary>
        /// Pulse, ACK_Response and any other types fall through the switch and are dropped; null
        /// packages or heads are ignored.
        /// </summary>
        private void OnReceiveMsg(IpcMsgPackage o)
        {
            try
            {
                if (o == null || o.Head == null) { return; }
                switch (o.Head.T)
                {
                    case EIpcMsgType.ACK_Request:
                        HandleAckRequest(o);
                        break;
                    case EIpcMsgType.Request:
                        HandleRequest(o);
                        break;
                    case EIpcMsgType.RequestNoResponse:
                        HandleRequestNoResponse(o);
                        break;
                    case EIpcMsgType.Response:
                        HandleResponse(o);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(220), e);
            }
        }

        /// <summary>
        /// Creates a named system semaphore with initial count 0 and maximum 1, named by the string
        /// supplied on handshake, so Connect blocks until whatever opens that name releases it.
        /// </summary>
        private void OnHandshakeSuccess(string o)
        {
            try
            {
                SetHandshakeSemaphore(new Semaphore(0, 1, o));
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(278), e);
            }
        }

        /// <summary>
        /// CancelPending runs before any notification, and DisconnectedEvent is raised on the
        /// thread pool so the transport's callback does not wait on subscribers.
        /// </summary>
        private void OnDisconnect()
        {
            try
            {
                _responseCorrelator.CancelPending(GetProcessId());
                if (DisconnectedEvent != null)
                {
                    BackgroundRunner.RunOnThreadPool(NotifyDisconnected, Messages.YOgxKZExxS(348));
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(406), e);
            }
        }

        /// <summary>
        /// Responses arriving while the link reports down are dropped, and the payload is stored
        /// unparsed; SendMsg deserializes it after taking it.
        /// </summary>
        private void HandleResponse(IpcMsgPackage o)
        {
            try
            {
                if (Instance == null || !Instance.IsConnected()) { return; }
                if (o == null || o.Head == null) { return; }
                _responseCorrelator.SetResponse(GetProcessId(), o.Head.Rid, o.Data);
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(464), e);
            }
        }

        /// <summary>
        /// The reply copies Rid and RT from the request so the server can pair it; with no
        /// subscriber an empty IpcResponse is sent, and a subscriber that throws yields
        /// System.Error, all serialized with ProtoSerializer to match SendMsg's Deserialize.
        /// </summary>
        private void HandleRequest(IpcMsgPackage o)
        {
            try
            {
                if (Instance == null || !Instance.IsConnected()) { return; }
                if (o == null || o.Head == null) { return; }
                IpcResponse handleIpcRes = new IpcResponse();
                if (ReceiveMsgEvent != null)
                {
                    try
                    {
                        handleIpcRes = ReceiveMsgEvent(o);
                    }
                    catch (Exception e)
                    {
                        handleIpcRes = IpcResponseLib.System.Error;
                        Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(494), e);
                    }
                }
                IpcMsgPackage sendMsgPackage = new IpcMsgPackage();
                sendMsgPackage.Head.P = o.Head.RP;
                sendMsgPackage.Head.Pid = GetProcessId();
                sendMsgPackage.Head.Rid = o.Head.Rid;
                sendMsgPackage.Head.RP = o.Head.RP;
                sendMsgPackage.Head.RT = o.Head.RT;
                sendMsgPackage.Head.T = EIpcMsgType.Response;
                sendMsgPackage.Data = ProtoSerializer.Serialize(handleIpcRes);
                Instance.SendMsg(sendMsgPackage);
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(540), e);
            }
        }

        /// <summary>
        /// Runs the same subscriber call as HandleRequest, with the same System.Error substitution,
        /// but sends nothing back.
        /// </summary>
        private void HandleRequestNoResponse(IpcMsgPackage o)
        {
            try
            {
                if (Instance == null || !Instance.IsConnected()) { return; }
                if (o == null || o.Head == null) { return; }
                IpcResponse handleIpcRes = new IpcResponse();
                if (ReceiveMsgEvent != null)
                {
                    try
                    {
                        handleIpcRes = ReceiveMsgEvent(o);
                    }
                    catch (Exception e)
                    {
                        handleIpcRes = IpcResponseLib.System.Error;
                        Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(494), e);
                    }
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(540), e);
            }
        }

        /// <summary>
        /// Answers with an empty ACK_Response that takes a new id from the shared counter instead
        /// of echoing the incoming Rid, so each ACK moves later SendMsg ids on by one.
        /// </summary>
        private void HandleAckRequest(IpcMsgPackage o)
        {
            try
            {
                if (Instance == null || !Instance.IsConnected()) { return; }
                if (o == null || o.Head == null) { return; }
                IpcMsgPackage sendMsgPackage = new IpcMsgPackage();
                sendMsgPackage.Head.P = EPipeProtocol.Pipe;
                sendMsgPackage.Head.Pid = GetProcessId();
                sendMsgPackage.Head.Rid = Interlocked.Increment(ref _requestId);
                sendMsgPackage.Head.RP = EPipeProtocol.Pipe;
                sendMsgPackage.Head.RT = string.Empty;
                sendMsgPackage.Head.T = EIpcMsgType.ACK_Response;
                sendMsgPackage.Data = null;
                Instance.SendMsg(sendMsgPackage);
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog4NetLog().Error(Messages.YOgxKZExxS(568), e);
            }
        }
        #endregion

        #region ---------------- 通知代码 ----------------
        /// <summary>
        /// Thread-pool target queued by Connect; the event is checked for null when it runs, since
        /// subscribers may have changed after queuing.
        /// </summary>
        private void NotifyConnected()
        {
            if (ConnectedEvent != null)
            {
                ConnectedEvent();
            }
        }

        /// <summary>
        /// Thread-pool target queued by OnDisconnect; the null check repeats here because
        /// subscribers may leave between queuing and running.
        /// </summary>
        private void NotifyDisconnected()
        {
            if (DisconnectedEvent != null)
            {
                DisconnectedEvent();
            }
        }
        #endregion

    }
}
