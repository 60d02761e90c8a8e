/*
 * Keeps the signed-in account state for the client and wraps the user web service calls around it.
 * Logon, LogonGuest and LogonToken each call the service and, on success, replace the static
 * cached user and session item. GetUser refreshes that state later, and SetUser and SetRoleDefault
 * switch the active sub-user. Remembered logins are kept in the INI settings as JSON run through
 * the secondary codec: GetUserLocalList reads them, SetUserLocalItem and DeleteUserLocalItem
 * rewrite the whole list, and AutoLogon replays the newest entry or registers a guest when the
 * list is empty. Per-account platform tokens live in a concurrent map keyed by platform and
 * account id, which ResetToken updates and SetRoleDefault clears.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using Prilarix.Common;
using QuaveNor.Ellanix.Model;
using Secure.Logging;
using Secure.Services;

namespace QuaveNor.Ellanix
{
    // EPlatform and EProduct are Prilarix.Common's, as in the part's own build (QuaveNor has enums of the same names).
    using EPlatform = global::Prilarix.Common.EPlatform;
    using EProduct = global::Prilarix.Common.EProduct;

    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    /// <summary>
    /// Every member is static, so the whole process shares one cached user, one session item and
    /// one token map, and every login path overwrites the same fields.
    /// </summary>
    public class User
    {
        /// <summary>
        /// One service instance serves every call in the class; none of the wrappers create their
        /// own.
        /// </summary>
        private static UserService userService = new UserService();
        /// <summary>
        /// Holds the last user body returned by a successful Logon, LogonGuest or LogonToken, or by
        /// any GetUser that returned a body. SetUser searches its Users list to move the session
        /// ids to another sub-user.
        /// </summary>
        private static MUserCache currentUser;
        /// <summary>
        /// Stays null until a login succeeds. The UserCache, UserType, UserId, GroupId and
        /// TempUserId accessors read it and return -1 or 0 while it is null. SetUser and GetUser
        /// write its GroupId and UserId.
        /// </summary>
        private static MUserSessionItem sessionItem = null;
        /// <summary>
        /// The outer key is the platform number, with 0 folded into 9, and the inner key is the
        /// account id. Only SetAccountToken adds entries and only ClearAccountToken empties the
        /// map.
        /// </summary>
        private static ConcurrentDictionary<int, ConcurrentDictionary<long, MAccountTokenItem>> accountTokens = new ConcurrentDictionary<int, ConcurrentDictionary<long, MAccountTokenItem>>();

        /// <summary>
        /// This product is sent by AutoLogon's guest registration, by Logon and by LogonGuest. The
        /// other registration and password calls send EllanixConfig.SdkProduct instead. Only this
        /// class can change it.
        /// </summary>
        public static int DefaultProduct { get; private set; } = 199;

        /// <summary>
        /// Returns true only when a login reached Success. With remembered logins it replays the
        /// newest one; with none it first registers a guest and then logs that guest in. Logon or
        /// LogonGuest persist the chosen item, since each calls SetUserLocalItem on success.
        /// </summary>
        public static bool AutoLogon()
        {
            // The list comes back without deleted guest entries and sorted by LoginDate, newest
            // first, so list[0] below is the latest login.
            List<MLocalItem> list = GetUserLocalList();
            MLocalItem item = null;
            MLogon logon;
            if (list == null || list.Count <= 0)
            {
                // The guest is registered with the computer key and DefaultProduct. If
                // registration fails, nothing is stored and the method returns false.
                UserService.RegisterGuestRequest request = new UserService.RegisterGuestRequest() { Comkey = EllanixConfig.GetComputerKeySyn(), SProid = DefaultProduct };
                Result<UserService.ResRegisterGuestResponse> guest = userService.RegisterGuest(request);
                if (guest.status != ResutStatus.Success)
                {
                    return false;
                }
                // A fresh guest entry (UserType 1) needs only the union id from the registration
                // response for LogonGuest. It reaches the local list only after LogonGuest
                // succeeds.
                item = new MLocalItem() { UnionId = guest.Body.UnionId, UmainId = guest.Body.UMainId, IsRemeberPwd = true, LoginDate = DateTime.Now, UserName = Resources.StringLookup.GetString(1248), UserType = 1 };
            }
            else
            {
                item = list[0];
            }
            // Stored values are copied into a logon request. An entry saved without remembering
            // the password has an empty UserPassword, so Logon is then sent an empty password.
            logon = new MLogon() { IsRemeberPwd = item.IsRemeberPwd, Pwd = item.UserPassword, UserName = item.UserName, UserType = item.UserType, UnionId = item.UnionId, DefaultUid = item.UserId };
            // UserType 1 marks a guest, which logs on by union id instead of name and password.
            if (item.UserType == 1)
            {
                if (item.IsUserDelete)
                {
                    return false;
                }
                // The null-conditional makes a null result count as failure, the same as a
                // non-Success status.
                return LogonGuest(logon)?.status == ResutStatus.Success;
            }
            return Logon(logon)?.status == ResutStatus.Success;
        }

        /// <summary>
        /// Sends the name and password with DefaultProduct. Only on Success does it record the
        /// login locally, replace the cached user and build a new session item. A failed result is
        /// returned unchanged and leaves the previous session in place.
        /// </summary>
        public static Result<MUserCache> Logon(MLogon data)
        {
            // Role is sent as -1 whatever the MLogon carries.
            UserService.LogonRequest request = new UserService.LogonRequest() { Pwd = data.Pwd, UN = data.UserName, Proid = DefaultProduct, Role = -1 };
            Result<MUserCache> result = userService.Logon(request);
            if (result.status == ResutStatus.Success)
            {
                // The password is passed in here, but SetUserLocalItem stores it only when
                // IsRemeberPwd is set, for a new entry as for an existing one.
                SetUserLocalItem(new MLocalItem() { UserPassword = data.Pwd, LoginDate = DateTime.Now, UserName = data.UserName, UserType = data.UserType, IsAutoLogin = data.IsAutoLogin, IsRemeberPwd = data.IsRemeberPwd, UserId = result.Body.Uid, UmainId = result.Body.UMid, UnionId = data.UnionId });
                currentUser = result.Body;
                // The session item keeps the plain login name and password together with the
                // server's access token and session id.
                sessionItem = new MUserSessionItem() { Accesstoken = result.Body.AToken, LoginName = data.UserName, LoginPwd = data.Pwd, SessionID = result.Body.Sid, GroupId = result.Body.UMid, UserId = result.Body.Uid, UserType = data.UserType };
                // GroupId and UserId are reassigned right after the initializer, so the session
                // ends with GroupId equal to Gid rather than UMid. For example, UMid 10 and Gid 25
                // leave GroupId at 25.
                sessionItem.GroupId = result.Body.Gid;
                sessionItem.UserId = result.Body.Uid;
                // GName is replaced by the agent name on the user and on every sub-user, so
                // callers that read GName see AgName.
                result.Body.GName = result.Body.AgName;
                if (result.Body.Users != null)
                {
                    foreach (MUserCache user in result.Body.Users)
                    {
                        user.GName = user.AgName;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one role entry for each user in the server's Users list. The entry whose Uid
        /// equals the logged-in Uid is flagged as default and is the only one given VIP and medals,
        /// which costs one extra PerList call. It calls the service directly rather than
        /// User.GetUser, so the cached user and the session are not refreshed.
        /// </summary>
        public static List<MRoleItem> GetRoleList()
        {
            // A failed call gives an empty list. A null Users list on success would throw.
            Result<MUserCache> result = userService.GetUser();
            List<MRoleItem> roles = new List<MRoleItem>();
            if (result.status != ResutStatus.Success)
            {
                return roles;
            }
            List<MUserCache> users = result.Body.Users;
            foreach (MUserCache user in users)
            {
                bool isDefault = user.Uid == result.Body.Uid;
                // Mobile is filled from UName and GName from AgName. UMid comes from the logged-in
                // user for every entry, not from each sub-user.
                MRoleItem role = new MRoleItem() { Gid = user.Gid, IsGAdmin = user.IsGAdmin, Mobile = user.UName, VStatus = (int)user.VStatus, Role = (int)user.Role, Uid = user.Uid, UName = user.UName, GName = user.AgName, UMid = result.Body.UMid, IsDefault = isDefault };
                if (isDefault)
                {
                    role.VIP = result.Body.VIP;
                    role.Medals = GetMedals();
                }
                roles.Add(role);
            }
            return roles;
        }

        /// <summary>
        /// Makes userId the active sub-user, then reloads the user so the cached copy and the
        /// session match the server. Cached account tokens are cleared only when both calls
        /// succeed. If SetUser succeeds but the reload fails, error stays null and false is
        /// returned. A null error with false therefore means the server accepted the switch but the
        /// refresh failed.
        /// </summary>
        public static bool SetRoleDefault(long userId, out string error)
        {
            error = null;
            Result result = SetUser(userId);
            if (result.status == ResutStatus.Success)
            {
                if (GetUser().status != ResutStatus.Success)
                {
                    return false;
                }
                ClearAccountToken();
                return true;
            }
            // A web failure gets a fixed message; any other failure formats the server's head code
            // into a message.
            if (result.status == ResutStatus.WebFailure)
            {
                error = Resources.StringLookup.GetString(144);
            }
            else
            {
                error = string.Format(Resources.StringLookup.GetString(1256), result.Head.s);
            }
            return false;
        }

        /// <summary>
        /// Logs a guest in by union id with DefaultProduct. On Success it stores a local entry
        /// without a password, replaces the cached user and builds a session whose LoginPwd holds
        /// the union id. Unlike Logon, it keeps GroupId as UMid and does not copy AgName into
        /// GName.
        /// </summary>
        public static Result<MUserCache> LogonGuest(MLogon logon)
        {
            // The product is cast to EProduct here, while Logon passes DefaultProduct as an int.
            Result<MUserCache> result = userService.LogonGuest(new UserService.LogonGuestRequest() { UnionId = logon.UnionId, Proid = (EProduct)DefaultProduct });
            if (result.status == ResutStatus.Success)
            {
                SetUserLocalItem(new MLocalItem() { IsRemeberPwd = logon.IsRemeberPwd, LoginDate = DateTime.Now, UserName = logon.UserName, UserType = logon.UserType, UnionId = logon.UnionId, UmainId = result.Body.UMid });
                currentUser = result.Body;
                sessionItem = new MUserSessionItem() { Accesstoken = result.Body.AToken, LoginName = logon.UserName, LoginPwd = logon.UnionId, SessionID = result.Body.Sid, GroupId = result.Body.UMid, UserId = result.Body.Uid, UserType = logon.UserType };
            }
            return result;
        }

        /// <summary>
        /// Unlike AutoLogon's own registration, this one sends EllanixConfig.SdkProduct and stores
        /// nothing locally.
        /// </summary>
        public static Result<UserService.ResRegisterGuestResponse> RegisterGuest()
        {
            return userService.RegisterGuest(new UserService.RegisterGuestRequest() { Comkey = EllanixConfig.GetComputerKeySyn(), SProid = (int)EllanixConfig.SdkProduct });
        }

        /// <summary>
        /// Registers by mobile number with an empty user name. It returns true on Success with
        /// oError left empty; otherwise oError carries a message chosen from the head code.
        /// </summary>
        public static bool Register(string mobile, string pwd, out string oError)
        {
            UserService.RegisterRequest request = new UserService.RegisterRequest() { SProid = (int)EllanixConfig.SdkProduct, IsM = true, Mob = mobile, Pwd = pwd, UName = string.Empty };
            Result result = userService.Register(request);
            oError = string.Empty;
            if (result.status != ResutStatus.Success)
            {
                // Two known registration error codes get their own messages. Any other code is
                // formatted into a generic message; a missing head gets the fixed message that
                // RegisterAgent uses.
                if (result.Head == null)
                {
                    oError = Resources.StringLookup.GetString(1394);
                    return false;
                }
                switch (result.Head.s)
                {
                    case 100805L:
                        oError = Resources.StringLookup.GetString(1282);
                        break;
                    case 100806L:
                        oError = Resources.StringLookup.GetString(1314);
                        break;
                    default:
                        oError = string.Format(Resources.StringLookup.GetString(1346), result.Head.s);
                        break;
                }
            }
            return result.status == ResutStatus.Success;
        }

        /// <summary>
        /// Maps the mobile check to a small code: 0 on Success, 4 on a web failure, 3, 2 or 1 for
        /// server codes 100101, 100102 and 100103, and 5 for any other error code.
        /// </summary>
        public static int IsMobile(string mobile)
        {
            UserService.IsMobileRequest request = new UserService.IsMobileRequest() { Mob = mobile };
            Result result = userService.IsMobile(request);
            if (result.status == ResutStatus.Success)
            {
                return 0;
            }
            if (result.status == ResutStatus.WebFailure)
            {
                return 4;
            }
            long code = result.GetErroCode();
            if (code == 100101L)
            {
                return 3;
            }
            if (code == 100102L)
            {
                return 2;
            }
            if (code == 100103L)
            {
                return 1;
            }
            return 5;
        }

        /// <summary>
        /// This is a pass-through. SmsType.ResetPwd has the same value as EditPwd, so both send the
        /// same type.
        /// </summary>
        public static Result<UserService.SendSmsResponse> SendSms(string mobile, SmsType smsType)
        {
            return userService.SendSms(new UserService.SendSmsRequest() { Mob = mobile, ST = smsType });
        }

        /// <summary>
        /// Returns true when the server already has a live user. Otherwise it tries one login, but
        /// only when both credentials are non-empty. It calls the service directly, so it saves no
        /// local entry, does not refresh the cached user and builds no session item. Its login
        /// request leaves Proid and Role unset.
        /// </summary>
        internal static bool EnsureLogon(string userName, string password)
        {
            if (userService.GetUser().status == ResutStatus.Success)
            {
                return true;
            }
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return false;
            }
            return userService.Logon(new UserService.LogonRequest() { UN = userName, Pwd = password }).status == ResutStatus.Success;
        }

        /// <summary>
        /// Changes the logged-in user's password. On Success it also updates the session's stored
        /// login password when a session exists. The remembered-login list is not rewritten.
        /// </summary>
        public static bool EditSelfPwd(string newpwd, int proid)
        {
            if (userService.EditPwd(new UserService.EditPwdRequest() { Pwd = newpwd, SProId = proid }).status == ResutStatus.Success)
            {
                if (UserCache != null)
                {
                    UserCache.LoginPwd = newpwd;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// When no product is given, the SDK product from EllanixConfig is sent. As in EditSelfPwd,
        /// only the in-memory session password follows a successful change.
        /// </summary>
        public static Result EditPwdByMobile(string aMobile, string aCode, string aPwd, EProduct? product = null)
        {
            Result result = userService.EditPwdByMobile(new UserService.EditPwdByMobileRequest() { Code = aCode, Mobile = aMobile, Pwd = aPwd, SProId = product ?? (EProduct)EllanixConfig.SdkProduct });
            if (result.status == ResutStatus.Success && UserCache != null)
            {
                UserCache.LoginPwd = aPwd;
            }
            return result;
        }

        /// <summary>
        /// Makes the same session update as EditPwdByMobile, for a change that the server checks
        /// against the old password.
        /// </summary>
        public static Result EditPwdByOld(EProduct aProduct, string oldPwd, string aPwd)
        {
            Result result = userService.EditPwdByOld(new UserService.EditPwdByOldRequest() { Old = oldPwd, Pwd = aPwd, SProId = aProduct });
            if (result.status == ResutStatus.Success && UserCache != null)
            {
                UserCache.LoginPwd = aPwd;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string on Success and, otherwise, a message formatted with the head
        /// code, so callers test for an empty string rather than a bool.
        /// </summary>
        public static string BindMobile(string aMobile, bool aIsM, string aSmsCode, string aPwd)
        {
            Result result = userService.BindMobile(new UserService.BindMobileRequest() { Code = aSmsCode, Mob = aMobile, Pwd = aPwd, IsM = aIsM });
            if (result.status != ResutStatus.Success)
            {
                return string.Format(Resources.StringLookup.GetString(1368), result.Head.s);
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds a child agent account under the company name. It follows BindMobile's convention:
        /// empty on Success, otherwise a message. When the head is missing, it uses the same fixed
        /// message as Register.
        /// </summary>
        public static string RegisterAgent(EProduct aProduct, string aCompany, string aVCodeout)
        {
            Result result = userService.UserAddChild(new UserService.UserAddChildRequest() { AgName = aCompany, Code = aVCodeout, SProid = (int)aProduct });
            if (result.status != ResutStatus.Success)
            {
                if (result.Head == null)
                {
                    return Resources.StringLookup.GetString(1394);
                }
                return string.Format(Resources.StringLookup.GetString(1346), result.Head.s);
            }
            return string.Empty;
        }

        /// <summary>
        /// The session id and token go into EllanixConfig, which the SessionId and AccessToken
        /// properties read back; the session item is not touched.
        /// </summary>
        public static void SetSessionId(string sessionId, string atoken)
        {
            EllanixConfig.SetCredentials(sessionId, atoken);
        }

        /// <summary>
        /// Asks the server to switch to userId. On Success, if the cached user lists that id among
        /// its Users, the session's GroupId and UserId move to that sub-user. If the id is absent,
        /// the session keeps its old ids even though the server call succeeded.
        /// </summary>
        public static Result SetUser(long userId)
        {
            Result result = userService.SetUser(new UserService.SetUserRequest() { Uid = userId });
            if (result.status == ResutStatus.Success && currentUser != null && currentUser.Users != null)
            {
                MUserCache user = currentUser.Users.Find(u => u.Uid == userId);
                if (user != null)
                {
                    sessionItem.GroupId = user.Gid;
                    sessionItem.UserId = user.Uid;
                }
            }
            return result;
        }

        public static Result EditUName(string uName)
        {
            return userService.EditUName(new UserService.EditUNameRequest() { UName = uName });
        }

        public static Result PlatAgentEditPwd(UserService.PlatAgentEditPwdRequest postData)
        {
            return userService.PlatAgentEditPwd(postData);
        }

        /// <summary>
        /// Logs in with a token. On Success it sets the cached user and a session of UserType 1
        /// with no password. GroupId comes from Gid after the initializer and GName from AgName. No
        /// local entry is saved.
        /// </summary>
        public static Result<MUserCache> LogonToken(string token)
        {
            Result<MUserCache> result = userService.LogonToken(token);
            if (result.status == ResutStatus.Success)
            {
                currentUser = result.Body;
                sessionItem = new MUserSessionItem() { Accesstoken = currentUser.AToken, LoginName = currentUser.UName, SessionID = result.Body.Sid, GroupId = result.Body.UMid, UserId = result.Body.Uid, UserType = 1 };
                sessionItem.GroupId = result.Body.Gid;
                sessionItem.UserId = result.Body.Uid;
                result.Body.GName = result.Body.AgName;
                if (result.Body.Users != null)
                {
                    foreach (MUserCache user in result.Body.Users)
                    {
                        user.GName = user.AgName;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Products are passed as a params array, so a call with none sends an empty array.
        /// </summary>
        public static Result<List<ResPersResponse>> GetPermissions(params EProduct[] products)
        {
            return userService.GetPermissions<ResPersResponse>(new UserService.GetPersRequest() { Proids = products });
        }

        public static Result<List<UserService.PerItemResponse>> PerList()
        {
            return userService.PerList();
        }

        public static Result RecordUsing(int proid, int plat, long accid)
        {
            return userService.RecordUsing(new UserService.RecordUsingRequest() { Accid = accid, Plat = plat, Proid = (EProduct)proid });
        }

        /// <summary>
        /// Fire-and-forget: the call runs on a thread-pool thread and its Result is dropped. Any
        /// exception is logged instead of reaching the caller, so the caller cannot tell whether
        /// the record was made.
        /// </summary>
        public static void AsynRecordUsing(int proid, int plat, long accid)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    RecordUsing(proid, plat, accid);
                }
                catch (Exception ex)
                {
                    LogHost.Logger.Error(Resources.StringLookup.GetString(20778), ex);
                }
            });
        }

        public static Result RecordUsingTop(EProduct product, bool isTop)
        {
            return userService.RecordUsingTop(new UserService.RecordUsingTopRequest() { IsTop = isTop, Proid = product });
        }

        public static Result RecordUsingDel(EProduct product)
        {
            return userService.RecordUsingDel(new UserService.RecordUsingDelRequest() { Proid = product });
        }

        public static Result RecordUsingTopAcc(EPlatform plat, long aId, bool isTop)
        {
            return userService.RecordUsingTopAcc(new UserService.RecordUsingTopAccRequest() { Plat = plat, Accid = aId, IsTop = isTop });
        }

        public static Result AccTop(EPlatform plat, long aId, bool isTop)
        {
            return userService.AccTop(new UserService.AccUsingRequest() { Plat = plat, AccId = aId, IsTop = isTop });
        }

        public static bool SendNotice(WeixinWarnNotice reqData)
        {
            return userService.SendNotice(reqData).status == ResutStatus.Success;
        }

        public static bool IsBindWeixin()
        {
            return userService.IsBindWeixin().status == ResutStatus.Success;
        }

        public static Result Trial(EProduct product, EProduct sourceProduct, string mobile, long uid)
        {
            return userService.Trial(new UserService.MUserTrialRequest() { Name = mobile, ProductId = product, SourceProductId = sourceProduct, Tel = mobile, UserId = uid });
        }

        /// <summary>
        /// Builds a single medal from the permission list. Each permission whose product is a medal
        /// product raises MedalLevel to 1, 2 or 3, depending on which resource string its name
        /// matches, and never lowers it. For example, names matching 1426 and then 1406 leave level
        /// 3. The list always has one item, with level 0 and no name when no medal product is
        /// found.
        /// </summary>
        private static List<MMedalItem> GetMedals()
        {
            Result<List<UserService.PerItemResponse>> perList = userService.PerList();
            MMedalItem medal = new MMedalItem();
            foreach (UserService.PerItemResponse item in perList.Body)
            {
                if (IsMedalProduct(item.Proid))
                {
                    string name = item.ObjName;
                    if (name == Resources.StringLookup.GetString(1406))
                    {
                        medal.MedalLevel = medal.MedalLevel < 1 ? 1 : medal.MedalLevel;
                    }
                    else if (name == Resources.StringLookup.GetString(1416))
                    {
                        medal.MedalLevel = medal.MedalLevel < 2 ? 2 : medal.MedalLevel;
                    }
                    else if (name == Resources.StringLookup.GetString(1426))
                    {
                        medal.MedalLevel = medal.MedalLevel < 3 ? 3 : medal.MedalLevel;
                    }
                    // The name is set for every medal product, even when the object name matches
                    // none of the three strings.
                    medal.MedalName = Resources.StringLookup.GetString(1436);
                }
            }
            return new List<MMedalItem>() { medal };
        }

        /// <summary>
        /// Only products whose numeric value is 111 through 114 count; every other value returns
        /// false.
        /// </summary>
        private static bool IsMedalProduct(EProduct product)
        {
            switch ((int)product)
            {
                case 111:
                case 112:
                case 113:
                case 114:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Stores bool.ToString() in lower case under the same section and key that
        /// GetShowRoleSelect reads.
        /// </summary>
        public static void SetShowRoleSelect(bool data)
        {
            EllanixConfig.WriteIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1464), data.ToString().ToLower());
        }

        /// <summary>
        /// Returns true when the stored value equals the string that is also passed as the default,
        /// so a missing key reads as true. CompareTo is culture-sensitive and case-sensitive.
        /// </summary>
        public static bool GetShowRoleSelect()
        {
            return EllanixConfig.ReadIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1464), Resources.StringLookup.GetString(1478)).CompareTo(Resources.StringLookup.GetString(1478)) == 0;
        }

        /// <summary>
        /// The setting is serialized to JSON, passed through the secondary codec and written under
        /// its own key in the same INI section as the login list. GetAppSetting reverses these
        /// steps.
        /// </summary>
        public static void SetAppSetting(AppSetting aValue)
        {
            string json = MyJson.SerializeObject(aValue, "");
            string encrypted = CodecRegistry.GetSecondaryCodec().Encrypt(json);
            EllanixConfig.WriteIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1490), encrypted);
        }

        /// <summary>
        /// Any step that yields nothing, whether a missing value, empty decoded text or a null
        /// deserialization, returns a new AppSetting, so callers always get an object with the
        /// class defaults.
        /// </summary>
        public static AppSetting GetAppSetting()
        {
            AppSetting setting = new AppSetting();
            string encrypted = EllanixConfig.ReadIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1490), string.Empty);
            if (string.IsNullOrEmpty(encrypted))
            {
                return setting;
            }
            string json = CodecRegistry.GetSecondaryCodec().Decrypt(encrypted);
            if (string.IsNullOrEmpty(json))
            {
                return setting;
            }
            setting = MyJson.Deserialize<AppSetting>(json);
            if (setting == null)
            {
                setting = new AppSetting();
            }
            return setting;
        }

        /// <summary>
        /// Reads the remembered logins from the INI section, decodes them with the secondary codec
        /// and deserializes the JSON. A null list becomes an empty one. Guest entries marked as
        /// deleted are dropped and the rest are sorted by LoginDate, newest first. Entries with
        /// equal dates keep their stored order, because OrderByDescending is stable.
        /// </summary>
        public static List<MLocalItem> GetUserLocalList()
        {
            List<MLocalItem> list = MyJson.Deserialize<List<MLocalItem>>(CodecRegistry.GetSecondaryCodec().Decrypt(EllanixConfig.ReadIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1500), Resources.StringLookup.GetString(1508))));
            if (list == null)
            {
                return new List<MLocalItem>();
            }
            // Example: a deleted guest at time 1, a user at time 2 and a guest at time 3 give the
            // guest at time 3, then the user at time 2.
            list = list.Where(li => li.UserType != 1 || !li.IsUserDelete).OrderByDescending(li => li.LoginDate).ToList();
            return list;
        }

        /// <summary>
        /// Reads the stored list without GetUserLocalList's filter or sort. It returns the first
        /// guest in stored order, even one flagged as deleted, or null when there is none.
        /// </summary>
        public static MLocalItem GetUserLocalGuest()
        {
            List<MLocalItem> list = MyJson.Deserialize<List<MLocalItem>>(CodecRegistry.GetSecondaryCodec().Decrypt(EllanixConfig.ReadIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1500), Resources.StringLookup.GetString(1508))));
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            foreach (MLocalItem item in list)
            {
                if (item.UserType == 1)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Merges one entry into the stored list by UserName and writes the whole list back. The
        /// list comes from GetUserLocalList, so every call drops from storage any guest entry
        /// already flagged as deleted. On a match it updates the password, flags, date and user id,
        /// but keeps the stored UserType, UmainId and UnionId. A new entry is appended as given.
        /// </summary>
        public static void SetUserLocalItem(MLocalItem addItem)
        {
            if (addItem == null)
            {
                return;
            }
            List<MLocalItem> list = GetUserLocalList();
            if (list == null)
            {
                list = new List<MLocalItem>();
            }
            bool found = false;
            foreach (MLocalItem item in list)
            {
                // Matching uses string.Compare, which is case- and culture-sensitive. The first
                // equal name wins and the loop stops, so found is true after the loop only when
                // there was a match.
                found = string.Compare(item.UserName, addItem.UserName) == 0;
                if (found)
                {
                    // With remember off, the stored password is cleared, so the next AutoLogon
                    // replays an empty password for this name.
                    if (addItem.IsRemeberPwd)
                    {
                        item.UserPassword = addItem.UserPassword;
                    }
                    else
                    {
                        item.UserPassword = string.Empty;
                    }
                    item.IsRemeberPwd = addItem.IsRemeberPwd;
                    item.IsAutoLogin = addItem.IsAutoLogin;
                    // The deleted flag is copied only onto guest entries. A true value hides the
                    // entry from the next GetUserLocalList and drops it on the next write.
                    if (item.UserType == 1)
                    {
                        item.IsUserDelete = addItem.IsUserDelete;
                    }
                    item.LoginDate = addItem.LoginDate;
                    item.UserId = addItem.UserId;
                    break;
                }
            }
            if (!found)
            {
                // A new entry without remember loses its password before it is stored, and the
                // caller's object is changed as well.
                if (!addItem.IsRemeberPwd)
                {
                    addItem.UserPassword = string.Empty;
                }
                list.Add(addItem);
            }
            // The full list is serialized, encoded and written under the same key that
            // GetUserLocalList reads.
            EllanixConfig.WriteIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1500), CodecRegistry.GetSecondaryCodec().Encrypt(MyJson.SerializeObject(list, "")));
        }

        /// <summary>
        /// Maps login info onto a local entry: LoginName becomes UserName, LoginPwd becomes the
        /// password and DefaultUid becomes the UserId.
        /// </summary>
        internal static void SaveUserInfo(MUserInfo info)
        {
            SetUserLocalItem(new MLocalItem() { UserName = info.LoginName, UserPassword = info.LoginPwd, UmainId = info.UmainId, UserId = info.DefaultUid, IsAutoLogin = info.IsAutoLogin, IsRemeberPwd = info.IsRemeberPwd, LoginDate = info.LoginDate, UserType = info.UserType, UnionId = info.UnionId, IsUserDelete = info.IsUserDelete });
        }

        /// <summary>
        /// Removes the first entry whose UserName exactly equals data, using ordinal Equals, and
        /// rewrites the list. When nothing matches, the list is still written back, minus any
        /// deleted guests filtered out on read.
        /// </summary>
        public static void DeleteUserLocalItem(string data)
        {
            List<MLocalItem> list = GetUserLocalList();
            if (list == null)
            {
                list = new List<MLocalItem>();
            }
            // Only the first match is removed; break stops the loop.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UserName.Equals(data))
                {
                    list.RemoveAt(i);
                    break;
                }
            }
            EllanixConfig.WriteIniValue(Resources.StringLookup.GetString(1452), Resources.StringLookup.GetString(1500), CodecRegistry.GetSecondaryCodec().Encrypt(MyJson.SerializeObject(list, "")));
        }

        public static Result<List<UserService.UserCompanyItem>> CompanyList()
        {
            return userService.CompanyList();
        }

        public static Result<UserService.UserCompanyAddItemResponse> CompanyAdd(string cmp)
        {
            return userService.CompanyAdd(new UserService.UserCompanyAddItemRequest() { Cmp = cmp });
        }

        /// <summary>
        /// A null list is passed on as null rather than as an empty list, and each name becomes its
        /// own request item.
        /// </summary>
        public static Result CompanyAdd(List<string> cmps)
        {
            return userService.CompanyAdds(cmps != null ? cmps.Select(c => new UserService.UserCompanyAddItemRequest() { Cmp = c }).ToList() : null);
        }

        public static Result CompanyDel(List<long> cmpIds)
        {
            return userService.CompanyDel(cmpIds);
        }

        public static Result CompanyEdit(long cmpId, string cmp)
        {
            return userService.CompanyEdit(new UserService.UserCompanyItem() { Cmp = cmp, Id = cmpId });
        }

        public static Result AccCmp(long cmpId, EPlatform plat, long accId)
        {
            return userService.AccCmp(new UserService.AccCompanyRequest() { Accid = accId, Cmpid = cmpId, Plat = plat });
        }

        public static Result AccCmps(long cmpId, Dictionary<EPlatform, List<long>> accIds)
        {
            return userService.AccCmps(new UserService.AccCompanysEditorRequest() { AccIds = accIds, Cmpid = cmpId });
        }

        public static Result<Dictionary<EPlatform, int>> AccPlatNum(List<EPlatform> plats, long uid)
        {
            return userService.AccPlatNum(new UserService.AccPlatNumRequest() { plats = plats, Uid2 = uid });
        }

        public static Result<List<UserService.FavoriteItemResponse>> FavoriteList(long modid, bool all)
        {
            return userService.FavoriteList(new UserService.FavoriteListRequest() { ALL = all, Modid = modid });
        }

        public static Result FavoriteAdd(long modid, long objId, int sort)
        {
            return userService.FavoriteAdd(new UserService.FavoriteAddRequest() { Objid = objId, Sort = sort, Modid = modid });
        }

        public static Result FavoriteDel(long objId, bool all)
        {
            return userService.FavoriteDel(new UserService.FavoriteDelRequest() { ALL = all, Objid = objId });
        }

        public static Result FavoriteSort(long modid, Dictionary<long, int> sorts)
        {
            return userService.FavoriteSort(new UserService.FavoriteSortRequest() { Sorts = sorts, Modid = modid });
        }

        public static Result<UserService.PlatAgentInfoResponse> PlatAgentInfo(EPlatform plat, long aId)
        {
            return userService.PlatAgentInfo(new UserService.PlatAgentInfoRequest() { Plat = plat, Id = aId });
        }

        public static Result<UserService.InfoResponse> Info()
        {
            return userService.Info();
        }

        /// <summary>
        /// Refreshes the cached user and the session ids whenever a body comes back, whatever the
        /// status, and maps AgName into GName as Logon does. It writes into the existing session
        /// item, so a login must have created one first.
        /// </summary>
        public static Result<MUserCache> GetUser()
        {
            Result<MUserCache> result = userService.GetUser();
            if (result.Body != null)
            {
                currentUser = result.Body;
                sessionItem.GroupId = result.Body.Gid;
                sessionItem.UserId = result.Body.Uid;
                result.Body.GName = result.Body.AgName;
                if (result.Body.Users != null)
                {
                    foreach (MUserCache user in result.Body.Users)
                    {
                        user.GName = user.AgName;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Updates tokens already cached for the given accounts and stores them again. Accounts
        /// with no cached token are skipped, not added. The password is replaced only when the new
        /// one is non-empty, while the token, AR and APK are always overwritten.
        /// </summary>
        public static void ResetToken(params LoginInfo[] lInfos)
        {
            List<MAccountTokenItem> tokens = new List<MAccountTokenItem>();
            foreach (LoginInfo info in lInfos)
            {
                MAccountTokenItem token = GetAccountToken((int)info.Plat, info.AccountId);
                if (token != null)
                {
                    token.AToken = info.Token;
                    token.AR = info.AR;
                    token.APK = info.APK;
                    if (!string.IsNullOrEmpty(info.Password))
                    {
                        token.LoginPwd = info.Password;
                    }
                    tokens.Add(token);
                }
            }
            SetAccountToken(tokens);
        }

        public static Result Transfer(long cUid, long tUid)
        {
            return userService.Transfer(new UserService.TransferRequest() { CurrentUid = cUid, TargetUid = tUid });
        }

        public static Result<List<UserService.ResRecordGoodsResponse>> RecordGetGoods()
        {
            return userService.RecordGetGoods();
        }

        /// <summary>
        /// Records whose platform is 0 or 9 are folded into platform 9 and kept once per account
        /// id; all other records pass through untouched and in order. For example, (0, 5), (9, 5),
        /// (3, 5) as (platform, account) give (9, 5) and (3, 5). A failed result or a null body is
        /// returned as received.
        /// </summary>
        public static Result<List<UserService.ResRecordAccountResponse>> RecordGetAccount()
        {
            Result<List<UserService.ResRecordAccountResponse>> result = userService.RecordGetAccount();
            // The records are rebuilt into a new list that replaces Body, and kept records retain
            // their order.
            if (result.status == ResutStatus.Success && result.Body != null)
            {
                List<UserService.ResRecordAccountResponse> records = new List<UserService.ResRecordAccountResponse>();
                HashSet<long> seen = new HashSet<long>();
                foreach (UserService.ResRecordAccountResponse record in result.Body)
                {
                    if (record.Plat == 0 || (int)record.Plat == 9)
                    {
                        if (seen.Contains(record.Accid))
                        {
                            continue;
                        }
                        seen.Add(record.Accid);
                        // The first record for an account is kept and relabelled 9, even if it
                        // arrived as 0.
                        record.Plat = (EPlatform)9;
                    }
                    records.Add(record);
                }
                result.Body = records;
            }
            return result;
        }

        public static Result<UserService.ResHistoryReportResponse> HistoryReport(UserService.EHistoryReportType type)
        {
            return userService.HistoryReport(new UserService.HistoryReportRequest() { type = type });
        }

        public static Result<List<UserService.AccTodayReportItemResponse>> AccountTodayReport(int show, int top)
        {
            return userService.AccountTodayReport(new UserService.AccTodayReportRequest() { show = show, top = top });
        }

        /// <summary>
        /// Setting null throws, so the session can be replaced through this property but not
        /// cleared.
        /// </summary>
        public static MUserSessionItem UserCache
        {
            get { return sessionItem; }
            set { sessionItem = value ?? throw new Exception(Resources.StringLookup.GetString(1516)); }
        }

        public static int UserType
        {
            // Returns -1 while no session exists.
            get { return sessionItem?.UserType ?? -1; }
        }

        public static long UserId
        {
            // Reads the session's UmainId, not its UserId, and returns 0 while no session exists.
            get { return sessionItem?.UmainId ?? 0L; }
        }

        public static long GroupId
        {
            get { return sessionItem?.GroupId ?? 0L; }
        }

        /// <summary>
        /// Reads the session's UserId, the field that SetUser and GetUser update.
        /// </summary>
        public static long TempUserId
        {
            get { return sessionItem?.UserId ?? 0L; }
        }

        /// <summary>
        /// Read from EllanixConfig, not from the session item; SetSessionId writes it.
        /// </summary>
        public static string SessionId
        {
            get { return EllanixConfig.GetSessionId(); }
        }

        public static string AccessToken
        {
            get { return EllanixConfig.GetAccessToken(); }
        }

        /// <summary>
        /// Platform 0 is looked up as 9, matching SetAccountToken. Returns null when either the
        /// platform or the account has no entry.
        /// </summary>
        public static MAccountTokenItem GetAccountToken(int plat, long accId)
        {
            if (plat == 0)
            {
                plat = 9;
            }
            if (!accountTokens.ContainsKey(plat))
            {
                return null;
            }
            if (!accountTokens[plat].ContainsKey(accId))
            {
                return null;
            }
            return accountTokens[plat][accId];
        }

        /// <summary>
        /// Adds or replaces each token under its platform, with 0 stored as 9, and creates the
        /// inner map on first use. A later item with the same platform and account id overwrites an
        /// earlier one.
        /// </summary>
        public static void SetAccountToken(List<MAccountTokenItem> datas)
        {
            foreach (MAccountTokenItem data in datas)
            {
                int plat = data.PlatId;
                if (plat == 0)
                {
                    plat = 9;
                }
                if (!accountTokens.ContainsKey(plat))
                {
                    // Indexer assignment adds or replaces, so a repeated account id never throws.
                    accountTokens[plat] = new ConcurrentDictionary<long, MAccountTokenItem>();
                }
                accountTokens[plat][data.AccId] = data;
            }
        }

        /// <summary>
        /// Drops every cached token for all platforms; SetRoleDefault calls it after a successful
        /// user switch.
        /// </summary>
        public static void ClearAccountToken()
        {
            accountTokens.Clear();
        }

        /// <summary>
        /// 客户端登录对象
        /// </summary>
        [Serializable]
        public class MLogon
        {
            /// <summary>
            /// 登录类型
            /// </summary>
            /// <value>〞0：父用户；1：临时用户；〞</value>
            public int UserType { get; set; }
            /// <summary> <see cref="MUserInfo.LoginName"/></summary>
            public string UserName { get; set; }
            /// <summary> <see cref="MUserInfo.LoginPwd"/></summary>
            public string Pwd { get; set; }
            /// <summary> <see cref="MUserInfo.IsAutoLogin"/></summary>
            public bool IsAutoLogin { get; set; }
            /// <summary> <see cref="MUserInfo.IsRemeberPwd"/></summary>
            public bool IsRemeberPwd { get; set; }
            /// <summary> <see cref="MUserInfo.UnionId"/></summary>
            public string UnionId { get; set; }
            /// <summary>
            /// 初始默认uid
            /// </summary>
            public long DefaultUid { get; set; }
            /// <summary>
            /// 登录角色年份
            /// </summary>
            public int Role { get; set; } = -1;
        }
        /// <summary>
        /// GetRoleList produces one of these for each user the server lists; only the default entry
        /// gets VIP and Medals.
        /// </summary>
        [Serializable]
        public class MRoleItem
        {
            /// <summary>
            /// 当前用户账号ID
            /// </summary>
            public long Uid { get; set; }

            /// <summary>
            /// 当前登录账号的代理账号名称或手机号码
            /// </summary>
            public string UName { get; set; }

            /// <summary>
            /// 当前用户是否增值客户
            /// </summary>
            public int VIP { get; set; }


            /// <summary>
            /// 当前登录账号的等级
            /// </summary>
            public int BidProductLevel { get; set; }

            /// <summary>
            /// 当前用户账号主ID
            /// </summary>
            public long UMid { get; set; }

            /// <summary>
            /// 当前用户的手机号码
            /// </summary>
            public string Mobile { get; set; }

            /// <summary>
            /// 当前登录账号（组Id）GroupId
            /// </summary>
            public long Gid { get; set; }

            /// <summary>
            /// 代理账号登录时的名称（公司名称）或目前为空
            /// </summary>
            public string GName { get; set; }

            /// <summary>
            /// 企业平台代理认证状态 0：未认证；1：通过认证
            /// </summary>
            public int VStatus { get; set; }

            /// <summary>
            /// 是否代理账号登陆
            /// </summary>
            public bool IsGAdmin { get; set; }


            /// <summary>
            /// 用户角色年份
            /// </summary>
            public int Role { get; set; }

            /// <summary>
            /// 是否临时用户
            /// </summary>
            public bool IsGuest { get; set; }

            /// <summary>
            /// 最后登录时间
            /// </summary>
            public DateTime LDate { get; set; }

            /// <summary>
            /// 是否为默认登录账号
            /// </summary>
            public bool IsDefault { get; set; }

            /// <summary>
            /// 该用户的勋章集合
            /// </summary>
            public List<MMedalItem> Medals { get; set; }
        }

        /// <summary>
        /// GetMedals fills only MedalName and MedalLevel, and the level rises to the highest of 1
        /// to 3 that was matched.
        /// </summary>
        [Serializable]
        public class MMedalItem
        {
            /// <summary>
            /// 勋章名称
            /// </summary>
            public string MedalName { get; set; }

            /// <summary>
            /// 勋章图标地址
            /// </summary>
            public string MedalIconUrl { get; set; }

            /// <summary>
            /// 勋章类型：1-竞价推广徽章；2-企业平台徽章；3-通用商户徽章
            /// </summary>
            public int MedalType { get; set; }

            /// <summary>
            /// 勋章等级：1-官方徽章；2-服务商徽章；3-搜索营销专家
            /// </summary>
            public int MedalLevel { get; set; }
        }

        /// <summary>
        /// GetPermissions returns lists of this type. A new instance starts with the initial BDate
        /// and EDate values and with CDate set at construction time.
        /// </summary>
        [Serializable]
        public class ResPersResponse
        {
            /// <summary>
            /// 权限类型：0：默认；1：自定义
            /// </summary>
            public PType Type { set; get; }

            /// <summary>
            /// 产品Id:1：企业平台；2：竞价推广；3：企业通；4：百度投放；5：微信投放；6：搜狗投放；8：信息管理
            /// </summary>
            public Prilarix.Common.EProduct ProId { set; get; }

            /// <summary>
            /// 权限配置Id
            /// </summary>
            public int PerId { set; get; }

            /// <summary>
            /// 产品描述
            /// </summary>
            public string ProName { set; get; }

            /// <summary>
            /// 权限配置名称
            /// </summary>
            public string PerName { set; get; }

            /// <summary>
            /// 权限限制时间段:开始时间
            /// </summary>
            public DateTime BDate { set; get; } = new DateTime(2000, 1, 1);

            /// <summary>
            /// 权限限制时间段:结束时间
            /// </summary>
            public DateTime EDate { set; get; } = new DateTime(2000, 1, 1);

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CDate { set; get; } = DateTime.Now;

            /// <summary>
            /// 详细权限配置
            /// </summary>
            public string Details { get; set; }
        }

        /// <summary>
        /// 权限类型：0：默认；1：自定义
        /// </summary>
        public enum PType
        {
            /// <summary>
            /// 权限类型：0：默认；1：自定义
            /// </summary>
            Default = 0,

            /// <summary>
            /// 权限类型：0：默认；1：自定义
            /// </summary>
            Custom = 1
        }

        /// <summary>
        /// Declares no members of its own, so it has exactly the shape of ResPersResponse.
        /// </summary>
        [Serializable]
        public class ProPerItem : ResPersResponse
        {
        }

        [Serializable]
        public class AccAddRequest
        {
            /// <summary>
            /// 产品ID8
            /// </summary>
            public EProduct Proid { get; set; }

            /// <summary>
            /// 平台
            /// </summary>
            public EPlatform Plat { get; set; }

            /// <summary>
            /// 账号ID
            /// </summary>
            public long Aid { get; set; }

            /// <summary>
            /// 账户名称
            /// </summary>
            public string AName { get; set; }

            /// <summary>
            /// 登录账号
            /// </summary>
            public string LName { get; set; }

            /// <summary>
            /// 登录密码
            /// </summary>
            public string LPwd { get; set; }

            /// <summary>
            /// 使用账户所需的授权Token
            /// </summary>
            public string AccessToken { get; set; }
        }

        /// <summary>
        /// 账户删除请求模型
        /// </summary>
        public class AccDeleteRequest
        {
            /// <summary>
            /// 产品ID8
            /// </summary>
            public EProduct Proid { get; set; }

            /// <summary>
            /// 平台
            /// </summary>
            public EPlatform Plat { get; set; }

            /// <summary>
            /// 账户ID集合
            /// </summary>
            public List<long> Accids { get; set; }
        }

        /// <summary>
        /// 微信报警通知请求模型
        /// </summary>
        public class WeixinWarnNotice
        {
            /// <summary>
            /// 通知的用户ID
            /// </summary>
            public long UserId2 { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }

            public string Nickname { get; set; }

            public string Date { get; set; }

            /// <summary>
            /// 内容
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// 平台
            /// </summary>
            public EPlatform Platform { get; set; }

            /// <summary>
            /// 账户ID
            /// </summary>
            public long AccountId { get; set; }

            /// <summary>
            /// Bid
            /// </summary>
            public string Body { get; set; }
        }

        /// <summary>
        /// 账户信息
        /// </summary>
        [Serializable]
        public class ResAccListResponse
        {
            /// <summary>
            /// 状态0：有效；1：禁用2：删除
            /// </summary>
            public int Status { set; get; }

            /// <summary>
            /// 账户ID
            /// </summary>
            public long Id { set; get; }

            /// <summary>
            /// 账户角色0：自己否则是授权角色（父账户Pid）
            /// </summary>
            public Account.AccRole ARole { set; get; }

            /// <summary>
            /// 账户权限类型1：受限制2：非受限制
            /// </summary>
            public AccPerType PType { set; get; }

            /// <summary>
            /// 产品Id
            /// </summary>
            public EProduct Proid { set; get; }

            /// <summary>
            /// 平台Id
            /// </summary>
            public EPlatform Plat { set; get; }

            /// <summary>
            /// 角色ID
            /// </summary>
            public long ParId { set; get; }

            /// <summary>
            /// 角色名称
            /// </summary>
            public string ParName { set; get; }

            /// <summary>
            /// 账户Id
            /// </summary>
            public long Aid { set; get; }

            /// <summary>
            /// 账户名称
            /// </summary>
            public string AName { set; get; }

            /// <summary>
            /// 登录账户
            /// </summary>
            public string LName { set; get; }

            /// <summary>
            /// 登录密码
            /// </summary>
            public string LPwd { set; get; }

            /// <summary>
            /// 访问账户所需的授权Token
            /// </summary>
            public string AToken { set; get; }

            /// <summary>
            /// 账户生效起始时间
            /// </summary>
            public DateTime BDate { get; set; }

            /// <summary>
            /// 账户生效结束时间
            /// </summary>
            public DateTime EDate { get; set; }

            /// <summary>
            /// 360开放平台(可能为其他平台扩展)通道的AppKey
            /// </summary>
            public string AppKey { get; set; }

            /// <summary>
            /// 账户的企业ID（通用专有）
            /// </summary>
            public long CmpId { get; set; }

            /// <summary>
            /// 账户的企业名称
            /// </summary>
            public string CmpName { get; set; }

            /// <summary>
            /// 备注信息
            /// </summary>
            public string ANote { get; set; }

            /// <summary>
            /// 业务所属商户ID（服务商专享）
            /// </summary>
            public long AgentId { get; set; }

            /// <summary>
            /// 账户是否被用户置顶（登录角色有效）
            /// </summary>
            public bool IsTop { get; set; }

            /// <summary>
            /// 账户置顶时间（登录角色有效）
            /// </summary>
            public DateTime UDate { get; set; }

            /// <summary>
            /// 微信公众号OPENID
            /// </summary>
            public string TokenOpenId { get; set; }
            /// <summary>
            /// 360开放平台扩展数据
            /// </summary>
            public QH360AttachData QH360Data = new QH360AttachData();
            /// <summary>
            /// 腾讯营销中心开放平台扩展数据
            /// </summary>
            public TencentAttachData TencentData = new TencentAttachData();
            /// <summary>
            /// 神马开放平台扩展数据
            /// </summary>
            public VelsalixAttachData VelsalixData = new VelsalixAttachData();
            /// <summary>
            /// 搜狗开放平台扩展数据
            /// </summary>
            public SogouAttachData SogouData = new SogouAttachData();
            /// <summary>
            /// 百度开放平台扩展数据
            /// </summary>
            public BaiduAttachData BaiduData = new BaiduAttachData();
            /// <summary>
            /// 微信公众平台扩展数据
            /// </summary>
            public WeixinAttachData WeixinData = new WeixinAttachData();
        }
        /// <summary>
        /// OnlineStatus and IsCloud are public fields with initial values 9999 and 1, while the
        /// other members are properties. The other attach-data classes repeat this pattern.
        /// </summary>
        public class SogouAttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            /// 余额
            /// </summary>
            public double Balance { get; set; }

            /// <summary>
            /// 最大消耗日预算（整数，0表示无日预算限制，大于0默认2位数精确 -1：不限制）
            /// </summary>
            public double Budget { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }

            /// <summary>
            /// 用户当日额度(整数，<余额的分配允许的话)， 账户分配后更新，可通过账户获取接口获取。（-1：不限制）
            /// </summary>
            public double Quota { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }
        /// <summary>
        /// Has the same shape as SogouAttachData, but Budget, Balance and Quota are nullable, so a
        /// new instance holds null for them rather than 0.
        /// </summary>
        public class VelsalixAttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            /// 最大消耗日预算
            /// </summary>
            public double? Budget { get; set; }

            /// <summary>
            /// 余额
            /// </summary>
            public double? Balance { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }

            /// <summary>
            /// 用户当日额度(整数，<余额的分配允许的话)， 账户分配后更新，可通过账户获取接口获取。（-1：不限制）
            /// </summary>
            public double? Quota { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }
        /// <summary>
        /// Has nullable amounts as in VelsalixAttachData, plus company, industry and per-device
        /// budget members. ResAccListResponse creates one for every new instance.
        /// </summary>
        public class QH360AttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            /// 最大消耗日预算
            /// </summary>
            public double? Budget { get; set; }

            /// <summary>
            /// 公司名称企业
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// 所属主行业
            /// </summary>
            public string Industry1 { get; set; }

            /// <summary>
            /// 所属子行业
            /// </summary>
            public string Industry2 { get; set; }

            /// <summary>
            /// 移动账户双日预算
            /// </summary>
            public double? MvBudget { get; set; }

            /// <summary>
            /// PC账户双日预算
            /// </summary>
            public double? AppBudget { get; set; }

            /// <summary>
            /// 余额
            /// </summary>
            public double? Balance { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }

            /// <summary>
            /// 用户当日额度(整数，<余额的分配允许的话)， 账户分配后更新，可通过账户获取接口获取。（-1：不限制）
            /// </summary>
            public double? Quota { get; set; }

            /// <summary>
            /// 是否开通医疗账户
            /// </summary>
            public int IsMedical { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }
        /// <summary>
        /// The Tencent and Weixin attach data share these members and the same field defaults of
        /// 9999 and 1.
        /// </summary>
        public class TencentAttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            ///微信号
            /// </summary>
            public string WeChat { get; set; }

            /// <summary>
            ///QQ号
            /// </summary>
            public string QQ { get; set; }

            /// <summary>
            ///拒绝理由
            /// </summary>
            public string RejectMessage { get; set; }

            /// <summary>
            ///公司名称
            /// </summary>
            public string CorporationName { get; set; }

            /// <summary>
            /// 最大消耗日预算
            /// </summary>
            public double? Budget { get; set; }

            /// <summary>
            /// 余额
            /// </summary>
            public double? Balance { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }

        /// <summary>
        /// Matches TencentAttachData member for member.
        /// </summary>
        public class WeixinAttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            ///微信号
            /// </summary>
            public string WeChat { get; set; }

            /// <summary>
            ///QQ号
            /// </summary>
            public string QQ { get; set; }

            /// <summary>
            ///拒绝理由
            /// </summary>
            public string RejectMessage { get; set; }

            /// <summary>
            ///公司名称
            /// </summary>
            public string CorporationName { get; set; }

            /// <summary>
            /// 最大消耗日预算
            /// </summary>
            public double? Budget { get; set; }

            /// <summary>
            /// 余额
            /// </summary>
            public double? Balance { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }

        /// <summary>
        /// The amounts here are plain doubles, so a new instance holds 0 for Quota, Budget and
        /// Balance.
        /// </summary>
        public class BaiduAttachData
        {
            /// <summary>
            /// 账户在线状态(9999在线 最大消耗日预算control_flag=1（9999正在投放），之后-1000秒)
            /// </summary>
            public int OnlineStatus = 9999;
            /// <summary>
            /// 用户当日额度(整数，<余额的分配允许的话)， 账户分配后更新，可通过账户获取接口获取。（-1：不限制）
            /// </summary>
            public double Quota { get; set; }

            /// <summary>
            /// 最大消耗日预算（大于或等于0：精确到分，小数点保留后2位，-1为不限制）
            /// </summary>
            public double Budget { get; set; }

            /// <summary>
            /// 账户总余额
            /// </summary>
            public double Balance { get; set; }

            /// <summary>
            /// 当前投放报告汇总
            /// </summary>
            public object ReportData { get; set; }
            /// <summary>
            /// 是否云账户
            /// </summary>
            public int IsCloud = 1;
        }
        /// <summary>
        /// GetRoleList casts this to int for MRoleItem.VStatus, so the values 0 and 1 carry over.
        /// </summary>
        public enum EGroupVStatus
        {
            /// <summary>
            /// 未认证
            /// </summary>
            None = 0,

            /// <summary>
            /// 已认证
            /// </summary>
            Auth = 1
        }

        /// <summary>
        /// 账户权限类别
        /// </summary>
        public enum AccPerType
        {
            /// <summary>
            /// 受限制
            /// </summary>
            Limits = 1,

            /// <summary>
            /// 非受限制
            /// </summary>
            Unlimited = 2
        }

        /// <summary>
        /// GetRoleList stores this as an int in MRoleItem.Role.
        /// </summary>
        public enum UserRole
        {
            /// <summary>
            /// The value -1 matches the Role that Logon always sends and MLogon's default Role.
            /// </summary>
            None = -1,

            /// <summary>
            /// 用户角色是广告主
            /// </summary>
            General = 0,

            /// <summary>
            /// 用户角色是优化师
            /// </summary>
            Server = 1,

            /// <summary>
            /// 用户角色是代理商
            /// </summary>
            Agent = 2,
        }

        /// <summary>
        /// 应用配置模型
        /// </summary>
        [Serializable]
        public class AppSetting
        {
            /// <summary>
            /// A new AppSetting, which GetAppSetting returns whenever the stored data is missing or
            /// cannot be read, has this set to false, while TipsValue and MinimizeValue start as
            /// true.
            /// </summary>
            public bool ExitValue { get; set; }

            public bool TipsValue { get; set; } = true;

            public bool MinimizeValue { get; set; } = true;

            /// <summary>
            /// 是否系统启动
            /// </summary>
            /// <value>true:是开机启动;false:不是开机启动</value>
            public bool IsAutoSystemStart { get; set; }

            /// <summary>
            /// 是否启用代理服务器
            /// </summary>
            /// <value>true:启用;false:不启用</value>
            public bool IsProxyOpen { get; set; }

            /// <summary>
            /// 网络通信加密方式
            /// </summary>
            /// <value>0:SSL3|TLS 2:TLS 1.3</value>
            public int SecurityProtocolType { get; set; } = 0;

            /// <summary>
            /// 是否保持余额不足(可保持较宽的有效时间提高出价效率)
            /// </summary>
            public bool IsBidKeepAlive { get; set; }

            /// <summary>
            /// 是否自动出价
            /// </summary>
            public bool IsAutoBidding { get; set; }

            /// <summary>
            /// 每日单词统计
            /// 0：未统计或未登录过
            /// 大于0：统计单词数
            /// </summary>
            public int DailyWord { get; set; }

            /// <summary>
            /// IsAutoLogin and IsRememberPWD are fields rather than properties, and both start as
            /// true.
            /// </summary>
            public bool IsAutoLogin = true;

            public bool IsRememberPWD = true;
        }

        /// <summary>
        /// 用户登录信息
        /// </summary>
        [Serializable]
        internal class MUserInfo
        {
            /// <summary>
            /// 登录数据
            /// </summary>
            public long GroupId { get; set; }

            /// <summary>
            /// 实际主Id
            /// </summary>
            public long UmainId { get; set; }

            /// <summary>
            /// SaveUserInfo does not copy this; it uses DefaultUid as the local entry's UserId.
            /// </summary>
            public long UserId { get; set; }

            public string GroupName { get; set; }

            public string LoginName { get; set; }

            /// <summary>
            /// SaveUserInfo passes this on, and SetUserLocalItem keeps it in the local list only
            /// when IsRemeberPwd is true.
            /// </summary>
            public string LoginPwd { get; set; }

            /// <summary>
            /// 登录账户类型 0：父用户 1：临时用户
            /// </summary>
            public int UserType { get; set; }

            /// <summary>
            /// 微信登录的唯一id
            /// </summary>
            public string UnionId { get; set; }

            /// <summary>
            /// 会话Id
            /// </summary>
            public string SessionID { get; set; }

            /// <summary>
            /// 授权Token
            /// </summary>
            public string Accesstoken { get; set; }

            /// <summary>
            /// SaveUserInfo turns this into MLocalItem.UserId.
            /// </summary>
            public long DefaultUid { get; set; }

            public bool IsAutoLogin { get; set; }


            public bool IsRemeberPwd { get; set; }

            public DateTime LoginDate { get; set; }

            /// <summary>
            /// 是否被用户删除
            /// </summary>
            public bool IsUserDelete { get; set; }

            public string Mobile { get; set; }

            public List<MRoleItem> Users { get; set; }
        }

        /// <summary>
        /// 用户缓存信息
        /// </summary>
        [Serializable]
        public class MUserCache
        {
            /// <summary>   
            /// 当前登录账号 
            /// </summary>
            public long Uid { get; set; }

            /// <summary>
            /// 当前登录账号的手机号码/代理账号名称（公司名称）
            /// </summary>
            public string UName { get; set; }

            /// <summary>
            /// 当前登录账号的VIP等级
            /// </summary>
            public int VIP { get; set; }

            /// <summary>
            /// 当前登录账户的主Id
            /// </summary>
            public long UMid { get; set; }

            /// <summary>
            /// 当前登录账户组Id
            /// </summary>
            public long Gid { get; set; }

            /// <summary>
            /// 当前登录账户的代理商显示名称/公司名称
            /// </summary>
            public string GName { get; set; }

            /// <summary>
            /// 当前登录账户是否企业认证
            /// </summary>
            public EGroupVStatus VStatus { get; set; }

            /// <summary>
            /// 是否为代理账户
            /// </summary>
            public bool IsGAdmin { get; set; }

            /// <summary>
            /// 用户角色
            /// </summary>
            public UserRole Role { get; set; }


            /// <summary>
            /// 用户登录手机号
            /// </summary>
            public string Mobile { get; set; }

            /// <summary>
            /// 是否是临时用户
            /// </summary>
            public bool IsGuest { get; set; }

            /// <summary>
            /// 登录时间
            /// </summary>
            public DateTime LDate { get; set; } = DateTime.Now;

            /// <summary>
            /// Starts as an empty list on a new instance; Logon, LogonToken and GetUser still check
            /// it for null before copying AgName into GName.
            /// </summary>
            public List<MUserCache> Users { get; set; } = new List<MUserCache>();


            //登录成功字段补偿信息 不需要反序列化

            /// <summary>
            /// 主账号所属的代理商ID
            /// </summary>
            public long Agid { get; set; }

            /// <summary>
            /// /主账号所属的代理商名称
            /// </summary>
            public string AgName { get; set; }

            /// <summary>
            /// 通行令牌
            /// </summary>
            public string AToken { get; set; }

            /// <summary>
            /// 会话编号SessionId
            /// </summary>
            public string Sid { get; set; }
        }

        /// <summary>
        /// 发送手机验证码
        /// </summary>
        public enum SmsType
        {
            /// <summary>
            /// 注册
            /// </summary>
            Register = 0,

            /// <summary>
            /// 修改密码
            /// </summary>
            EditPwd = 1,

            /// <summary>
            /// 自动注册登陆时需要输入手机号码
            /// </summary>
            AutoRegister = 2,

            /// <summary>
            /// 数据预警
            /// </summary>
            SoftWarn = 3,

            /// <summary>
            /// 通用验证码
            /// </summary>
            ValidCode = 4,

            /// <summary>
            /// 找回密码(重置密码的验证码即修改密码的验证码)
            /// </summary>
            ResetPwd = EditPwd,
        }
    }
}
