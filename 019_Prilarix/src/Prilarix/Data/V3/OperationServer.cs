/*
 * Implements the database operation contract in-process: queries, scalars and writes go to one
 * SQLManager created in the constructor, while connection closing, version numbers and table
 * metadata go to a manager looked up on each call by the index's SQL type. When that lookup finds
 * no manager, the result is null and the method returns false, -1 or null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SqlGeneration;

namespace Prilarix.Data.V3
{
    public class OperationServer : IOperation
    {

        /// <summary>
        /// Created once by the constructor and shared by every call on this instance.
        /// </summary>
        private readonly SQLManager _sqlManager;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBSetting GetSetting(string dbName)
        {

            return Config.GetSetting(dbName); ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts)
        {
            // Null or empty input returns -1 without touching the database; one text runs as a
            // single statement and two or more run as a batch, e.g. [a] goes to ExecuteNonQuery
            // and [a, b] to ExecuteNonQueryBatch.
            if (sqlTexts == null || sqlTexts.Length == 0)
            {
                return -1;
            }
            if (sqlTexts.Length == 1)
            {
                return _sqlManager.ExecuteNonQuery(index, sqlTexts[0]);
            }
            return _sqlManager.ExecuteNonQueryBatch(index, sqlTexts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncExecuteNonQuery(DBIndex index, string sqltext)
        {

            // Queues the statement instead of running it, which is why no row count can be
            // returned.
            _sqlManager.EnqueueNonQuery(index, sqltext);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReader ExecuteDataReader(DBIndex index, string sqlText)
        {

            return _sqlManager.QueryTable(index, sqlText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalar(DBIndex index, string sqlCommand)
        {

            return _sqlManager.ExecuteScalar(index, sqlCommand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ConnectionClose(DBIndex index)
        {

            // Picks the manager for the index's database type; the ?. and ?? below turn a missing
            // manager into false.
            var o = SqlTextBuilder.ManagerFor(index.SQLType);
            return o?.CloseConnection(index) ?? false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVersion(DBIndex index)
        {

            var o = SqlTextBuilder.ManagerFor(index.SQLType);
            return o?.GetVersion(index) ?? -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetVersion(DBIndex index, int version)
        {

            var o = SqlTextBuilder.ManagerFor(index.SQLType);
            return o?.SetVersion(index, version) ?? -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MColumn> GetColumns(DBIndex index, string tablename)
        {

            var o = SqlTextBuilder.ManagerFor(index.SQLType);
            return o?.GetColumns(index, tablename);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename)
        {

            var o = SqlTextBuilder.ManagerFor(index.SQLType);
            return o?.GetTableIndexs(index, tablename);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenNewConn(DBIndex index, string aPath)
        {

            _sqlManager.ExecuteNonQueryNewConnection(index, aPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand)
        {

            return _sqlManager.ExecuteScalarNewConnection(index, sqlCommand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperationServer()
        {
            this._sqlManager = new SQLManager();
        }

    }
}
