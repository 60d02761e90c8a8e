/*
 * Collects an agent's account name and password, checks them on the UI thread, and sends them to
 * the ManagerLogin API on a thread-pool thread. A successful reply becomes an
 * MLoginAccountResponse with the Agent role and the agent's customer accounts with their access
 * tokens. That response goes to LoginedCallback, and unless the callback reports failure, the
 * hosting DefaultLoginWindow is closed with the result. IsLoging blocks a second submission while
 * one is running and is cleared, with the button restored, in the worker's finally block. Error
 * text appears in Label_Error and is cleared whenever either input changes.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;

using Prilarix.Login.V3.Qh360.Model;
using Logging;
using DispatchHelpers;

namespace Prilarix.Login.V3.Qh360.Controls
{
    /// <summary>
    /// AccountLoginAgent.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLoginAgent : UserControl
    {
        #region 成员属性

        /// <summary>
        /// 当前页面初始化时传递的数据
        /// </summary>
        private MLoginAccountRequest _loginInfo;
        /// <summary>
        /// 授权取消了重新生成
        /// </summary>
        private bool IsLoging = false;

        #endregion


        #region 构造方法

        /// <summary>
        /// Init must follow InitializeComponent because it fills and hooks the named controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccountLoginAgent(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();

            Init(loginInfo);

        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Init(MLoginAccountRequest loginInfo)
        {
            _loginInfo = loginInfo;
            // A null request is replaced by a default one, so the later field reads and writes
            // need no null check.
            if (_loginInfo == null)
            {
                _loginInfo = new MLoginAccountRequest();
            }

            //若有默认帐户密码，填充默认值
            TextBox_AccountName.Text = _loginInfo.LoginName;
            TextBox_Password.Password = _loginInfo.LoginPassword;

            // The name box is only ever disabled here, never re-enabled, so a locked account stays
            // locked for the control's lifetime.
            if (!_loginInfo.CanChangeAccount)
            {
                TextBox_AccountName.IsEnabled = _loginInfo.CanChangeAccount;
            }

            //事件
            TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;
            TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;
            TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            Button_Login.Click += Button_Login_Click;
        }



        #region 功能事件

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier message before validation, so only the current problem is shown.
            this.ReportError("");


            // The name is trimmed, so a name of only spaces, such as "   ", becomes empty and is
            // rejected; the password is kept as typed.
            _loginInfo.LoginName = TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(_loginInfo.LoginName))
            {
                TextBox_AccountName.Focus();
                this.ReportError("请输入需要登录的账户名");
                return;
            }

            _loginInfo.LoginPassword = TextBox_Password.Password;
            if (string.IsNullOrEmpty(TextBox_Password.Password))
            {
                TextBox_Password.Focus();
                this.ReportError("请输入登录密码");
                return;
            }

            //防止重复点击
            if (this.IsLoging) return;
            // Set on the UI thread before queuing, so a second click or Enter press during the
            // request returns early.
            this.IsLoging = true;

            //进行一个时间点呈现
            this.LogoningWait(true);

            //阻塞或非阻塞
            ThreadPool.QueueUserWorkItem(StartLogin, _loginInfo);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartLogin(object o)
        {
            try
            {
                //检测用户登录信息
                Api.Result<Api.Account.ManagerLogin.Data> resItem = Api.Account.ManagerLogin.Post(_loginInfo.LoginName, _loginInfo.LoginPassword);


                if (resItem.resultCode != 0)
                {
                    // An unparsable body is reported first, then two known result codes get
                    // specific messages: 70002 for a wrong name or password and 70004 for a frozen
                    // account. Any other code is shown as a number.
                    if (resItem.body == null) this.ReportError("登录操作失败：非预期数据格式");
                    else if (resItem.resultCode == 70002) this.ReportError("用户名或者密码错误");
                    else if (resItem.resultCode == 70004) this.ReportError("3次密码错误,账号已经被冻结，请登录微软商店后重置密码");
                    else this.ReportError("登录操作失败：" + resItem.resultCode.ToString() + "")
                            ;
                    return;
                }

                MLoginAccountResponse resAcc = new MLoginAccountResponse()
                {
                    AccRole = ELogonAccountRole.Agent,
                    AccountName = _loginInfo.LoginName,
                    LoginName = _loginInfo.LoginName,
                    LoginPassword = _loginInfo.LoginPassword,
                    ChildrenAccounts = resItem.body?.customerList?.Select(item => new ChildrenAccountItem()
                    {
                        AccountId = item.uid,
                        AccountName = item.userName,
                        AccessToken = item.accessToken
                    }).ToList()
                };

                // A status other than Sucessed from the callback shows its code and description
                // and keeps the window open; a missing callback or a null result counts as
                // success.
                var cbResult = _loginInfo.LoginedCallback?.Invoke(resAcc);
                if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                {
                    this.ReportError(string.Format("登录发生错误({0}:{1})", cbResult.code, cbResult.Description));
                    return;
                }

                // Runs on the UI thread because it looks up and closes the WPF window. Without a
                // window, the result is dropped.
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    Window win = Window.GetWindow(this);
                    if (win != null)
                    {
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
                // Exceptions are logged with detail, but the user sees only a network hint.
                Loggers.SenaryLog.Error("360Safe登录发生异常：目标主机可能无法正常连接外网", ex);
                this.ReportError("360Safe登录发生异常：请检查网络是否正常连接");
            }
            finally
            {
                // Runs after early returns too, so failed attempts also re-enable the login
                // button.
                this.IsLoging = false;
                this.LogoningWait(false);
            }
        }
        #endregion

        #region 窗口事件

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ReportError("");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Ignoring key auto-repeat means holding Enter submits once.
            if (e.IsRepeat) return;

            if (e.Key == Key.Enter)
            {
                // A null event argument is passed; Button_Login_Click does not read it.
                this.Button_Login_Click(sender, null);
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // SecurePassword.Length gives the character count without exposing the text. Tag holds
            // the prompt while the box is empty and an empty string otherwise.
            TextBox_Password.Tag = TextBox_Password.SecurePassword.Length == 0 ? "请输入登录密码" : string.Empty;
            this.ReportError("");
        }

        #endregion



        #region 工具方法

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LogoningWait(bool islogon)
        {
            // BeginInvoke queues the change without waiting, so this can be called from the worker
            // thread.
            Button_Login.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (islogon)
                {
                    Button_Login.Content = "登录中";
                    Button_Login.IsEnabled = false;
                }
                else
                {
                    Button_Login.Content = "登录";
                    Button_Login.IsEnabled = true;
                }
            }));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportError(string msg)
        {
            // Marshals the text to the UI thread, since StartLogin reports errors from a pool
            // thread.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Label_Error.Content = msg;
            }, this, true, DispatcherPriority.Normal);
        }
        #endregion
    }
}
