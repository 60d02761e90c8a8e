/*
 * Runs a browser-based authorization login. On construction it starts a login attempt on a
 * thread-pool thread, keyed by a fresh state string. The attempt fetches an authorization link and
 * token for that state, then uses the access token to fetch the account's uid and name. The result
 * goes to the caller's LoginedCallback, and unless that callback reports failure, the hosting
 * DefaultLoginWindow is closed on the UI thread with a LoginResult wrapping the account. The login
 * button opens the authorization URL in the default browser, first starting a new attempt when
 * none is running. curState and IsLoging are shared between UI handlers and the worker, and UI
 * changes from workers go through the dispatcher.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;

using Prilarix.Login.V3.Qh360.Model;
using Logging;
using DispatchHelpers;
using OAuthClient;


namespace Prilarix.Login.V3.Qh360.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// 授权取消了重新生成
        /// </summary>
        private bool IsLoging = false;
        /// <summary>
        /// 当前页面初始化时传递的数据
        /// </summary>
        private MLoginAccountRequest _loginInfo;
        /// <summary>
        /// 当前有效的状态码
        /// </summary>
        private string curState = string.Empty;

        /// <summary>
        /// Init must run after InitializeComponent because it hooks the named buttons. It also
        /// starts the first attempt at once, so a worker is already waiting before the user clicks
        /// anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();

            Init(loginInfo);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Init(MLoginAccountRequest loginInfo)
        {
            _loginInfo = loginInfo;
            // A null request is replaced by a default one, so later reads of LoginPassword and
            // LoginedCallback need no null check.
            if (_loginInfo == null)
            {
                _loginInfo = new MLoginAccountRequest();
            }

            //事件
            Button_Login.Click += Button_Login_Click;
            Button_Cancel_Login.Click += Button_Cancel_Login_Click;

            //自动启动登录
            GetAuthCode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_Cancel_Login_Click(object sender, RoutedEventArgs e)
        {
            // Closes the hosting window with a null payload; if the control is not inside a
            // DefaultLoginWindow, the `as` cast yields null and nothing happens.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Window win = Window.GetWindow(this);
                (win as Windows.DefaultLoginWindow)?.ToClose<object>(null);
            }, null, true, DispatcherPriority.Normal);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetAuthCode()
        {
            // The assignment inside the argument updates curState before the work item is queued.
            // A BuildUrl call right after GetAuthCode therefore uses the same state as the new
            // worker. The state is "360Safe_Login_" followed by a lowercase GUID.
            ThreadPool.QueueUserWorkItem(StartLogin, this.curState = "360Safe_Login_" + Prilarix.Common.MyGuid.NewGuid().ToLower());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartLogin(object o)
        {
            Prilarix.Login.V3.Qh360.Model.DjOAuthToken djOAuthToken;

            try
            {
                // Set before any network call, so a login click in the meantime opens the browser
                // for this attempt instead of starting another.
                this.IsLoging = true;

                //生成一个授权链接，并提供此链接状态码(GUID)
                string clickUrl;
                // Both server calls read the curState field set by GetAuthCode rather than the o
                // argument.
                OAuthHttpClient.FetchUrlText(this.curState, out clickUrl);
                //检测用户是否已经授权
                djOAuthToken = OAuthHttpClient.RequestToken(this.curState);

                // Two failure codes reach the user. 1001 means no token object came back. 1002
                // means a nonzero error_code or an empty access_token, so error_code 0 with
                // access_token "" still yields 1002.
                if (djOAuthToken == null)
                {
                    this.ReportError("登录操作失败:1001");
                    Loggers.SenaryLog.Error("登录操作；授权服务器不可连接");
                    return;
                }
                else if (djOAuthToken.error_code != 0 || string.IsNullOrEmpty(djOAuthToken.access_token))
                {
                    this.ReportError("登录操作失败:1002:ErrorCode:" + djOAuthToken.error_code.ToString() + "");
                    Loggers.SenaryLog.Error("登录操作失败:1002：" + "ErrorCode:" + djOAuthToken.error_code.ToString() + "");
                    return;
                }

                //检测授权是否有权限请求资料
                var resItem = Prilarix.Login.V3.Qh360.Api.Account.GetInfo.Post(djOAuthToken.access_token);

                if (resItem.resultCode != 0)
                {
                    if (resItem.body == null) this.ReportError("授权发生错误：非预期数据格式");
                    else
                    {
                        this.ReportError("授权发生错误：" + resItem.resultCode.ToString() + "");
                        Loggers.SenaryLog.Error("授权发生错误：" + resItem.resultCode.ToString() + "");
                    }
                    return;
                }

                // LoginPassword is copied from the request, since this flow never asks for a
                // password.
                MLoginAccountResponse resAcc = new MLoginAccountResponse()
                {
                    AccountId = resItem.body.uid,
                    AccountName = resItem.body.userName,
                    LoginName = resItem.body.userName,
                    LoginPassword = this._loginInfo.LoginPassword,

                    AccessToken = djOAuthToken.access_token
                };

                // The caller may veto the login: any status other than Sucessed shows its code and
                // description and leaves the window open. A missing callback or a null result
                // counts as success.
                var cbResult = _loginInfo.LoginedCallback?.Invoke(resAcc);
                if(cbResult!=null && cbResult.status != ELoginStatus.Sucessed)
                {
                    this.ReportError(string.Format("授权发生错误({0}:{1})", cbResult.code, cbResult.Description));
                    return;
                }
                // Closing runs on the UI thread because Window.GetWindow and ToClose touch WPF
                // objects. When the control has no window, the result is dropped.
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    Window win = Window.GetWindow(this);
                    if (win != null)
                    {
                        // With a callback result, its code, description and status are passed on;
                        // without one, status is set to Sucessed.
                        if (cbResult != null)
                        {
                            LoginResult<MLoginAccountResponse> resAcc2 = new LoginResult<MLoginAccountResponse>();
                            resAcc2.code = cbResult.code;
                            resAcc2.Description = cbResult.Description;
                            resAcc2.body = resAcc;
                            resAcc2.status = cbResult.status;
                            (win as Windows.DefaultLoginWindow).ToClose<MLoginAccountResponse>(resAcc2);
                        }
                        else
                        {
                            LoginResult<MLoginAccountResponse> resAcc2 = new LoginResult<MLoginAccountResponse>();
                            resAcc2.status = ELoginStatus.Sucessed;
                            resAcc2.body = resAcc;
                            (win as Windows.DefaultLoginWindow).ToClose<MLoginAccountResponse>(resAcc2);
                        }
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the error label is not updated on this path.
                Loggers.SenaryLog.Error("360Safe授权发生异常", ex);
            }
            finally
            {
                // The finally block also runs after the early returns, so every finished attempt
                // clears IsLoging and re-enables the login button.
                this.IsLoging = false;
                this.LogoningWait(false);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            //任务方式处理，防止线程死机
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    this.LogoningWait(true);

                    // A fresh state and worker are created only when no attempt is running;
                    // otherwise the running worker's state is used for the URL.
                    if (this.IsLoging == false)
                        GetAuthCode();//重新申请授权

                    //目标系统唤起浏览器将打开指定的url，原系统并不会有任何强制转跳的性质
                    //打开授权URL
                    System.Diagnostics.Process.Start(OAuthHttpClient.BuildUrl(this.curState));
                }
                catch (Exception ex)
                {
                    Loggers.SenaryLog.Error("360Safe打开浏览器请求授权发生异常", ex);
                }
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LogoningWait(bool islogon)
        {
            // BeginInvoke queues the change without waiting, so workers can call this without
            // blocking on the UI thread.
            Button_Login.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (islogon)
                {
                    Button_Login.Content = "登录中";
                    Button_Login.IsEnabled = false;
                }
                else
                {
                    Button_Login.Content = "我不是机器";
                    Button_Login.IsEnabled = true;
                }
            }));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportError(string msg)
        {
            // Marshals the text onto the UI thread, since StartLogin calls this from a pool
            // thread.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Label_Error.Content = msg;
            }, this, true, DispatcherPriority.Normal);
        }
    }
}
