/*
 * Shows a window with an embedded browser that takes an account through the remote authorization
 * page and then fetches its account info. When the window loads, a thread-pool worker creates a
 * task id, builds a signed authorize URL and sends the browser there on the UI thread. The
 * DocumentCompleted handler fills the login form from the stored credentials. The worker then
 * polls a queue status for that task id. If the queue is ready, it posts the credentials and
 * stores the reply in OAuthResult, and in every case it closes the window through the dispatcher.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Login;
using Prilarix.Login.V3.Sogou.Api;
using System.Threading;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Ellanix;
using Logging;
using DispatchHelpers;

namespace Prilarix.Login.V3.Sogou
{
    /// <summary>
    /// 百度sogou验证
    /// </summary>
    public partial class SogouOauth : Window
    {
        MLoginAccountRequest loginInfo;
        /// <summary>
        /// This field is static, so all instances share it. Every queue-status poll passes it as
        /// the second argument, and it is overwritten only when polling for a task id runs out of
        /// attempts.
        /// </summary>
        private static string acquireTaskid = "";
    
        /// <summary>
        /// It starts as a failure result, so if the queue never becomes ready or the account call
        /// throws, the window closes with a failure status.
        /// </summary>
        private Prilarix.Login.V3.Sogou.Api.Result<Prilarix.Login.V3.Sogou.Api.Account.GetAccountInfo.Data> oAuthResult = new Prilarix.Login.V3.Sogou.Api.Result<Prilarix.Login.V3.Sogou.Api.Account.GetAccountInfo.Data>() { status = ResultStatus.Failure };
        /// <summary>
        /// OAuth验证结果
        /// </summary>
        public Prilarix.Login.V3.Sogou.Api.Result<Prilarix.Login.V3.Sogou.Api.Account.GetAccountInfo.Data> OAuthResult
        {
            get
            {
                return oAuthResult;
            }
            set
            {
                oAuthResult = value;
            }
        }
        /// <summary>
        /// 百度sogou验证
        /// </summary>
        /// <param name="loginInfo"></param>
        public SogouOauth(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            Load(loginInfo);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="AM"></param>
        private void Load(MLoginAccountRequest AM)
        {
            this.loginInfo = AM;
            // The handler is attached before navigation starts, so every page the browser finishes
            // loading goes through the form filling.
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            this.Loaded += (s, e) =>
            {
                // The authorize-and-poll sequence runs off the UI thread because polling can sleep
                // for about five seconds.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(GetLocalSidAndSSid), this.loginInfo);
            };
        }
   
        /// <summary>
        /// 获取url
        /// </summary>
        private void CreateOAuthUrl(string acquireTaskid)
        {
            try
            {
                string nonce = MyGuid.NewGuid();
                // This is the number of milliseconds from a fixed 1970-01-01 08:00 reference to
                // the current local time. It is used both as the URL timestamp and as part of the
                // signed string.
                TimeSpan tims = new TimeSpan(DateTime.Now.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks);
                long timestamp = ((long)tims.TotalMilliseconds);
                string acquireTaskId = acquireTaskid;
                string authUrl = "";
                string securityLevel = "";
                string segretKey = "";
                //计算
                string sign = GetSHA1(nonce + timestamp + acquireTaskId + authUrl + securityLevel + segretKey);
                string url = string.Format("https://p4p.sogou.com/api/ref/authorize?nonceStr={0}&timestamp={1}&acqTaskId={2}&cbUrl={3}&securityLevel={4}&signature={5}", nonce, timestamp, acquireTaskId, System.Web.HttpUtility.UrlEncode(authUrl), securityLevel, sign);

                // The browser is changed only through the dispatcher because this method runs on
                // the worker thread.
                UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
                {
                    this.browser.ScriptErrorsSuppressed = false;
                    this.browser.IsWebBrowserContextMenuEnabled = false;
                    this.browser.Url = new Uri(url);
                }), this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Loggers.QuinaryLog.Error("生成Auth Url 发生错误", ex);
            }
        }


        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                System.Windows.Forms.HtmlDocument document = this.browser.Document;
                if (document != null)
                {
                    // Element ids and member names come from the shared string table by numeric
                    // id.
                    System.Windows.Forms.HtmlElement actionElement = document.GetElementById(Strings.StringLookup.GetString(6960));
                    if (actionElement != null)
                    {
                        actionElement.InvokeMember(Strings.StringLookup.GetString(6988));
                    }
                    System.Windows.Forms.HtmlElement userNameElement = document.GetElementById(Strings.StringLookup.GetString(7002));
                    // A field is filled only while its value is empty, so a later
                    // DocumentCompleted event does not overwrite what is already there.
                    if (userNameElement != null && string.IsNullOrEmpty(userNameElement.GetAttribute(Strings.StringLookup.GetString(7022))))
                    {
                        userNameElement.SetAttribute(Strings.StringLookup.GetString(7022), loginInfo.LoginName);
                        userNameElement.SetAttribute(Strings.StringLookup.GetString(7036), Strings.StringLookup.GetString(7036));
                    }
                    System.Windows.Forms.HtmlElement passwordElement = document.GetElementById(Strings.StringLookup.GetString(7056));
                    if (passwordElement != null && string.IsNullOrEmpty(passwordElement.GetAttribute(Strings.StringLookup.GetString(7022))))
                    {
                        passwordElement.SetAttribute(Strings.StringLookup.GetString(7022), loginInfo.LoginPassword);
                    }
                }
            }
            catch (Exception ex)
            {
                Loggers.QuinaryLog.Error("auth模拟登录账户 发生错误", ex);
            }
        }



        /// <summary>
        /// 验证用户
        /// </summary>
        private void GetLocalSidAndSSid(object value)
        {
            try
            {
                if (IsSogouData())
                {
                    // This runs only when the queue reported status 2 within the polling window.
                    // Otherwise OAuthResult keeps its initial failure value.
                    this.OAuthResult = Prilarix.Login.V3.Sogou.Api.Account.GetAccountInfo.Post(loginInfo.LoginName, loginInfo.LoginPassword);
                }
            }
            catch (Exception ex)
            {
                Loggers.QuinaryLog.Error("获取百度AccessToken发生异常Account", ex);
            }
            finally
            {
                // Because this is in the finally block, the window closes whether the account call
                // succeeded, failed or threw.
                UiThreadInvoker.InvokeOnDispatcher(new Action(this.Hidden), this, true, DispatcherPriority.Normal);
            }
        }



        /// <summary>
        /// 提交sogou登录信息
        /// </summary>
        /// <returns></returns>
        private bool IsSogouData()
        {
            // A fresh prefixed, lowercased id ties the authorize URL to the queue that
            // IsQueueCreated polls.
            string guid = "ellanix-oauth2-" + MyGuid.NewGuid().ToLower();
            CreateOAuthUrl(guid);
            bool created = IsQueueCreated(guid);
            return created;

        }

        /// <summary>
        /// 验证搜狗授权消息队列是否创建成功
        /// </summary>
        /// <param name="acquireTaskid"></param>
        /// <returns></returns>
        private bool IsQueueCreated(string acquireTaskid)
        {
            try
            {
                // It polls up to five times, one second apart. If status 2 appears on the third
                // poll, it returns true after two sleeps. If it never appears, it returns false
                // after about five seconds.
                int num = 5;
                int status = 0;
                while (num > 0)
                {
                    status = QuaveNor.State.GetQueueStatus(acquireTaskid, SogouOauth.acquireTaskid);
                    if (status == 2)
                    {
                        return true;
                    }
                    num--;
                    System.Threading.Thread.Sleep(1000);
                }
                // The loop has run out of attempts here, so this task id becomes the shared value
                // passed in later polls.
                SogouOauth.acquireTaskid = acquireTaskid;
                return status == 2;
            }
            catch (Exception ex)
            {
                Loggers.QuinaryLog.Error("IsAuth消息授权队列错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 函数功能计算 SHA1加密
        /// </summary>
        /// <param name="content">要计算的字符串</param>
        /// <returns>加密后的字符串</returns>
        private string GetSHA1(string content)
        {
            System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            // The input is lowercased and encoded with the system default encoding before hashing.
            // Its 20 hash bytes are written as two hex digits each, giving 40 characters.
            byte[] bytes = sha1.ComputeHash(System.Text.Encoding.Default.GetBytes(content.ToLower()));
            for (int i = 0; i < bytes.Length; ++i)
            {
                builder.Append(bytes[i].ToString("x2"));
            }
            return builder.ToString().ToLower();
        }

        private void Hidden()
        {
            this.Close();
        }
    }
}
