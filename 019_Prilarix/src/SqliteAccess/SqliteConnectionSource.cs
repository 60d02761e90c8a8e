/*
 * Keeps one lazily created SQLite connection and lends it to callers through a callback.
 * InvokeWithConnection opens or recreates it under one lock, then runs the caller's delegate;
 * Disconnect disposes it under another and clears the field. Failures are logged and returned as
 * false instead of thrown.
 */
using System;
using System.Data;
using App.Logging;

namespace SqliteAccess
{
    /// <summary> SQLite 数据库连接
    /// </summary>
    internal class SqliteConnectionSource
    {
        /// <summary>
        /// Used by Disconnect; separate from openLock and visible to the rest of the assembly.
        /// </summary>
        internal readonly object closeLock;
        private readonly object openLock;
        private readonly Prilarix.Data.V3.DBIndex dbIndex;
        private readonly string connectionString;

        /// <summary>
        /// Null before the first InvokeWithConnection and after Disconnect.
        /// </summary>
        private System.Data.Common.DbConnection connection;

        /// <summary> 构造函数
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="connectionString"></param>
        internal SqliteConnectionSource(Prilarix.Data.V3.DBIndex dbIndex, string connectionString)
        {
            closeLock = new object();
            openLock = new object();
            this.dbIndex = dbIndex;
            this.connectionString = connectionString;
        }

        /// <summary> 打开
        /// </summary>
        /// <param name="open"></param>
        /// <returns></returns>
        public bool InvokeWithConnection(Prilarix.Data.V3.DbConnectionOpenEvent open)
        {
            lock (openLock)
            {
                try
                {
                    if (connection == null)
                    {
                        connection = new System.Data.SQLite.SQLiteConnection(connectionString);
                    }
                    // Only Closed and Broken are handled; an Open connection, or one in any other
                    // state, is reused. Example: on the first call the field is null, the new
                    // connection is Closed, so it is replaced by a fresh one that is opened.
                    switch (connection.State)
                    {
                        case ConnectionState.Closed:
                            connection = new System.Data.SQLite.SQLiteConnection(connectionString);
                            connection.Open();
                            break;
                        case ConnectionState.Broken:
                            // A Broken connection is closed before being replaced.
                            connection.Close();
                            connection = new System.Data.SQLite.SQLiteConnection(connectionString);
                            connection.Open();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    AppLoggers.GetPathLogger().Error("数据库连接失败：", ex);
                    // The delegate is not called when the connection could not be opened.
                    return false;
                }
            }

            // The delegate runs after openLock is released.
            try
            {
                open(connection);
            }
            catch (Exception ex)
            {
                AppLoggers.GetPathLogger().Error("数据库操作异常：", ex);
                return false;
            }
            return true;
        }

        /// <summary> 关闭
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            lock (closeLock)
            {
                // Returns true when nothing is held, so repeated calls succeed.
                if (connection == null) return true;

                connection?.Dispose();
                connection = null;
            }
            return true;
        }
    }
}
