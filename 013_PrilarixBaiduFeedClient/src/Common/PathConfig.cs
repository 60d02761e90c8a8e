/*
 * Builds the client's folder layout under the application's base directory: shared temp, logs and
 * Data folders, plus per-account folders nested as Data\<UmainId>\<UserId>\ once
 * DataCache.UserCache is set. Each property is recomputed on every read, so the results follow the
 * current session. With no cached session, the account paths collapse to the Data folder itself.
 */
using Prilarix.Baidu.Feed.Client;
using System;
using System.IO;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class PathConfig
    {
        public static string ProgramPath;

        public static string TempPath
        { get { return Path.Combine(_RoomLuckyPath, "temp"); } }
        public static string UserTempPath
        { get { return Path.Combine(UserPath, "temp"); } }
        public static string UMainTempPath
        { get { return Path.Combine(UMainPath, "temp"); } }
        public static string ProgramLogPath
        { get { return Path.Combine(_RoomLuckyPath, "logs"); } }
        public static string UserPath
        {
            get
            {
                var session = Prilarix.Data.V3.Ellanix.DataCache.UserCache;
                // Without a session, UserPath, and with it UserTempPath and BatchAddPath, point
                // straight into the shared Data folder.
                if (session == null)
                { return UserDataPath; }
                return Path.Combine(UMainPath, session.UserId.ToString() + "\\");
            }
        }//用户目录
        public static string UMainPath
        {
            get
            {
                var session = Prilarix.Data.V3.Ellanix.DataCache.UserCache;
                if (session == null)
                { return UserDataPath; }
                // The trailing backslash marks the result as a directory; Path.Combine then
                // appends names such as "temp" or "BatchAdd.ini" beneath it.
                return Path.Combine(UserDataPath, session.UmainId.ToString() + "\\");
            }
        }//用户目录
        public static string UserDataPath
        { get { return Path.Combine(_RoomLuckyPath, "Data"); } }
        public static string BatchAddPath
        { get { return Path.Combine(UserPath, "BatchAdd.ini"); } }
        static string _RoomLuckyPath
        { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// ProgramPath is copied from the base directory once, when the type is first initialized.
        /// </summary>
        static PathConfig()
        {
            ProgramPath = _RoomLuckyPath;
        }
    }
}
