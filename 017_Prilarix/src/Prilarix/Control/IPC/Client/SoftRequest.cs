/*
 * Sends requests and notifications over a pipe to another process and returns the outcome as an
 * IpcResult. Each method gets a client from IpcClient.GetPipeClient and looks up a string by
 * numeric id in Strings.StringTable. It passes both, with an optional payload, EPipeProtocol.Pipe
 * and a timeout, to one of the BaseRequest helpers. Methods that expect typed data use
 * ClientRequestAs or ClientRequestBytesAs and return IpcResult<T>; the others return a plain
 * IpcResult. Except for Exit, every method turns any exception into a Failure result with Code -1
 * after logging a message specific to that method. The class keeps no state of its own, so the
 * shown code needs no particular order of calls.
 */
using Prilarix.IPC;
using System;
using static Logging.LogRegistry;

namespace Prilarix.Control.IPC.Client
{
    /// <summary>
    /// 本软件请求的相关接口
    /// </summary>
    public class SoftRequest
    {
        /// <summary>
        /// 添加开机启动客户端
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult AddAutoRun(ReqAddAutoRun aPostData)
        {
            // The try covers getting the pipe client, looking up the text and sending the request.
            // A failure in any of these steps gives the same Failure result instead of reaching
            // the caller.
            try
            {
                // ClientRequest sends the caller's aPostData with a fixed timeout of 0. This
                // method has no timeout parameter, unlike the Check methods, which pass on the
                // caller's value.
                return BaseRequest.ClientRequest(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264202),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // The log text id is different in each method (265490 here), so a log entry shows
                // which operation failed. The exception object is logged along with it.
                SecondaryLog.Error(Strings.StringTable.GetText(265490), e);
                // No exception escapes this method. Callers always get a result, and on failure
                // its Status is Failure and its Code is -1, so callers must check Status instead
                // of expecting an exception.
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374),
                };
            }
        }
        
        /// <summary>
        /// 添加开机启动
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult AddStartup(ReqAddStartup aPostData)
        {
            // Works the same way as AddAutoRun but takes a ReqAddStartup payload and uses its own
            // text ids for the request (264242) and the log entry (265514).
            try
            {
                // Uses ClientRequest with a timeout of 0, like AddAutoRun. Whatever result
                // BaseRequest returns is passed back unchanged.
                return BaseRequest.ClientRequest(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264242),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // This log text (265514) belongs only to AddStartup, so a failure here can be told
                // apart from an AddAutoRun failure in the log.
                SecondaryLog.Error(Strings.StringTable.GetText(265514), e);
                // Desc uses text id 263374, which every failure branch in this class shares. Desc
                // alone therefore cannot identify the failed operation; the log entry written just
                // above can.
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 绑定此客户端
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult BindingGuest()
        {
            // BindingGuest takes no arguments. Only the looked-up text and the transport settings
            // are sent.
            try
            {
                // ClientNotifyBytes gets a null payload, so none of the caller's data is sent. The
                // same shape appears in Activated, GotoWindow, ShowAccPage, ShowHomePage and Exit.
                return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264282),
                    null,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // The exception is logged with text 265538 and then swallowed, so the caller only
                // sees the Failure result built below.
                SecondaryLog.Error(Strings.StringTable.GetText(265538), e);
                // The result is built the same way as in the other failure branches, so a caller
                // can treat a Code of -1 as a local exception and not as a reply from the pipe.
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 更改应用账号信息
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult ChangeAppAcc(ReqChangeAppAcc aPostData)
        {
            // Unlike AddAutoRun, ChangeAppAcc sends its payload through ClientNotify and not
            // ClientRequest. Its return value is whatever IpcResult that helper produces.
            try
            {
                // The ReqChangeAppAcc payload is passed through without checks, with a timeout of
                // 0. A null aPostData goes to BaseRequest as it is.
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264326),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 265566 before returning the shared Failure result.
                SecondaryLog.Error(Strings.StringTable.GetText(265566), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 是否添加开机启动客户端
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <param name="aTimeout">超时时间（为0默认10秒）</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult<ResCheckIsAutoRun> CheckIsAutoRun(ReqCheckIsAutoRun aPostData, int aTimeout = 0)
        {
            // CheckIsAutoRun is one of the methods that let the caller set the timeout.
            try
            {
                // aTimeout is passed on unchanged. CheckIsAutoRun(req) sends 0, and
                // CheckIsAutoRun(req, 5000) sends 5000. How 0 and the unit are read is decided
                // inside BaseRequest.
                return BaseRequest.ClientRequestAs<ResCheckIsAutoRun>(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264370),
                    aPostData,
                    EPipeProtocol.Pipe,
                    aTimeout);
            }
            catch (Exception e)
            {
                // Log text 265594 marks failures of this check.
                SecondaryLog.Error(Strings.StringTable.GetText(265594), e);
                // The typed failure result sets only Status, Code and Desc. Any other member of
                // IpcResult<ResCheckIsAutoRun> keeps the value its initialization gives it.
                return new IpcResult<ResCheckIsAutoRun>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 是否添加开机启动
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <param name="aTimeout">超时时间（为0默认10秒）</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult<ResCheckIsStartup> CheckIsStartup(ReqCheckIsStartup aPostData, int aTimeout = 0)
        {
            // Works like CheckIsAutoRun, but asks with ReqCheckIsStartup and gets back
            // ResCheckIsStartup.
            try
            {
                // ClientRequestAs<ResCheckIsStartup> returns the typed result directly; no
                // conversion happens in this method.
                return BaseRequest.ClientRequestAs<ResCheckIsStartup>(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264418),
                    aPostData,
                    EPipeProtocol.Pipe,
                    aTimeout);
            }
            catch (Exception e)
            {
                // Uses log text 265626, which is different from CheckIsAutoRun's 265594.
                SecondaryLog.Error(Strings.StringTable.GetText(265626), e);
                // On failure, the typed result carries the same Status, Code -1 and Desc as every
                // other branch.
                return new IpcResult<ResCheckIsStartup>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 删除开机启动客户端
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult DeleteAutoRun(ReqDeleteAutoRun aPostData)
        {
            // Has the same structure as AddAutoRun: a ReqDeleteAutoRun payload, ClientRequest and
            // a fixed timeout of 0.
            try
            {
                // The request text id 264466 is the only thing in this call that differs from
                // AddAutoRun's call, apart from the payload type.
                return BaseRequest.ClientRequest(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264466),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs failures with text 265658.
                SecondaryLog.Error(Strings.StringTable.GetText(265658), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 删除开机启动
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult DeleteStartup(ReqDeleteStartup aPostData)
        {
            // The delete counterpart of AddStartup, again sent through ClientRequest with a
            // timeout of 0.
            try
            {
                // Sends the ReqDeleteStartup payload with request text 264512.
                return BaseRequest.ClientRequest(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264512),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Log text 265688 identifies a failure of this method.
                SecondaryLog.Error(Strings.StringTable.GetText(265688), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }

        /// <summary>
        /// 客户端已激活
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult Activated()
        {
            // Activated sends no payload and has no timeout parameter.
            try
            {
                // A null payload goes through ClientNotifyBytes with request text 263314. Its log
                // text, 263352, is close to the shared failure text 263374 in number, but the two
                // are separate entries.
                return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(263314),
                    null,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 263352 and then falls through to the shared Failure result.
                SecondaryLog.Error(Strings.StringTable.GetText(263352), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 是否存在已安装的应用软件
        /// </summary>
        /// <param name="aPostData">请求参数</param>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult<ResExistOpenApp> ExistOpenApp(ReqExistOpenApp aPostData, int aTimeout = 0)
        {
            // ExistOpenApp takes a payload and a caller-chosen timeout, and it returns typed data.
            try
            {
                // ClientRequestAs<ResExistOpenApp> gets aTimeout unchanged, so a default call
                // sends 0.
                return BaseRequest.ClientRequestAs<ResExistOpenApp>(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264558),
                    aPostData,
                    EPipeProtocol.Pipe,
                    aTimeout);
            }
            catch (Exception e)
            {
                // Log text 265718 marks failures of this query.
                SecondaryLog.Error(Strings.StringTable.GetText(265718), e);
                // Status Failure and Code -1 on this typed result mean an exception was caught
                // here, not that the request came back negative.
                return new IpcResult<ResExistOpenApp>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult<ResGetLoginInfo> GetLoginInfo(int aTimeout = 0)
        {
            // GetLoginInfo sends no request data and takes only a timeout.
            try
            {
                // ClientRequestBytesAs is the typed counterpart of ClientNotifyBytes here: the
                // payload is null, and the reply is returned as IpcResult<ResGetLoginInfo>.
                return BaseRequest.ClientRequestBytesAs<ResGetLoginInfo>(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264602),
                    null,
                    EPipeProtocol.Pipe,
                    aTimeout);
            }
            catch (Exception e)
            {
                // Logs with text 265746.
                SecondaryLog.Error(Strings.StringTable.GetText(265746), e);
                // Callers must check Status before using any login data on the result, because
                // this branch fills in nothing beyond Status, Code and Desc.
                return new IpcResult<ResGetLoginInfo>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 切换并打开应用
        /// </summary>
        /// <param name="aPostData">请求参数</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult GotoApp(ReqGotoApp aPostData)
        {
            // GotoApp sends its ReqGotoApp payload through ClientRequest with a fixed timeout of
            // 0.
            try
            {
                // Request text 264646 goes together with the caller's payload.
                return BaseRequest.ClientRequest(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264646),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Log text 265774 identifies failures of this call.
                SecondaryLog.Error(Strings.StringTable.GetText(265774), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 切换到此客户端
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult GotoWindow()
        {
            // GotoWindow takes no input; only the looked-up text 263402 goes through
            // ClientNotifyBytes.
            try
            {
                // The payload is null and the timeout is 0, the same as in Activated and
                // BindingGuest.
                return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(263402),
                    null,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 263442 before returning the shared Failure result.
                SecondaryLog.Error(Strings.StringTable.GetText(263442), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 支付成功时请求
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult PayComplete(ReqPayComplete aPostData)
        {
            // PayComplete sends its payload through ClientNotify, like ChangeAppAcc, UpdateAppAcc
            // and AppLoadComplete.
            try
            {
                // ReqPayComplete goes with request text 264060 and a timeout of 0.
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264060),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Log text 265298 marks failures of this call.
                SecondaryLog.Error(Strings.StringTable.GetText(265298), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 切换到页面
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult ShowPaymentWindow(ReqShowPaymentWindow aPostData)
        {
            // ShowPaymentWindow also uses ClientNotify with the caller's payload.
            try
            {
                // Sends request text 264102 with the ReqShowPaymentWindow payload and a timeout of
                // 0.
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264102),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 265324.
                SecondaryLog.Error(Strings.StringTable.GetText(265324), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 退出程序
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult Exit()
        {
            // Exit has no try/catch. An exception from GetPipeClient, GetText or ClientNotifyBytes
            // reaches the caller instead of becoming a Failure result with Code -1, so callers of
            // Exit must handle exceptions themselves.
            return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                Strings.StringTable.GetText(264906),
                null,
                EPipeProtocol.Pipe,
                0);
        }
        
        /// <summary>
        /// 显示账号页面
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult ShowAccPage()
        {
            // ShowAccPage sends no payload.
            try
            {
                // Uses ClientNotifyBytes with a null payload and request text 264680.
                return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264680),
                    null,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 265792 before the shared Failure result.
                SecondaryLog.Error(Strings.StringTable.GetText(265792), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 显示首页
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult ShowHomePage()
        {
            // ShowHomePage has the same shape as ShowAccPage and differs only in its text ids.
            try
            {
                // Request text 264722 goes with a null payload and a timeout of 0.
                return BaseRequest.ClientNotifyBytes(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264722),
                    null,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Log text 265818 tells this failure apart from ShowAccPage's 265792.
                SecondaryLog.Error(Strings.StringTable.GetText(265818), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 更新应用账号信息
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult UpdateAppAcc(ReqUpdateAppAcc aPostData)
        {
            // UpdateAppAcc sends its ReqUpdateAppAcc payload through ClientNotify, the same as
            // ChangeAppAcc but with its own text id.
            try
            {
                // Sends request text 264766 with a timeout of 0.
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264766),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Logs with text 265846.
                SecondaryLog.Error(Strings.StringTable.GetText(265846), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        
        /// <summary>
        /// 软件区域加载完成
        /// </summary>
        /// <param name="aPostData">请求数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult AppLoadComplete(ReqAppLoadComplete aPostData)
        {
            // AppLoadComplete passes its ReqAppLoadComplete payload to ClientNotify.
            try
            {
                // Sends request text 264810 with a timeout of 0, and the helper's result comes
                // back unchanged.
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264810),
                    aPostData,
                    EPipeProtocol.Pipe,
                    0);
            }
            catch (Exception e)
            {
                // Log text 265874 marks failures of this call.
                SecondaryLog.Error(Strings.StringTable.GetText(265874), e);
                return new IpcResult()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
        

        /// <summary>
        /// 获取命令行启动代码
        /// </summary>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcResult<ResGetStartParam> GetStartParam(int aTimeout = 0)
        {
            // GetStartParam works like GetLoginInfo: no request data, a caller-chosen timeout and
            // a typed reply.
            try
            {
                // ClientRequestBytesAs<ResGetStartParam> gets a null payload and aTimeout
                // unchanged.
                return BaseRequest.ClientRequestBytesAs<ResGetStartParam>(IpcClient.GetPipeClient(),
                    Strings.StringTable.GetText(264860),
                    null,
                    EPipeProtocol.Pipe,
                    aTimeout);
            }
            catch (Exception e)
            {
                // Logs with text 265908, the last of the per-method log ids in this class.
                SecondaryLog.Error(Strings.StringTable.GetText(265908), e);
                // The typed failure result follows the same rule as every other branch except
                // Exit: Status Failure, Code -1 and the shared description.
                return new IpcResult<ResGetStartParam>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.GetText(263374)
                };
            }
        }
    }
}
