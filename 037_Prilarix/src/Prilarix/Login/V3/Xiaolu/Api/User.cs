/*
 * Handles local and server login state: it signs users in against the QuaveNor.Ellanix user
 * service, builds role lists and keeps a per-machine list of remembered accounts. Remembered
 * accounts, the app setting and the role-select flag are stored under the "Config" section through
 * Config, and the account list and app setting pass through JSON and MyEncryptor.Local first.
 * AutoLogon reads the newest stored account, picks Logon or LogonGuest by UserType, then fills the
 * result's roles from GetRoleList. The SetUserLocalItem overloads and DeleteUserLocalItem each
 * read the stored list, change it and write the whole list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Login.V3.Xiaolu.Model;
using MLocalItem = Prilarix.Login.V4.MLocalItem;

namespace Prilarix.Login.V3.Xiaolu.Api
{
    public class User
    {
        /// <summary>
        /// Returns code 4 with LocalFailed when no usable stored account exists, and ServerFailed
        /// with the server head code (or 0) when the login fails or has no body. The optional
        /// callback can replace status, description and code, but the body is still attached. With
        /// no callback, or a null callback result, the status is Sucessed.
        /// </summary>
        public static LoginResult<MUserInfo> AutoLogon(
          Func<MUserInfo,LoginResult> loginCallBack = null)
        {
            List<MLocalItem> userLocalList = GetUserLocalList();
            if (userLocalList == null || userLocalList.Count <= 0)
                return new LoginResult<MUserInfo>()
                {
                    status = ELoginStatus.LocalFailed, Description = "没有本地用户数据", code = 4
                };
            // GetUserLocalList sorts by LoginDate descending, so index 0 is the most recently used
            // account.
            MLocalItem data = userLocalList[0];
            QuaveNor.Ellanix.User.MLogon data1 = new QuaveNor.Ellanix.User.MLogon()
            {
                IsRemeberPwd = data.IsRemeberPwd,
                Pwd = data.UserPassword,
                UserName = data.UserName,
                UserType = data.UserType,
                UnionId = data.UnionId,
                DefaultUid = data.UserId
            };
            QuaveNor.Ellanix.Result<MUserInfo> reuslt;
            // UserType 1 marks a guest account; each role of a guest login is flagged IsGuest
            // below.
            if (data.UserType == 1)
            {
                if (data.IsUserDelete)
                    return new LoginResult<MUserInfo>()
                    {
                        status = ELoginStatus.LocalFailed, Description = "游客账号不存在", code = 4
                    };
                reuslt = LogonGuest(data1);
            }
            else
                reuslt = Logon(data1);
            if (reuslt.status != QuaveNor.Ellanix.ResutStatus.Success || reuslt.body == null)
                return new LoginResult<MUserInfo>()
                {
                    Description = reuslt?.head?.des,
                    status = ELoginStatus.ServerFailed,
                    code = reuslt?.head?.s ?? 0
                };
            MUserInfo body = reuslt.body;
            // Roles come from a separate GetUser call, not from the login response, so the login
            // must have succeeded first.
            body.Users = GetRoleList();
            if (data.UserType == 1 && body?.Users != null)
            {
                foreach (MRoleItem user in body.Users)
                    user.IsGuest = true;
            }
            LoginResult loginResult = loginCallBack != null ? loginCallBack(body) : null;
            return loginResult != null ? new LoginResult<MUserInfo>()
            {
                status = loginResult.status, Description = loginResult.Description, code = loginResult.code, body = body
            } : new LoginResult<MUserInfo>()
            {
                status = ELoginStatus.Sucessed, body = body
            };
        }

        /// <summary>
        /// Maps the service's cached user into MUserInfo. On failure only head and status are
        /// copied and body stays null, which AutoLogon treats as a server failure. Login name,
        /// password and flags are taken from the request, and ids, tokens and session from the
        /// response.
        /// </summary>
        public static QuaveNor.Ellanix.Result<MUserInfo> Logon(
          QuaveNor.Ellanix.User.MLogon data)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.MUserCache> result = QuaveNor.Ellanix.User.Logon(data);
            if (result.status != QuaveNor.Ellanix.ResutStatus.Success)
                return new QuaveNor.Ellanix.Result<MUserInfo>()
                {
                    head = result.head, status = result.status
                };
            MUserInfo body = new MUserInfo()
            {
                LoginDate = DateTime.Now,
                UserType = data.UserType,
                IsAutoLogin = data.IsAutoLogin,
                IsRemeberPwd = data.IsRemeberPwd,
                DefaultUid = result.body.Uid,
                UmainId = result.body.UMid,
                GroupId = result.body.Gid,
                UnionId = data.UnionId,
                Accesstoken = result.body.AToken,
                LoginName = data.UserName,
                LoginPwd = data.Pwd,
                SessionID = result.body.Sid,
                UserId = result.body.Uid,
                Mobile = result.body.Mobile,
                GroupName = result.body.AgName
            };
            return new QuaveNor.Ellanix.Result<MUserInfo>()
            {
                head = result.head, status = result.status, body = body
            };
        }

        /// <summary>
        /// Returns an empty list, not null, when the service gives no user or no role list. Mobile
        /// and UMainId come from the top-level cached user for every role.
        /// </summary>
        public static List<MRoleItem> GetRoleList()
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.MUserCache> user = QuaveNor.Ellanix.User.GetUser();
            if (user == null || user.body == null || user.body.Users == null)
                return new List<MRoleItem>();
            List<QuaveNor.Ellanix.User.MUserCache> users = user.body.Users;
            List<MRoleItem> roleList = new List<MRoleItem>();
            foreach (QuaveNor.Ellanix.User.MUserCache mUserCache in users)
            {
                // The role whose Uid equals the top-level Uid is the default one, and only that
                // role receives the VIP value.
                bool flag = mUserCache.Uid == user.body.Uid;
                MRoleItem mroleItem = new MRoleItem()
                {
                    GroupId = mUserCache.Gid,
                    IsGAdmin = mUserCache.IsGAdmin,
                    Mobile = user.body.Mobile,
                    VStatus = (int)mUserCache.VStatus,
                    Role = (int)mUserCache.Role,
                    Uid = mUserCache.Uid,
                    UName = mUserCache.UName,
                    GroupName = mUserCache.AgName,
                    UMainId = user.body.UMid,
                    IsDefault = flag
                };
                if (flag)
                    mroleItem.VIP = user.body.VIP;
                roleList.Add(mroleItem);
            }
            return roleList;
        }

        /// <summary>
        /// False when the call returns null or any non-success status.
        /// </summary>
        public static bool SetRoleDefault(long userId)
        {
            QuaveNor.Ellanix.Result result = QuaveNor.Ellanix.User.SetUser(userId);
            return result != null && result.status == QuaveNor.Ellanix.ResutStatus.Success;
        }

        /// <summary>
        /// Same mapping as Logon, except Mobile and GroupName are left unset for guests.
        /// </summary>
        public static QuaveNor.Ellanix.Result<MUserInfo> LogonGuest(
          QuaveNor.Ellanix.User.MLogon data)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.MUserCache> result = QuaveNor.Ellanix.User.LogonGuest(data);
            if (result.status != QuaveNor.Ellanix.ResutStatus.Success)
                return new QuaveNor.Ellanix.Result<MUserInfo>()
                {
                    head = result.head, status = result.status
                };
            MUserInfo body = new MUserInfo()
            {
                LoginDate = DateTime.Now,
                UserType = data.UserType,
                IsAutoLogin = data.IsAutoLogin,
                IsRemeberPwd = data.IsRemeberPwd,
                DefaultUid = result.body.Uid,
                UmainId = result.body.UMid,
                GroupId = result.body.Gid,
                UnionId = data.UnionId,
                Accesstoken = result.body.AToken,
                LoginName = data.UserName,
                LoginPwd = data.Pwd,
                SessionID = result.body.Sid,
                UserId = result.body.Uid
            };
            return new QuaveNor.Ellanix.Result<MUserInfo>()
            {
                head = result.head, status = result.status, body = body
            };
        }

        /// <summary>
        /// Returns the code from the SMS response on success and an empty string otherwise, so
        /// callers must treat empty as failure.
        /// </summary>
        public static string SendSms(string mobile, QuaveNor.Ellanix.User.SmsType smsType)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.UserService.SendSmsResponse> result =
                QuaveNor.Ellanix.User.SendSms(mobile, smsType);
            return result.status == QuaveNor.Ellanix.ResutStatus.Success ? result.body.Code : string.Empty;
        }

        /// <summary>
        /// oError is set to empty first, so it is empty whenever the method returns true.
        /// </summary>
        public static bool EditPwdByMobile(
          string aMobile,
          string aCode,
          string aPwd,
          out string oError)
        {
            QuaveNor.Ellanix.Result result =
                QuaveNor.Ellanix.User.EditPwdByMobile(aMobile, aCode, aPwd, default(EProduct?));
            oError = string.Empty;
            if (result.status != QuaveNor.Ellanix.ResutStatus.Success)
            {
                // Known service codes become fixed messages; any other code is reported as
                // "接口错误码:" followed by the number.
                switch (result.head.s)
                {
                    case 100805:
                        oError = "手机号码格式不正确";
                        break;
                    case 100806:
                        oError = "手机验证码不正确";
                        break;
                    case 101702:
                        oError = "手机号码非您本人的手机号";
                        break;
                    case 101703:
                        oError = "该手机号码未被占用";
                        break;
                    case 101704:
                        oError = "该手机账号为微信账号，不支持重置密码";
                        break;
                    default:
                        oError = string.Format("接口错误码:{0}", result.head.s);
                        break;
                }
            }

            return result.status == QuaveNor.Ellanix.ResutStatus.Success;
        }

        /// <summary>
        /// bool.ToString gives "True" or "False", so it is lowercased to match the "true" that
        /// GetShowRoleSelect compares against.
        /// </summary>
        public static void SetShowRoleSelect(bool data)
        {
            Config.SaveData("Config", "ShowRoleSelect", data.ToString().ToLower());
        }

        /// <summary>
        /// A missing key falls back to "true", so the role selector shows by default. The
        /// comparison is case-sensitive, so a stored "True" would read as false.
        /// </summary>
        public static bool GetShowRoleSelect()
        {
            return Config.ReadIniValue("Config", "ShowRoleSelect", "true")
                       .CompareTo("true") ==
                   0;
        }

        /// <summary>
        /// The setting is serialized to JSON and encrypted before it is written under "AppSetting".
        /// </summary>
        public static void SetAppSetting(Prilarix.Login.V3.Model.AppSetting aValue)
        {
            string str = MyJson.SerializeObject(aValue, "");
            string content = Prilarix.Common.Encryptor.MyEncryptor.Local.MyEncryption(str);
            Config.SaveData("Config", "AppSetting", content);
        }

        /// <summary>
        /// An empty stored value, an empty decryption result or a null deserialization each give a
        /// new default AppSetting instead of null.
        /// </summary>
        public static Prilarix.Login.V3.Model.AppSetting GetAppSetting()
        {
            Prilarix.Login.V3.Model.AppSetting appSetting = new Prilarix.Login.V3.Model.AppSetting();
            string userContentValue = Config.ReadIniValue("Config", "AppSetting", string.Empty);
            if (string.IsNullOrEmpty(userContentValue))
                return appSetting;
            string str = Prilarix.Common.Encryptor.MyEncryptor.Local.MyDecryption(userContentValue);
            if (string.IsNullOrEmpty(str))
                return appSetting;
            appSetting = MyJson.Deserialize<Prilarix.Login.V3.Model.AppSetting>(str);
            if (appSetting == null)
                appSetting = new Prilarix.Login.V3.Model.AppSetting();
            return appSetting;
        }

        /// <summary>
        /// When the key is missing, the default value passed to ReadIniValue is decrypted and
        /// deserialized instead. A null result gives an empty list.
        /// </summary>
        public static List<MLocalItem> GetUserLocalList()
        {
            List<MLocalItem> mlocalItemList =
                MyJson.Deserialize<List<MLocalItem>>(Prilarix.Common.Encryptor.MyEncryptor.Local.MyDecryption(
                    Config.ReadIniValue("Config", "UserLocalList", "UserLocalList")));
            if (mlocalItemList == null)
                return new List<MLocalItem>();
            // Drops guest entries marked deleted and orders the rest newest first. Non-guest
            // entries are kept whatever their IsUserDelete value.
            mlocalItemList =
                Enumerable.ToList(Enumerable.OrderByDescending(Enumerable.Where(mlocalItemList,
                    li => li.UserType != 1 || !li.IsUserDelete), li => li.LoginDate));
            return mlocalItemList;
        }

        /// <summary>
        /// Reads the stored list directly, without the filter and sort of GetUserLocalList, so it
        /// returns the first guest in stored order, including one marked deleted.
        /// </summary>
        public static MLocalItem GetUserLocalGuest()
        {
            List<MLocalItem> mlocalItemList =
                MyJson.Deserialize<List<MLocalItem>>(Prilarix.Common.Encryptor.MyEncryptor.Local.MyDecryption(
                    Config.ReadIniValue("Config", "UserLocalList", "UserLocalList")));
            if (mlocalItemList == null || mlocalItemList.Count <= 0)
                return null;
            foreach (MLocalItem mlocalItem in mlocalItemList)
            {
                if (mlocalItem.UserType == 1)
                    return mlocalItem;
            }

            return null;
        }

        public static void SetUserLocalItem(MLocalItem addItem)
        {
            if (addItem == null)
                return;
            // The list comes back filtered and sorted, so the save below also removes deleted
            // guest entries and rewrites the list newest first.
            List<MLocalItem> mlocalItemList = GetUserLocalList();
            if (mlocalItemList == null)
                mlocalItemList = new List<MLocalItem>();
            bool flag = false;
            foreach (MLocalItem mlocalItem in mlocalItemList)
            {
                // flag is overwritten on each pass, but the loop breaks on the first match, so
                // after the loop it is true only if some UserName matched exactly.
                flag = string.Compare(mlocalItem.UserName, addItem.UserName) == 0;
                if (flag)
                {
                    // For an existing entry, the password is kept only when remembering is on. A
                    // new entry is appended as given, with the same password rule.
                    if (addItem.IsRemeberPwd)
                        mlocalItem.UserPassword = addItem.UserPassword;
                    else
                        mlocalItem.UserPassword = string.Empty;
                    mlocalItem.IsRemeberPwd = addItem.IsRemeberPwd;
                    mlocalItem.IsAutoLogin = addItem.IsAutoLogin;
                    // The deleted mark is copied only onto guest entries. UserType, UnionId and
                    // UmainId of an existing entry are never updated here.
                    if (mlocalItem.UserType == 1)
                        mlocalItem.IsUserDelete = addItem.IsUserDelete;
                    mlocalItem.LoginDate = addItem.LoginDate;
                    mlocalItem.UserId = addItem.UserId;
                    break;
                }
            }

            // A new account is appended at the end. Its position changes only when the list is
            // re-sorted by LoginDate on a later read.
            if (!flag)
            {
                if (!addItem.IsRemeberPwd)
                    addItem.UserPassword = string.Empty;
                mlocalItemList.Add(addItem);
            }
            Config.SaveData("Config", "UserLocalList",
                Prilarix.Common.Encryptor.MyEncryptor.Local.MyEncryption(MyJson.SerializeObject(mlocalItemList, "")));
        }

        /// <summary>
        /// Copies the login result into a stored entry, with DefaultUid as UserId, and passes it to
        /// the other overload. uInfo must not be null.
        /// </summary>
        public static void SetUserLocalItem(MUserInfo uInfo)
        {
            SetUserLocalItem(new MLocalItem()
            {
                UserName = uInfo.LoginName,
                UserPassword = uInfo.LoginPwd,
                UmainId = uInfo.UmainId,
                UserId = uInfo.DefaultUid,
                IsAutoLogin = uInfo.IsAutoLogin,
                IsRemeberPwd = uInfo.IsRemeberPwd,
                LoginDate = uInfo.LoginDate,
                UserType = uInfo.UserType,
                UnionId = uInfo.UnionId,
                IsUserDelete = uInfo.IsUserDelete
            });
        }

        /// <summary>
        /// Removes only the first entry whose UserName equals the argument exactly. The list is
        /// saved even when nothing matched, which still drops deleted guest entries through
        /// GetUserLocalList.
        /// </summary>
        public static void DeleteUserLocalItem(string data)
        {
            List<MLocalItem> mlocalItemList = GetUserLocalList();
            if (mlocalItemList == null)
                mlocalItemList = new List<MLocalItem>();
            for (int index = 0; index < mlocalItemList.Count; ++index)
            {
                if (mlocalItemList[index].UserName.Equals(data))
                {
                    mlocalItemList.RemoveAt(index);
                    break;
                }
            }

            Config.SaveData("Config", "UserLocalList",
                Prilarix.Common.Encryptor.MyEncryptor.Local.MyEncryption(MyJson.SerializeObject(mlocalItemList, "")));
        }
    }
}
