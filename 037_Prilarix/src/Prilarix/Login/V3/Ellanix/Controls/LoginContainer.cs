/*
 * Drives a multi-panel login flow inside one control. Child panels for password login, guest
 * binding, registration, SMS password reset, a second login panel reached by mobile lookup, and
 * identity selection are switched by toggling Visibility. The panel being left is pushed on a
 * stack so Return buttons can step back. Button handlers validate input on the UI thread, queue
 * the network call on the thread pool, and marshal results back through
 * UiThreadInvoker.InvokeOnDispatcher. Both login handlers share the isExecute and isCancel flags
 * and end in ExecuteLogin, which signs in, picks a role, runs the caller's callback and closes the
 * hosting DefaultLoginWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;

using QuaveNor.Ellanix;
using Logging;
using Validation;
using DispatchHelpers;
using Prilarix.Login.V3.Windows;
using MLocalItem = Prilarix.Login.V4.MLocalItem;
using Api = Prilarix.Login.V3.Xiaolu.Api;
namespace Prilarix.Login.V3.Ellanix.Controls
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class LoginContainer : UserControl
    {
        /// <summary>
        /// Set while a login from either the Login or GuideLogin panel is running. While it is
        /// true, the login and guide submit buttons act as cancel buttons instead of starting a
        /// second request. It is set on the UI thread and cleared from the worker's finally block.
        /// </summary>
        bool isExecute = false;
        /// <summary>
        /// Cancel request that ExecuteLogin reads once, right after its two-second delay. A later
        /// click has no effect on the request already sent. It is reset to false whenever a new
        /// login starts.
        /// </summary>
        bool isCancel = false;
        /// <summary>
        /// Panel currently visible. Show collapses it before revealing the next one and pushes it
        /// onto stack. The constructor sets it to GuestBind or Login before any Show call.
        /// </summary>
        private UserControl currentShowControl = null;
        /// <summary>
        /// Back-navigation history: Show pushes the panel being left, and btnReturn_Click pops it.
        /// Example: going from Login to Register, then SubBind showing GuideLogin, leaves [Login,
        /// Register]. Return then pops Register and shows it without pushing again.
        /// </summary>
        Stack<UserControl> stack = new Stack<UserControl>();

        /// <summary>
        /// Optional hook run by ExecuteLogin after the role is set. A non-null result whose status
        /// is not Sucessed aborts the login with code 3. It is also handed to SelectIdentity when
        /// the role must be chosen by hand.
        /// </summary>
        private Func<MUserInfo, LoginResult> loginCallBack;

        /// <summary>
        /// Both flags are false for a normal start. isBind opens on the guest binding panel.
        /// isChangeUser suppresses the automatic login that a checked auto-login box would
        /// otherwise start.
        /// </summary>
        public LoginContainer(Func<MUserInfo, LoginResult> loginCallBack = null, bool isBind = false, bool isChangeUser = false)
        {
            InitializeComponent();
            this.loginCallBack = loginCallBack;
            JudgeChangeBind(isBind, isChangeUser);
        }
        /// <summary>
        /// 设置状态和注册方法
        /// </summary>
        private void JudgeChangeBind(bool isBind, bool isChangeUser)
        {
            if (isBind)
            {
                currentShowControl = GuestBind;
                GuestBind.Visibility = Visibility.Visible;
                Login.Visibility = Visibility.Collapsed;
            }
            else
            {
                currentShowControl = Login;
                GuestBind.Visibility = Visibility.Collapsed;
                Login.Visibility = Visibility.Visible;
            }
            // Auto-login fires only on a plain start and reads the check box as it stands right
            // after InitializeComponent. btnLogin_Click is called directly because the Click
            // handlers below are not attached yet.
            if (isBind == false && isChangeUser == false)
            {
                if (Login.CheckBox_AutoLogin.IsChecked == true)
                {
                    btnLogin_Click(Login, null);
                }
            }
            // Several Return buttons share btnReturn_Click, which pops the stack, so where they
            // lead depends on the path taken to reach the panel.
            Login.Button_Login.Click += btnLogin_Click;
            Login.Button_Register.Click += btnRegister_Click;
            Login.Button_FindPassword.Click += btnFindPassword_Click;

            FindPwd.Button_Return.Click += btnReturn_Click;
            FindPwd.Button_Submit.Click += btnVerification_Click;
            FindPwd.Button_Register.Click += btnFindPwdRegister_Click;

            Register.Button_Submit.Click += btnRegisterSubmit_Click;
            Register.Button_ToLogin.Click += btnToLogin_Click;

            GuideLogin.Button_Return.Click += btnReturn_Click;
            GuideLogin.Button_FindPwd.Click += btnGuideFindPwd_Click;
            GuideLogin.Button_Submit.Click += btnGuideSubmit_Click;

            RegisterGeneral.Button_Return.Click += btnReturn_Click;
            RegisterGeneral.Button_Submit.Click += btnRegisterEnough_Click;

            FindPwdSetPwd.Button_Register.Click += btnSetPwdRegister_Click;
            FindPwdSetPwd.Button_Return.Click += btnReturn_Click;
            FindPwdSetPwd.Button_Submit.Click += btnFindPwdSubmit_Click;

            GuestBind.Button_ToLogin.Click += btnGuestToLogin_Click;
            GuestBind.Button_Submit.Click += btnGuestBindSubmit_Click;
        }

        #region 免密绑定
        /// <summary>
        /// Same flow as btnRegisterSubmit_Click, but passes true to SubBind, which then routes
        /// errors to GuestBind and re-enables its buttons.
        /// </summary>
        private void btnGuestBindSubmit_Click(object sender, RoutedEventArgs e)
        {
            var phone = GuestBind.TextBox_Mobile.Text.Trim();
            if (!NumericValidator.IsDigitsStartingWithOne(phone))
            {
                GuestBind.ShowError("手机号不正确");
                return;
            }
            // Both buttons stay disabled until SubBind re-enables them on the UI thread, so a
            // second lookup cannot be queued meanwhile.
            GuestBind.Button_ToLogin.IsEnabled = false;
            GuestBind.Button_Submit.IsEnabled = false;
            GuestBind.ShowError("");
            ThreadPool.QueueUserWorkItem(SubBind, new object[] { phone, true });
        }
        #endregion

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Carries the typed user name over as the mobile number so it need not be retyped.
            Register.TextBox_Mobile.Text = Login.ComboBox_UserName.Text;
            Show(Register);
        }

        private void btnFindPassword_Click(object sender, RoutedEventArgs e)
        {
            FindPwd.TextBox_Mobile.Text = Login.ComboBox_UserName.Text;
            Show(FindPwd);
        }
        #region 登录

        /// <summary>
        /// Validates the Login panel, locks its inputs and runs ExecuteLogin on the thread pool.
        /// The outcome text goes to Label_Error, and the inputs are unlocked in finally whatever
        /// happens. The constructor calls it with a null event argument, which is never read.
        /// </summary>
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // While a login runs the button reads 取消, so a second click only requests
            // cancellation.
            if (isExecute)
            {
                isCancel = true;
                return;
            }
            Login.Label_Error.Content = string.Empty;
            // A selected saved account is edited in place. When nothing is selected, the typed
            // text goes into a fresh MLocalItem, and its UserType decides guest handling.
            MLocalItem selUser = Login.ComboBox_UserName.SelectedItem as MLocalItem;
            bool isGuest = false;
            if (selUser == null)
            {
                selUser = new MLocalItem();
            }
            // Guests (UserType 1) skip the empty user name and password checks, since ExecuteLogin
            // sends no password for them.
            isGuest = selUser.UserType == 1;

            if (Login.ComboBox_UserName.Text != null) selUser.UserName = Login.ComboBox_UserName.Text.Trim();
            if (!isGuest && string.IsNullOrEmpty(selUser.UserName))
            {
                Login.Label_Error.Content = "请输入用户名";
                Login.ComboBox_UserName.Focus();
                return;
            }
            selUser.UserPassword = Login.PasswordBox_Password.Password;
            if (!isGuest && string.IsNullOrEmpty(selUser.UserPassword))
            {
                Login.Label_Error.Content = "请输入密码";
                Login.PasswordBox_Password.Focus();
                return;
            }
            selUser.IsAutoLogin = Login.CheckBox_AutoLogin.IsChecked == true;
            selUser.IsRemeberPwd = Login.CheckBox_RememberPwd.IsChecked == true;
            // Flags are set before the work is queued, so a click arriving during the request
            // already sees isExecute true.
            isExecute = true;
            isCancel = false;
            Login.ComboBox_UserName.IsEnabled = false;
            Login.PasswordBox_Password.IsEnabled = false;
            Login.CheckBox_RememberPwd.IsEnabled = false;
            Login.CheckBox_AutoLogin.IsEnabled = false;
            Login.Button_Register.IsEnabled = false;
            Login.Button_FindPassword.IsEnabled = false;
            Login.Button_Login.Content = "取消";
            ThreadPool.QueueUserWorkItem((n) =>
            {
                try
                {
                    // Code 2 means the logon or role lookup failed, so focus returns to the
                    // password box. Codes 1 and 5 leave error empty, which clears the label.
                    int result = ExecuteLogin(selUser, out string error);
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                  {
                      if (result == 2)
                          Login.PasswordBox_Password.Focus();
                      Login.Label_Error.Content = error;
                  }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    Loggers.QuaternaryLog.Error("登录出现异常/n", ex);
                }
                finally
                {
                    // Cleared on the worker thread before the UI is unlocked. An exception is only
                    // logged, leaving the label blank from the start of the click.
                    isExecute = false;
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        Login.ComboBox_UserName.IsEnabled = true;
                        Login.PasswordBox_Password.IsEnabled = true;
                        Login.CheckBox_RememberPwd.IsEnabled = true;
                        Login.CheckBox_AutoLogin.IsEnabled = true;
                        Login.Button_Register.IsEnabled = true;
                        Login.Button_FindPassword.IsEnabled = true;
                        Login.Button_Login.Content = "登录";
                    }, null, true, DispatcherPriority.Normal);
                }
            });
        }
        #region 指导员登录
        /// <summary>
        /// Logs in with the mobile stored on GuideLogin by SubBind and the typed password, as a
        /// regular user (UserType 0) with remember and auto-login forced on. It shares isExecute
        /// and isCancel with btnLogin_Click, so a login running from either panel turns this button
        /// into a cancel button too.
        /// </summary>
        private void btnGuideSubmit_Click(object sender, RoutedEventArgs e)
        {
            if (isExecute)
            {
                isCancel = true;
                return;
            }
            GuideLogin.Label_Error.Content = string.Empty;
            string userPwd = GuideLogin.TextBox_Pwd.Password;
            if (string.IsNullOrEmpty(userPwd))
            {
                GuideLogin.Label_Error.Content = "请输入密码";
                GuideLogin.TextBox_Pwd.Focus();
                return;
            }
            isExecute = true;
            isCancel = false;
            GuideLogin.TextBox_Pwd.IsEnabled = false;
            GuideLogin.Button_Submit.Content = "取消";
            ThreadPool.QueueUserWorkItem((n) =>
            {
                try
                {
                    int result = ExecuteLogin(new MLocalItem { UserName = GuideLogin.Mobile, UserPassword = userPwd, IsRemeberPwd = true, IsAutoLogin = true, UserType = 0 }, out string error);
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        if (result == 2)
                            Login.PasswordBox_Password.Focus();
                        GuideLogin.Label_Error.Content = error;
                    }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    Loggers.QuaternaryLog.Error("登录出现异常/n", ex);
                }
                finally
                {
                    // Only the password box and submit button were locked, so only they are
                    // restored.
                    isExecute = false;
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        GuideLogin.TextBox_Pwd.IsEnabled = true;
                        GuideLogin.Button_Submit.Content = "登录";
                    }, null, true, DispatcherPriority.Normal);
                }
            });

        }
        #endregion
        /// <summary>
        /// Pre-fills the reset form with the mobile this panel was opened for.
        /// </summary>
        private void btnGuideFindPwd_Click(object sender, RoutedEventArgs e)
        {
            FindPwd.TextBox_Mobile.Text = GuideLogin.Mobile;
            Show(FindPwd);
        }
        #endregion

        private void btnToLogin_Click(object sender, RoutedEventArgs e)
        {
            Show(Login);
        }

        /// <summary>
        /// Checks the mobile locally, then hands it to SubBind with false so results and errors go
        /// to the Register panel.
        /// </summary>
        private void btnRegisterSubmit_Click(object sender, RoutedEventArgs e)
        {
            var phone = Register.TextBox_Mobile.Text.Trim();
            if (!NumericValidator.IsDigitsStartingWithOne(phone))
            {
                Register.ShowError("手机号不正确");
                return;
            }
            Register.Button_ToLogin.IsEnabled = false;
            Register.Button_Submit.IsEnabled = false;
            Register.ShowError("");
            ThreadPool.QueueUserWorkItem(SubBind, new object[] { phone, false });
        }

        /// <summary>
        /// 提交绑定
        /// </summary>
        private void SubBind(object c)
        {
            try
            {
                // Expects the object array queued by the two submit handlers. Index 0 holds the
                // mobile; index 1 holds a flag that is true for guest binding and false for
                // registration.
                string mobile = (c as object[])[0].ToString();
                bool isBind = (bool)(c as object[])[1];
                UserControl waitSwitch = null;
                // The mobile lookup runs on the worker thread, and only its integer code is passed
                // into the UI block.
                var result = QuaveNor.Ellanix.User.IsMobile(mobile);
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    // Codes 0 and 1 lead to RegisterGeneral and code 2 to GuideLogin, each
                    // receiving the mobile and the flag. Any other code stays on the current panel
                    // with a message: 3 and 4 give the unknown-error text, the rest the no-network
                    // text.
                    switch (result)
                    {
                        case 0:
                        case 1:
                            {
                                RegisterGeneral.MobileNumber = mobile;
                                RegisterGeneral.IsAgreed = isBind;
                                waitSwitch = RegisterGeneral;
                            }
                            break;
                        case 2:
                            {
                                GuideLogin.Mobile = mobile;
                                GuideLogin.IsRegistered = isBind;
                                waitSwitch = GuideLogin;
                            }
                            break;
                        default:
                            {
                                string message = result == 3 || result == 4 ? "未知网络错误,请联系管理人员" : "没有网络";
                                if (isBind)
                                {
                                    GuestBind.ShowError(message);
                                    GuestBind.Button_ToLogin.IsEnabled = true;
                                    GuestBind.Button_Submit.IsEnabled = true;
                                }
                                else
                                    Register.ShowError(message);
                            }
                            // Returning from the dispatched block skips Show, so the user stays on
                            // the form and can edit the number.
                            return;
                    }
                    // Runs for both paths after switching panels. The Register buttons are
                    // restored separately in finally.
                    Show(waitSwitch);
                    GuestBind.Button_ToLogin.IsEnabled = true;
                    GuestBind.Button_Submit.IsEnabled = true;
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error("执行出现异常/n", ex);
            }
            finally
            {
                // Runs even when the lookup throws, so the Register buttons are always unlocked.
                // The GuestBind buttons are restored only inside the dispatched block above.
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    Register.Button_ToLogin.IsEnabled = true;
                    Register.Button_Submit.IsEnabled = true;
                }, this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Completes registration on RegisterGeneral. The trimmed typed code must equal that
        /// panel's SmsCode exactly (case-sensitive), and a password must be given before the
        /// Register call is queued.
        /// </summary>
        private void btnRegisterEnough_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(RegisterGeneral.SmsCode))
            {
                RegisterGeneral.Label_Error.Content = "请先获取验证码";
                return;
            }
            var sms = RegisterGeneral.TextBox_SMS.Text.Trim();
            if (string.IsNullOrEmpty(sms))
            {
                RegisterGeneral.Label_Error.Content = "请输入验证码";
                return;
            }
            if (!sms.Equals(RegisterGeneral.SmsCode))
            {
                RegisterGeneral.Label_Error.Content = "输入的验证码不正确";
                return;
            }
            var uPwd = RegisterGeneral.TextBox_Password.Password;
            if (string.IsNullOrEmpty(uPwd))
            {
                RegisterGeneral.Label_Error.Content = "请输入密码";
                return;
            }
            ThreadPool.QueueUserWorkItem((n) =>
             {
                 try
                 {
                     string oError = null;
                     // On success the Login panel is pre-filled with the new account and both
                     // check boxes are ticked, but login is not started; the user still has to
                     // press the button.
                     if (QuaveNor.Ellanix.User.Register(RegisterGeneral.MobileNumber, uPwd, out oError))
                     {
                         UiThreadInvoker.InvokeOnDispatcher(() =>
                         {
                             Login.ComboBox_UserName.Text = RegisterGeneral.MobileNumber;
                             Login.CheckBox_AutoLogin.IsChecked = true;
                             Login.CheckBox_RememberPwd.IsChecked = true;
                             Login.PasswordBox_Password.Password = RegisterGeneral.TextBox_Password.Password;
                             Show(Login);
                         }, null, true, DispatcherPriority.Normal);
                     }
                     else
                     {
                         UiThreadInvoker.InvokeOnDispatcher(() =>
                         {
                             RegisterGeneral.Label_Error.Content = oError;
                         }, RegisterGeneral.Label_Error, true, DispatcherPriority.Normal);
                     }
                 }
                 catch (Exception ex)
                 {
                     // Failures are only logged, and the panel stays as it was with no message.
                     Loggers.PrimaryLog.Error("出错啦/n", ex);
                 }
             });
        }

        private void btnFindPwdRegister_Click(object sender, RoutedEventArgs e)
        {
            Register.TextBox_Mobile.Text = FindPwd.TextBox_Mobile.Text;
            Show(Register);
        }

        /// <summary>
        /// Moves on only when FindPwd reports the SMS step verified; otherwise the click does
        /// nothing. The trimmed SMS text is passed on as the ticket that EditPwdByMobile later
        /// needs.
        /// </summary>
        private void btnVerification_Click(object sender, RoutedEventArgs e)
        {
            if (FindPwd.IsSmsVerified)
            {
                FindPwdSetPwd.Mobile = FindPwd.TextBox_Mobile.Text.Trim();
                FindPwdSetPwd.Ticket = FindPwd.TextBox_SMS.Text.Trim();
                Show(FindPwdSetPwd);
            }
        }


        private void btnSetPwdRegister_Click(object sender, RoutedEventArgs e)
        {
            Register.TextBox_Mobile.Text = FindPwdSetPwd.Mobile;
            Show(Register);
        }

        /// <summary>
        /// Requires both entries to be non-empty and identical before queuing the reset. The reset
        /// uses the mobile and ticket stored by btnVerification_Click.
        /// </summary>
        private void btnFindPwdSubmit_Click(object sender, RoutedEventArgs e)
        {
            string pwd = FindPwdSetPwd.Textbox_Password1.Password;
            string pwdConfirm = FindPwdSetPwd.Textbox_Password2.Password;
            if (string.IsNullOrEmpty(pwd))
            {
                FindPwdSetPwd.Label_Error.Content = "请输入密码";
                return;
            }
            if (string.IsNullOrEmpty(pwdConfirm))
            {
                FindPwdSetPwd.Label_Error.Content = "请确认密码";
                return;
            }
            if (!pwd.Equals(pwdConfirm))
            {
                FindPwdSetPwd.Label_Error.Content = "两次输入的密码不一致";
                return;
            }
            ThreadPool.QueueUserWorkItem((n) =>
             {
                 try
                 {
                     string oError;
                     if (Api.User.EditPwdByMobile(FindPwdSetPwd.Mobile, FindPwdSetPwd.Ticket, pwd, out oError))
                     {
                         UiThreadInvoker.InvokeOnDispatcher(() =>
                         {
                             // Hands the new password for this mobile to the Login panel before
                             // returning there.
                             Login.SetUserPassword(FindPwdSetPwd.Mobile, FindPwdSetPwd.Textbox_Password1.Password);
                             Show(Login);
                         }, null, true, DispatcherPriority.Normal);
                     }
                     else
                     {
                         UiThreadInvoker.InvokeOnDispatcher(() =>
                         {
                             FindPwdSetPwd.Label_Error.Content = oError;
                         }, null, true, DispatcherPriority.Normal);
                     }
                 }
                 catch (Exception ex)
                 {
                     Loggers.PrimaryLog.Error("出错啦/n", ex);
                 }
             });
        }

        /// <summary>
        /// Steps back one panel. The popped entry is shown with isReturn so it is not pushed again,
        /// and a null entry falls back to Login.
        /// </summary>
        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            UserControl userControl = stack.Pop();
            if (userControl == null)
            {
                Show(Login);
                return;
            }
            Show(userControl, isReturn: true);
        }

        private void btnGuestToLogin_Click(object sender, RoutedEventArgs e)
        {
            Show(Login);
        }
        /// <summary>
        /// 登录
        /// </summary>
        private int ExecuteLogin(MLocalItem selUser, out string error)
        {
            // Runs on a worker thread and returns a status code. 1 means cancelled or finished, 2
            // a logon or role-list failure, 3 a refused role, 4 a failed platform check, and 5
            // that the user must pick a role. error is empty for 1 and 5.
            error = string.Empty;
            // The two-second pause is the only window in which cancel works, because isCancel is
            // read once right after it.
            Thread.Sleep(2000);
            if (isCancel)
                return 1;
            // A missing condition delegate lets login proceed; only a present delegate returning
            // false blocks it.
            if (NumericValidator.GetCondition() != null && !NumericValidator.GetCondition().Invoke())
            {
                error = "访问平台异常，请稍后重试；";
                return 4;
            }


            Result<MUserInfo> result = null;
            // Guests log on with their UnionId and no password. Other users send the password and
            // their saved UserId as DefaultUid.
            if (selUser.UserType == 1)
            {
                result = Api.User.LogonGuest(new QuaveNor.Ellanix.User.MLogon
                {
                    UserType = selUser.UserType,
                    UserName = selUser.UserName,
                    IsAutoLogin = selUser.IsAutoLogin,
                    IsRemeberPwd = selUser.IsRemeberPwd,
                    UnionId = selUser.UnionId
                });
            }
            else
            {
                result = Api.User.Logon(new QuaveNor.Ellanix.User.MLogon()
                {
                    UserName = selUser.UserName,
                    Pwd = selUser.UserPassword,
                    IsAutoLogin = selUser.IsAutoLogin,
                    IsRemeberPwd = selUser.IsRemeberPwd,
                    UserType = selUser.UserType,
                    DefaultUid = selUser.UserId
                });
            }

            // A null result, a non-success status or an empty body all count as failure. The
            // server's head.des is shown when present, otherwise a generic message.
            if (result == null || result.status != SDK.Ellanix.ResutStatus.Success || result.body == null)
            {
                if (string.IsNullOrEmpty(result?.head?.des))
                    error = "智能平台或者网络异常，请稍后再试；";
                else
                    error = result?.head?.des;
                return 2;
            }

            #region 获取角色
            var roles = Api.User.GetRoleList();
            if (roles == null || roles.Count == 0)
            {
                Loggers.PrimaryLog.Error("没有任何角色可选择");
                error = "未设置任何角色，暂不允许登录，请联系管理管理人员";
                return 2;
            }
            MUserInfo user = result.body;
            user.Users = roles;
            MRoleItem selRole = null;
            var isAuto = false;
            // The assignment inside the condition records whether role selection is shown, and
            // that flag is passed to SelectIdentity later.
            if (isAuto = Api.User.GetShowRoleSelect())
            {
                // Prefers the role whose Uid equals the account's saved UserId.
                selRole = roles.Find(role => role.Uid == selUser.UserId);
            }
            // Choice order: a single role always wins, even over the saved one. Next comes a role
            // of kind 2 if exactly one exists, then one of kind 1 if exactly one exists. Example:
            // roles A (kind 1), B (kind 2) and C (kind 2) with no saved match give three roles and
            // two of kind 2, so A, the only kind 1, is picked.
            if (roles.Count == 1)
            {
                selRole = roles[0];
            }
            if (selRole == null)
            {
                var owRoles = roles.FindAll(role => role.Role == 2);
                if (owRoles != null && owRoles.Count == 1)
                {
                    selRole = owRoles[0];
                }
            }
            if (selRole == null)
            {
                var stuRoles = roles.FindAll(role => role.Role == 1);
                if (stuRoles != null && stuRoles.Count == 1)
                {
                    selRole = stuRoles[0];
                }
            }
            // With no unique choice, the SelectIdentity panel takes over with the roles, user,
            // flag and callback. Code 5 leaves the error label empty.
            if (selRole == null)
            {
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    SelectIdentity.LoadRoles(roles, user, isAuto, loginCallBack);
                    Show(SelectIdentity);
                }, null, true, DispatcherPriority.Normal);
                return 5;
            }
            // The server must accept the role as default before the callback runs.
            if (!Api.User.SetRoleDefault(selRole.Uid))
            {
                error = "角色设置错误，暂不允许登录，请联系管理管理人员";
                return 3;
            }

            user.UserId = selRole.Uid;
            user.GroupId = selRole.GroupId;
            // A missing callback or a null reply counts as success.
            var res = loginCallBack?.Invoke(user);
            if (res != null && res.status != ELoginStatus.Sucessed)
            {
                error = string.Format("角色设置错误，暂不允许登录，请联系管理管理人员({0}:{1})", res.code, res.Description);
                return 3;
            }
            // The user is saved locally with the chosen role as default only after every check has
            // passed.
            user.DefaultUid = selRole.Uid;
            Api.User.SetUserLocalItem(user);
            #endregion
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                // Closing the hosting window delivers the successful result. The cast requires the
                // host to be a DefaultLoginWindow, and closing is skipped when the control has no
                // window.
                DefaultLoginWindow wLogin = (DefaultLoginWindow)Window.GetWindow(this);
                wLogin?.ToClose(new LoginResult<MUserInfo> { body = user, status = ELoginStatus.Sucessed });
            }, null, true, DispatcherPriority.Normal);
            // Success shares code 1 with cancellation, and both callers show the empty error for
            // it.
            return 1;
        }

        private void Show(UserControl control, bool isReturn = false)
        {
            // Switches panels: the panel being left is pushed unless stepping back, then it is
            // collapsed and control is shown.
            if (!isReturn)
                stack.Push(currentShowControl);
            // A null target still records the push but changes nothing on screen.
            if (control == null) return;
            currentShowControl.Visibility = Visibility.Collapsed;
            control.Visibility = Visibility.Visible;
            currentShowControl = control;
        }
    }
}
