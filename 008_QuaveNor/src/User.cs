/*
 * Logs users on to the remote user service and keeps the two client-side stores in step with the
 * service's answers: the saved logon list and the session cache, both reached through
 * Prilarix.Data.User. AutoLogon reuses the first saved entry, or registers a new guest when the
 * list is empty or null, and then hands off to LogonGuest or Logon. On success those two write a
 * local item and then the session cache. The other static methods each send one request through
 * the shared service instance and turn its status or error code into a bool, an int, a message
 * string or a list; a few also update the cached session. The nested classes carry logon input,
 * role rows, permission items, account data and the arguments for background usage recording.
 */
namespace QuaveNor {
    using Prilarix.Common;
    using Prilarix.Data;
    using QuaveNor.Ellanix;
    using MUserSessionItem = QuaveNor.Ellanix.Model.MUserSessionItem;
    using KCBOFkzYE4iqppth5V;
    using static KCBOFkzYE4iqppth5V.nHNnvaG0oDg94TClRg;
    using static QuaveNor.Api.UserService; // the logon requests and the user cache the service answers with (008 Api/UserService.cs)
    using Result = QuaveNor.Ellanix.Result; // the service's result (Prilarix.Data has another Result)
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Static facade: every public call goes through the single service instance, so the class
    /// holds no per-instance state and the constructor does nothing.
    /// </summary>
    public class User {
        /// <summary>
        /// The one client instance every method sends its requests through; the static constructor
        /// creates it before any static member can run.
        /// </summary>
        private static nHNnvaG0oDg94TClRg service;

        public User()
        {
        }
        /// <summary>
        /// Tries a silent logon and returns whether it worked. With a saved entry it retries that
        /// entry's credentials; with none it first asks the service for a new guest identity and
        /// then logs that guest on. Failure messages from Logon are dropped, so the caller sees
        /// only false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AutoLogon()
        {
            // The passwords in these entries have already gone through the read-side transform in
            // GetUserLocalList, so they are in the form Logon sends.
            List<MLocalItem> userLocalList = GetUserLocalList();
            MLocalItem item = null;
            if ((userLocalList != null) && (userLocalList.Count > 0))
            {
                string error;
                // Only the first entry is tried; later entries are never used here, even when the
                // first one fails.
                item = userLocalList[0];
                MLogon logon = new MLogon {
                    IsRemeberPwd = item.IsRemeberPwd,
                    Pwd = item.Pwd,
                    UserName = item.UserName,
                    UserType = item.UserType,
                    UnionId = item.UnionId,
                    DefaultUid = item.DefaultUid
                };
                // UserType 1 marks a guest, which logs on by UnionId instead of by name and
                // password; an entry flagged IsUserDelete is refused without any request.
                if (item.UserType == 1)
                {
                    return (!item.IsUserDelete && LogonGuest(logon));
                }
                // Any other user type takes the name and password path; the out error is
                // discarded.
                return Logon(logon, out error);
            }
            // Reached only when no entry is saved: Comkey comes from the
            // uAgE7kXYs14XxcS8Gn9.zLhrPtvwAy call and SProid from the default product, and the
            // service answers with the ids for a new guest.
            RegisterGuestRequest request = new RegisterGuestRequest {
                Comkey = J87s5bXFZOMAYKEgKoT.uAgE7kXYs14XxcS8Gn9.zLhrPtvwAy(),
                SProid = Prilarix.Data.User.DefaultProduct
            };
            Result<ResRegisterGuestResponse> result = service.ByDmCmmb4v(request);
            // Without a registered guest there is nothing to log on with, so the method stops here
            // and stores nothing.
            if (result.status != ResutStatus.Success)
            {
                return false;
            }
            // Builds the entry the new guest would have had if it had been saved; UserType 1 sends
            // it down the guest branch below. Pwd is left unset, so SetUserLocalItem will store it
            // without its password transform.
            item = new MLocalItem {
                UnionId = result.body.UnionId,
                UmainId = result.body.UMainId,
                IsRemeberPwd = true,
                LoginDate = DateTime.Now,
                UserName = "游客-无登录账号",
                UserType = 1
            };
            // Same copy from local entry to logon input as in the saved-entry branch, so
            // LogonGuest gets the UnionId the service just issued.
            MLogon logon3 = new MLogon {
                IsRemeberPwd = item.IsRemeberPwd,
                Pwd = item.Pwd,
                UserName = item.UserName,
                UserType = item.UserType,
                UnionId = item.UnionId,
                DefaultUid = item.DefaultUid
            };
            // LogonGuest then saves this guest, so the next AutoLogon finds it in the local list
            // instead of registering again.
            return (!item.IsUserDelete && LogonGuest(logon3));
        }

        /// <summary>
        /// Asks the service to bind a mobile number, using the SMS code and password; returns true
        /// only on Success. On failure oError holds a message picked from head.s, and on success it
        /// stays empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BindMobile(string aMobile, bool aIsM, string aSmsCode, string aPwd, out string oError)
        {
            Result result = service.PL2myE8d5Q(new BindMobileRequest { Code = aSmsCode, Mob = aMobile, Pwd = aPwd, IsM = aIsM });
            // Set only after the request returns, so when the call throws, the exception reaches
            // the caller before any message exists.
            oError = string.Empty;
            if (result.status != ResutStatus.Success)
            {
                // Known codes: 100805 bad mobile format, 100806 number already exists, 101702 SMS
                // code wrong or expired, 101703 password not valid, 101704 password and number do
                // not match; EditPwdByMobile uses the same table.
                switch (result.head.s)
                {
                    case 100805L:
                        oError = "手机号格式不对";
                        break;

                    case 100806L:
                        oError = "手机号已经存在";
                        break;

                    case 101702L:
                        oError = "短信验证码不对/超时？";
                        break;

                    case 101703L:
                        oError = "密码不合法";
                        break;

                    case 101704L:
                        oError = "密码和手机号不匹配";
                        break;

                    // Unknown codes are shown as a generic message with the raw code, for example
                    // code 123 gives the message ending in 错误码:123.
                    default:
                        oError = $"出现错误，错误码:{result.head.s}";
                        break;
                }
            }
            return (result.status == ResutStatus.Success);
        }

        /// <summary>
        /// Classifies a mobile number by the service's answer as an int: 0 success, 4 transport
        /// failure, 3, 2 or 1 for error codes 100101, 100102 and 100103, and 5 for anything else.
        /// For example, a rejected request with code 100102 returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IsMobile(string mobile)
        {
            IsMobileRequest request = new IsMobileRequest {
                Mob = mobile
            };
            Result result = service.SlKmdfRmnI(request);
            if (result.status != ResutStatus.Success)
            {
                // A WebFailure is checked before any error code, so a request that never got a
                // service answer always gives 4.
                if (result.status == ResutStatus.WebFailure)
                {
                    return 4;
                }
                // This path reads the code through GetErroCode, where the other methods read
                // head.s directly.
                switch (result.GetErroCode())
                {
                    case 100101L:
                        return 3;

                    case 100102L:
                        return 2;

                    case 100103L:
                        return 1;
                }
                // Any error code outside the three listed ones ends here.
                return 5;
            }
            return 0;
        }

        /// <summary>
        /// Asks the service to send an SMS of the given kind to the number and returns the Code
        /// from the answer body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SendSms(string mobile, SmsType smsType)
        {
            SendSmsRequest request = new SendSmsRequest {
                Mob = mobile,
                ST = smsType
            };
            Result<SendSmsResponse> result = service.LltmorfyxO(request);
            if (result.status == ResutStatus.Success)
            {
                return result.body.Code;
            }
            // Failure and a successful answer with an empty Code both come back as the empty
            // string, so callers cannot tell the two apart.
            return string.Empty;
        }

        /// <summary>
        /// Logs a guest on by UnionId for the default product; on success it saves the local entry
        /// first and then the session cache, and returns true. On failure neither store is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LogonGuest(MLogon logon)
        {
            // The default product is cast to EProduct here, while AutoLogon passes it to
            // RegisterGuestRequest as it stands.
            Result<MUserCacheResponse> result = service.RvhmuHCkXs(new LogonGuestRequest { UnionId = logon.UnionId, Proid = (EProduct) Prilarix.Data.User.DefaultProduct });
            if (result.status != ResutStatus.Success)
            {
                return false;
            }
            // No Pwd is set, so SetUserLocalItem stores the entry without the password transform;
            // UmainId comes from the service answer.
            SetUserLocalItem(new MLocalItem {
                IsRemeberPwd = logon.IsRemeberPwd,
                LoginDate = DateTime.Now,
                UserName = logon.UserName,
                UserType = logon.UserType,
                UnionId = logon.UnionId,
                UmainId = result.body.UMid
            });
            // A guest has no password, so LoginPwd holds the UnionId; code that reads LoginPwd
            // back gets that id for guests.
            Prilarix.Data.User.SetUserCache(new MUserSessionItem {
                Accesstoken = result.body.AToken,
                LoginName = logon.UserName,
                LoginPwd = logon.UnionId,
                SessionID = result.body.Sid,
                UmainId = result.body.UMid,
                UserId = result.body.Uid,
                UserType = logon.UserType
            });
            return true;
        }

        /// <summary>
        /// Logs on by user name and password for the default product. On success it saves the local
        /// entry and then the session cache with the ids and token from the answer, and returns
        /// true. Otherwise error holds a message chosen by head.s, and nothing is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Logon(MLogon data, out string error)
        {
            error = string.Empty;
            // Role -1 matches UserRole.None.
            LogonRequest request = new LogonRequest {
                Pwd = data.Pwd,
                UN = data.UserName,
                Proid = Prilarix.Data.User.DefaultProduct,
                Role = -1
            };
            Result<MUserCacheResponse> result = service.s03mgmSApR(request);
            if (result.status == ResutStatus.Success)
            {
                // DefaultUid is taken from the answer's Uid, so the saved entry remembers the user
                // chosen by the service. SetUserLocalItem may transform Pwd on this new object
                // only; data.Pwd is left as it was.
                SetUserLocalItem(new MLocalItem {
                    Pwd = data.Pwd,
                    LoginDate = DateTime.Now,
                    UserName = data.UserName,
                    UserType = data.UserType,
                    IsAutoLogin = data.IsAutoLogin,
                    IsRemeberPwd = data.IsRemeberPwd,
                    DefaultUid = result.body.Uid,
                    UmainId = result.body.UMid,
                    UnionId = data.UnionId
                });
                // LoginPwd gets data.Pwd, the value the caller passed in, not the stored form
                // written to the local entry just above.
                Prilarix.Data.User.SetUserCache(new MUserSessionItem {
                    Accesstoken = result.body.AToken,
                    LoginName = data.UserName,
                    LoginPwd = data.Pwd,
                    SessionID = result.body.Sid,
                    UmainId = result.body.UMid,
                    UserId = result.body.Uid,
                    UserType = data.UserType
                });
                return true;
            }
            // The cases are hexadecimal 0x186a1 to 0x186a5, that is codes 100001 to 100005: wrong
            // password, account not found, account disabled, too many logon attempts, and a
            // failure of the code lookup site.
            switch (result.head.s)
            {
                case 0x186a1L:
                    error = "密码错误";
                    break;

                case 0x186a2L:
                    error = "账号不存在,如果是代理商账号,请把账号和密码保存到手机,查询兑换问题.";
                    break;

                case 0x186a3L:
                    error = "账号已经停用.";
                    break;

                case 0x186a4L:
                    error = "登录次数超过限定，请过一段时间再尝试，非强制登录限5次,强制登录限15次";
                    break;

                case 0x186a5L:
                    error = "查询兑换码网站异常,请联系13000000000.";
                    break;

                // Unknown codes show the service's own description together with the code,
                // separated by a bar.
                default:
                    error = $"{result.head.des}|错误码:{result.head.s}";
                    break;
            }
            return false;
        }

        /// <summary>
        /// Folds the service's permission items into one medal entry: each item whose product
        /// passes IsChannelProduct can raise MedalLevel to 1, 2 or 3 by its tier name and sets the
        /// common MedalName. The returned list always holds exactly that one item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<MMedalItem> GetMedals()
        {
            Result<List<PerItemResponse>> result = service.RommOp4cQE();
            // Starts at level 0 with no name; if no item matches, it is returned that way.
            MMedalItem item = new MMedalItem();
            foreach (PerItemResponse response in result.body)
            {
                // Items for products outside the channel set are skipped entirely.
                if (IsChannelProduct(response.Proid))
                {
                    string objName = response.ObjName;
                    if (objName == "初级渠道服务商")
                    {
                        // Each tier only raises the level, never lowers it, so the result is the
                        // highest tier seen in any order; for example, tier 2 followed by tier 1
                        // leaves the level at 2.
                        item.MedalLevel = (item.MedalLevel >= 1) ? item.MedalLevel : 1;
                    }
                    else if (objName == "中级渠道服务商")
                    {
                        item.MedalLevel = (item.MedalLevel >= 2) ? item.MedalLevel : 2;
                    }
                    else if (objName == "高级渠道服务商")
                    {
                        item.MedalLevel = (item.MedalLevel >= 3) ? item.MedalLevel : 3;
                    }
                    // Set for any matching product, even one whose ObjName is none of the three
                    // tier names, which then leaves the level unchanged.
                    item.MedalName = "渠道服务商";
                }
            }
            // Wrapping the single item in a list fits the List<MMedalItem> type of
            // MRoleItem.Medals.
            return new List<MMedalItem> { item };
        }

        /// <summary>
        /// Returns true for exactly four products: WxCache, WxZs, Hamal and TnZs; every other
        /// product gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsChannelProduct(EProduct a)
        {
            // WxCache and WxZs break to the final return true; the default branch returns true for
            // Hamal by breaking too, and otherwise returns whether the product is TnZs. For
            // example, TnZs returns true and any unlisted product returns false.
            switch (a)
            {
                case EProduct.WxCache:
                case EProduct.WxZs:
                    break;

                default:
                    if (a != EProduct.Hamal)
                    {
                        return (a == EProduct.TnZs);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Lists the roles the signed-in user may act as, one MRoleItem per user in the lmVmSthXKI
        /// answer, marking the one whose Uid matches the answer's Uid as default. Returns an empty
        /// list, not null, when the request fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MRoleItem> GetRoleList()
        {
            Result<MUserCacheResponse> result = service.lmVmSthXKI();
            // The status is checked before the body is read.
            List<MRoleItem> list2 = new List<MRoleItem>();
            if (result.status != ResutStatus.Success)
            {
                return list2;
            }
            // The list order follows the service's Users order; nothing is sorted here.
            List<MUserCacheItem> users = result.body.Users;
            foreach (MUserCacheItem item in users)
            {
                // Only a user whose Uid equals the answer's top-level Uid is marked, so at most
                // one row is default when the Uids are unique.
                bool isDefault = item.Uid == result.body.Uid;
                // Mobile and UName both receive item.UName, and UMid is the same answer-wide value
                // for every row.
                MRoleItem item2 = new MRoleItem {
                    Gid = item.Gid,
                    IsGAdmin = item.IsGAdmin,
                    Mobile = item.UName,
                    VStatus = (int) item.VStatus,
                    Role = (int) item.Role,
                    Uid = item.Uid,
                    UName = item.UName,
                    GName = item.AgName,
                    UMid = result.body.UMid,
                    IsDefault = isDefault
                };
                // VIP exists once per answer, so only the default row gets it and every other row
                // keeps 0.
                if (isDefault)
                {
                    item2.VIP = result.body.VIP;
                }
                list2.Add(item2);
            }
            return list2;
        }

        /// <summary>
        /// Makes the given user the default role on the service, then re-reads the answer and moves
        /// the cached session to its UmainId and UserId before clearing the account token. Returns
        /// true only when both requests succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetRoleDefault(long userId)
        {
            SetUserRequest request = new SetUserRequest {
                Uid = userId
            };
            // Nothing local changes unless the service accepts the new default.
            if (service.WDDm6bGRaJ(request).status == ResutStatus.Success)
            {
                // Takes the ids from the service's fresh answer rather than from userId, so the
                // cache holds what the service now reports as default.
                Result<MUserCacheResponse> result = service.lmVmSthXKI();
                if (result.status != ResutStatus.Success)
                {
                    return false;
                }
                // Only the two ids change; the token, session id and login fields already cached
                // are kept and written back.
                MUserSessionItem item = Prilarix.Data.User.GetUserCache();
                item.UmainId = result.body.UMid;
                item.UserId = result.body.Uid;
                Prilarix.Data.User.SetUserCache(item);
                // Runs after the new ids are cached, so nothing keeps using the account token
                // issued for the old default.
                Prilarix.Data.User.ClearAccountToken();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers a new account by mobile number and password for the given product; IsM is
        /// always true and UName always empty. Returns true on Success; otherwise oError holds a
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Register(string mobile, string pwd, int sproid, out string oError)
        {
            RegisterRequest request = new RegisterRequest {
                SProid = sproid,
                IsM = true,
                Mob = mobile,
                Pwd = pwd,
                UName = string.Empty
            };
            Result result = service.SnCm7VRSo0(request);
            oError = string.Empty;
            if (result.status != ResutStatus.Success)
            {
                // A failure with no head gets a generic request-failed message instead of the code
                // table.
                if (result.head == null)
                {
                    oError = "请求出错";
                    return false;
                }
                // Only the two mobile codes have their own text; every other code falls to the
                // generic message.
                switch (result.head.s)
                {
                    case 100805L:
                        oError = "手机号格式不对";
                        break;

                    case 100806L:
                        oError = "手机号已经存在";
                        break;

                    default:
                        oError = $"出现错误，错误码:{result.head.s}";
                        break;
                }
            }
            return (result.status == ResutStatus.Success);
        }

        /// <summary>
        /// Changes the signed-in user's password for the given product. On success the cached
        /// session's LoginPwd is replaced with the new password, and failures leave a message in
        /// oError from the same two-code table as Register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EditSelfPwd(string newpwd, int proid, out string oError)
        {
            EditPwdRequest request = new EditPwdRequest {
                Pwd = newpwd,
                SProId = proid
            };
            Result result = service.h08mRKhMvl(request);
            oError = string.Empty;
            if (result.status != ResutStatus.Success)
            {
                // The texts are the mobile-number messages used by Register, keyed on the same
                // codes.
                switch (result.head.s)
                {
                    case 100805L:
                        oError = "手机号格式不对";
                        break;

                    case 100806L:
                        oError = "手机号已经存在";
                        break;

                    default:
                        oError = $"出现错误，错误码:{result.head.s}";
                        break;
                }
            }
            // The cache is touched only after the service has accepted the new password.
            if (result.status == ResutStatus.Success)
            {
                MUserSessionItem item = Prilarix.Data.User.GetUserCache();
                // With no cached session the change still counts as done and the method returns
                // true without writing anything.
                if (item == null)
                {
                    return true;
                }
                item.LoginPwd = newpwd;
                Prilarix.Data.User.SetUserCache(item);
            }
            return (result.status == ResutStatus.Success);
        }

        /// <summary>
        /// Resets a password through a mobile number and SMS code for the given product, using
        /// BindMobile's five-code message table on failure. On success the cached session, when
        /// present, gets the new LoginPwd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EditPwdByMobile(EProduct aProduct, string aMobile, string aCode, string aPwd, out string oError)
        {
            EditPwdByMobileRequest request = new EditPwdByMobileRequest {
                Code = aCode,
                Mobile = aMobile,
                Pwd = aPwd,
                SProId = aProduct
            };
            Result result = service.VhKmLYUe2G(request);
            oError = string.Empty;
            if (result.status != ResutStatus.Success)
            {
                switch (result.head.s)
                {
                    case 100805L:
                        oError = "手机号格式不对";
                        break;

                    case 100806L:
                        oError = "手机号已经存在";
                        break;

                    case 101702L:
                        oError = "短信验证码不对/超时？";
                        break;

                    case 101703L:
                        oError = "密码不合法";
                        break;

                    case 101704L:
                        oError = "密码和手机号不匹配";
                        break;

                    default:
                        oError = $"出现错误，错误码:{result.head.s}";
                        break;
                }
            }
            // Same cache update as EditSelfPwd, written as a guarded block, with the same result
            // when no session is cached.
            if (result.status == ResutStatus.Success)
            {
                MUserSessionItem item = Prilarix.Data.User.GetUserCache();
                if (item != null)
                {
                    item.LoginPwd = aPwd;
                    Prilarix.Data.User.SetUserCache(item);
                }
            }
            return (result.status == ResutStatus.Success);
        }

        /// <summary>
        /// Submits a child agent registration with company name and code for the product. The
        /// result is inverted: an empty string means success, and any other string is the message
        /// to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RegisterAgent(EProduct aProduct, string aCompany, string aVCodeout)
        {
            UserAddChildRequest request = new UserAddChildRequest {
                AgName = aCompany,
                Code = aVCodeout,
                SProid = (int) aProduct
            };
            Result result = service.Gqlm3Ajx1t(request);
            if (result.status != ResutStatus.Success)
            {
                // Without a head there is no code to quote, so a generic request-failed text is
                // returned.
                if (result.head == null)
                {
                    return "请求出错";
                }
                return $"出现错误，错误码:{result.head.s}";
            }
            // Success returns empty, so callers must test for an empty string rather than a bool.
            return string.Empty;
        }

        /// <summary>
        /// Hands the session id and access token straight to the YVdrUFhmXl call on
        /// uAgE7kXYs14XxcS8Gn9; nothing is stored in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSessionId(string sessionId, string atoken)
        {
            J87s5bXFZOMAYKEgKoT.uAgE7kXYs14XxcS8Gn9.YVdrUFhmXl(sessionId, atoken);
        }

        /// <summary>
        /// Fetches the permission items for the listed products; with no arguments an empty array
        /// is sent. Returns the answer body on Success and null otherwise, so callers must check
        /// for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ProPerItem> GetPermissions(params EProduct[] products)
        {
            GetPersRequest request = new GetPersRequest {
                Proids = products
            };
            Result<List<ProPerItem>> result = service.X3kmrpTcKj<ProPerItem>(request);
            if (result.status == ResutStatus.Success)
            {
                return result.body;
            }
            // Failure gives null rather than an empty list, unlike GetRoleList.
            return null;
        }

        /// <summary>
        /// Reports one use of an account on a platform for a product and returns whether the
        /// service answered Success; proid is cast to EProduct without a range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RecordUsing(int proid, int plat, long accid)
        {
            RecordUsingRequest request = new RecordUsingRequest {
                Accid = accid,
                Plat = plat,
                Proid = (EProduct) proid
            };
            return (service.ntSrBDFjtw(request).status == ResutStatus.Success);
        }

        /// <summary>
        /// Fire-and-forget form of RecordUsing: copies the three arguments into a RecordUsingState
        /// and queues its Run on the thread pool, then returns at once. The caller never learns the
        /// outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AsynRecordUsing(int proid, int plat, long accid)
        {
            RecordUsingState locals = new RecordUsingState();
            locals.proid = proid;
            locals.plat = plat;
            locals.accid = accid;
            // Run catches and logs every exception, which matters because an unhandled exception
            // on a thread pool thread ends the process in .NET.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(locals.Run));
        }

        /// <summary>
        /// Sends the notice object as it stands and reports only whether the answer status was
        /// Success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SendNotice(WeixinWarnNotice reqData)
        {
            return (service.nTqmWCK3Cj(reqData).status == ResutStatus.Success);
        }

        /// <summary>
        /// True only when the OnFmEKgUNL request answers Success; any failure, including a
        /// transport failure, reads as not bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBindWeixin()
        {
            return (service.OnFmEKgUNL().status == ResutStatus.Success);
        }

        /// <summary>
        /// Builds a gnZwVL3dh8XVtfOJbv6 request through five calls on it and sends it; returns
        /// whether the answer was Success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Trial(EProduct product, EProduct sourceProduct, string mobile, long uid)
        {
            nHNnvaG0oDg94TClRg group = service;
            gnZwVL3dh8XVtfOJbv6 request = new gnZwVL3dh8XVtfOJbv6();
            // The mobile number is passed twice, to c4I5VoruxtN here and to jsG5VawrtcG below; the
            // products and uid go to the other three calls.
            request.c4I5VoruxtN(mobile);
            request.C1d5VzjgYBA(product);
            request.ndL5knWg5Ub(sourceProduct);
            request.jsG5VawrtcG(mobile);
            request.ghG5kHZl1Rt(uid);
            return (@group.i4cmxYSRcf(request).status == ResutStatus.Success);
        }

        /// <summary>
        /// Returns the saved logon entries with each Pwd passed back through Rn0DklxYG1M, the read
        /// side of the yfrDkcIAnye call SetUserLocalItem applies before saving. The entries are
        /// changed in place, so they are the objects the store returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<MLocalItem> GetUserLocalList()
        {
            List<MLocalItem> localList = Prilarix.Data.User.GetUserLocalList();
            foreach (MLocalItem current in localList)
            {
                // Applied to every entry, including those saved without the write-side transform,
                // such as guests with no password.
                current.Pwd = qJFZRAXVGWO1ZGksvBj.JVyedcXeICBu3qbsblH.Ns9j8BpoDq().Rn0DklxYG1M(current.Pwd);
            }
            return localList;
        }

        /// <summary>
        /// Saves a logon entry; a null entry is ignored. When remembering is on and a password is
        /// present, the entry's own Pwd is replaced before saving, so the caller's object holds the
        /// stored form afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetUserLocalItem(MLocalItem addItem)
        {
            if (addItem != null)
            {
                // Empty or null passwords, and entries that do not remember the password, are
                // saved without the transform.
                if (addItem.IsRemeberPwd && !string.IsNullOrEmpty(addItem.Pwd))
                {
                    addItem.Pwd = qJFZRAXVGWO1ZGksvBj.JVyedcXeICBu3qbsblH.Ns9j8BpoDq().yfrDkcIAnye(addItem.Pwd);
                }
                // How the store handles an entry whose name is already saved is up to
                // Prilarix.Data.User.
                Prilarix.Data.User.SetUserLocalItem(addItem);
            }
        }

        /// <summary>
        /// Forwards to the store; isDelUserData is passed on unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteUserLocalItem(string delName, bool isDelUserData = false)
        {
            Prilarix.Data.User.DeleteUserLocalItem(delName, isDelUserData);
        }

        /// <summary>
        /// Forwards to the store and returns its flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetShowUserLogin()
        {
            return Prilarix.Data.User.GetShowUserLogin();
        }

        /// <summary>
        /// Forwards to the store and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetShowUserLogin(bool show)
        {
            return Prilarix.Data.User.SetShowUserLogin(show);
        }

        /// <summary>
        /// Makes sure a session exists: it returns true at once when the lmVmSthXKI check succeeds,
        /// and otherwise tries one logon with name a and password b. Unlike Logon, it writes
        /// nothing to the local list or the session cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnsureLogon(string a, string b)
        {
            // The same request GetRoleList uses; a Success answer is taken to mean the session is
            // still valid.
            if (service.lmVmSthXKI().status == ResutStatus.Success)
            {
                return true;
            }
            // With a missing name or password there is nothing to retry, so no logon request is
            // sent.
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
            {
                return false;
            }
            // Proid and Role keep their default values here, where Logon sets the default product
            // and -1.
            return (service.s03mgmSApR(new LogonRequest { UN = a, Pwd = b }).status == ResutStatus.Success);
        }

        /// <summary>
        /// Runs before the first use of any static member of User, so service is never null when a
        /// method reads it.
        /// </summary>
        static User()
        {
            service = new nHNnvaG0oDg94TClRg();
        }
        /// <summary>
        /// Logon input copied from a saved MLocalItem in AutoLogon and read by Logon and
        /// LogonGuest; UserType 1 selects the guest path.
        /// </summary>
        [Serializable]
        public class MLogon
        {
            private int userType;
            private string userName;
            private string pwd;
            private bool isAutoLogin;
            private bool isRemeberPwd;
            private string unionId;
            private long defaultUid;
            public MLogon()
            {
            }
            public int UserType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.userType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userType = value;
                }
            }
            public string UserName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.userName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userName = value;
                }
            }
            public string Pwd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.pwd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.pwd = value;
                }
            }
            public bool IsAutoLogin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isAutoLogin;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isAutoLogin = value;
                }
            }
            public bool IsRemeberPwd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isRemeberPwd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isRemeberPwd = value;
                }
            }
            public string UnionId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.unionId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.unionId = value;
                }
            }
            public long DefaultUid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.defaultUid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.defaultUid = value;
                }
            }
        }
        /// <summary>
        /// One selectable role row built by GetRoleList. That method fills the ids, names, group
        /// fields, role, status and IsDefault, and sets VIP on the default row only.
        /// </summary>
        [Serializable]
        public class MRoleItem
        {
            private long uid;
            private string uName;
            private int vip;
            private int bidProductLevel;
            private long uMid;
            private string mobile;
            private long gid;
            private string gName;
            private int vStatus;
            private bool isGAdmin;
            private int role;
            private bool isGuest;
            private DateTime lDate;
            private bool isDefault;
            /// <summary>
            /// GetRoleList does not set this, nor BidProductLevel, IsGuest or LDate, so they keep
            /// their defaults unless other code assigns them.
            /// </summary>
            private List<MMedalItem> medals;
            public MRoleItem()
            {
            }
            public long Uid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.uid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.uid = value;
                }
            }
            public string UName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.uName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.uName = value;
                }
            }
            public int VIP
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.vip;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.vip = value;
                }
            }
            public int BidProductLevel
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.bidProductLevel;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.bidProductLevel = value;
                }
            }
            public long UMid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.uMid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.uMid = value;
                }
            }
            public string Mobile
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.mobile;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.mobile = value;
                }
            }
            public long Gid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.gid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.gid = value;
                }
            }
            public string GName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.gName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.gName = value;
                }
            }
            public int VStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.vStatus;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.vStatus = value;
                }
            }
            public bool IsGAdmin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isGAdmin;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isGAdmin = value;
                }
            }
            public int Role
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.role;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.role = value;
                }
            }
            public bool IsGuest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isGuest;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isGuest = value;
                }
            }
            public DateTime LDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.lDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.lDate = value;
                }
            }
            public bool IsDefault
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isDefault;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isDefault = value;
                }
            }
            public List<MMedalItem> Medals
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.medals;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.medals = value;
                }
            }
        }
        /// <summary>
        /// Medal entry produced by GetMedals, which sets only MedalName and MedalLevel;
        /// MedalIconUrl and MedalType keep their defaults there.
        /// </summary>
        [Serializable]
        public class MMedalItem
        {
            private string medalName;
            private string medalIconUrl;
            private int medalType;
            private int medalLevel;
            public MMedalItem()
            {
            }
            public string MedalName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.medalName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.medalName = value;
                }
            }
            public string MedalIconUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.medalIconUrl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.medalIconUrl = value;
                }
            }
            public int MedalType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.medalType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.medalType = value;
                }
            }
            public int MedalLevel
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.medalLevel;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.medalLevel = value;
                }
            }
        }
        /// <summary>
        /// Permission item as returned by the service; ProPerItem derives from it and is what
        /// GetPermissions returns.
        /// </summary>
        [Serializable]
        public class ResPersResponse
        {
            private PType type;
            private EProduct proId;
            private int perId;
            private string proName;
            private string perName;
            private DateTime bDate;
            private DateTime eDate;
            private DateTime cDate;
            private string details;
            public ResPersResponse()
            {
                this.CDate = DateTime.Now;
                // 0x7d0 is the year 2000, so BDate and EDate start at 1 January 2000 rather than
                // DateTime.MinValue, while CDate takes the creation time.
                this.BDate = new DateTime(0x7d0, 1, 1);
                this.EDate = new DateTime(0x7d0, 1, 1);
            }
            public PType Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.type;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.type = value;
                }
            }
            public EProduct ProId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.proId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.proId = value;
                }
            }
            public int PerId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.perId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.perId = value;
                }
            }
            public string ProName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.proName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.proName = value;
                }
            }
            public string PerName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.perName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.perName = value;
                }
            }
            public DateTime BDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.bDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.bDate = value;
                }
            }
            public DateTime EDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.eDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.eDate = value;
                }
            }
            public DateTime CDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.cDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.cDate = value;
                }
            }
            public string Details
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.details;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.details = value;
                }
            }
        }
        /// <summary>
        /// Adds no members; it is the element type used in GetPermissions' request and result.
        /// </summary>
        [Serializable]
        public class ProPerItem : ResPersResponse
        {
            public ProPerItem()
            {
            }
        }

        /// <summary>
        /// Data for adding an account: product, platform, account id, names, login password and
        /// access token.
        /// </summary>
        [Serializable]
        internal class AccAddRequest
        {
            private EProduct proid;
            private EPlatform plat;
            private long aid;
            private string aName;
            private string lName;
            private string lPwd;
            private string accessToken;
            public AccAddRequest()
            {
            }
            public EProduct Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.proid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.proid = value;
                }
            }
            public EPlatform Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.plat;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.plat = value;
                }
            }
            public long Aid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aid = value;
                }
            }
            public string AName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aName = value;
                }
            }
            public string LName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.lName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.lName = value;
                }
            }
            public string LPwd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.lPwd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.lPwd = value;
                }
            }
            public string AccessToken
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessToken;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessToken = value;
                }
            }
        }
        /// <summary>
        /// Data for deleting accounts: product, platform and the list of account ids; Accids starts
        /// as null.
        /// </summary>
        public class AccDeleteRequest
        {
            private EProduct proid;
            private EPlatform plat;
            private List<long> accids;
            public AccDeleteRequest()
            {
            }
            public EProduct Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.proid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.proid = value;
                }
            }
            public EPlatform Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.plat;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.plat = value;
                }
            }
            public List<long> Accids
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accids;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accids = value;
                }
            }
        }
        /// <summary>
        /// The notice SendNotice passes to the service without changes; its members keep the names
        /// below.
        /// </summary>
        public class WeixinWarnNotice
        {
            private long uidField;
            private string ttField;
            private string nmField;
            private string dtField;
            private string dsField;
            private EPlatform ptField;
            private long aidField;
            private string bsField;
            public WeixinWarnNotice()
            {
            }
            public long uid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.uidField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.uidField = value;
                }
            }
            public string tt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.ttField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.ttField = value;
                }
            }
            public string nm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.nmField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.nmField = value;
                }
            }
            public string dt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dtField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dtField = value;
                }
            }
            public string ds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dsField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dsField = value;
                }
            }
            public EPlatform pt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.ptField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.ptField = value;
                }
            }
            public long aid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aidField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aidField = value;
                }
            }
            public string bs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.bsField;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.bsField = value;
                }
            }
        }
        /// <summary>
        /// Account row with common fields plus one attached data object for each of six account
        /// types, identified by Proid and Plat.
        /// </summary>
        [Serializable]
        public class ResAccListResponse
        {
            private int status;
            private long id;
            private Account.AccRole aRole;
            private AccPerType pType;
            private EProduct proid;
            private EPlatform plat;
            private long parId;
            private string parName;
            private long aid;
            private string aName;
            private string lName;
            private string lPwd;
            private string aToken;
            private DateTime bDate;
            private DateTime eDate;
            private string appKey;
            private long cmpId;
            private string cmpName;
            private string aNote;
            private long agentId;
            /// <summary>
            /// Public fields, not properties, so code may replace them; the constructor fills all
            /// six.
            /// </summary>
            public QH360AttachData QH360Data;
            public TencentAttachData TencentData;
            public VelsalixAttachData VelsalixData;
            public SogouAttachData SogouData;
            public BaiduAttachData BaiduData;
            public WeixinAttachData WeixinData;
            /// <summary>
            /// Creating every attachment up front means a new object never has a null attachment,
            /// whatever its Plat.
            /// </summary>
            public ResAccListResponse()
            {
                this.QH360Data = new QH360AttachData();
                this.TencentData = new TencentAttachData();
                this.VelsalixData = new VelsalixAttachData();
                this.SogouData = new SogouAttachData();
                this.BaiduData = new BaiduAttachData();
                this.WeixinData = new WeixinAttachData();
            }
            public int Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.status;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.status = value;
                }
            }
            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.id;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.id = value;
                }
            }
            public Account.AccRole ARole
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aRole;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aRole = value;
                }
            }
            public AccPerType PType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.pType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.pType = value;
                }
            }
            public EProduct Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.proid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.proid = value;
                }
            }
            public EPlatform Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.plat;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.plat = value;
                }
            }
            public long ParId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.parId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.parId = value;
                }
            }
            public string ParName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.parName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.parName = value;
                }
            }
            public long Aid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aid;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aid = value;
                }
            }
            public string AName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aName = value;
                }
            }
            public string LName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.lName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.lName = value;
                }
            }
            public string LPwd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.lPwd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.lPwd = value;
                }
            }
            public string AToken
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aToken;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aToken = value;
                }
            }
            public DateTime BDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.bDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.bDate = value;
                }
            }
            public DateTime EDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.eDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.eDate = value;
                }
            }
            public string AppKey
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.appKey;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.appKey = value;
                }
            }
            public long CmpId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.cmpId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.cmpId = value;
                }
            }
            public string CmpName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.cmpName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.cmpName = value;
                }
            }
            public string ANote
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.aNote;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.aNote = value;
                }
            }
            public long AgentId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.agentId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.agentId = value;
                }
            }
        }
        /// <summary>
        /// Extra data for one account type; unlike the nullable variants below, its money fields
        /// are plain doubles that start at 0.
        /// </summary>
        public class SogouAttachData
        {
            public int OnlineStatus;
            /// <summary>
            /// Non-nullable, so 0 is the only "no value" state; VelsalixAttachData and others use
            /// double? where null can mean no value.
            /// </summary>
            private double balance;
            private double budget;
            private object reportData;
            private double quota;
            public int IsCloud;
            public SogouAttachData()
            {
                // OnlineStatus starts at 0x270f rather than 0 and IsCloud at 1; each attachment
                // class sets the same two starting values.
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public double Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public double Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
            public double Quota
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.quota;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.quota = value;
                }
            }
        }
        /// <summary>
        /// Same shape as SogouAttachData, but Budget, Balance and Quota are nullable and start as
        /// null.
        /// </summary>
        public class VelsalixAttachData
        {
            public int OnlineStatus;
            /// <summary>
            /// Null here means no figure has been set, which 0 in the non-nullable classes cannot
            /// express.
            /// </summary>
            private double? budget;
            private double? balance;
            private object reportData;
            private double? quota;
            public int IsCloud;
            public VelsalixAttachData()
            {
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public double? Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public double? Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
            public double? Quota
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.quota;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.quota = value;
                }
            }
        }
        /// <summary>
        /// Adds company, two industry fields, separate MvBudget and AppBudget figures and an
        /// IsMedical flag to the common fields; the money fields are nullable.
        /// </summary>
        public class QH360AttachData
        {
            public int OnlineStatus;
            private double? budget;
            private string companyName;
            private string industry1;
            private string industry2;
            private double? mvBudget;
            private double? appBudget;
            private double? balance;
            private object reportData;
            private double? quota;
            private int isMedical;
            public int IsCloud;
            public QH360AttachData()
            {
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public double? Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public string CompanyName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.companyName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.companyName = value;
                }
            }
            public string Industry1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.industry1;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.industry1 = value;
                }
            }
            public string Industry2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.industry2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.industry2 = value;
                }
            }
            public double? MvBudget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.mvBudget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.mvBudget = value;
                }
            }
            public double? AppBudget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.appBudget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.appBudget = value;
                }
            }
            public double? Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
            public double? Quota
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.quota;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.quota = value;
                }
            }
            public int IsMedical
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.isMedical;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.isMedical = value;
                }
            }
        }
        /// <summary>
        /// Carries WeChat, QQ, a reject message and a corporation name beside nullable budget and
        /// balance; it has no Quota.
        /// </summary>
        public class TencentAttachData
        {
            public int OnlineStatus;
            private string weChat;
            private string qq;
            private string rejectMessage;
            private string corporationName;
            private double? budget;
            private double? balance;
            private object reportData;
            public int IsCloud;
            public TencentAttachData()
            {
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public string WeChat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.weChat;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.weChat = value;
                }
            }
            public string QQ
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.qq;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.qq = value;
                }
            }
            public string RejectMessage
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.rejectMessage;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.rejectMessage = value;
                }
            }
            public string CorporationName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.corporationName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.corporationName = value;
                }
            }
            public double? Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public double? Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
        }
        /// <summary>
        /// Same members and starting values as TencentAttachData; the two are kept as separate
        /// types.
        /// </summary>
        public class WeixinAttachData
        {
            public int OnlineStatus;
            private string weChat;
            private string qq;
            private string rejectMessage;
            private string corporationName;
            private double? budget;
            private double? balance;
            private object reportData;
            public int IsCloud;
            public WeixinAttachData()
            {
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public string WeChat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.weChat;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.weChat = value;
                }
            }
            public string QQ
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.qq;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.qq = value;
                }
            }
            public string RejectMessage
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.rejectMessage;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.rejectMessage = value;
                }
            }
            public string CorporationName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.corporationName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.corporationName = value;
                }
            }
            public double? Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public double? Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
        }
        /// <summary>
        /// Like SogouAttachData, uses non-nullable doubles, so Quota, Budget and Balance start at
        /// 0.
        /// </summary>
        public class BaiduAttachData
        {
            public int OnlineStatus;
            private double quota;
            private double budget;
            private double balance;
            private object reportData;
            public int IsCloud;
            public BaiduAttachData()
            {
                this.OnlineStatus = 0x270f;
                this.IsCloud = 1;
            }
            public double Quota
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.quota;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.quota = value;
                }
            }
            public double Budget
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }
            public double Balance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }
            public object ReportData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.reportData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.reportData = value;
                }
            }
        }
        /// <summary>
        /// Carries the arguments of AsynRecordUsing to the thread pool thread; the fields are set
        /// before the work item is queued and only read after.
        /// </summary>
        private sealed class RecordUsingState
        {
            public int proid;
            public int plat;
            public long accid;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RecordUsingState()
            {
            }
            /// <summary>
            /// The WaitCallback target; its state argument is ignored because the values come from
            /// the fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(object o)
            {
                try
                {
                    User.RecordUsing(this.proid, this.plat, this.accid);
                }
                catch (Exception exception)
                {
                    // Logs the failure and returns, so a failed usage record never reaches the
                    // caller or ends the thread.
                    eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.GcW6CFNu3o.Error("AsynRecordUsing Error!", exception);
                }
            }
        }
        /// <summary>
        /// Starts at 1, so default(AccPerType) is 0 and matches neither member.
        /// </summary>
        public enum AccPerType
        {
            Limits = 1,
            Unlimited = 2
        }
        /// <summary>
        /// Default is 0, so a new ResPersResponse starts with Type Default.
        /// </summary>
        public enum PType
        {
            Default,
            Custom
        }
        /// <summary>
        /// Sent as ST in SendSmsRequest to choose which SMS the service sends.
        /// </summary>
        public enum SmsType
        {
            Register,
            EditPwd,
            AutoRegister,
            SoftWarn,
            ValidCode,
            /// <summary>
            /// FindPwd has the same value as EditPwd (1), so the service cannot tell the two apart,
            /// and ToString on that value may give either name.
            /// </summary>
            FindPwd = EditPwd
        }
        /// <summary>
        /// The role numbers the service uses; Logon sends -1, the None value, in its request.
        /// </summary>
        public enum UserRole
        {
            /// <summary>
            /// Negative, so it can be told apart from the real roles, which start at 0.
            /// </summary>
            None = -1,
            General = 0,
            Server = 1,
            Agent = 2
        }
        /// <summary>
        /// The VIP status of a user in the service's answers (Api/UserService's user cache); no
        /// caller names a member, the service's numbers are passed on as they come.
        /// </summary>
        public enum VipStatus
        {
        }
        /// <summary>
        /// The user state in the service's logon answer (Api/UserService's MUserCacheResponse); no
        /// caller names a member.
        /// </summary>
        public enum UState
        {
        }
    }
}
