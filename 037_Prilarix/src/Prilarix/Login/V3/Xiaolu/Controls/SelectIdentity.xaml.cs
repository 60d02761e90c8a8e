/*
 * Lets a user pick one identity from a list after login and then finishes the login with it.
 * LoadRoles fills the list from role records, stores the user info and an optional callback, and
 * preselects the first entry. The submit button or a double-click calls Select, which makes the
 * server calls on a thread-pool thread. On success the chosen identity's ids are copied into the
 * user info, the shared user cache is replaced, the user is saved locally and the host login
 * window closes with a success result; any failure shows a message on the error label.
 */
using Prilarix.Login.V3.Xiaolu.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// SelectIdentity.xaml 的交互逻辑
    /// </summary>
    public partial class SelectIdentity : UserControl
    {
        //当前登录用户信息
        private MUserInfo _UserInfo;
        //登录结果回调
        private Func<MUserInfo, LoginResult> _LoginCallback;

        public SelectIdentity()
        {
            InitializeComponent();
            this.Initialized();
        }

        void Initialized()
        {
            this.Button_Submit.Click += Button_Submit_Click;
        }

        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            Select();
        }

        void ListBox_Users_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Select();
        }
        void Select()
        {
            // The selection and the checkbox are read here on the UI thread, before the work is
            // queued, because the worker must not touch controls; when nothing is selected, as
            // with an empty list, the method does nothing.
            if (!(this.ListBox_Users.SelectedItem is global::Sessions.UserSession2 selItem)) return;
            bool isAuto = (this.CheckBox_AutoLogin.IsChecked??false) == true;
            //选中默认身份之后后台执行登录处理
            System.Threading.ThreadPool.QueueUserWorkItem((w) =>
            {
                try {
                    //设置默认登录的身份UID
                    if (!Api.User.SetRoleDefault(selItem.GetLastSeenTicks()))
                    {
                        DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(() => this.Label_Error.Content = "登录失败，请重试！", null, true, System.Windows.Threading.DispatcherPriority.Normal);
                        return;
                    }
                    Api.User.SetShowRoleSelect(isAuto);
                    if (this._UserInfo != null)
                    {
                        // DefaultUid and UserId both take the role Uid; the cache built below
                        // reads these updated fields, so these assignments must come first.
                        this._UserInfo.DefaultUid = selItem.GetLastSeenTicks();
                        this._UserInfo.GroupId = selItem.GetExpiryTicks();
                        this._UserInfo.UmainId = selItem.GetLoginTicks();
                        this._UserInfo.UserId = selItem.GetLastSeenTicks();
                        this._UserInfo.LoginDate = DateTime.Now;
                        QuaveNor.Ellanix.User.UserCache = new QuaveNor.Ellanix.Model.MUserSessionItem()
                        {
                            GroupId = this._UserInfo.GroupId,
                            UserId = this._UserInfo.UserId,
                            UmainId = this._UserInfo.UmainId,
                            UserType = this._UserInfo.UserType,
                            SessionID = this._UserInfo.SessionID,
                            Accesstoken = this._UserInfo.Accesstoken,
                            LoginName = this._UserInfo.LoginName,
                            LoginPwd = this._UserInfo.LoginPwd,
                            Mobile = this._UserInfo.Mobile
                        };
                    }
                    // With no callback, cbResult is null and the login counts as successful; only
                    // a non-null result with another status stops here and shows its code and
                    // description.
                    LoginResult cbResult = this._LoginCallback?.Invoke(this._UserInfo);
                    if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                    {
                        DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(() => this.Label_Error.Content = string.Format("登录失败：{0}，{1}", cbResult.code, cbResult.Description), null, true, System.Windows.Threading.DispatcherPriority.Normal);
                        return;
                    }
                    Api.User.SetUserLocalItem(this._UserInfo);
                    DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        ((Prilarix.Login.V3.Windows.DefaultLoginWindow)Window.GetWindow(this))?.ToClose<MUserInfo>(new LoginResult<MUserInfo>() { body = this._UserInfo, status = ELoginStatus.Sucessed });
                    }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    // Any exception from the calls above ends up here: it is logged, and the user
                    // sees the generic retry message.
                    Logging.Loggers.PrimaryLog.Error("选择身份登录出错", ex);
                    DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(() => this.Label_Error.Content = "登录失败，请重试！", null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }
            });
        }

        //加载身份列表
        internal void LoadRoles(List<MRoleItem> roles, MUserInfo userInfo, bool autoLogin, Func<MUserInfo, LoginResult> loginCallback = null)
        {
            this._LoginCallback = loginCallback;
            this._UserInfo = userInfo;
            var items = new List<global::Sessions.UserSession2>();
            foreach (MRoleItem role in roles)
            {
                var item = new global::Sessions.UserSession2();
                item.SetLastSeenTicks(role.Uid);
                item.SetLoginTicks(role.UMainId);
                // Role 0 shows the user's own name; any other role shows the group name.
                item.UserName = role.Role == 0 ? role.UName : role.GroupName;
                item.UserRole = role.Role;
                item.SetExpiryTicks(role.GroupId);
                items.Add(item);
            }
            this.CheckBox_AutoLogin.IsChecked = autoLogin;
            this.ListBox_Users.ItemsSource = items;
            // Preselects the first identity so submit works without a click; with an empty list
            // nothing is selected.
            this.ListBox_Users.SelectedIndex = 0;
        }
    }
}
