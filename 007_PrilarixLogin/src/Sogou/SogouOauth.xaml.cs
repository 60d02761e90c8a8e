namespace Prilarix.Login.Sogou
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using System.Threading;
    using System.Security.Cryptography;
    using System.Web;

    using Prilarix.Common;
    using QuaveNor;
    using EPlatform = QuaveNor.EPlatform;
    using QuaveNor.Model;
    using Prilarix.Login.Sogou.Model;
    using App.Dispatch;
    using App.Logging;

    /// <summary>
    /// SogouOauth.xaml 的交互逻辑
    /// </summary>
    public partial class SogouOauth : System.Windows.Window
    {
        /// <summary>
        /// 账号登录结果。
        /// </summary>
        public Return<AccountInfo> OAuthResult { get; set; }

        /// <summary>
        /// 账号登录信息。
        /// </summary>
        private MAccountLoginInfo gLoginInfo;

        /// <summary>
        /// 搜狗授权 URL。
        /// </summary>
        private static string URL_Authorize = "";


        public SogouOauth(MAccountLoginInfo loginInfo)
        {
            OAuthResult = new Return<AccountInfo> { Status = EStatus.Failed };

            InitializeComponent();
            InitView(loginInfo);
        }

        private void InitView(MAccountLoginInfo loginInfo)
        {
            gLoginInfo = loginInfo;

            // DocumentCompleted fires once per loaded document, frames included, so the fill-in
            // handler must tolerate running several times.
            this.Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser_OAuth_DocumentCompleted);
            // Login starts only after the window is shown, on a pool thread, because the wait
            // below sleeps and the UI thread must stay free to run the browser and the InvokeSync
            // calls.
            this.Loaded += new RoutedEventHandler(SogouHorizontal_Loaded);
        }

        private void SogouHorizontal_Loaded(object sender, RoutedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(TryLogin, gLoginInfo);
        }

        /// <summary>
        /// 登录搜狗授权页。
        /// </summary>
        private void Login_SogouOauthPage(string callbackUrl)
        {
            try
            {
                string appKey = MyGuid.NewGuid();
                // Subtracting 1970-01-01 08:00 from local time gives Unix milliseconds only when
                // the local clock runs at UTC+8.
                TimeSpan tsp = new TimeSpan(System.DateTime.Now.Ticks - (new DateTime(1970, 1, 1, 8, 0, 0).Ticks));
                long timestamp = (long)tsp.TotalMilliseconds;
                string urlBack = callbackUrl;
                string appSecret = "APP_SECRET_PLACEHOLDER";
                string auth = "AUTH_KEY_PLACEHOLDER";
                string signKey = "SIGN_KEY_PLACEHOLDER";
                // The signature input is the concatenation of key, time, callback, secret, auth
                // and sign key, in that order.
                string tokenStr = authorized(appKey + timestamp.ToString() + urlBack + appSecret + auth + signKey);
                string url = string.Format("https://safe.shouji.sogou.com/client/third_account/account_safe?appKey={0}&time={1}&url_back={2}&url_forward={3}&authorized={4}&footType=SOGOU&isReg=1", appKey, timestamp, urlBack, HttpUtility.UrlEncode(appSecret), auth, tokenStr);

                // The browser control belongs to the UI thread, so navigation is marshalled there
                // and this worker blocks until it is done.
                DispatcherHelper.InvokeSync(new Action(() =>
                    {
                        Browser.ScriptErrorsSuppressed = false;
                        Browser.IsWebBrowserContextMenuEnabled = false;
                        Browser.Url = new Uri(url);

                    }), this, true, DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                LogRegistry.QuaternaryLog.Error("Prilarix.Login.Uses.SogouOauth.Login_SogouOauthPage:", e);
            }
        }

        private void WebBrowser_OAuth_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                HtmlDocument doc = Browser.Document;
                if (doc != null)
                {
                    var idBtnGotoSignIn = doc.GetElementById("idBtnGotoSignIn");
                    // Switches the page to its sign-in form when that button exists.
                    if (idBtnGotoSignIn != null)
                    {
                        idBtnGotoSignIn.InvokeMember("click");
                    }

                    var emailBox = doc.GetElementById("lgoinput");
                    // Fields are filled only while empty, so a repeated DocumentCompleted does not
                    // overwrite what the user has typed.
                    if (emailBox != null && string.IsNullOrEmpty(emailBox.GetAttribute("value")))
                    {
                        emailBox.SetAttribute("value", gLoginInfo.AccountName);
                        emailBox.SetAttribute("dirname", "dirname");
                    }

                    var passwdBox = doc.GetElementById("passwordinput");
                    if (passwdBox != null && string.IsNullOrEmpty(passwdBox.GetAttribute("value")))
                    {
                        passwdBox.SetAttribute("value", gLoginInfo.AccountPassword);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.QuaternaryLog.Error("Prilarix.Login.Uses.SogouOauth.WebBrowser_OAuth_DocumentCompleted.", ex);
            }
        }

        private void TryLogin(object loginInfo)
        {
            try
            {
                // On failure or timeout OAuthResult keeps the Failed status with null Data set in
                // the constructor, which the caller reports as an authorization failure.
                if (TryOAuthLogin())
                {
                    OAuthResult = QuaveNor.Account.Info(EPlatform.Sogou, gLoginInfo.AccountName, gLoginInfo.AccountPassword, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.QuaternaryLog.Error("Prilarix.Login.Uses.SogouOauth.TryLogin.", ex);
            }
            finally
            {
                // The window always closes, so the caller's ShowDialog returns whatever the
                // outcome.
                DispatcherHelper.InvokeSync(new Action(() =>
                {
                    Close();
                }), this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 测试是否可登录。 不改变 <see cref="OAuthResult"/> 的值。
        /// </summary>
        private bool TryOAuthLogin()
        {
            // A random lowercase suffix makes each attempt's callback URL distinct; the same
            // string goes to the page and to the status poll.
            string url = "https://safe.shouji.sogou.com/login/sgLogin?client=sg&returnUrl=null&flowSmsCode=1&apeClient=1&" + MyGuid.NewGuid().ToLower();
            Login_SogouOauthPage(url);

            return WaitLoginedFinish(url);
        }

        /// <summary>
        /// 等待搜狗授权登录完成。
        /// </summary>
        /// <param name="pUrlBack">返回 URL。</param>
        private bool WaitLoginedFinish(string pUrlBack)
        {
            try
            {
                // Polls at most 5 times, 1 second apart, so about 5 seconds pass before giving up.
                int count = 5;
                int status = 0;
                while (count > 0)
                {
                    // Status 2 is the only value treated as approved.
                    if ((status = QuaveNor.State.GetQueueStatus(pUrlBack, URL_Authorize)) == 2)
                    {
                        return true;
                    }

                    count--;

                    Thread.Sleep(1000);
                }

                // Static, so the callback of a timed-out attempt is passed as the second argument
                // to every later poll, in any window instance.
                URL_Authorize = pUrlBack;

                return status == 2;
            }
            catch (Exception ex)
            {
                LogRegistry.QuaternaryLog.Error("Prilarix.Login.Uses.WebBrowser.WaitLoginedFinish.", ex);
                return false;
            }
        }

        private string authorized(string param)
        {
            SHA1CryptoServiceProvider encryptString = new SHA1CryptoServiceProvider();
            StringBuilder authorizedCode = new StringBuilder();
            // The input is lowercased and encoded with the system default code page before
            // hashing.
            byte[] utf8 = encryptString.ComputeHash(Encoding.Default.GetBytes(param.ToLower()));
            for (int i = 0; i < utf8.Length; i++)
            {
                authorizedCode.Append(utf8[i].ToString("X2"));
            }
            // SHA-1 yields 20 bytes, giving a 40-character lowercase hex string.
            return authorizedCode.ToString().ToLower();
        }
    }
}
