/*
 * Manages the right-hand pane of the login window, which shows one view at a time inside
 * Grid_RightContent. Views are created on first request from an EXiaoluView value, then cached.
 * Each view's MoveNextEvent calls back into ShowView, so the views themselves drive forward
 * navigation. Moving forward pushes the outgoing view onto a stack, and the Back button pops it.
 * When the window closes with DialogResult true, the handler builds UserInfo from User and
 * XiaoluConfig. It then reads the login fields of the most recently left login view and saves them
 * with Config.SetUserLocalItem.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Login.V4.Interface;
using Prilarix.Login.V4.Xiaolu.Enum;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Login.V4.Xiaolu.Controls
{
    /// <summary>
    /// LoginRightContainer.xaml 的交互逻辑
    /// </summary>
    public partial class LoginRightContainer : UserControl
    {
        /// <summary>
        /// One instance per view kind. Returning to a view reuses the same control and whatever the
        /// user typed into it.
        /// </summary>
        private Dictionary<EXiaoluView, IView<EXiaoluView>> views;
        /// <summary>
        /// Views left by forward navigation; the top is where Back returns to.
        /// </summary>
        private Stack<UserControl> backUserControllStack;
        private MUserInfo userInfo;

        /// <summary>
        /// Stays null unless the window closed with DialogResult true.
        /// </summary>
        public MUserInfo UserInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return userInfo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { userInfo = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoginRightContainer()
        {
            this.views = new Dictionary<EXiaoluView, IView<EXiaoluView>>();
            this.backUserControllStack = new Stack<UserControl>();
            InitializeComponent();
            this.JwButton_Back.Click += JwButton_Back_Click;
            this.JwButton_Close.Click += JwButton_Close_Click;
            // The Closing hook waits until Loaded, because the host window can only be found once
            // the control is in the visual tree.
            this.Loaded += LoginRightContainer_Loaded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginRightContainer_Loaded(object sender, RoutedEventArgs e)
        {
            // GetWindow returns null when the control is not inside a window, so the hook is
            // skipped then.
            var jwWidnwoLogin = Window.GetWindow(this);
            if (jwWidnwoLogin != null)
            {
                jwWidnwoLogin.Closing += JwWidnwoLogin_Closing;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwWidnwoLogin_Closing(object sender, CancelEventArgs e)
        {
            var loginResult = (sender as JwWindowPopup).DialogResult;
            // DialogResult is a nullable bool; both false and null leave UserInfo unset and save
            // nothing.
            if (loginResult != true)
            {
                return;
            }
            this.UserInfo = new MUserInfo()
            {
                LoginDate = DateTime.Now,
                OrgId = User.OrgId,
                UserId = User.UserId,
                Uid = User.UId,
                AccessToken = XiaoluConfig.GetAccessToken()
            };
            // A Stack enumerates from the most recently pushed item, so the latest login view left
            // behind supplies the values. The view shown right now is in the grid, not on the
            // stack, so it is not read here.
            foreach (var item in this.backUserControllStack)
            {
                var smsCodeLogin = item as SmsCodeLogin;
                if (smsCodeLogin != null)
                {
                    // The SMS view has no remember-password or password field, so those members
                    // keep their defaults.
                    this.UserInfo.LoginName = smsCodeLogin.JwComboBox_Mobile.Text;
                    this.UserInfo.IsAutoLogin = smsCodeLogin.JwCheckBox_AutoLogin.IsChecked == true;
                    break;
                }
                var passwordLogin = item as PasswordLogin;
                if (passwordLogin != null)
                {
                    this.UserInfo.LoginName = passwordLogin.JwComboBox_Mobile.Text;
                    this.UserInfo.IsAutoLogin = passwordLogin.JwCheckBox_AutoLogin.IsChecked == true;
                    this.UserInfo.IsRemeberPwd = passwordLogin.JwCheckBox_RemeberPwd.IsChecked == true;
                    this.UserInfo.LoginPwd = passwordLogin.PasswordBox_Password.Password;
                    break;
                }
            }
            // Nothing is saved without a login name, for example when neither login view is on the
            // stack.
            if (string.IsNullOrEmpty(this.UserInfo.LoginName))
            {
                return;
            }
            // The field names cross over: the local item's UserId takes UserInfo.Uid, and UmainId
            // takes UserInfo.UserId.
            Config.SetUserLocalItem(new MLocalItem()
            {
                UserId = this.UserInfo.Uid,
                UmainId = this.UserInfo.UserId,
                IsAutoLogin = this.UserInfo.IsAutoLogin,
                IsRemeberPwd = this.UserInfo.IsRemeberPwd,
                LoginDate = this.UserInfo.LoginDate,
                UserName = this.UserInfo.LoginName,
                UserPassword = this.UserInfo.LoginPwd,
                OrgId = this.UserInfo.OrgId
            });

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Close_Click(object sender, RoutedEventArgs e)
        {
            (Window.GetWindow(this) as JwWindowPopup)?.Close(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Back_Click(object sender, RoutedEventArgs e)
        {
            // The popped view is shown with isGoBack true, so the view being left is not pushed
            // and drops out of history.
            var oldUserControl = this.backUserControllStack.Pop();
            if (oldUserControl != null)
            {
                this.ChangeRightView(oldUserControl, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowView(EXiaoluView view, bool isGoBack = false, bool? canBack = null, object args = null)
        {
            var uc = GetView(view, canBack);
            if (args != null)
            {
                // Values reach the view only when args is non-null. A cached view shown without
                // args keeps the data it was last given.
                uc.SetValue(args);
            }
            this.ChangeRightView(uc as UserControl, isGoBack);
        }

        /// <summary>
        /// 切换右侧窗口
        /// </summary>
        /// <param name="uc"></param>
        /// <param name="isGoBack"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeRightView(UserControl uc, bool isGoBack = false)
        {
            if (uc == null)
            {
                return;
            }
            // Only forward moves record history; the single child of the grid is the outgoing
            // view.
            if (!isGoBack)
            {
                var oldUserControl = this.Grid_RightContent.Children.FirstOrDefault<UserControl>();
                if (oldUserControl != null)
                {
                    this.backUserControllStack.Push(oldUserControl);
                }
            }
            this.Grid_RightContent.Children.Clear();
            this.Grid_RightContent.Children.Add(uc);
            // Back is visible only when there is history and the new view allows it. A control
            // that is not an IView<EXiaoluView> counts as not allowing it.
            this.JwButton_Back.Visibility = this.backUserControllStack.Count > 0 && ((uc as IView<EXiaoluView>)?.CanBack ?? false) ? Visibility.Visible : Visibility.Collapsed;

        }

        /// <summary>
        /// 获取UserControl对象
        /// </summary>
        /// <param name="view"></param>
        /// <returns>UserControl对象</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IView<EXiaoluView> GetView(EXiaoluView view, bool? canBack = null)
        {
            // On a cache hit the view is returned at once, so a canBack passed later does not
            // change a view that already exists.
            if (!this.views.TryGetValue(view, out var uc))
            {
                switch (view)
                {
                    case EXiaoluView.SmsCodeLogin:
                        uc = new SmsCodeLogin();
                        break;
                    case EXiaoluView.PasswordLogin:
                        uc = new PasswordLogin();
                        break;
                    case EXiaoluView.VerifyMobile:
                        uc = new VerifyMobile();
                        break;
                    case EXiaoluView.SelectIdentity:
                        uc = new SelectIdentity();
                        break;
                    case EXiaoluView.CreateOrg:
                        uc = new CreateOrg();
                        break;
                    case EXiaoluView.JoinOrg:
                        uc = new JoinOrg();
                        break;
                    case EXiaoluView.SetUserName:
                        uc = new SetUserName();
                        break;
                    case EXiaoluView.SelectOtherIdentity:
                        uc = new SelectOtherIdentity();
                        break;
                    case EXiaoluView.SetPassword:
                        uc = new SetPassword();
                        break;
                    default:
                        break;
                }
                this.views[view] = uc;
                if (canBack != null)
                {
                    uc.CanBack = canBack.Value;
                }
                // The handler is attached only when the view is created, so each view raises into
                // this container once per event.
                uc.MoveNextEvent += Uc_MoveNextEvent;
            }
            return uc;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="view"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Uc_MoveNextEvent(EXiaoluView view, object value)
        {
            // A view's request always counts as forward navigation: the current view goes on the
            // stack and CanBack is left as set.
            this.ShowView(view, false, null, value);
        }
    }
}
