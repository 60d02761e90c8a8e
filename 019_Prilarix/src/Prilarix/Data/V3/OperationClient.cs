/*
 * Implements the database operation contract on the calling side by forwarding each request to a
 * Remote object supplied at construction. Most calls go through ExecuteRemoingMethod, which runs
 * the forwarding lambda, logs any exception and hands back a per-method fallback: -1 for row
 * counts and versions, null for readers, scalars and metadata lists, and false for closing a
 * connection. GetSetting and OpenNewConn call the remote directly instead of going through the
 * wrapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using App.Logging;

namespace Prilarix.Data.V3
{
    public class OperationClient : IOperation
    {
        /// <summary>
        /// Parameterless delegate so each public method can pass its remote call to the shared
        /// wrapper as a lambda.
        /// </summary>
        private delegate T Invoker<T>();

        /// <summary>
        /// Runs o and returns its result; on failure it logs through the other logger with a
        /// message chosen by exception kind and returns defaultValue, so callers never see the
        /// exception. C# requires the ArgumentException and RemotingException handlers to precede
        /// the general Exception handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T ExecuteRemoingMethod<T>(Invoker<T> o, T defaultValue)
        {
            try
            {
                return o();
            }
            catch (ArgumentException ae)
            {
                AppLoggers.GetOtherLogger().Error(StringTable.StringTable.GetString(44), ae);
                return defaultValue;
            }
            catch (RemotingException ex)
            {
                AppLoggers.GetOtherLogger().Error(StringTable.StringTable.GetString(104), ex);
                return defaultValue;
            }
            catch (Exception e)
            {
                AppLoggers.GetOtherLogger().Error(StringTable.StringTable.GetString(164), e);
                return defaultValue;
            }
        }

        /// <summary>
        /// Target of every forwarded call; if it is null, a wrapped call throws inside the lambda,
        /// the general handler logs it and the fallback value is returned.
        /// </summary>
        private readonly Remote _remote;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperationClient(Remote remote)
        {

            this._remote = remote;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBSetting GetSetting(string dbName)
        {

            // The null-conditional makes a missing remote yield null rather than throwing.
            return _remote?.GetSetting(dbName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts)
        {

            // A single statement and a batch travel in the same array; any failure yields -1.
            return ExecuteRemoingMethod(() =>
            {
            return _remote.ExecuteNonQuery(index, sqlTexts);
            }, -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncExecuteNonQuery(DBIndex index, string sqltext)
        {

            ExecuteRemoingMethod(() =>
            {
                _remote.AsyncExecuteNonQuery(index, sqltext);
                // The constant true exists only to satisfy Invoker<T>; the result is discarded, so
                // a failed enqueue shows up only in the log.
                return true;
            }, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReader ExecuteDataReader(DBIndex index, string sqlText)
        {
                        return ExecuteRemoingMethod(() =>
            {
                return _remote.ExecuteDataReader(index, sqlText);
            }, null);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalar(DBIndex index, string sqltext)
        {
            return ExecuteRemoingMethod(() =>
            {
                return _remote.ExecuteScalar(index, sqltext);
            }, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ConnectionClose(DBIndex index)
        {
            return ExecuteRemoingMethod(() =>
            {
                return _remote.ConnectionClose(index);
            }, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVersion(DBIndex index)
        {
            return ExecuteRemoingMethod(() =>
            {
                // The client's GetVersion maps onto the remote's GetDBVersion name.
                return _remote.GetDBVersion(index);
            }, -1);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetVersion(DBIndex index, int version)
        {
            return ExecuteRemoingMethod(() =>
            {
                return _remote.SetDBVersion(index, version);
            }, -1);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MColumn> GetColumns(DBIndex index, string tablename)
        {

            return ExecuteRemoingMethod(() =>
            {
                return _remote.GetColumns(index, tablename);
            }, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename)
        {

            return ExecuteRemoingMethod(() =>
            {
                return _remote.GetTableIndexs(index, tablename);
            }, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenNewConn(DBIndex index, string aPath)
        {
            _remote.OpenConnNew(index, aPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand)
        {

            return ExecuteRemoingMethod(() =>
            {
                return _remote.ExecuteScalarWithNewConn(index, sqlCommand);
            }, null);
        }
    }
}
