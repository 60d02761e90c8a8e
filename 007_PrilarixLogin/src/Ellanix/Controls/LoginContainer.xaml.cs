/*
 * Runs a WPF login panel that holds several child pages (login, registration, general
 * registration, password recovery, password reset, guided login and identity selection) and
 * switches between them by hiding the current page and showing the next. The button handlers on
 * those pages are attached once at construction. Each forward jump pushes the current page onto a
 * navigation stack, and the Return buttons pop it. Slow work such as logon, registration, number
 * lookup and password reset runs on thread-pool threads, and control changes made from there go
 * through UiDispatcher's Invoke. Both login paths share the m_IsLogining and m_IsClose flags, so a
 * click during a running attempt starts nothing and only raises m_IsClose. A successful User_Login
 * either closes the hosting window with the main window flagged to show, or opens the identity
 * page when no role can be picked automatically.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.Data;
using Prilarix.Login.Interface;
using QuaveNor;
using Microsoft.Win32;
using static UiDispatcher;
using Prilarix.Common;
using MLocalItem = Prilarix.Login.V4.MLocalItem;
using User = QuaveNor.User;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// LoginContainer.xaml 的交互逻辑
    /// </summary>
    public partial class LoginContainer : UserControl
    {
        /// <summary>
        /// 是否正在登录中
        /// </summary>
        private bool m_IsLogining = false;
        /// <summary>
        /// 关闭登录窗口标识
        /// </summary>
        private bool m_IsClose = false;
        /// <summary>
        /// 当前显示在最前面的控件
        /// </summary>
        private UserControl m_ShowTopUserControl = null;
        /// <summary>
        /// 保留历史导航控件的堆栈
        /// </summary>
        private Stack<UserControl> m_NavStack = new Stack<UserControl>();

        /// <summary>
        /// 初始化登录窗口
        /// </summary>
        public LoginContainer()
        {
            // InitializeComponent must run first, because InitLoginPage reads the named child
            // pages and their controls, which exist only after the XAML is loaded.
            InitializeComponent();

            InitLoginPage();
        }

        /// <summary>
        /// 初始化登录页面
        /// </summary>
        private void InitLoginPage()
        {
            //显示登录页面
            m_ShowTopUserControl = this.Login;

            //自动登录
            if (this.Login.CheckBox_AutoLogin.IsChecked == true)
            {
                // Auto-login starts here when the auto-login checkbox is already checked as
                // loaded, before any click handler is attached. The null event args are harmless
                // because Login_Click never reads them. The attempt then continues on a worker
                // thread while the wiring below finishes.
                Login_Click(this.Login, null);
            }

            // Login page buttons: Register and FindPassword copy the typed user name into the
            // target page before navigating.
            Login.Button_Login.Click += Login_Click;
            Login.Button_Register.Click += Button_Register_Click;
            Login.Button_FindPassword.Click += Button_FindPassword_Click;

            //返回上一页
            FindPwd.Button_Return.Click += Button_Return_Click;
            // Submit on the find-password page moves on only once that page reports SmsVerified;
            // its Register button carries the typed mobile over to registration.
            FindPwd.Button_Submit.Click += FindPwd_Submit_Click;
            FindPwd.Button_Register.Click += FindPwd_Register_Click;

            //注册
            Register.Button_Submit.Click += Register_Submit_Click;
            // ToLogin pushes Register onto the stack like any forward jump, so Return from a later
            // page can lead back to Register.
            Register.Button_ToLogin.Click += Register_ToLogin_Click;

            //引导登录
            GuideLogin.Button_Return.Click += Button_Return_Click;
            // The guided login page can branch to password recovery for the same number or submit
            // a password-only logon.
            GuideLogin.Button_FindPwd.Click += GuideLogin_FindPwd_Click;
            GuideLogin.Button_Submit.Click += GuideLogin_Submit_Click;

            //用户通用注册
            RegisterGeneral.Button_Return.Click += Button_Return_Click;
            RegisterGeneral.Button_Submit.Click += RegisterGeneral_Submit_Click;

            //设置密码页面
            FindPwdSetPwd.Button_Register.Click += FindPwdSetPwd_Register_Click;
            // Every Return button shares Button_Return_Click, which goes back to whichever page
            // was on top when the last forward jump happened.
            FindPwdSetPwd.Button_Return.Click += Button_Return_Click;
            FindPwdSetPwd.Button_Submit.Click += FindPwdSetPwd_Submit_Click;
        }

        /// <summary>
        /// 注册按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Register_Click(object sender, RoutedEventArgs e)
        {
            // Prefills the registration mobile box with whatever is typed in the login name box,
            // so the user need not retype it; nothing is validated here.
            this.Register.TextBox_Mobile.Text = this.Login.ComboBox_UserName.Text;
            ShowLogPage(this.Register, false);
        }

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_FindPassword_Click(object sender, RoutedEventArgs e)
        {
            // Same prefill as registration, but into the find-password page's mobile box.
            this.FindPwd.TextBox_Mobile.Text = this.Login.ComboBox_UserName.Text;
            ShowLogPage(this.FindPwd, false);
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_Click(object sender, RoutedEventArgs e)
        {
            // A click while an attempt is running starts nothing new. It only raises m_IsClose,
            // which User_Login reads after its two-second pause.
            if (m_IsLogining)
            {
                m_IsClose = true;
                return;
            }
            this.Login.Label_Error.Content = string.Empty;
            // An entry chosen from the drop-down brings its stored fields, such as UserType,
            // DefaultUid and UnionId. Free typing gives a fresh MLocalItem whose other fields keep
            // their defaults.
            MLocalItem selUser = this.Login.ComboBox_UserName.SelectedItem as MLocalItem;
            bool isQuickLogin = false;
            if (selUser == null)
            {
                selUser = new MLocalItem();
            }
            // UserType 1 is the quick login that User_Login sends to User.LogonGuest; for it the
            // empty-name and empty-password checks below are skipped.
            isQuickLogin = selUser.UserType == 1;
            // The typed text always overwrites the selected item's name, so editing the box after
            // choosing an entry logs in with the edited name.
            selUser.UserName = this.Login.ComboBox_UserName.Text.Trim();
            if (!isQuickLogin && string.IsNullOrEmpty(selUser.UserName))
            {
                this.Login.Label_Error.Content = "Login_User_Enter_UserName";
                this.Login.ComboBox_UserName.Focus();
                return;
            }
            selUser.Pwd = this.Login.PasswordBox_Password.Password;
            if (!isQuickLogin && string.IsNullOrEmpty(selUser.Pwd))
            {
                this.Login.Label_Error.Content = "Login_User_Error_PleaseEnterPassword";
                this.Login.PasswordBox_Password.Focus();
                return;
            }
            // Both checkbox states travel with the item into User.MLogon, so the logon call
            // receives the user's current choices.
            selUser.IsAutoLogin = this.Login.CheckBox_AutoLogin.IsChecked == true;
            selUser.IsRemeberPwd = this.Login.CheckBox_RememberPwd.IsChecked == true;

            //标记登录中状态
            this.m_IsLogining = true;
            // m_IsClose is reset so a cancel raised during an earlier attempt cannot end this one.
            // The inputs are then locked until the worker's finally block unlocks them.
            this.m_IsClose = false;
            this.Login.ComboBox_UserName.IsEnabled = false;
            this.Login.PasswordBox_Password.IsEnabled = false;
            this.Login.CheckBox_RememberPwd.IsEnabled = false;
            this.Login.CheckBox_AutoLogin.IsEnabled = false;
            this.Login.Button_Register.IsEnabled = false;
            this.Login.Button_FindPassword.IsEnabled = false;
            this.Login.Button_Login.Content = "Login_User_Logining";
            // User_Login blocks, since it sleeps and calls the server, so it runs on a pool thread
            // to keep the window responsive.
            ThreadPool.QueueUserWorkItem(delegate (object aa)
            {
                string message = string.Empty;
                try
                {
                    int loginResult = User_Login(selUser, out message);
                    // WPF controls may only be touched on their own thread, so the result is
                    // handed back through UiDispatcher's Invoke.
                    Invoke(() =>
                    {
                        // Code 2 covers a rejected logon and an empty role list, so focus returns
                        // to the password box. For every code, the message, which may be empty,
                        // replaces the error label.
                        if (loginResult == 2)
                        {
                            this.Login.PasswordBox_Password.Focus();
                        }
                        this.Login.Label_Error.Content = message;
                    }, null, IsNoBlock: true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged; the finally block still unlocks the form.
                    Diagnostics2.AppLog.ErrorLog.Error("Login_LoginButton_Click Err", ex);
                }
                finally
                {
                    //恢复登录界面状态
                    this.m_IsLogining = false;
                    //在UI线程上调用修改界面
                    Invoke(() =>
                    {
                        // Restores every control disabled before the attempt and the idle button
                        // caption, whatever the result. m_IsLogining was already cleared on the
                        // worker thread.
                        this.Login.ComboBox_UserName.IsEnabled = true;
                        this.Login.PasswordBox_Password.IsEnabled = true;
                        this.Login.CheckBox_RememberPwd.IsEnabled = true;
                        this.Login.CheckBox_AutoLogin.IsEnabled = true;
                        this.Login.Button_Register.IsEnabled = true;
                        this.Login.Button_FindPassword.IsEnabled = true;
                        this.Login.Button_Login.Content = "Login_Button_Login";
                    }, null, IsNoBlock: true, DispatcherPriority.Normal);
                }
            });
        }

        /// <summary>
        /// 引导页登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuideLogin_Submit_Click(object sender, RoutedEventArgs e)
        {
            //再次判断是否在登录中状态
            if (m_IsLogining)
            {
                // This is the same flag as the main login, so a guided login cannot start while
                // the main page's attempt runs, and the reverse holds too.
                m_IsClose = true;
                return;
            }
            this.GuideLogin.Label_Error.Content = string.Empty;
            string userPwd = this.GuideLogin.TextBox_Pwd.Password;
            if (string.IsNullOrEmpty(userPwd))
            {
                this.GuideLogin.Label_Error.Content = "Login_User_Error_PleaseEnterPassword";
                this.GuideLogin.TextBox_Pwd.Focus();
                return;
            }
            m_IsLogining = true;
            m_IsClose = false;
            this.GuideLogin.TextBox_Pwd.IsEnabled = false;
            // Only the password box and the submit button are locked for a guided attempt.
            this.GuideLogin.Button_Submit.Content = "Login_User_Logining";
            ThreadPool.QueueUserWorkItem(delegate (object aa)
            {
                string message = string.Empty;
                try
                {
                    // Logs in the number set on the lookup path with only the typed password.
                    // Remember and auto-login are forced on, and UserType 0 routes through
                    // User.Logon rather than the guest logon.
                    int loginResult = User_Login(new MLocalItem()
                    {
                        UserName = this.GuideLogin.MobileNumber,
                        Pwd = userPwd,
                        IsRemeberPwd = true,
                        IsAutoLogin = true,
                        UserType = 0
                    }, out message);
                    Invoke(() =>
                    {
                        if (loginResult == 2)
                        {
                            this.GuideLogin.TextBox_Pwd.Focus();
                        }
                        this.GuideLogin.Label_Error.Content = message;
                    }, null, IsNoBlock: true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    Diagnostics2.AppLog.ErrorLog.Error("GuideLogin_Submit_Click Err", ex);
                }
                finally
                {
                    //恢复登录界面状态
                    m_IsLogining = false;
                    //在UI线程上调用修改界面
                    Invoke(() =>
                    {
                        this.GuideLogin.TextBox_Pwd.IsEnabled = true;
                        this.GuideLogin.Button_Submit.Content = "Login_Button_Login";
                    }, null, IsNoBlock: true, DispatcherPriority.Normal);
                }
            });
        }

        /// <summary>
        /// 用用户登录
        /// </summary>
        /// <param name="selUser"></param>
        /// <param name="message"></param>
        /// <returns>1:成功.2:登录失败.3:设置默认角色失败.4:连接失败.5:需选择身份</returns>
        private int User_Login(MLocalItem selUser, out string message)
        {
            message = string.Empty;
            // The two-second pause is the window in which a repeated click can cancel. If
            // m_IsClose was raised meanwhile, the method returns 1 without calling the server and
            // with an empty message.
            Thread.Sleep(2000);
            if (m_IsClose)
            {
                return 1;
            }
            // The private-server check is optional. A null delegate skips it; otherwise a false
            // result ends with code 4 before any logon call.
            if (PhoneValidator.getSetCheckPrivateServer() != null && !PhoneValidator.getSetCheckPrivateServer()())
            {
                message = "Login_ConnectionFailPleaseTryAgainLater";
                return 4;
            }

            bool isSucc = false;
            // UserType 1 sends UnionId and no password to the guest logon. Other types send name,
            // password and DefaultUid to User.Logon, which may fill message itself.
            if (selUser.UserType == 1)
            {
                isSucc = User.LogonGuest(new User.MLogon()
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
                isSucc = User.Logon(new User.MLogon()
                {
                    UserName = selUser.UserName,
                    Pwd = selUser.Pwd,
                    IsAutoLogin = selUser.IsAutoLogin,
                    IsRemeberPwd = selUser.IsRemeberPwd,
                    UserType = selUser.UserType,
                    DefaultUid = selUser.DefaultUid
                }, ref message);
            }
            if (!isSucc)
            {
                // The fallback text is used only when the logon call left message empty.
                if (string.IsNullOrEmpty(message))
                {
                    message = "账号驗證失敗";
                }
                return 2;
            }
            //获取登录的角色
            List<User.MRoleItem> roles = User.GetRoleList();
            // A logon that succeeds but yields no roles still counts as failure code 2, and the
            // error is logged.
            if (roles == null || roles.Count == 0)
            {
                Diagnostics2.AppLog.Log.Error("Login GetRoleList is null");
                message = "获取角色列表异常,请联系客服";
                return 2;
            }
            User.MRoleItem nowRole = null;
            //用于判断是否要提示登录界面
            bool isAuto = false;

            // The assignment keeps GetShowUserLogin's result in isAuto for the identity page. When
            // it is true, the role whose Uid equals the item's DefaultUid is tried first.
            if (isAuto = User.GetShowUserLogin())
            {
                nowRole = roles.Find((User.MRoleItem c) => { return c.Uid == selUser.DefaultUid; });
            }

            // A single role is taken whatever the previous step found.
            if (roles.Count == 1)
            {
                nowRole = roles[0];
            }
            // The fallback order is a unique Role 2 entry, then a unique Role 1 entry. Example
            // with no default match: Role values 2,1,1 pick the Role 2 entry; 2,2,1 pick the lone
            // Role 1 entry; 1,1 pick nothing.
            if (nowRole == null)
            {
                List<User.MRoleItem> tmpList = roles.FindAll((User.MRoleItem c) => { return c.Role == 2; });
                if (tmpList != null && tmpList.Count == 1)
                {
                    nowRole = tmpList[0];
                }
            }
            if (nowRole == null)
            {
                List<User.MRoleItem> tmpList = roles.FindAll((User.MRoleItem c) => { return c.Role == 1; });
                if (tmpList != null && tmpList.Count == 1)
                {
                    nowRole = tmpList[0];
                }
            }

            //弹身份框
            if (nowRole == null)
            {
                // When no role is chosen, the identity page is loaded with every role and shown on
                // the UI thread. Code 5 tells the caller that no logon finished.
                Invoke(() =>
                {
                    this.SelectIdentity.LoadData(roles, selUser, isAuto);
                    ShowLogPage(this.SelectIdentity, false);
                }, null, IsNoBlock: true, DispatcherPriority.Normal);
                return 5;
            }

            //用户类型选择完身份后.初始化缓存信息
            if (!User.SetRoleDefault(nowRole.Uid))
            {
                // If setting the chosen role as default fails, the attempt ends with code 3 and
                // the window stays open.
                message = "Login_SetRoleDefault_Err";
                return 3;
            }
            // The window closes only after the role is set. The cast expects the hosting window to
            // implement IWindow, and IsMainShow true asks it to show the main window.
            Invoke(() =>
            {
                //窗口关闭并且标记主窗体打开
                ((IWindow)Window.GetWindow(this)).ToClose(IsMainShow: true);
            }, null, IsNoBlock: true, DispatcherPriority.Normal);
            return 1;
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Register_Submit_Click(object sender, RoutedEventArgs e)
        {
            string number = this.Register.TextBox_Mobile.Text.Trim();
            //判断输入是否正常
            if (!PhoneValidator.IsValid(number))
            {
                // An invalid number stops here on the UI thread, before any button is disabled.
                this.Register.ShowError("Login_ErrorMobileOrEmailFormat");
                return;
            }
            this.Register.Button_ToLogin.IsEnabled = false;
            this.Register.Button_Submit.IsEnabled = false;
            this.Register.ShowError(string.Empty);
            // The WaitCallback binds to the one-parameter FindPwd_Submit_Click overload, and the
            // trimmed number travels as its state object. Both buttons stay disabled until that
            // method's finally block re-enables them.
            ThreadPool.QueueUserWorkItem(new WaitCallback(FindPwd_Submit_Click), number);
        }

        /// <summary>
        /// 注册页面跳转到登录页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Register_ToLogin_Click(object sender, RoutedEventArgs e)
        {
            ShowLogPage(this.Login, false);
        }

        /// <summary>
        /// 引导用户登录的找回密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuideLogin_FindPwd_Click(object sender, RoutedEventArgs e)
        {
            // Carries the guided page's number into password recovery, so recovery starts from the
            // account being logged into.
            this.FindPwd.TextBox_Mobile.Text = this.GuideLogin.MobileNumber;
            ShowLogPage(this.FindPwd, false);
        }

        /// <summary>
        /// 搜索用户
        /// </summary>
        /// <param name="c">手机号或邮箱</param>
        private void FindPwd_Submit_Click(object c)
        {
            try
            {
                string uName = c.ToString();
                UserControl waitSwitch = null;
                // Routes by the IsMobile state: 0 and 1 prepare general registration for the
                // number, and 2 hands it to the guided login page. States 3 and 4 show the SMS
                // send error, and any other value shows the format error.
                int mobileState = User.IsMobile(uName);
                switch (mobileState)
                {
                    case 0:
                    case 1:
                        this.RegisterGeneral.InitUserGeneral(uName);
                        waitSwitch = this.RegisterGeneral;
                        break;
                    case 2:
                        this.GuideLogin.MobileNumber = uName;
                        waitSwitch = this.GuideLogin;
                        break;
                    default:
                        string noUserMsg;
                        switch (mobileState)
                        {
                            case 3:
                                {
                                    noUserMsg = "手机验证码发送错误";
                                    break;
                                }
                            case 4:
                                {
                                    noUserMsg = "手机验证码发送错误";
                                    break;
                                }
                            default:
                                {
                                    noUserMsg = "Login_ErrorMobileOrEmailFormat";
                                    break;
                                }
                        }
                        // The error paths return without navigating, but the finally block still
                        // runs and re-enables the Register buttons.
                        this.Register.ShowError(noUserMsg);
                        return;
                }
                //如果匹配到，就跳转匹配到的界面
                Invoke(delegate
                {
                    // Navigation happens only for the matched cases and pushes Register, so Return
                    // comes back to it.
                    ShowLogPage(waitSwitch, false);
                }, null, IsNoBlock: true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Diagnostics2.AppLog.Log.Error("FindPwd_Submit_Click 方法异常", ex);
            }
            finally
            {
                // Runs after every path, including exceptions and the early error return, and
                // undoes the disabling done in Register_Submit_Click.
                Invoke(FindRegisterButtonEnabled, this, IsNoBlock: true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 未登录用户注册方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegisterGeneral_Submit_Click(object sender, RoutedEventArgs e)
        {
            // An empty code from GetSmsCode means there is nothing to compare with, so the user is
            // asked to send one again before the typed code is checked.
            if (string.IsNullOrEmpty(this.RegisterGeneral.GetSmsCode()))
            {
                this.RegisterGeneral.Label_Error.Content = "验证码错误,请重新发送";
                return;
            }
            string sms = this.RegisterGeneral.TextBox_SMS.Text.Trim();
            if (string.IsNullOrEmpty(sms))
            {
                this.RegisterGeneral.Label_Error.Content = "Login_User_Error_PleaseEnterSMS";
                return;
            }
            // The typed code must equal the held one exactly; only the typed side is trimmed.
            if (!sms.Equals(this.RegisterGeneral.GetSmsCode()))
            {
                this.RegisterGeneral.Label_Error.Content = "Login_User_Error_SMSNotMatching";
                return;
            }
            string uPwd = this.RegisterGeneral.TextBox_Password.Password;
            if (string.IsNullOrEmpty(uPwd))
            {
                this.RegisterGeneral.Label_Error.Content = "Login_User_Error_PleaseEnterPassword";
                return;
            }
            // Registration runs on a pool thread, and no controls are locked meanwhile.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    if (User.Register(this.RegisterGeneral.GetMobile(), uPwd, Prilarix.Data.User.DefaultProduct))
                    {
                        Invoke(delegate
                        {
                            // On success the login page receives the new number and password, and
                            // both checkboxes are ticked before it is shown, so one click on Login
                            // signs the new account in.
                            this.Login.ComboBox_UserName.Text = this.RegisterGeneral.GetMobile();
                            this.Login.CheckBox_AutoLogin.IsChecked = true;
                            this.Login.CheckBox_RememberPwd.IsChecked = true;
                            this.Login.PasswordBox_Password.Password = this.RegisterGeneral.TextBox_Password.Password;
                            ShowLogPage(this.Login, false);
                        }, null, IsNoBlock: true, DispatcherPriority.Normal);
                    }
                    else
                    {
                        Invoke(delegate
                        {
                            // A false result from User.Register shows a generic failure text;
                            // exceptions are only logged and leave the page as it was.
                            this.RegisterGeneral.Label_Error.Content = "Login_Registr_fail";
                        }, this.RegisterGeneral.Label_Error, IsNoBlock: true, DispatcherPriority.Normal);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics2.AppLog.Log.Error("RegisterGeneral_Submit_Click Err", ex);
                }
            });
        }

        /// <summary>
        /// 找回密码页面没有账号使用注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindPwd_Register_Click(object sender, RoutedEventArgs e)
        {
            // Copies the recovery page's mobile text into registration before the jump.
            this.Register.TextBox_Mobile.Text = this.FindPwd.TextBox_Mobile.Text;
            ShowLogPage(this.Register, false);
        }

        /// <summary>
        /// 找回密码待发送验证码验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindPwd_Submit_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens until SmsVerified is true. Then the trimmed mobile is kept in
            // FindPwdSetPwd.Password1 and the SMS text in Password2; the reset submit passes both
            // to User.EditPwdByMobile and reuses Password1 as the account name.
            if (this.FindPwd.SmsVerified)
            {
                this.FindPwdSetPwd.Password1 = this.FindPwd.TextBox_Mobile.Text.Trim();
                this.FindPwdSetPwd.Password2 = this.FindPwd.TextBox_SMS.Text.Trim();
                ShowLogPage(this.FindPwdSetPwd);
            }
        }

        /// <summary>
        /// 修改密码没有账号使用注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindPwdSetPwd_Register_Click(object sender, RoutedEventArgs e)
        {
            // Password1 holds the mobile number stored when leaving the find-password page, so it
            // prefills registration.
            this.Register.TextBox_Mobile.Text = this.FindPwdSetPwd.Password1;
            ShowLogPage(this.Register, false);
        }

        /// <summary>
        /// 找回密码 设置密码页面提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindPwdSetPwd_Submit_Click(object sender, RoutedEventArgs e)
        {
            string pwd = this.FindPwdSetPwd.Textbox_Password1.Password;
            string pwd2 = this.FindPwdSetPwd.Textbox_Password2.Password;
            // Checks run in order: first box filled, second box filled, both equal. Each failure
            // shows its own message and stops before any server call.
            if (string.IsNullOrEmpty(pwd))
            {
                this.FindPwdSetPwd.Label_Error.Content = "Login_User_Error_PleaseEnterPassword";
                return;
            }
            if (string.IsNullOrEmpty(pwd2))
            {
                this.FindPwdSetPwd.Label_Error.Content = "Login_EnterPasswordAgain_Error";
                return;
            }
            if (!pwd.Equals(pwd2))
            {
                this.FindPwdSetPwd.Label_Error.Content = "Login_TowPAssword_ErrorNotMatching";
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    // EditPwdByMobile returns an empty string on success and otherwise the error
                    // text shown below.
                    string findPwdErrStr = User.EditPwdByMobile((EProduct)Prilarix.Data.User.DefaultProduct, this.FindPwdSetPwd.Password1, this.FindPwdSetPwd.Password2, pwd);
                    if (string.IsNullOrEmpty(findPwdErrStr))
                    {
                        Invoke(delegate
                        {
                            //成功写入账号密码到登录页,跳转到登录页
                            this.Login.UpdatePassword(this.FindPwdSetPwd.Password1, this.FindPwdSetPwd.Textbox_Password1.Password);
                            // Login.UpdatePassword receives the account from Password1 and the new
                            // password, and then the login page is shown.
                            ShowLogPage(this.Login, false);
                        }, null, IsNoBlock: true, DispatcherPriority.Normal);
                    }
                    else
                    {
                        Invoke(delegate
                        {
                            this.FindPwdSetPwd.Label_Error.Content = findPwdErrStr;
                        }, null, IsNoBlock: true, DispatcherPriority.Normal);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics2.AppLog.Log.Error("FindPwdSetPwd_Submit_Click Err", ex);
                }
            });
        }

        /// <summary>
        /// 点击返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Return_Click(object sender, RoutedEventArgs e)
        {
            // Pops the page pushed by the last forward jump. A null entry falls back to the login
            // page; otherwise the popped page is shown with IsBack true, so it is not pushed
            // again.
            UserControl stackControl = m_NavStack.Pop();
            if (stackControl == null)
            {
                ShowLogPage(this.Login, false);
                return;
            }
            ShowLogPage(stackControl, true);
        }

        /// <summary>
        /// 显示指定页面
        /// </summary>
        /// <param name="page">页面</param>
        /// <param name="IsBack">是否是返回按钮</param>
        private void ShowLogPage(UserControl page, bool IsBack = false)
        {
            // Forward jumps record the current page so Return can come back. Example: Login to
            // Register pushes Login, and Register to GuideLogin pushes Register. Return then pops
            // Register and shows it without a push, leaving Login on the stack.
            if (!IsBack)
            {
                m_NavStack.Push(m_ShowTopUserControl);
            }
            if (page == null)
            {
                return;
            }
            // Only two pages change visibility, the old one hidden and the new one shown, so every
            // other page keeps the visibility it already had.
            m_ShowTopUserControl.Visibility = Visibility.Hidden;
            page.Visibility = Visibility.Visible;
            m_ShowTopUserControl = page;
        }

        /// <summary>
        /// 操作失败时恢复注册按钮
        /// </summary>
        private void FindRegisterButtonEnabled()
        {
            // Re-enables both buttons that Register_Submit_Click disabled before queuing the
            // lookup.
            this.Register.Button_ToLogin.IsEnabled = true;
            this.Register.Button_Submit.IsEnabled = true;
        }
    }
}
