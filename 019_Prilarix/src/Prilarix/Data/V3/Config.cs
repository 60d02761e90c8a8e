/*
 * Holds process-wide maps of database settings and Database objects keyed by name, and sets up the
 * IPC remoting link that data operations run over, as either server or client. SetSetting fills
 * both maps under a lock on Settings. GetSetting resolves a name from the stored map, then the
 * DefaultSetting callback, then the part before '@', and caches any hit under the full name.
 * ServerStart and ClientStart each assign Operation.Server, to a local server or to a client
 * wrapping a Remote proxy.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common.Ipcc;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Data.SQLite;
using System.Data.Common;
using App.Logging;

namespace Prilarix.Data.V3
{
    /// <summary> 配置
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Settings is also the lock object that guards writes to both dictionaries.
        /// </summary>
        static readonly Dictionary<string, DBSetting> Settings = new Dictionary<string, DBSetting>();
        static readonly Dictionary<string, Database> Databases = new Dictionary<string, Database>(); 
        /// <summary> 最大访问数
        /// </summary>
        public const int MaxLimitRow = 5000;


        public static int IndexKeyFormat = 0;

        /// <summary> 设置数据库
        /// </summary>
        /// <param name="sqlType"></param>
        /// <param name="db"></param>
        /// <param name="connection"></param>
        public static void SetSetting(SqlType sqlType, Database db, string connection)
        {
            // A null database is ignored. Otherwise its Name is the key, and a repeated name
            // replaces the earlier setting and database.
            if (db == null) return;

            lock (Settings)
            {
                Settings[db.Name] = new DBSetting(sqlType, connection);
                Databases[db.Name] = db;
            }
        }

        /// <summary> 获取数据库配置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DBSetting GetSetting(DBIndex index)
        {           
            // Uses the string overload with the key that the index produces.
            return GetSetting(index.GetKey());
        }

        public static bool GetDatabase(string key, out Database database)
        {
            if (Databases.TryGetValue(key, out database)) return true;
            database = null;
            return false;
        }

        /// <summary>
        /// Consulted only when a name has no stored setting. A non-null result is cached under that
        /// name.
        /// </summary>
        public static GetSettingEvent DefaultSetting;

        private static bool TryGetSetting(string key, out DBSetting setting)
        {
            lock (Settings)
            {
                return Settings.TryGetValue(key, out setting);
            }
        }

        /// <summary> 获取数据库配置
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DBSetting GetSetting(string name)
        {
            DBSetting setting;
            if (TryGetSetting(name, out setting))
            {
                return setting;
            }

            // The lookup and the caching below are separate lock regions, so concurrent callers
            // may both resolve and store the same name.
            setting = DefaultSetting?.Invoke(name);
            if (setting != null)
            {
                lock (Settings)
                {
                    Settings[name] = setting;
                }
            }
            else
            {
                // Example: for "orders@shard2" with no stored or default setting, findIndex is 6
                // and "orders" is looked up. A hit is then stored under "orders@shard2" too. A
                // name without '@', or starting with it, skips this and gets null.
                int findIndex = name.IndexOf('@');
                if (findIndex > 0)
                {
                    if (TryGetSetting(name.Substring(0, findIndex), out setting))
                    {
                        lock (Settings)
                        {
                            Settings[name] = setting;
                        }

                        return setting;
                    }
                }
            }
            return setting;
        }

        /// <summary> 启动服务器
        /// </summary>
        /// <returns></returns>
        public static bool ServerStart()
        {
            // Set before channel registration, so it stays assigned even if registration throws.
            Operation.Server = new OperationServer();

            try
            {
                ChannelServices.RegisterChannel(new IpcServerChannel(IpcConst.App.DataV3.AppName, IpcConst.GetIpcServerName(IpcConst.App.DataV3)), false);
                // In SingleCall mode, each remote call is served by a new Remote instance.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Remote), IpcConst.App.DataV3.Remote, WellKnownObjectMode.SingleCall);
            }
            catch (ArgumentNullException ex)
            {
                AppLoggers.GetPathLogger().Error("参数错误: " + ex.Message, ex);
                // Each listed error is logged and then rethrown. Other exception types propagate
                // without being logged.
                throw ex;
            }
            catch (RemotingException ex)
            {
                AppLoggers.GetPathLogger().Error("通信错误: " + ex.Message, ex);
                throw ex;
            }
            catch (MemberAccessException ex)
            {
                AppLoggers.GetPathLogger().Error("访问错误: " + ex.Message, ex);
                throw ex;
            }
            return true;
        }

        /// <summary> 启动客户端
        /// </summary>
        public static void ClientStart()
        {
            // Channel registration and the proxy lookup sit outside the try, so their exceptions
            // reach the caller. Only failures while building OperationClient are logged and
            // swallowed, and then Operation.Server is not assigned.
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            var server = (Remote)Activator.GetObject(typeof(Remote), IpcConst.GetIpcRemoteUrl(IpcConst.App.DataV3));

            try
            {
                Operation.Server = new OperationClient(server);
            }
            catch (ArgumentNullException ex)
            {
                AppLoggers.GetPathLogger().Error("参数错误: " + ex.Message, ex);
            }
            catch (RemotingException ex)
            {
                AppLoggers.GetPathLogger().Error("通信错误: " + ex.Message, ex);
            }
            catch (MemberAccessException ex)
            {
                AppLoggers.GetPathLogger().Error("访问错误: " + ex.Message, ex);
            }
        }
    }
}
