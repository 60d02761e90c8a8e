/*
 * Stores login settings and remembered users in an App.ini file under the data folder. Each value
 * is turned into JSON, encrypted with MyEncryptor.Local, and written under a key in the
 * "LoginV32App" section; reads reverse those steps. The user methods load the whole list, change
 * it in memory and write all of it back. All ini access goes through ReadIniValue and
 * WriteIniValue, which share one IniFileHelper built on first use and make sure the data folder
 * exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;
using Prilarix.Common.Encryptor;
using System.Linq;
namespace Prilarix.Login.V4
{
    public class Config
    {

        /// <summary>
        /// Built once, with the path AppFilePath has at that moment; setting AppFilePath later does
        /// not change which file is used.
        /// </summary>
        static IniFileHelper _iniFile;

        public static void SetAppSetting(AppSetting setting)
        {
            WriteIniValue("LoginV32App", "AppSetting", MyEncryptor.Local.MyEncryption(MyJson.SerializeObject(setting)));
        }
        public static AppSetting GetAppSetting()
        {
            AppSetting data = new AppSetting();
            string res = ReadIniValue("LoginV32App", "AppSetting", string.Empty);
            // A missing key, an empty decryption result or JSON that deserializes to null each
            // give a default AppSetting.
            if (string.IsNullOrEmpty(res))
                return data;
            string temp3 = MyEncryptor.Local.MyDecryption(res);
            if (string.IsNullOrEmpty(temp3))
                return data;
            data = MyJson.Deserialize<AppSetting>(temp3);

            if (data == null)
            {
                data = new AppSetting();
            }
            return data;
        }

        /// <summary>
        /// Reads and decrypts the stored list on every access.
        /// </summary>
        public static bool HaveLoggedIn => GetUserLocalList().Count > 0;
        public static List<MLocalItem> GetUserLocalList()
        {
            List<MLocalItem> data = MyJson.Deserialize<List<MLocalItem>>(MyEncryptor.Local.MyDecryption(ReadIniValue("LoginV32App", "Users")));

            if (data == null)
                return new List<MLocalItem>();

            // Hides UserType 1 entries marked deleted and sorts by newest LoginDate. The save
            // methods write this filtered list back, so hidden entries leave the file on the next
            // save.
            data = data.Where(li => !(li.UserType == 1 && li.IsUserDelete == true))
                .OrderByDescending(li => li.LoginDate).ToList();
            return data;
        }
        public static MLocalItem GetUserLocalItem(string userName)
        {
            // Exact, case-sensitive name match; returns null when no entry matches.
            return GetUserLocalList().Find(c => c.UserName == userName);
        }
        public static void SetUserLocalItem(MLocalItem data)
        {
            if (data == null)
                return;
            List<MLocalItem> users = GetUserLocalList();
            if (users == null)
                users = new List<MLocalItem>();

            bool b = false;
            foreach (var item in users)
            {
                // Because of the break, b ends true only if a match was found. For example, with
                // users [a, b] and data b, a gives false and b gives true, then the loop stops.
                b = string.Compare(item.UserName, data.UserName) == 0;
                if (b)
                {
                    // The password is kept only when remember-password is on; otherwise it is
                    // cleared.
                    if (data.IsRemeberPwd)
                    {
                        item.UserPassword = data.UserPassword;
                    }
                    else
                    {
                        item.UserPassword = string.Empty;
                    }

                    item.IsRemeberPwd = data.IsRemeberPwd;
                    item.IsAutoLogin = data.IsAutoLogin;
                    // IsUserDelete is updated only for UserType 1 entries.
                    if (item.UserType == 1)
                        item.IsUserDelete = data.IsUserDelete;
                    item.LoginDate = data.LoginDate;
                    item.UserId = data.UserId;
                    item.OrgId = data.OrgId;
                    break;
                }
            }
            if (!b)
            {
                // New entries follow the same password rule before they are appended.
                if (!data.IsRemeberPwd)
                    data.UserPassword = string.Empty;
                users.Add(data);
            }

            WriteIniValue("LoginV32App", "Users", MyEncryptor.Local.MyEncryption(MyJson.SerializeObject(users)));
        }
        public static void DelUserLocalItem(MLocalItem data)
        {
            List<MLocalItem> users = GetUserLocalList();
            var userhash = users?.ToHashSet();
            if (userhash == null)
                userhash = new HashSet<MLocalItem>();
            // Removal uses MLocalItem's equality, so data must compare equal to an entry that was
            // just deserialized.
            userhash.Remove(data);
            WriteIniValue("LoginV32App", "Users", MyEncryptor.Local.MyEncryption(MyJson.SerializeObject(userhash)));
        }

        static string _AppFilePath;
        public static string AppFilePath { get => _AppFilePath; set => _AppFilePath = value; }
        #region private

        internal static string GetDataDirectory(long uid = 0, long uid2 = 0, string fileName = "")
        {
            // If AppFilePath is empty, it is set once to a MyFiles folder under the application
            // base directory.
            if (string.IsNullOrEmpty(AppFilePath))
                AppFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyFiles");
            string path = string.Empty;
            // uid2 counts only when uid is positive. For example, (5, 0) gives AppFilePath/5, (5,
            // 7) gives AppFilePath/5/7, and (0, 7) gives AppFilePath.
            if (uid <= 0)
            {
                path = AppFilePath;
            }
            else if (uid > 0 && uid2 <= 0)
            {
                path = Path.Combine(AppFilePath, uid.ToString());
            }
            else if (uid > 0 && uid2 > 0)
            {
                path = Path.Combine(AppFilePath, uid.ToString(), uid2.ToString());
            }
            if (!string.IsNullOrEmpty(fileName))
            {
                // fileName is joined before the directory check, so it is created as a folder too.
                path = Path.Combine(path, fileName);
            }
            if (!string.IsNullOrEmpty(path))
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            return path;
        }
        internal static string ReadIniValue(string section, string key, string defaultValue = "")
        {
            // Computed on every call but used only when the helper is first built.
            string s = Path.Combine(GetDataDirectory(), "App.ini");
            if (_iniFile == null)
            {
                _iniFile = new IniFileHelper(s);
            }
            return _iniFile.ReadString(section, key, defaultValue);
        }
        internal static void WriteIniValue(string section, string key, string value)
        {
            string s = Path.Combine(GetDataDirectory(), "App.ini");
            if (_iniFile == null)
            {
                _iniFile = new IniFileHelper(s);
            }
            _iniFile.WriteString(section, key, value);
        }
        #endregion
    }

}
