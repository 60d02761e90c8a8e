/*
 * Sends commands from this process to the main software over a pipe, with one public method per
 * ReqSoftMsgType value. Each method gets the pipe from IpcClient.GetClientPipe() and passes it,
 * with a message type, an optional payload, EPipeProtocol.Pipe and a timeout, to a BaseRequest
 * helper. It returns that helper's IpcResult unchanged. The helper picks the style: ClientRequest
 * for plain requests, ClientNotify or ClientNotifyRaw for notifications (Raw when no payload is
 * sent), and the Typed variants when a Res body is expected. The class has no fields, so calls
 * share only what GetClientPipe supplies.
 */
using System;

using Prilarix.IPC.Enums;
using Prilarix.IPC.Helpers;
using Prilarix.IPC.Model;
using log4net;
using Logging;

namespace Prilarix.IPC.Client
{
    /// <summary>
    /// 向软件发送消息的类
    /// </summary>
    public class SoftRequest
    {
        #region 发送基本请求

        /// <summary>
        /// 设置开机自动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult AddAutoRun(ReqAddAutoRun aPostData)
        {
            // Any exception thrown while the pipe is fetched or the request is sent is caught
            // here, so a caller only ever gets back an IpcResult and never has to handle the
            // exception itself.
            try
            {
                // The timeout is fixed at 0 here, unlike the Check, Exist and Get methods, which
                // pass their aTimeout parameter through. The payload is handed to ClientRequest as
                // given, and the helper's result is returned as is.
                return BaseRequest.ClientRequest(IpcClient.GetClientPipe(), ReqSoftMsgType.AddAutoRun, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                // The exception is written to the log in full because the returned result holds
                // only a fixed message and none of the exception's details.
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                // The failure result always has Status Failure, Code -1 and the same "cannot
                // connect to the software" message, whatever the cause. So a caller tests Status
                // or Code and cannot tell a missing pipe from any other error.
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult AddStartup(ReqAddStartup aPostData)
        {
            try
            {
                // Works like AddAutoRun but sends ReqSoftMsgType.AddStartup with a ReqAddStartup
                // payload. The catch below builds the same Code -1 failure result.
                return BaseRequest.ClientRequest(IpcClient.GetClientPipe(), ReqSoftMsgType.AddStartup, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <returns></returns>
        public IpcResult BindingGuest()
        {
            try
            {
                // The null payload means the BindingGuest message has no body. That is why the Raw
                // notify helper is used, and it is the same call shape as Activated, GotoWindow,
                // Exit, ShowAccPage and ShowHomePage.
                return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.BindingGuest, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 切换账号
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult ChangeAppAcc(ReqChangeAppAcc aPostData)
        {
            try
            {
                // Sends the ReqChangeAppAcc payload with ClientNotify rather than ClientRequest.
                // The account-change message is therefore sent in notify style, the same way as
                // PayComplete, ShowPaymentWindow, UpdateAppAcc and AppLoadComplete.
                return BaseRequest.ClientNotify(IpcClient.GetClientPipe(), ReqSoftMsgType.ChangeAppAcc, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 是否已经设置了开机自动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult<ResCheckIsAutoRun> CheckIsAutoRun(ReqCheckIsAutoRun aPostData, int aTimeout = 0)
        {
            try
            {
                // The generic argument ResCheckIsAutoRun is the type the helper gives back inside
                // IpcResult<T>. The caller's aTimeout is passed through, and its default is 0, the
                // same value the untyped methods pass.
                return BaseRequest.ClientRequestObjectTyped<ResCheckIsAutoRun>(IpcClient.GetClientPipe(), ReqSoftMsgType.CheckIsAutoRun, aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                // The failure result is built as the generic IpcResult<ResCheckIsAutoRun> so the
                // method's return type still matches. Only Status, Code and Desc are set on it.
                return new IpcResult<ResCheckIsAutoRun>() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 是否已经设置了开机启动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult<ResCheckIsStartup> CheckIsStartup(ReqCheckIsStartup aPostData, int aTimeout = 0)
        {
            try
            {
                // Mirrors CheckIsAutoRun but sends ReqSoftMsgType.CheckIsStartup and expects
                // ResCheckIsStartup back. The helper and the handling of the timeout are the same.
                return BaseRequest.ClientRequestObjectTyped<ResCheckIsStartup>(IpcClient.GetClientPipe(), ReqSoftMsgType.CheckIsStartup, aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult<ResCheckIsStartup>() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 删除开机自动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult DeleteAutoRun(ReqDeleteAutoRun aPostData)
        {
            try
            {
                // This is the undo of AddAutoRun. It uses the same ClientRequest helper with a
                // fixed timeout of 0 and sends ReqSoftMsgType.DeleteAutoRun.
                return BaseRequest.ClientRequest(IpcClient.GetClientPipe(), ReqSoftMsgType.DeleteAutoRun, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 删除开机启动
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult DeleteStartup(ReqDeleteStartup aPostData)
        {
            try
            {
                return BaseRequest.ClientRequest(IpcClient.GetClientPipe(), ReqSoftMsgType.DeleteStartup, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        /// <returns></returns>
        public IpcResult Activated()
        {
            try
            {
                // The Activated message carries no body, so null is sent with ClientNotifyRaw in
                // the same way as BindingGuest.
                return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.Activated, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 指定的软件是否正在运行
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult<ResExistOpenApp> ExistOpenApp(ReqExistOpenApp aPostData, int aTimeout = 0)
        {
            try
            {
                // A payload is sent and a ResExistOpenApp body is expected back, so this uses
                // ClientRequestObjectTyped, the variant that takes both a request object and a
                // response type.
                return BaseRequest.ClientRequestObjectTyped<ResExistOpenApp>(IpcClient.GetClientPipe(), ReqSoftMsgType.ExistOpenApp, aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult<ResExistOpenApp>() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        public IpcResult<ResGetLoginInfo> GetLoginInfo(int aTimeout = 0)
        {
            try
            {
                // This uses ClientRequestTyped instead of ClientRequestObjectTyped because the
                // login-info request sends a null payload but still expects a typed
                // ResGetLoginInfo response.
                return BaseRequest.ClientRequestTyped<ResGetLoginInfo>(IpcClient.GetClientPipe(), ReqSoftMsgType.GetLoginInfo, null, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult<ResGetLoginInfo>() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 打开指定的软件
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult GotoApp(ReqGotoApp aPostData)
        {
            try
            {
                // Sends a ReqGotoApp payload with ClientRequest at timeout 0. Unlike the Check and
                // Exist methods, this does not return a typed body.
                return BaseRequest.ClientRequest(IpcClient.GetClientPipe(), ReqSoftMsgType.GotoApp, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// Has no summary, but follows the same pattern as the other no-payload methods: a
        /// ClientNotifyRaw call with ReqSoftMsgType.GotoWindow, wrapped in the same try/catch.
        /// </summary>
        public IpcResult GotoWindow()
        {
            try
            {
                return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.GotoWindow, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 支付完成
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult PayComplete(ReqPayComplete aPostData)
        {
            try
            {
                // Sends the ReqPayComplete payload as a notify. Any exception while sending
                // becomes the same Code -1 result, so a failed send can only be detected through
                // Status.
                return BaseRequest.ClientNotify(IpcClient.GetClientPipe(), ReqSoftMsgType.PayComplete, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 显示支付窗口
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult ShowPaymentWindow(ReqShowPaymentWindow aPostData)
        {
            try
            {
                // Follows the same notify pattern as PayComplete but uses
                // ReqSoftMsgType.ShowPaymentWindow and a ReqShowPaymentWindow payload.
                return BaseRequest.ClientNotify(IpcClient.GetClientPipe(), ReqSoftMsgType.ShowPaymentWindow, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        public IpcResult Exit()
        {
            // This method has no try/catch, so any exception from GetClientPipe or ClientNotifyRaw
            // reaches the caller instead of being turned into a Failure result.
            return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.Exit, null, EPipeProtocol.Pipe, 0);
        }

        /// <summary>
        /// 显示账号页
        /// </summary>
        /// <returns></returns>
        public IpcResult ShowAccPage()
        {
            try
            {
                // Sends ShowAccPage with no payload through ClientNotifyRaw. It has the same call
                // shape as ShowHomePage below.
                return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.ShowAccPage, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 显示主页
        /// </summary>
        /// <returns></returns>
        public IpcResult ShowHomePage()
        {
            try
            {
                return BaseRequest.ClientNotifyRaw(IpcClient.GetClientPipe(), ReqSoftMsgType.ShowHomePage, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 更新账号信息
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult UpdateAppAcc(ReqUpdateAppAcc aPostData)
        {
            try
            {
                // Sends the ReqUpdateAppAcc payload as a notify, in the same way as ChangeAppAcc.
                return BaseRequest.ClientNotify(IpcClient.GetClientPipe(), ReqSoftMsgType.UpdateAppAcc, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// app加载完成
        /// </summary>
        /// <param name="aPostData"></param>
        /// <returns></returns>
        public IpcResult AppLoadComplete(ReqAppLoadComplete aPostData)
        {
            try
            {
                // Reports AppLoadComplete with its ReqAppLoadComplete payload through ClientNotify
                // at timeout 0.
                return BaseRequest.ClientNotify(IpcClient.GetClientPipe(), ReqSoftMsgType.AppLoadComplete, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        /// <summary>
        /// 获取启动时传入的参数
        /// </summary>
        /// <param name="aTimeout">超时时间</param>
        /// <returns></returns>
        public IpcResult<ResGetStartParam> GetStartParam(int aTimeout = 0)
        {
            try
            {
                // Like GetLoginInfo, this sends a null payload through ClientRequestTyped. It
                // expects a ResGetStartParam body back and passes the caller's aTimeout through.
                return BaseRequest.ClientRequestTyped<ResGetStartParam>(IpcClient.GetClientPipe(), ReqSoftMsgType.GetStartParam, null, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发生异常：", ex);
                // On failure, the result's data is left at its default because only Status, Code
                // and Desc are set. Callers should check Status before they read the start
                // parameters.
                return new IpcResult<ResGetStartParam>() { Status = EIpcStatus.Failure, Code = -1, Desc = "无法连接到软件" };
            }
        }

        #endregion 发送基本请求
    }
}
