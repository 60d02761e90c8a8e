/*
 * A WPF control that runs a browser-based OAuth login and waits for its token. Clicking login
 * clones the request, turns auto-login off, disables the button and starts a background thread.
 * That thread opens the provider URL in the default browser with a random state value, stores the
 * state on the request, then polls up to five times a second apart for a token keyed by that
 * state. On status 1 an optional callback decides the outcome and the hosting window is closed
 * through IWindow; other results show an error. UI updates from the worker thread go through the
 * dispatcher, and the button is reset after every attempt.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Login;
using Prilarix.Login.Kuaishou.Model;
using Prilarix.Login.Interface;
using System.Diagnostics;
using System.Web;
using Prilarix.Common;
using App.Dispatch;
using App.Logging;

namespace Prilarix.Login.Kuaishou.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {

        /// <summary>
        /// Each click replaces this with a clone, so the per-attempt changes (auto-login off,
        /// stored state) go to a copy and not to the object the caller passed in.
        /// </summary>
        private MAccountLoginReq mReq = null;
        public AccountLogin(MAccountLoginReq req)
        {
            InitializeComponent();
            this.Button_Login.Click += Button_Login_Click;
            this.Button_Cancel_Login.Click += Button_Cancel_Login_Click;
            this.mReq = req;

            //请求对象为空
            if(req == null)
            {
                // With a null request the control shows an error and keeps login disabled; the
                // handlers are already wired, so Cancel still closes the window.
                this.SetError("请求对象为空");
                this.Button_Login.IsEnabled = false;
                return;
            }           
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.SetError("");
            if (mReq == null)
            {
                this.SetError("请求对象为空");
                return;
            }

            // The clone also becomes the stored request, so the next click clones this copy.
            mReq = mReq.Clone();

            // With auto-login off, a response carrying an access token comes back as status 1
            // instead of the status-3 marker.
            mReq.SetAutoLogin(false);

            this.Button_Login.IsEnabled = false;

            this.Button_Login.Content = "等待授权...";

            // The login runs off the UI thread because polling sleeps for up to about five
            // seconds; IsBackground lets the process exit without waiting for it.
            Thread L_StartLogin = new Thread(DoLogin);
            L_StartLogin.IsBackground = true;
            L_StartLogin.Start(mReq);
        }

        private void DoLogin(object obj)
        {
            try
            {
                MAccountLoginReq req = obj as MAccountLoginReq;               

                string L_ErrorMsg = "因未知原因登录失败,请联系网站管理员";

                MOauthTokenRsp L_Rsp = GoLogin(req);

                // Status 1 means a token was received; status 2 means no token arrived within the
                // polling window or polling threw.
                if (L_Rsp.status == 1)
                {
                    bool L_LoginSuccess = true;

                    if (req.LoginedCallback != null)
                    {
                       // The callback's result is passed to Close, so the window closes as failed
                       // rather than staying open when the callback returns false.
                       L_LoginSuccess = req.LoginedCallback(L_Rsp);
                        if (!L_LoginSuccess)
                        {
                            this.SetError(L_ErrorMsg);
                        }
                    }

                    this.Close(L_LoginSuccess);
                }
                else if (L_Rsp.status == 2)
                {
                    SetError(L_ErrorMsg);

                    LogRegistry.SenaryLog.Error("登录快手解析返回数据异常：" + L_ErrorMsg);
                }

                
            }
            catch (Exception e)
            {
                LogRegistry.SenaryLog.Error("登录错误", e);
                SetError("程序未知出错");
            }
            finally
            {
                // Runs after success, failure and exceptions alike, and marshals the button reset
                // to the UI thread.
                this.Dispatcher.Invoke(new Action(()=>{
                    this.Button_Login.IsEnabled = true;
                    this.Button_Login.Content = "获取授权";
                }));
                
            }
        }

        private void Button_Cancel_Login_Click(object sender, RoutedEventArgs e)
        {
           this.Close(false);
        }

        private void Close(bool loginSucessed)
        {

            // Close can be called from the worker thread, so the window lookup runs through the
            // dispatcher; only a hosting window that implements IWindow is closed.
            DispatcherHelper.InvokeSync(new Action(() =>
            {

                IWindow L_Window = Window.GetWindow(this) as IWindow;

                if (L_Window != null)
                {
                    L_Window.ToClose(loginSucessed);
                }
            }), this, true, DispatcherPriority.Normal);
           
        }

        #region 快手授权登录

        /// <summary>
        /// 进行快手授权登录
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private MOauthTokenRsp GoLogin(MAccountLoginReq req)
        {

            string L_LoginState = string.Empty;
            string L_LoginUrl = string.Empty;

            //获取登录URL，并启动浏览器
            if (req.AccRole == EAccRole.Agent)
            {
                // The state is "ka_" plus the GUID in lowercase hex without dashes, for example
                // "ka_1b4e28ba2fa111d2883f0016d3cca427"; other roles get the "kv_" prefix instead.
                L_LoginState = "ka_" + System.Guid.NewGuid().ToString().Replace("-", "").ToLower();
                // Parameters are appended with "&", so OauthHost must already contain a query
                // string.
                L_LoginUrl = req.OauthHost;

                //带粒子的情况说明：oauth接口的redirect_uri需要和开放平台设置免登录回调地址一致
                L_LoginUrl += "&redirect_uri=" + "http://localhost:8080/callback_ka";
                L_LoginUrl = L_LoginUrl + "&state=" + L_LoginState;
            }
            else
            {
                L_LoginState = "kv_" + System.Guid.NewGuid().ToString().Replace("-", "").ToLower();
                L_LoginUrl = req.OauthHost;
                L_LoginUrl = L_LoginUrl + "&state=" + L_LoginState;

            }

            //使用默认浏览器打开
            Process.Start(L_LoginUrl);

            //给之后查询登录token结果做准备
            req.SetAccount(L_LoginState);

            // Polling reads the state saved by SetAccount as its lookup key, so SetAccount has to
            // run first.
            return PollingAccountLogin(req);
        }

        private void SetError(string msg)
        {
            // Callable from any thread; an empty string clears the message.
            DispatcherHelper.InvokeSync(new Action(() =>
            {
                this.Label_Error.Content = msg;
            }), this, true, DispatcherPriority.Normal);
          
        }

        /// <summary>
        /// 轮询快手用户登录结果
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private MOauthTokenRsp PollingAccountLogin(MAccountLoginReq req)
        {

            if (req == null)
            {
                return null;
            }

            try
            {

                // Five attempts with a one-second sleep before each give roughly five seconds
                // before falling through to status 2.
                for (int i = 0; i < 5; i++)
                {
                    //休眠停顿1秒钟
                    Thread.Sleep(1000);

                    //如果在获取鉴权中有返回已经鉴权成功的数据就立即返回token信息
                    string L_OauthJsonRsp = KuaishouAuthClient.SendFormattedRequest(req.GetAccount());

                    // An empty response means authorization has not finished yet, so the loop
                    // tries again.
                    if (!string.IsNullOrEmpty(L_OauthJsonRsp))
                    {
                        MOauthTokenRsp L_OauthToken = MyJson.Deserialize<MOauthTokenRsp>(L_OauthJsonRsp); 
                        // The token is accepted only if it parses, has a non-empty access_token
                        // and auto-login is off; status is then set to 1 here because it is an
                        // internal value.
                        if (L_OauthToken != null && !string.IsNullOrEmpty(L_OauthToken.access_token) && !req.GetAutoLogin())
                        {
                            L_OauthToken.status = 1;
                            return L_OauthToken;
                        }
                        else if (req.GetAutoLogin())
                        {
                            // With auto-login on, any non-empty response returns status 3 without
                            // checking for a token.
                            return new MOauthTokenRsp() { status = 3 };
                        }
                        else
                        {
                            LogRegistry.SenaryLog.Error("鉴权返回的Json数据未解析到有效的Token信息：" + L_OauthJsonRsp);
                            // A non-empty response without a usable token stops polling at once
                            // and returns null instead of retrying.
                            return null;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and end with the status-2 result below.
                LogRegistry.SenaryLog.Error("鉴权处理异常：", ex);
            }


            return new MOauthTokenRsp() { status = 2 };
        }

        #endregion
    }
}
