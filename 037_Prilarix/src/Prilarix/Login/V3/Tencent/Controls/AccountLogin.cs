/*
 * A WPF control that signs a user in through a browser authorization page and then polls for the
 * resulting token. The constructor wires the two buttons and calls SetLoginInf, which stores the
 * request and builds a per-login callback value from a configured prefix and a fresh lowercase
 * GUID. Clicking login starts a background thread that opens the authorize page with that value as
 * state and polls OAuthTokenFetcher with the same value until a token arrives. With a token it
 * fetches the account list for the request's role, hands the response to the caller's
 * LoginedCallback, and closes the host window with the result. UI changes made from the worker
 * thread go through UiThreadInvoker to the dispatcher.
 */
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using Prilarix.Login.V3.Tencent;
using Prilarix.Login.V3.Tencent.Api;
using Prilarix.Login.V3.Tencent.Model;
using Prilarix.Login.V3.Windows;
using DispatchHelpers;
using Logging;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static Prilarix.Login.V3.Tencent.Config;

namespace Prilarix.Login.V3.Tencent.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Request being logged in; it is handed to the worker thread on each click and is null
        /// until SetLoginInf stores one.
        /// </summary>
        private MLoginAccountRequest Login;
        /// <summary>
        /// Unique value per SetLoginInf call; it is sent as the authorize page's state and is the
        /// key used when polling for the token.
        /// </summary>
        private string CallbackUrl = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountLogin(MLoginAccountRequest lInfo)
        {
            InitializeComponent();

            Button_Login.Click += Button_Login_Click;
            Button_Cancel_Login.Click += Button_Cancel_Login_Click;

            // A null request is still stored, and its error is shown in the label; a later login
            // click then refuses to start.
            SetLoginInf(lInfo);
        }


        /// <summary>
        /// 设置登录信息
        /// </summary>
        public void SetLoginInf(MLoginAccountRequest lInfo)
        {
            this.Login = lInfo;

            if (lInfo == null)
            {
                SetError("登录信息不能为空！");
                return;
            }

            if (lInfo.AccRole == ELogonAccountRole.Agent)
            {
                // For the agent role the GUID goes into a reurl parameter after a fixed type
                // marker appended to ApiKeyName; other roles append the GUID directly.
                CallbackUrl = string.Format("{0}?type=qywxa_code&reurl={1}", ApiKeyName, Prilarix.Common.MyGuid.NewGuid().ToLower());
            }
            else
            {
                CallbackUrl = ApiKeyName + Prilarix.Common.MyGuid.NewGuid().ToLower();
            }
        }

        #region UI operation


        /// <summary>
        /// 按钮事件
        /// </summary>
        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            // Clears the previous attempt's error before starting.
            SetError("");
            if (this.Login == null)
            {
                SetError("登录信息不能为空！");
                return;
            }
            // Disabling the button stops a second click from starting another polling thread;
            // ThreadLogin's finally block re-enables it.
            Button_Login.IsEnabled = false;
            Button_Login.Content = "登录中...";
            // A background thread keeps the polling, which can last about two minutes, off the
            // dispatcher and does not keep the process alive on exit.
            Thread t = new Thread(ThreadLogin)
            {
                IsBackground = true
            };
            t.Start(this.Login);
        }


        /// <summary>
        /// 线程
        /// </summary>
        private void ThreadLogin(object data1)
        {
            try
            {

                MLoginAccountRequest logInfo = data1 as MLoginAccountRequest;

                string tips = "";
                Prilarix.Login.V3.Tencent.Model.MOauthTokenRsponse res = null;

                // LoginGetData returns true only when a token with a non-empty access_token was
                // fetched.
                var result = LoginGetData(logInfo, out res);
                if (result == false)
                {
                    SetError(tips);
                    Loggers.OctonaryLog.Error("登录失败，" + tips);
                }
                else if (result == true)
                {
                    // LoginWindowIshow runs on this worker thread, so its API calls also stay off
                    // the UI thread.
                    LoginWindowIshow(logInfo, res);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the browser launch, the API calls or the caller's callback end
                // up here and show a generic retry message.
                Loggers.TertiaryLog.Error("线程内操作程序出现异常", ex);
                SetError("登录出现异常，请重试！");
            }
            finally
            {
                //接触登录和样式
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    // Runs whether the login succeeded, failed or threw.
                    Button_Login.IsEnabled = true;
                    Button_Login.Content = "确认登录";
                }, null, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 点击取消关闭窗口
        /// </summary>
        private void Button_Cancel_Login_Click(object sender, RoutedEventArgs e)
        {
            // If the host window is not a DefaultLoginWindow, cancel does nothing; otherwise it
            // closes with a null result.
            DefaultLoginWindow login = System.Windows.Window.GetWindow(this) as DefaultLoginWindow;
            login?.ToClose<object>(null);
        }

        /// <summary>
        /// 登录回调，拿token
        /// </summary>
        private bool? LoginGetData(MLoginAccountRequest my登录信息, out Prilarix.Login.V3.Tencent.Model.MOauthTokenRsponse thisToken)
        {

            string 回调地址 = Config.RedirectUriName;
            string appId = Config.ClientIdName;
            // Opens the default browser with the redirect URI, client id and escaped callback
            // value as state; that state ties this browser authorization to the token polled next.
            System.Diagnostics.Process.Start(string.Format("https://oauth.example/authorize?redirect_uri={0}&client_id={1}&state={2}", 回调地址, appId, Uri.EscapeDataString(this.CallbackUrl)));

            // Tag carries the callback value to GetOauthToken, which polls by Tag.ToString().
            my登录信息.Tag = this.CallbackUrl;
            return GetOauthToken(my登录信息, out thisToken);
        }

        /// <summary>
        /// 窗口展示之前的操作
        /// </summary>
        private void LoginWindowIshow(MLoginAccountRequest my登录信息, Prilarix.Login.V3.Tencent.Model.MOauthTokenRsponse my回执信息)
        {
            // The response starts with the account id and token from the OAuth result; child
            // accounts are filled in by role below.
            var resAcc = new MLoginAccountResponse()
            {
                AccountId = my回执信息.account_id,
                AccessToken = my回执信息.access_token,
            };

            if (my登录信息.AccRole == ELogonAccountRole.Agent)
            {
                //账户列表
                var str = GetAllChildrenAccounts(my回执信息.access_token, out var arr);
                if (!string.IsNullOrEmpty(str))
                {
                    SetError(str);
                    return;
                }

                // Every child shares the same access token; a null list leaves ChildrenAccounts
                // null.
                resAcc.ChildrenAccounts = arr?.Select(c =>
                new ChildrenAccountItem()
                {
                    AccountId = c.account_id,
                    AccountName = c.corporation_name,
                    AccessToken = my回执信息.access_token
                }).ToList();
            }
            else
            {
                // Other roles: advertiser details are fetched for the token's own account id.
                var error = GetAdvertiserGet(my回执信息.account_id, my回执信息.access_token, out var items);
                if (!string.IsNullOrEmpty(error))
                {
                    SetError(error);
                    return;
                }
                else
                {
                    //客户账户列表
                    resAcc.ChildrenAccounts = items?.Select(c =>
                      new ChildrenAccountItem()
                      {
                          AccountId = c.account_id,
                          AccountName = c.corporation_name,
                          CompanyName = c.corporation_name,
                          AccessToken = my回执信息.access_token
                      }).ToList();
                }
            }

            //保存应用端返回结果
            var cbResult = my登录信息.LoginedCallback?.Invoke(resAcc);
            // A missing callback or a null result counts as success; a non-success status shows
            // its code and description and leaves the window open.
            if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
            {
                SetError($"出现错误码：{cbResult.code},\r\n描述：{cbResult.Description}");
                return;
            }

            // Looking up and closing the window happen on the dispatcher, because this method runs
            // on the worker thread.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                DefaultLoginWindow src = System.Windows.Window.GetWindow(this) as DefaultLoginWindow;
                if (src == null)
                {
                    return;
                }
                LoginResult<MLoginAccountResponse> dt;
                // The caller's code, description and status are passed on; the body is resAcc in
                // both branches.
                if (cbResult != null)
                {
                    dt = new LoginResult<MLoginAccountResponse>();
                    dt.code = cbResult.code;
                    dt.Description = cbResult.Description;
                    dt.body = resAcc;
                    dt.status = cbResult.status;
                }
                else
                {
                    dt = new LoginResult<MLoginAccountResponse>();
                    dt.status = ELoginStatus.Sucessed;
                    dt.body = resAcc;
                }
                src.ToClose(dt);
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 展示错误Error
        /// </summary>
        private void SetError(string msg)
        {
            // Dispatching lets the worker thread call this; an empty string clears the label.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Label_Error.Content = msg;
            }, null, true, DispatcherPriority.Normal);
        }


        #endregion
        /// <summary>
        /// 检查AccessToken
        /// </summary>
        /// <param name="my账户">获取Oauth的参数</param>
        /// <param name="my返回的Token">返回拿到的Token</param>
        /// <returns></returns>
        private bool? GetOauthToken(MLoginAccountRequest my账户, out Prilarix.Login.V3.Tencent.Model.MOauthTokenRsponse my返回的Token)
        {
            // The out value stays null unless a token is returned.
            my返回的Token = null;
            if (my账户 == null)
            {
                return false;
            }
            try
            {
                //每隔200毫秒检查一次，共600次（约2分钟）
                for (int i = 0; i < 600; ++i)
                {
                    // The sleep comes before each fetch, so the first check happens 200 ms after
                    // the browser opens.
                    Thread.Sleep(200);
                    my返回的Token = OAuthTokenFetcher.FetchToken(my账户.Tag.ToString());
                    if (my返回的Token == null)
                    {
                        // Null means the token is not available yet, so polling goes on.
                        continue;
                    }
                    if (my返回的Token != null && !string.IsNullOrEmpty(my返回的Token.access_token))
                    {
                        //成功返回
                        return true;
                    }
                    else
                    {
                        // A token object without access_token ends polling with failure at once
                        // instead of waiting.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the fetch stops polling, and the method returns false.
                Loggers.OctonaryLog.Error("检查AccessToken", ex);
            }
            return false;
        }

        //广告主账户信息（根据账户ID和token获取）
        private string GetAdvertiserGet(long accId, string token, out Api.Advertiser.Get.Item[] items)
        {
            Prilarix.Login.V3.Tencent.Api.BusinessManagerRelations.Get.Post(new Prilarix.Login.V3.Tencent.Api.AuthTencent()
            {
                AccountId = accId,
                AccessToken = token
            },
            new Prilarix.Login.V3.Tencent.Api.BusinessManagerRelations.Get.Model() { });

            AuthTencent auth = new AuthTencent();
            auth.AccountId = accId;
            auth.AccessToken = token;

            Api.Advertiser.Get.Model req = new Api.Advertiser.Get.Model();
            req.AccountId = accId;
            // Only these two fields are requested, the ones mapped into ChildrenAccountItem.
            req.Fields = new string[] { "account_id", "corporation_name" };
            var ret = Api.Advertiser.Get.Post(auth, req);

            // Null data gives null items; the returned message depends only on the result code.
            items = ret.data?.list;
            return ResutMsgHander(ret.code, ret.message);
        }

        //所有客户账户（根据agence账户和token获取）
        private string GetAllChildrenAccounts(string token, out Api.Advertiser.Get.Item[] items)
        {
            string error = string.Empty;
            // OperManager.GetByPage drives the lambda with page and page size values, given 100 as
            // its last argument, and the collected rows become an array.
            items = OperManager.GetByPage(
                (page, pageSize) =>
                {
                    AuthTencent auth = new AuthTencent();
                    auth.AccessToken = token;
                    var ret = Api.Advertiser.Get.Post(auth,
                        new Api.Advertiser.Get.Model()
                        {
                            Fields = new string[] { "account_id", "corporation_name" },
                            Page = page,
                            PageSize = pageSize,
                        });
                    // Each page overwrites error, so the returned message reflects the last page
                    // requested.
                    error = ResutMsgHander(ret.code, ret.message);
                    return ret.data?.list;
                }, 100).ToArray();
            // An empty string tells the caller the listing succeeded.
            return error;
        }

        //反馈处理
        private string ResutMsgHander(long code, string mess)
        {
            // Code 0 maps to an empty string (success), 31009 and 39256 get fixed texts, and any
            // other code shows code and message, e.g. 12345 with "x" gives "返回错误信息[12345],描述：x！".
            switch (code)
            {
                case 0:
                    return string.Empty;
                case 31009:
                    return "返回用户该账户无授权！";
                case 39256:
                    return "请不要使用子账号登录！";
                default:
                    return string.Format("返回错误信息[{0}],描述：{1}！", code, mess);
            }

        }
    }
}
