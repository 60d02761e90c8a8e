/*
 * Signs a user in, either through a login dialog or automatically with the most recently used
 * remembered account. Auto-login calls the server in sequence (log on, load organizations, switch
 * organization, load the current one) and stops with Fail at the first step that fails. A
 * successful dialog or auto-login stores the user in a static cache, which the Mobile and Password
 * properties read. The identity-selection dialog returns its result without touching that cache.
 */
using Prilarix.Control;
using Prilarix.Login.V4.Xiaolu.Controls;
using QuaveNor.Ellanix.V4;
using System;
using System.Linq;

namespace Prilarix.Login.V4
{
    public class Login
    {
        /// <summary>
        /// Shared by all callers; stays null until a login produces user info.
        /// </summary>
        static MUserInfo _LocalUserCache;
        public static MUserInfo LocalUserCache { get => _LocalUserCache; set => _LocalUserCache = value; }
        public static string Mobile => _LocalUserCache?.LoginName;
        public static string Password => _LocalUserCache?.LoginPwd;

        public static void Init()
        {
        }

        /// <summary>
        /// When auto-login succeeds, or fails with autoLoginFailShow false, its result is returned
        /// and no dialog opens; otherwise the dialog is shown.
        /// </summary>
        public static LoginResult<MUserInfo> XiaoLuShow(bool isAutoLogin = false, bool autoLoginFailShow = true, System.Windows.Window owner = null)
        {
            if (isAutoLogin)
            {
                LoginResult<MUserInfo> result_ = XiaoLuAuto();
                if (result_.Status == ELoginStatus.Success || !autoLoginFailShow)
                {
                    return result_;
                }
            }
            LoginContainer loginContainer = new LoginContainer();
            bool? dialogResult = new JwWindowPopup()
            {
                Owner = owner,
                WindowStartupLocation = owner == null ? System.Windows.WindowStartupLocation.CenterScreen : System.Windows.WindowStartupLocation.CenterOwner,
                SetStyle = JwWindowPopupStyleTag.Transparent,
                ShowButtonBar = false,
                ShowInTaskbar = true,
                ShowMenuBar = false,
                ShowTitleBar = false,
                Width = loginContainer.Width,
                Height = loginContainer.Height,
                Content = loginContainer
            }.ShowDialog();
            // The cache is replaced only when the dialog produced user info; a null result keeps
            // the previous user.
            if (loginContainer.UserInfo != null)
            {
                _LocalUserCache = loginContainer.UserInfo;
            }
            // Only a dialog result of true counts as Success; false or null is Cancel, and Data
            // can still be set on Cancel.
            return new LoginResult<MUserInfo>() { Status = dialogResult == true ? ELoginStatus.Success : ELoginStatus.Cancel, Data = loginContainer.UserInfo };
        }
        /// <summary>
        /// The name 028's and 039's main windows call XiaoLuShow by.
        /// </summary>
        public static LoginResult<MUserInfo> EllaNixShow(bool isAutoLogin = false, bool autoLoginFailShow = true, System.Windows.Window owner = null) => XiaoLuShow(isAutoLogin, autoLoginFailShow, owner);

        public static LoginResult<MUserInfo> XiaoLuAuto()
        {
            var users = Config.GetUserLocalList();
            // GetUserLocalList sorts newest first, so this is the last account used.
            var waitLogin = users.FirstOrDefault();
            // No stored account, or an account without auto-login, gives Cancel rather than Fail
            // so the caller can still show the dialog.
            if (waitLogin == null)
            {
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Cancel };
            }
            if (!waitLogin.IsAutoLogin)
            {
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Cancel };
            }

            var logonStatus = Logon.Login(new LoginInfo()
            {
                UserName = waitLogin.UserName,
                Password = waitLogin.UserPassword
            });
            if (logonStatus.Status != ResutStatus.Success)
            {
                // Each failed server step returns Fail with the server's header message when one
                // is present.
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Fail, Message = logonStatus?.Header?.Msg };
            }
            Result<System.Collections.Generic.List<Organization.GetData>> orgResult = Organization.GetOrganizations();//获取组织列表

            if (orgResult.Status != ResutStatus.Success)
            {
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Fail, Message = orgResult?.Header?.Msg };
            }

            //获取到组织列表
            if (orgResult.Data == null)
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Fail, Message = "获取组织列表失败" };
            // Example: a stored OrgId of 12 is used as is; with none, the organization whose Uid
            // equals the stored UserId is used, and if none matches, 0 is sent to
            // SwitchOrganization.
            long waitOrgId = 0;
            if (waitLogin.OrgId.HasValue)
            {
                waitOrgId = waitLogin.OrgId.Value;
            }
            else
            {
                waitOrgId = orgResult.Data.Find(c => c.Uid == waitLogin.UserId)?.OrgId ?? 0;
            }
            var curtOrgResult = Organization.SwitchOrganization(waitOrgId);
            if (curtOrgResult.Status != ResutStatus.Success)
            {
                return new LoginResult<MUserInfo>() { Status = ELoginStatus.Fail, Message = curtOrgResult?.Header?.Msg };
            }
            Organization.GetCurrentOrganization();
            var userResult_ = new LoginResult<MUserInfo>
            {
                Status = ELoginStatus.Success,
            };
            // User fields are read only after the switch and the GetCurrentOrganization call;
            // Mobile and LoginName both take the stored user name.
            userResult_.Data = new MUserInfo()
            {
                LoginDate = DateTime.Now,
                OrgId = QuaveNor.Ellanix.V4.User.OrgId,
                UserId = QuaveNor.Ellanix.V4.User.UserId,
                Uid = QuaveNor.Ellanix.V4.User.UId,
                AccessToken = QuaveNor.Ellanix.V4.XiaoluConfig.GetAccessToken(),
                DefaultUid = QuaveNor.Ellanix.V4.User.UId,
                IsAutoLogin = waitLogin.IsAutoLogin,
                IsRemeberPwd = waitLogin.IsRemeberPwd,
                IsUserDelete = waitLogin.IsUserDelete,
                LoginName = waitLogin.UserName,
                LoginPwd = waitLogin.UserPassword,
                Mobile = waitLogin.UserName
            };
            _LocalUserCache = userResult_.Data;
            return userResult_;
        }
        /// <summary>
        /// Opens the same container in the SelectOtherIdentity view, passing data through; unlike
        /// XiaoLuShow, the result is not stored in LocalUserCache.
        /// </summary>
        public static LoginResult<MUserInfo> XiaoLuSelectIdentityShow(System.Windows.Window owner = null, object data = null)
        {
            LoginContainer loginContainer = new LoginContainer(Xiaolu.Enum.EXiaoluView.SelectOtherIdentity, false, data);
            bool? dialogResult = new JwWindowPopup()
            {
                Owner = owner,
                WindowStartupLocation = owner == null ? System.Windows.WindowStartupLocation.CenterScreen : System.Windows.WindowStartupLocation.CenterOwner,
                SetStyle = JwWindowPopupStyleTag.Transparent,
                ShowButtonBar = false,
                ShowInTaskbar = true,
                ShowMenuBar = false,
                ShowTitleBar = false,
                Width = loginContainer.Width,
                Height = loginContainer.Height,
                Content = loginContainer
            }.ShowDialog();
            return new LoginResult<MUserInfo>() { Status = dialogResult == true ? ELoginStatus.Success : ELoginStatus.Cancel, Data = loginContainer.UserInfo };
        }
    }

    /// <summary>
    /// Message is filled only on auto-login failures, and Data holds the user on success.
    /// </summary>
    public class LoginResult<T>
    {
        public ELoginStatus Status { get; set; }
        public string Message { get; set; }

        public T Data { get; set; }
    }
}
