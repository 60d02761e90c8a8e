/*
 * Account login panel that checks the entered account id, name and token, then runs a report query
 * on a background thread to test whether the credentials are accepted. On success it builds an
 * account response, passes it to the request's LoginedCallback and closes the hosting
 * DefaultLoginWindow with the outcome. Every message shown to the user goes through Error, which
 * marshals onto the UI dispatcher so the worker thread can call it. The login button is disabled
 * while a check runs and is re-enabled in a finally block whatever the result.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Login.V3.Welvozo.Api;
using System.Linq;
using Prilarix.Login.V3.Windows;
using System.Threading;
using System.Windows.Threading;
using AdReporting;
using DispatchHelpers;
using Logging;

namespace Prilarix.Login.V3.Welvozo.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// The same request object is edited by the click handler, passed to the worker thread and
        /// read again in Login for its callback.
        /// </summary>
        MLoginAccountRequest _loginInfo = null;
        bool _isLogin = false;

        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();

            Button_Login.Click += Button_Login_Click;
            Button_Cancel_Login.Click += Button_Cancel_Login_Click;
            SetLoginInf(loginInfo);
        }

        /// <summary>
        /// With a null request the error label is set and the text boxes keep their current
        /// contents. The account id is shown only when it is positive.
        /// </summary>
        public void SetLoginInf(MLoginAccountRequest loginInfo)
        {
            _loginInfo = loginInfo;
            if (_loginInfo == null)
            {
                this.Error(Strings.StringLookup.GetString(1272));
                return;
            }
            if (loginInfo.AccountId > 0)
                TextBox_AccountId.Text = loginInfo.AccountId.ToString();
            TextBox_AccountName.Text = loginInfo.LoginName?.ToString();
            TextBox_Token.Text = loginInfo.AccessToken?.ToString();
        }
        void Button_Login_Click(object c, RoutedEventArgs o)
        {
            this.Error("");
            if (_loginInfo == null)
            {
                this.Error(Strings.StringLookup.GetString(1272));
                return;
            }

            // The id must parse as a long after trimming. Blank or non-numeric text stops the
            // login before anything is stored.
            var aid = 0L;
            if (!long.TryParse(TextBox_AccountId.Text.Trim(), out aid))
            {
                this.Error("登录标识非法");
                return;
            }

            if (string.IsNullOrEmpty(TextBox_AccountName.Text.Trim()))
            {
                this.Error("请填写登录名称");
                return;
            }
            // The trimmed name must be 1 to 50 characters long. A 51-character name is rejected.
            if (TextBox_AccountName.Text.Trim().Length>50)
            {
                this.Error("登录名称不能大于50个字符");
                return;
            }

            if (string.IsNullOrEmpty(TextBox_Token.Text.Trim()))
            {
                this.Error("请输入钉钉登录Token");
                return;
            }
            var token = TextBox_Token.Text.Trim();
            // The trimmed token must be 11 to 50 characters long. A 10-character token fails here.
            if (token.Length <= 10 || token.Length > 50)
            {
                this.Error("登录Token不合法");
                return;
            }
            // The validated values are copied back into the shared request only after every check
            // has passed, so a rejected attempt leaves it unchanged.
            _loginInfo.AccountId = aid;
            _loginInfo.LoginName = TextBox_AccountName.Text.Trim();
            _loginInfo.AccessToken = token;

            Button_Login.IsEnabled = false;
            Button_Login.Content = "正在登录";
            this._isLogin = true;
            // The API call runs on a background thread so the UI stays responsive. Being a
            // background thread, it does not keep the process alive on exit.
            var thread = new System.Threading.Thread(this.OnCheckAuth);
            thread.IsBackground = true;
            thread.Start(_loginInfo);
        }
        /// <summary>
        /// Runs on the worker thread. If the argument is not an MLoginAccountRequest, loginInfo is
        /// null, and the resulting exception is caught below and shown as a generic failure.
        /// </summary>
        void OnCheckAuth(object c)
        {
            try
            {
                var loginInfo = c as MLoginAccountRequest;
                var messgae = "";
                // Start and end dates are the same day, 400 days back, formatted with a looked-up
                // pattern. The query serves mainly to show whether the API accepts the id and
                // token.
                var startDate = DateTime.Now.AddDays(-400).ToString(Strings.StringLookup.GetString(2742));
                var endDate = DateTime.Now.AddDays(-400).ToString(Strings.StringLookup.GetString(2742));
                var apiHead = new ApiHeader(loginInfo.AccountId, loginInfo.AccessToken);
                Return<ReportApi.ReportRequests.AdReportResponse> query = ReportApi.ReportRequests.GetAdReport(apiHead, new ReportApi.ReportRequests.Model
                {
                    startDate = startDate,
                    endDate = endDate,
                    groupUnit = Strings.StringLookup.GetString(2766)
                });
                // Success needs both a Success status and non-null data. An AuthFail or Fail
                // status falls through to the error branch.
                if (query.Status == EStatus.Success  && query.Data != null)
                {
                    var items = query.Data.GetItems();
                    ReportApi.ReportRequests.ReportRow user = null;
                    // An empty report still counts as a valid login. A row is then made from the
                    // typed id and name, and otherwise the first row's details are used.
                    if (items == null || items.Count <= 0)
                    {
                        user = new ReportApi.ReportRequests.ReportRow();
                        user.SetId(loginInfo.AccountId);
                        user.SetName(loginInfo.LoginName);
                    }
                    else
                    {
                        user = items[0].GetRow();
                    }
                    this.Login(loginInfo, user);
                }
                else
                {
                    // Code 132 gets its own message, and every other failure gets a general one.
                    // Both are logged together with the API's message.
                    if(query.Code == 132)
                    {
                        messgae = "【" + query.Code + "】api访问问题，请确认Token、应用ID是否正确";
                        this.Error(messgae);
                        Loggers.PrimaryLog.Error("【" + query.Code + "】API访问错误"+ query.Message);

                    }
                    else
                    {
                        messgae = "【" + query.Code + "】登录失败，请检查Token、应用ID是否有效";
                        this.Error(messgae);
                        Loggers.PrimaryLog.Error("【" + query.Code + "】API访问错误" + query.Message);
                    }
               
                }
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error("登录失败", ex);
                this.Error("登录失败");
            }
            finally
            {
                // Dispatcher.Invoke is needed because this runs on the worker thread and touches
                // the button. It also runs after exceptions, so the button always comes back.
                this._isLogin = false;
                this.Dispatcher.Invoke(() => {
                    Button_Login.IsEnabled = true;
                    Button_Login.Content = "立即登录";
                });
            }
        }

        /// <summary>
        /// Closes the hosting window with a null result. The null check on GetWindow skips the
        /// close when the control is not inside a window.
        /// </summary>
        void Button_Cancel_Login_Click(object c, RoutedEventArgs e)
        {
            UiThreadInvoker.InvokeOnDispatcher(new Action(() => {
                ((DefaultLoginWindow)Window.GetWindow(this))?.ToClose<object>(null);

            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Called from the worker thread, so the callback runs off the UI thread and only the
        /// window close is marshalled.
        /// </summary>
        void Login(MLoginAccountRequest req, ReportApi.ReportRequests.ReportRow uInfo)
        {
            MLoginAccountResponse acc = new MLoginAccountResponse();
            acc.AccountId = req.AccountId;
            // The name from the report row wins. When it is null or empty, the typed login name
            // fills both AccountName and LoginName.
            acc.AccountName = String.IsNullOrEmpty(uInfo.GetName()) ? req.LoginName: uInfo.GetName();
            acc.LoginName = String.IsNullOrEmpty(uInfo.GetName()) ? req.LoginName : uInfo.GetName();
            acc.AccessToken = req.AccessToken;
            var res = _loginInfo.LoginedCallback?.Invoke(acc);
            // A non-success reply from the callback shows its code and description and leaves the
            // window open. A null reply, or no callback at all, counts as success.
            if (res != null && res.status != ELoginStatus.Sucessed)
            {
                this.Error($"{res.code}{res.Description}");
                return;
            }
            UiThreadInvoker.InvokeOnDispatcher(new Action(() => {
                var win = (DefaultLoginWindow)Window.GetWindow(this);
                if (win == null) return;
                LoginResult<MLoginAccountResponse> result = null;
                if (res != null)
                {
                    result = new LoginResult<MLoginAccountResponse>();
                    result.code = res.code;
                    result.Description = res.Description;
                    result.body = acc;
                    result.status = res.status;
                }
                else
                {
                    result = new LoginResult<MLoginAccountResponse>();
                    result.status = ELoginStatus.Sucessed;
                    result.body = acc;
                }
                win.ToClose(result);
            }), null, true, DispatcherPriority.Normal);
           
        }

        /// <summary>
        /// Safe to call from any thread, because the label update is always dispatched to the UI
        /// dispatcher.
        /// </summary>
        void Error(string msg)
        {
            UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
            {
                this.Label_Error.Content = msg;
            }), null, true, DispatcherPriority.Normal);
        }
    }
}
