/*
 * A WPF control that signs a user in to Toutiao through a browser-based OAuth flow and closes its
 * DefaultLoginWindow with the outcome. Clicking login starts a background thread that opens a URL
 * keyed by a random tag, then polls a server endpoint under the same tag for a JSON token. On
 * success it builds entries for the authorized advertiser and its ads, then expands each entry
 * into descendant accounts according to its role. The result goes to the request's
 * LoginedCallback, and the window closes unless that callback reports a non-success status. UI
 * changes are marshalled to the dispatcher because most of the work runs off the UI thread.
 */
using DispatchHelpers;
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using Prilarix.Login.V3.Toutiao.Api;
using Prilarix.Login.V3.Toutiao.Model;
using Prilarix.Login.V3.Windows;
using Logging;
using Sdk.Endpoints;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Login.V3.Toutiao.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Login request supplied by the constructor or SetLoginInf; DoLogin reads this field
        /// rather than the thread argument, so it must be set before a login starts.
        /// </summary>
        MLoginAccountRequest _request;
        /// <summary>
        /// Set true when a login thread is started and reset in DoLogin's finally block.
        /// </summary>
        bool loging = false;
        public AccountLogin(MLoginAccountRequest lInfo)
        {
            InitializeComponent();
            Button_Login.Click += Login_Click;
            Button_Cancel_Login.Click += Cancel_Login_Click;
            SetLoginInf(lInfo);
        }
        /// <summary>
        /// Leaves _request null; until SetLoginInf is called, Login_Click only shows the setup
        /// message.
        /// </summary>
        public AccountLogin()
        {
            InitializeComponent();
            Button_Login.Click += Login_Click;
            Button_Cancel_Login.Click += Cancel_Login_Click;
        }
        public void SetLoginInf(MLoginAccountRequest lInfo)
        {
            _request = lInfo;
            if (lInfo == null)
            {
                SetMsg("请先调用SetLoginInf设置登录账户密码");
            }
        }
        private void Login_Click(object c, RoutedEventArgs o)
        {

            // Clears any message left by a previous attempt before the new one starts.
            SetMsg("");
            if (_request == null)
            {
                SetMsg("请先调用SetLoginInf设置登录账户密码");
                return;
            }

            // Disabling the button stops a second click from starting a parallel login thread;
            // DoLogin's finally block re-enables it.
            Button_Login.IsEnabled = false;
            Button_Login.Content = "登录中...";
            loging = true;

            // Runs on a background thread because polling sleeps and makes blocking web requests;
            // IsBackground keeps the thread from holding the process open.
            new Thread(new ParameterizedThreadStart(a => DoLogin((MLoginAccountRequest)a))) { IsBackground = true }.Start(_request);
        }

        private void DoLogin(object c)
        {
            try
            {
                string msg = "请确认账户密码是否正确";
                MTouTiaoOauthTokenRsp rsp = null;
                // A null or timed-out browser result comes back as Fail, so the message is shown;
                // a token response passes through its own login_status.
                var st = DoTouTiaoOAuth(_request, out rsp);

                // Only Success and Fail produce an outcome. Any other status leaves the message
                // empty.
                if (st == Prilarix.Login.V3.Toutiao.Model.EUserLoginStatus.Success)
                {

                    DealLogined(_request, rsp);
                }
                else if (st == Prilarix.Login.V3.Toutiao.Model.EUserLoginStatus.Fail)
                {
                    SetMsg(msg);
                    Loggers.PrimaryLog.Error($"巨量授权:{msg}");
                }
            }
            catch (Exception e)
            {
                // Catches failures from the OAuth polling, the account expansion and the
                // LoginedCallback alike.
                Loggers.PrimaryLog.Error("巨量授权出错:", e);
                SetMsg("巨量授权服务异常");
            }
            finally
            {
                // Runs after success, failure or exception; Dispatcher.Invoke blocks this worker
                // until the UI thread has restored the button.
                loging = false;
                this.Dispatcher.Invoke(new Action(() =>
                {
                    Button_Login.IsEnabled = true;
                    Button_Login.Content = "登录";
                }));
            }
        }
        private void Cancel_Login_Click(object c, RoutedEventArgs o)
        {
            // Closes the owning window with a null result; the null-conditional covers a control
            // that is not hosted in a window.
            UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
            {
                DefaultLoginWindow _parent = (DefaultLoginWindow)Window.GetWindow(this);
                _parent?.ToClose<object>(null);
            }), null, true, DispatcherPriority.Normal);


        }

        private Prilarix.Login.V3.Toutiao.Model.EUserLoginStatus DoTouTiaoOAuth(MLoginAccountRequest c, out MTouTiaoOauthTokenRsp o)
        {
            // The tag is "BrowserURL" plus the Guid's 32 hex digits, lower-cased and without
            // hyphens. It is stored on the request so GetBrowserURL polls the same key that the
            // opened URL carries.
            String bDoType = "BrowserURL" + Guid.NewGuid().ToString().Replace("-", "").ToLower();
            Process.Start(ApiUrls.BuildUrl(bDoType));
            c.Tag = bDoType;

            // Null here means the server answered with something other than a token.
            o = GetBrowserURL(c);
            if (o == null) return Prilarix.Login.V3.Toutiao.Model.EUserLoginStatus.Fail;

            return o.login_status;

        }
        private void DealLogined(MLoginAccountRequest c, MTouTiaoOauthTokenRsp o)
        {

            // The first entry is the authorized advertiser itself; ARole is not set, so its
            // expansion depends on ResAccList's default role.
            List<ResAccList> resAccList = new List<ResAccList>
             {
                 new ResAccList
                 {
                     Plat = EPlatform.TouTiao,
                     Aid = o.advertiser_id,
                     AName = o.advertiser_name,
                     AToken = o.access_token,
                     LName = o.advertiser_name
                 }
             };

            // Each ad inherits the top-level access token and records the top-level advertiser as
            // its parent.
            if (o.ads != null)
            {
                resAccList.AddRange(o.ads.Select(a => new ResAccList
                {
                    Plat = EPlatform.TouTiao,
                    Aid = a.advertiser_id,
                    AName = a.advertiser_name,
                    ParId = o.advertiser_id,
                    AToken = o.access_token,
                    LName = a.advertiser_name,
                    ARole = a.advertiser_role
                }));
            }

            // Only descendants are collected, so the top-level advertiser and its ads never appear
            // in ChildrenAccounts. For example, one ad of role 2 whose select returns three
            // advertisers adds exactly those three.
            List<ResAccList> childAcc = new List<ResAccList>();

            foreach (var item in resAccList)
            {
                childAcc.AddRange(GetChildAcc(item.Aid, item.AToken, item.ARole));
            }
            MLoginAccountResponse resLogin = new MLoginAccountResponse()
            {
                AccRole = ELogonAccountRole.Agent,
                AccountId = o.advertiser_id,
                AccountName = o.advertiser_name,
                LoginName = o.advertiser_name,
                AccessToken = o.access_token,
                ChildrenAccounts = childAcc.Select(cld => new ChildrenAccountItem
                {
                    AccountId = cld.Aid,
                    AccountName = cld.AName,
                    AccessToken = cld.AToken
                }).ToList()
            };
            // With no callback, cbResult stays null and is treated as success. A non-success
            // status shows the code and description and leaves the window open.
            LoginResult cbResult = _request.LoginedCallback?.Invoke(resLogin);
            if (cbResult != null
                && cbResult.status != ELoginStatus.Sucessed)
            {
                SetMsg($"{cbResult.code}:{cbResult.Description}");
                return;
            }



            // Closing happens on the UI thread; if the control is not in a window, the result is
            // dropped.
            UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
            {
                var _parent = (DefaultLoginWindow)Window.GetWindow(this);


                if (_parent == null)
                    return;

                LoginResult<MLoginAccountResponse> result;
                if (cbResult != null)
                {
                    result = new LoginResult<MLoginAccountResponse>();
                    result.code = cbResult.code;
                    result.Description = cbResult.Description;
                    result.body = resLogin;
                    result.status = cbResult.status;
                }
                else
                {
                    result = new LoginResult<MLoginAccountResponse>();
                    result.status = ELoginStatus.Sucessed;
                    result.body = resLogin;
                }

                _parent.ToClose<MLoginAccountResponse>(result);
            }), null, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Called from both the UI thread and the login thread, so the label update always goes
        /// through the dispatcher.
        /// </summary>
        private void SetMsg(string c)
        {
            UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
            {
                Label_Error.Content = c;

            }), null, true, DispatcherPriority.Normal);


        }
        private MTouTiaoOauthTokenRsp GetBrowserURL(MLoginAccountRequest c)
        {
            if (c == null)
            {
                return null;
            }
            try
            {
                // Polls up to five times, one second apart, and the first non-empty body decides.
                // A body with an access token is returned, and any other non-empty body is logged
                // and yields null.
                for (int i = 0; i < 5; i++)
                {

                    Thread.Sleep(1000);
                    var res = GetBrowserData(c.Tag.ToString());
                    if (!string.IsNullOrEmpty(res))
                    {
                        MTouTiaoOauthTokenRsp rsp = MyJson.Deserialize<MTouTiaoOauthTokenRsp>(res);
                        if (rsp != null && !string.IsNullOrEmpty(rsp.access_token))
                        {
                            return rsp;
                        }
                        else
                        {
                            Loggers.PrimaryLog.Error($"BrowserData:{res}");
                            return null;
                        }


                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception, for example from GetResponse, ends polling immediately and falls
                // through to the Fail result.
                Loggers.PrimaryLog.Error($"登录超时。", ex);
            }


            // Reached when all five polls return empty bodies or an exception was caught.
            return new MTouTiaoOauthTokenRsp()
            {
                login_status = Prilarix.Login.V3.Toutiao.Model.EUserLoginStatus.Fail
            };
        }
        private string GetBrowserData(string bDoType)
        {
            // The polled address is ApiUrls.ErrorText, a slash and the tag; each request may block
            // for up to 60 seconds.
            System.Net.WebRequest req = System.Net.WebRequest.Create(string.Format(ApiUrls.ErrorText + "/" + bDoType));
            req.Method = "GET";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Timeout = 60000;
            //获取网页响应结果  
            using (System.Net.WebResponse res = req.GetResponse())
            using (System.IO.StreamReader sr = new System.IO.StreamReader(res.GetResponseStream()))
            {
                // An empty body is read by GetBrowserURL as "no result yet".
                return sr.ReadToEnd();
            }
        }
        /// <summary>
        /// 获取下属账户
        /// </summary>

        private ResAccList[] GetChildAcc(long c, string o, int s)
        {

            // Role 2 reads one majordomo select, role 3 lists an agent's advertisers, and role 4
            // also walks child agents; any other role has no children.
            long accountId = c;
            string token = o;
            if (s == 2)
            {
                var resultSelect = Api.Majordomo.Advertiser.Select.Get(accountId, token);
                if (resultSelect == null)
                {
                    return new ResAccList[0];
                }
                var data = resultSelect.data;
                if (data == null)
                {
                    return new ResAccList[0];
                }
                var dataList = data.list;
                if (dataList == null) return new ResAccList[0];

                return dataList.Select(a => new ResAccList
                {
                    Plat = EPlatform.TouTiao,
                    Aid = a.advertiser_id,
                    AName = a.advertiser_name,
                    ParId = accountId,
                    AToken = token,
                    LName = a.advertiser_name
                }).ToArray();
            }
            else if (s == 3)
            {
                // Collects advertiser ids page by page with a page size of 100, then resolves
                // their names through GetAccountIfo.
                long[] advertisers = OperManager.GetByPage(((page, pageSize) => Agent.Advertiser.Select.Get(accountId, token, page, pageSize)?.data?.list), 100).ToArray();

                return GetAccountIfo(accountId, token, advertisers);
            }
            else if (s == 4)
            {
                List<ResAccList> result = new List<ResAccList>();
                // Child agents come back with ARole 3, so the recursive call takes the role-3
                // branch and adds each child agent's advertisers.
                ResAccList[] aList = GetChildAgentsInResAccList(accountId, token);
                result.AddRange(aList);
                foreach (var item in aList)
                {
                    result.AddRange(GetChildAcc(item.Aid, item.AToken, item.ARole));
                }
                // The role-4 account's own advertisers are listed after those of its child agents.
                long[] advertisers = OperManager.GetByPage(((page, pageSize) => Agent.Advertiser.Select.Get(accountId, token, page, pageSize)?.data?.list), 100).ToArray();
                result.AddRange(GetAccountIfo(accountId, token, advertisers));
                return result.ToArray();
            }

            return new ResAccList[0];

        }
        private ResAccList[] GetChildAgentsInResAccList(long c, string o)
        {
            long accountId = c;
            string token = o;
            // The inner call collects child agent ids page by page. The outer call passes those
            // ids with a size of 100 to Agent.Info.Get and maps each agent to a role-3 entry.
            var resultAgents = OperManager.GetByPage(
                               ids =>
                               {
                                   AuthToutiao auth = new AuthToutiao()
                                   {
                                       AccountId = accountId,
                                       AccessToken = token
                                   };
                                   return Agent.Info.Get(auth, ids)?.data?.ToArray();
                               }, OperManager.GetByPage(((page, pageSize) => Agent.ChildAgent.Select.Get(accountId, token, page, pageSize)?.data?.child_agent_ids), 100).ToArray(), 100)?.Select(a =>
                new ResAccList
                {
                    Plat = EPlatform.TouTiao,
                    Aid = a.agent_id,
                    AName = a.agent_name,
                    ParId = accountId,
                    AToken = token,
                    LName = a.agent_name,
                    ARole = 3
                })?.ToArray();

            // A null anywhere in the chain becomes an empty array, so callers can always AddRange
            // the result.
            return resultAgents ?? new ResAccList[0];
        }
        /// <summary>
        /// Resolves advertiser ids to named entries under the given parent and token; the entries
        /// carry no ARole.
        /// </summary>
        private ResAccList[] GetAccountIfo(long accountId, string token, params long[] accountIds)
        {

            var resultIfo = OperManager.GetByPage(
                              ids =>
                              {
                                  AuthToutiao auth = new AuthToutiao()
                                  {
                                      AccountId = accountId,
                                      AccessToken = token
                                  };
                                  return Advertiser.Info.Get(auth, ids)?.data?.ToArray();
                              }, accountIds, 100)?.Select(a =>
                new ResAccList
                {
                    Plat = EPlatform.TouTiao,
                    Aid = a.id,
                    AName = a.name,
                    ParId = accountId,
                    AToken = token,
                    LName = a.name
                })?.ToArray();
            // As with the agent lookup, a null result is returned as an empty array.
            return resultIfo ?? new ResAccList[0];
        }
    }
}
