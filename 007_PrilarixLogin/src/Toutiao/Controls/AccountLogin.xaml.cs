/*
 * Runs an OAuth-style login for a Toutiao advertiser account from a WPF user control. Clicking
 * login starts a background thread that opens the authorization URL in the browser. That thread
 * then polls a token endpoint keyed by the URL until a response arrives, the user cancels, or five
 * polls pass. On success the token is stored for the main account and each child advertiser, agent
 * and manager children are expanded, and the host window closes. The UI thread and the worker
 * share the field _AccountLoginInfo, and its esc flag lets a window close end the poll early.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Toutiao;
using Prilarix.Login.Interface;
using Prilarix.Login.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Prilarix.Login.Toutiao.Controls
{
    /// <summary>
    /// 账号登录页面
    /// </summary>
    public partial class AccountLogin : UserControl
    {

        /// <summary>
        /// 账户登录信息
        /// </summary>
        MAccountLoginInfo _AccountLoginInfo;
      
        /// <summary>
        ///  是否正在登录
        /// </summary>
        bool isLogin = false;


        /// <summary>
        /// Binds both buttons and stores the login info; passing null leaves the control showing
        /// the authorization error.
        /// </summary>
        public AccountLogin(MAccountLoginInfo lInfo)
        {

            // InitializeComponent must run first because it creates the buttons that the handlers
            // attach to.
            InitializeComponent();
            // 绑定登录按钮
            this.Button_Login.Click += Button_Login_Click;
            // 绑定退出登录按钮
            this.Button_Cancel_Login.Click += Button_Cancel_Login_Click;
            // 传入登录信息对象
            SetLoginInf(lInfo);

        }
        /// <summary>
        /// With this constructor, SetLoginInf must be called before a login, otherwise the click
        /// handler only shows the authorization error.
        /// </summary>
        public AccountLogin()
        {
            InitializeComponent();
            // 绑定登录按钮
            this.Button_Login.Click += Button_Login_Click;
            // 绑定退出登录按钮
            this.Button_Cancel_Login.Click += Button_Cancel_Login_Click;

        }

        /// <summary>
        ///  传入登录信息对象
        /// </summary>
        /// <param name="lInfo"></param>
        public void SetLoginInf(MAccountLoginInfo lInfo)
        {
            // The field is assigned even when null, so a later click also reports the error
            // instead of using earlier info.
            _AccountLoginInfo = lInfo;
            if (lInfo == null)
            {
                SetLabel("头条账户授权信息错误");
                return;
            }

        }

        /// <summary>
        ///  点击登录按钮
        /// </summary>
        /// <param name="c"></param>
        /// <param name="o"></param>
        private void Button_Login_Click(object c, RoutedEventArgs o)
        {
            SetLabel("");
            if (_AccountLoginInfo == null)
            {
                SetLabel("头条账户授权信息错误");
                return;
            }
            // Each attempt works on a fresh object from getNewAccountLoginInfo with esc reset, so
            // a cancel left over from an earlier attempt does not end this one.
            _AccountLoginInfo = _AccountLoginInfo.getNewAccountLoginInfo();
            _AccountLoginInfo.setEsc(false);
            // The button stays disabled until the finally block in Login re-enables it, which
            // prevents a second concurrent poll.
            this.Button_Login.IsEnabled = false;
            this.Button_Login.Content = "正在登录...";
            this.isLogin = true;
            // A background thread keeps the UI responsive while polling and does not keep the
            // process alive; Login reads the field rather than the passed argument.
            Thread t = new Thread(new ParameterizedThreadStart(Login)) { IsBackground = true };
            t.Start(_AccountLoginInfo);

        }

        /// <summary>
        /// 登录操作
        /// </summary>
        /// <param name="c"></param>
        private void Login(object c)
        {
            try
            {
                string strMsg = "登录失败，请重试！";
                MTouTiaoOauthTokenRsp tokenRsp = null;
                // A UserCancel status matches neither branch, so a cancelled login ends without a
                // message.
                EUserLoginStatus bResult = GetLoginStatus(_AccountLoginInfo, out tokenRsp);
                if (bResult == EUserLoginStatus.Success)
                {
                    SetTokenData(tokenRsp);
                    return;
                }
                else if (bResult == EUserLoginStatus.Fail)
                {
                    SetLabel(strMsg);
                    Diagnostics2.AppLog.Log.Error("账户登录错误," + strMsg);
                    return;
                }
            }
            catch (Exception err)
            {
                Diagnostics2.AppLog.Log.Error("账户登录捕获异常:", err);
                SetLabel("登录捕获异常");
            }
            finally
            {
                this.isLogin = false;
                // This runs on the worker thread, so the button changes go through the Dispatcher,
                // and Invoke blocks until the UI thread applies them.
                this.Dispatcher.Invoke(() =>
                {
                    this.Button_Login.IsEnabled = true;
                    this.Button_Login.Content = "登录";
                });
                
           }

        }
      

        /// <summary>
        /// 点击了退出登录按钮
        /// </summary>
        /// <param name="c"></param>
        /// <param name="o"></param>
        private void Button_Cancel_Login_Click(object c, RoutedEventArgs o)
        {
            UiDispatcher.WD(() =>
            {
                (Window.GetWindow(this) as IWindow).ToClose(true);
            }, this, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Setting esc makes getLoginToken answer UserCancel at its next response instead of
        /// returning a token.
        /// </summary>
        private void Windows_SongShow_Closing(object c, System.ComponentModel.CancelEventArgs o)
        {
            if (_AccountLoginInfo == null)
            {
                return;
            }

            _AccountLoginInfo.setEsc(true);
        }

        /// <summary>
        /// 获取登录状态
        /// </summary>
        /// <param name="c">登录信息</param>
        /// <returns></returns>
        private EUserLoginStatus GetLoginStatus(MAccountLoginInfo c, out MTouTiaoOauthTokenRsp o)
        {
           
            // The state value is a new GUID as 32 lowercase hex digits without hyphens, so each
            // attempt's URL is unique.
            var url = c.geOauthUrl() + "&state=" + Guid.NewGuid().ToString().Replace("-", "").ToLower();
            System.Diagnostics.Process.Start(EUrl.GetBrowserUrl(url));
            // The full URL becomes the package id, which HttpGet later sends to the token endpoint
            // to find this attempt's result.
            c.setPackage_id(url);
         
            o = getLoginToken(c);
            if (o == null)
            {
                return EUserLoginStatus.Fail; 
            }
            // For a returned token the status comes from the deserialized response, so
            // SetTokenData runs only when the server reports Success.
            return o.login_status;

        }

        /// <summary>
        /// 设置本地token数据到上下文
        /// </summary>
        /// <param name="c"></param>
        private void SetTokenData(MTouTiaoOauthTokenRsp c)
        {
            
            // The main advertiser comes first with no ParId; each entry of c.ads follows with
            // ParId set to the main advertiser and the same access token.
            List<MAccountTokenItem> l = new List<MAccountTokenItem>() {
                 new MAccountTokenItem() { PlatId= 6, AccId=c.advertiser_id, AccName=c.advertiser_name, AToken=c.access_token } 
           };
            l.AddRange(c.ads.Select(x=>new MAccountTokenItem() { PlatId = 6, AccId = x.advertiser_id, AccName = x.advertiser_name, ParId = c.advertiser_id, AToken = c.access_token }));
            User.SetAccountToken(l);

            var acc = new AccountTtInfo()
            {
                AccountId = c.advertiser_id,
                AccountName = c.advertiser_name
            };
            // Builds a tree rooted at the main advertiser; only agent, second-agent and manager
            // children get their own children fetched, each through a blocking call on this worker
            // thread.
            acc.Childern = c.ads.Select(x => new AccountTtInfo()
            {
                AccountId = x.advertiser_id,
                AccountName = x.advertiser_name,
                Role = (ERole)x.advertiser_role
            })?.ToArray();
            foreach (var item in acc.Childern)
            {
                if (item.Role == ERole.Agent || item.Role == ERole.SecondAgent)
                {
                    item.Childern = Agent.GetAgentChild(item.AccountId, item.Role).Datas;
                }
                else if (item.Role == ERole.Manager)
                {
                    item.Childern = Agent.GetManagerChild(item.AccountId, item.Role).Datas;
                }
            }

            // Closing the window is marshalled to the UI thread after the tokens are stored.
            UiDispatcher.WD(() => {
                (Window.GetWindow(this) as IWindow).ToClose(true);
            }, this, true, DispatcherPriority.Normal); 
        }
      
        /// <summary>
        /// 设置界面错误文本提示
        /// </summary>
        /// <param name="msg">提示信息</param>
        private void SetLabel(string msg)
        {
            UiDispatcher.WD(() => {
                Label_Error.Content = msg;
            }, null, true, DispatcherPriority.Normal);
            

        }

        /// <summary>
        /// 获取登录后的token信息  
        /// </summary>
        /// <param name="c">登录信息</param>
        /// <returns></returns>
         MTouTiaoOauthTokenRsp getLoginToken(MAccountLoginInfo c)
        {
            if (c == null) { return null; }
            try
            {
                //阻塞等待 
                for (int k = 0; k < 5; k++)
                {
                    // Waits one second before each request, giving the browser time before the
                    // first poll; with five tries and a 60-second limit per request, the wait can
                    // reach about five minutes.
                    Thread.Sleep(1000);
                    string data = HttpGet(c.getPackage_id());
                    // An empty body means not ready and the loop continues; the first non-empty
                    // body ends polling with a token, UserCancel, or null after logging the body.
                    if (!string.IsNullOrEmpty(data))
                    {
                        var token = MyJson.Deserialize<MTouTiaoOauthTokenRsp>(data);
                        if (token != null && !string.IsNullOrEmpty(token.access_token) && !c.getEsc())
                        {
                            return token;
                        }
                        // Reached when the body held no access token or esc was set.
                        if (c.getEsc())
                        { return new MTouTiaoOauthTokenRsp() { login_status = EUserLoginStatus.UserCancel }; }
                        Diagnostics2.AppLog.Log.Error($"账户登录获取token失败，返回了失败的数据：{data}");
                        return null;

                    }
                }
            }
            catch (Exception err)
            {
                Diagnostics2.AppLog.Log.Error("账户登录获取token失败", err);

            }
            // Returned after five empty replies or any exception, including a network error from
            // HttpGet, so the caller shows the failure message.
            return new MTouTiaoOauthTokenRsp() { login_status = EUserLoginStatus.Fail };

        }
        /// <summary>
        /// 通过get请求获取网页
        /// </summary>
        /// <param name="l">地址</param>
        /// <returns></returns>
        private string HttpGet(string l)
        {

            var request = System.Net.WebRequest.Create(string.Format(EUrl.OauthToken + "?package_id={0}", l));
            request.Method = "GET";
            request.ContentType = "application/json";
            // Timeout is in milliseconds, so each poll waits up to 60 seconds.
            request.Timeout = 60000;
            using (var response = request.GetResponse())
            {
                using (var sr = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }

        }
    }
}
