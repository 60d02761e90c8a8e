/*
 * Validates an account name and password on a login form, then checks them off the UI thread. A
 * click or the Enter key runs loginButton_OnClick, which fills the shared MAccountLoginInfo, sets
 * _isSubmitting and queues work on the thread pool. work calls Account.Info, stores the returned
 * account token on success and closes the hosting window through LoginApex. Every label or button
 * change from the worker goes through DispatcherHelper.InvokeSync. The flag and the disabled
 * button keep a second submission from starting while one is running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using App.Dispatch;
using App.Logging;
using Prilarix.Data;
using Prilarix.Login.Baidu.Model;
using Prilarix.Login.Interface;
using QuaveNor;
using User = Prilarix.Data.User;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

namespace Prilarix.Login.Baidu.Controls
{
    /// <summary>
    ///     AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Set on the UI thread before the work item is queued, and cleared in work's finally block
        /// on the pool thread.
        /// </summary>
        private bool _isSubmitting;
        /// <summary>
        /// Never null after initControl; the same instance is filled by the click handler and read
        /// by the worker.
        /// </summary>
        private MAccountLoginInfo _loginInfo;

        public AccountLogin(MAccountLoginInfo loginInfo)
        {
            InitializeComponent();
            initControl(loginInfo);
        }

        /// <summary>
        ///     文本框输入时隐藏错误信息
        /// </summary>
        private void accountName_OnTextChanged(object c, TextChangedEventArgs o)
        {
            setError("");
        }

        /// <summary>
        ///     按下 Enter 时登陆
        /// </summary>
        private void pwd_OnKeyPressEnter(object c, KeyEventArgs o)
        {
            // Auto-repeat events are skipped, so holding Enter submits once rather than once per
            // repeat.
            if (o.IsRepeat)
                return;
            if (o.Key == Key.Return)
            {
                loginButton_OnClick(c, null);
            }
        }

        /// <summary>
        ///     密码输入时隐藏错误信息
        /// </summary>
        private void pwd_OnPasswordChanged(object c, RoutedEventArgs o)
        {
            // Tag holds the prompt text only while SecurePassword is empty, and is cleared as soon
            // as a character is typed.
            TextBox_Password.Tag = TextBox_Password.SecurePassword.Length == 0 ? "请输入淘宝密码" : string.Empty;
            setError("");
        }


        /// <summary>
        ///     点击登陆按钮
        /// </summary>
        private void loginButton_OnClick(object c, RoutedEventArgs o)
        {
            // Checks run in a fixed order (token, account name, password) and stop at the first
            // failure, leaving that one message in the label.
            setError("");

            //判断网络是否异常
            if (string.IsNullOrEmpty(_loginInfo.Token))
            {
                setError("网络异常，请检查网络后重试");
                return;
            }

            // The account name is trimmed, so "  bob  " is sent as "bob", while the password is
            // used exactly as typed.
            _loginInfo.AccountName = TextBox_AccountName.Text.Trim();
            //判断账号是否为空
            if (string.IsNullOrEmpty(_loginInfo.AccountName))
            {
                TextBox_AccountName.Focus();
                setError("请输入企业用户名");
                return;
            }
            _loginInfo.AccountPassword = TextBox_Password.Password;
            //判断密码是否为空
            if (string.IsNullOrEmpty(_loginInfo.AccountPassword))
            {
                TextBox_Password.Focus();
                setError("请输入淘宝密码");
                return;
            }
            // The busy check comes after validation, so clicks during a submission still update
            // the error label but queue no second work item.
            if (_isSubmitting)
                return;
            _isSubmitting = true;
            Button_Login.IsEnabled = false;
            ThreadPool.QueueUserWorkItem(work, _loginInfo);
        }

        /// <summary>
        ///     初始化帐号密码控件
        /// </summary>
        public void initControl(MAccountLoginInfo loginInfo)
        {
            // A null argument is replaced with a fresh MAccountLoginInfo, so later code never has
            // to check _loginInfo for null.
            _loginInfo = loginInfo;
            if (_loginInfo == null)
            {
                _loginInfo = new MAccountLoginInfo();
            }
            
            TextBox_AccountName.Text = _loginInfo.AccountName;
            TextBox_Password.Password = _loginInfo.AccountPassword;

            // The account box is only ever disabled here; when CanChangeAccount is true, its
            // enabled state is left as the markup sets it.
            if (!_loginInfo.CanChangeAccount)
            {
                TextBox_AccountName.IsEnabled = _loginInfo.CanChangeAccount;
            }

            Button_Login.Click += loginButton_OnClick;
            TextBox_Password.KeyDown += pwd_OnKeyPressEnter;
            TextBox_AccountName.TextChanged += accountName_OnTextChanged;
            TextBox_Password.PasswordChanged += pwd_OnPasswordChanged;
        }

        private void work(object c)
        {
            try
            {
                var rt = Account.Info((EPlatform) _loginInfo.EPlatform, _loginInfo.AccountName, _loginInfo.AccountPassword, _loginInfo.Token);
                if (rt.Status != EStatus.OK)
                {
                    // A failed status with no data gets a generic message. Otherwise the code is
                    // classified as an account error or a token error, or shown raw. The return
                    // still runs the finally block.
                    if (rt.Data == null)
                        setError("登录失败啦");
                    else if (AccountInvalidManager.IsAccountError(EPlatform.Taobao, rt.Code))
                        setError("登录失败，请检查您的用户名或密码是否正确");
                    else if (AccountInvalidManager.IsTokenError(EPlatform.Taobao, rt.Code))
                        setError("登录失败，请检查网络是否获取正常");
                    else
                        setError("登录失败，请稍后重试\n错误码：" + rt.Code);
                    return;
                }

                User.SetAccountToken(new List<MAccountTokenItem>
                {
                    new MAccountTokenItem
                                     {
                                                   // AccountId is nullable; if it has no value, .Value
                                                   // throws, and the catch below turns that into the
                                                   // retry message.
                                                   AccId = rt.Data.AccountId.Value,
                                                   AccName = _loginInfo.AccountName,
                                                   PlatId = _loginInfo.EPlatform,
                                                   AToken = _loginInfo.Token,
                                                   LoginName = _loginInfo.AccountName,
                                                   LoginPwd = _loginInfo.AccountPassword
                                                     }
                });

                //登陆成功
                LoginApex();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("登陆 百货-淘宝 失败", ex);
                setError("登录失败，请稍后重试.");
            }
            finally
            {
                // Runs after success, failure or exception alike, so the button is re-enabled even
                // after LoginApex has asked the window to close.
                _isSubmitting = false;
                DispatcherHelper.InvokeSync(() =>
                                      {
                                          Button_Login.IsEnabled = true;
                                      }, this, true, DispatcherPriority.Normal);
            }
        }

        private void setError(string msg)
        {
            DispatcherHelper.InvokeSync(() => { Label_Error.Content = msg; }, this, false, DispatcherPriority.Normal);
        }

        /// <summary>
        ///     登陆成功
        /// </summary>
        private void LoginApex()
        {
            // The window hosting this control must implement IWindow, since the result of
            // Window.GetWindow is cast to it directly.
            DispatcherHelper.InvokeSync(() => { ((IWindow) Window.GetWindow(this)).ToClose(true); }, this, true, DispatcherPriority.Normal);
        }
    }
}
