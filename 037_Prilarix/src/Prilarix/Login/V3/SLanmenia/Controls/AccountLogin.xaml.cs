/*
 * A WPF login panel collects an account name, password and access token, checks them, and submits
 * them on a background thread. Login_Clicked is reached from the button or from Return in the
 * password box, and it writes the checked values back into the shared request object before
 * handing that object to DoLogin. DoLogin calls Auth.HuiChuanFix, builds a response, runs the
 * request's optional callback and, on success, asks the hosting DefaultLoginWindow to close with
 * the result. Every message goes through ChangeErrInf, which marshals to the dispatcher so
 * worker-thread code can use it.
 */
using DispatchHelpers;
using Prilarix.Login.V3.Windows;
using QuaveNor.Ellanix;
using Logging;
using Strings;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Login.V3.SLanmenia.Controls
{
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// The caller's own request object: Login_Clicked overwrites its name, password and token
        /// in place. While it is null, any login attempt is refused with a message.
        /// </summary>
        private MLoginAccountRequest _loginInfo = null;
        /// <summary>
        /// Set on the UI thread before the worker starts and cleared in DoLogin's finally block, so
        /// further clicks or Return presses return early while a login is running.
        /// </summary>
        private bool _isLogining = false;

        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            this.TextBox_Password.KeyDown += this.KeyDowned;
            this.TextBox_Password.PasswordChanged += this.PasswordChanged;
            this.Button_Login.Click += this.Login_Clicked;
            this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
            this.SetLoginInf(loginInfo);
        }

        /// <summary>
        /// With this constructor, SetLoginInf must be called before a login can succeed.
        /// </summary>
        public AccountLogin()
        {
            InitializeComponent();
            this.TextBox_Password.KeyDown += this.KeyDowned;
            this.TextBox_Password.PasswordChanged += this.PasswordChanged;
            this.Button_Login.Click += this.Login_Clicked;
            this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
        }
        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ChangeErrInf("");
        }

        /// <summary>
        /// Stores req even when it is null, so a null call drops an earlier request. It only ever
        /// disables the account box, never re-enables it.
        /// </summary>
        public void SetLoginInf(MLoginAccountRequest req)
        {
            this._loginInfo = req;
            if (req == null)
            {
                this.ChangeErrInf(Strings.StringLookup.GetString(1272));
                return;
            }
            this.TextBox_AccountName.Text = this._loginInfo.LoginName;
            this.TextBox_Password.Password = this._loginInfo.LoginPassword;
            this.TextBox_AccountToken.Text = this._loginInfo.AccessToken;
            if (!this._loginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this._loginInfo.CanChangeAccount;
            }
        }

        private void KeyDowned(object sender, KeyEventArgs e)
        {
            // Ignoring key repeats means holding Return submits only once.
            if (e.IsRepeat)
            {
                return;
            }
            if (e.Key == Key.Return)
            {
                // Passing null is harmless because Login_Clicked never reads its event arguments.
                this.Login_Clicked(sender, null);
            }
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Tag holds a lookup string while the password box is empty and an empty string
            // otherwise.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? Strings.StringLookup.GetString(4534) : string.Empty;
            this.ChangeErrInf("");
        }

        private void Login_Clicked(object sender, RoutedEventArgs e)
        {
            this.ChangeErrInf("");
            if (this._loginInfo == null)
            {
                this.ChangeErrInf(Strings.StringLookup.GetString(1272));
                return;
            }
            // Name and token are trimmed but the password is not. Checks run in the order name,
            // password, token, and the first failure focuses its box and stops.
            var name = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                this.TextBox_AccountName.Focus();
                this.ChangeErrInf(Strings.StringLookup.GetString(7328));
                return;
            }


            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.ChangeErrInf(Strings.StringLookup.GetString(7346));
                return;
            }

            var token = this.TextBox_AccountToken.Text.Trim();
            if (string.IsNullOrEmpty(token))
            {
                this.TextBox_AccountToken.Focus();
                this.ChangeErrInf(Strings.StringLookup.GetString(17364));
                return;
            }
            // A token is rejected above 38 characters after trimming, so exactly 38 passes.
            if (token.Length > 38)
            {
                this.TextBox_AccountToken.Focus();
                this.ChangeErrInf(Strings.StringLookup.GetString(17390));
                return;
            }


            // The busy check comes after validation, so a bad field still shows its error during a
            // running login.
            if (this._isLogining)
            {
                return;
            }
            this._loginInfo.LoginName = name;
            this._loginInfo.LoginPassword = this.TextBox_Password.Password;
            this._loginInfo.AccessToken = token;

            this._isLogining = true;
            this.Button_Login.IsEnabled = false;
            // A background thread keeps the dispatcher responsive during the call and does not
            // hold the process open on exit.
            var th = new System.Threading.Thread(this.DoLogin) { IsBackground = true };
            th.Start(this._loginInfo as object);
        }

        private void DoLogin(object obj)
        {
            try
            {
                var req = obj as MLoginAccountRequest;
                var result = Auth.HuiChuanFix(new Auth.MLogonFixRequest()
                {
                    UserName = req.LoginName,
                    Password = req.LoginPassword,
                    AccessToken = req.AccessToken,
                    AccountRole = 1,
                });
                // A null result and a non-success status get different messages. The second one
                // embeds the server's head.des between two lookup strings.
                if (result == null)
                {
                    this.ChangeErrInf(Strings.StringLookup.GetString(14530));
                    return;
                }
                if (result.status != ResutStatus.Success)
                {
                    this.ChangeErrInf(Strings.StringLookup.GetString(17420) + result.head.des + Strings.StringLookup.GetString(2818));
                    return;
                }
                var resAcc = new MLoginAccountResponse()
                {
                    AccountId = result.body.AccountId,
                    AccountName = req.LoginName,
                    LoginName = req.LoginName,
                    LoginPassword = req.LoginPassword,
                    AccessToken = req.AccessToken,
                };

                // With no callback, cbResult is null and counts as success. Only a non-null result
                // whose status is not Sucessed stops the login.
                var cbResult = req.LoginedCallback?.Invoke(resAcc);
                if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                {
                    this.ChangeErrInf(string.Format(Strings.StringLookup.GetString(1490), cbResult.code, cbResult.Description));
                    return;
                }

                // The window lookup must run on the UI thread. If the control has no hosting
                // window, nothing is closed.
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    var window = (DefaultLoginWindow)Window.GetWindow(this);
                    if (window == null)
                    {
                        return;
                    }
                    // A callback result passes its code, description and status through. Without
                    // one, a plain success carrying resAcc is built.
                    var res = cbResult != null ? new LoginResult<MLoginAccountResponse>()
                    {
                        code = cbResult.code,
                        Description = cbResult.Description,
                        body = resAcc,
                        status = cbResult.status
                    } : new LoginResult<MLoginAccountResponse>()
                    {
                        status = ELoginStatus.Sucessed,
                        body = resAcc
                    };

                    window.ToClose(res);
                }, null, true, DispatcherPriority.Normal);

            }
            catch (System.Exception ex)
            {
                // Failures from the auth call or the callback are logged, and the user sees a
                // generic message.
                Loggers.PrimaryLog.Error(Strings.StringLookup.GetString(1370), ex);
                this.ChangeErrInf(Strings.StringLookup.GetString(1434));
            }
            finally
            {
                // Runs on every path, including the early returns, so the button always comes back
                // enabled.
                this._isLogining = false;
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    this.Button_Login.IsEnabled = true;
                }, null, true, DispatcherPriority.Normal);
            }

        }

        /// <summary>
        /// An empty msg clears the label.
        /// </summary>
        private void ChangeErrInf(string msg)
        {
            UiThreadInvoker.InvokeOnDispatcher(new System.Action(() =>
            {
                this.Label_Error.Content = msg;
            }), null, true, DispatcherPriority.Normal);
        }

    }
}
