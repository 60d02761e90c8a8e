/*
 * Exposes the database operations across a remoting boundary: deriving from MarshalByRefObject
 * lets callers in another application domain hold a proxy and invoke these methods on the object
 * where it lives. Each method only forwards to Operation, some under a different name, such as
 * GetDBVersion calling Operation.GetVersion, and adds no handling of its own, so exceptions travel
 * back to the caller, where OperationClient catches them.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    [System.Serializable]
    public class Remote : System.MarshalByRefObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPath()
        {
            // Reads the connection of the default setting; a missing delegate or a missing setting
            // yields null rather than an exception.
            return Config.DefaultSetting?.Invoke("")?.Connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBSetting GetSetting(string dbName)
        {

            return Operation.GetSetting(dbName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncExecuteNonQuery(DBIndex index, string sqlText)
        {

            Operation.AsyncExecuteNonQuery(index, sqlText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts)
        {

            // The params array is forwarded as-is, so a null or empty array reaches Operation
            // unchanged.
            return Operation.ExecuteNonQuery(index, sqlTexts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReader ExecuteDataReader(DBIndex index, string sqlText)
        {

            return Operation.ExecuteDataReader(index, sqlText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalar(DBIndex index, string sqlText)
        {

            return Operation.ExecuteScalar(index, sqlText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ConnectionClose(DBIndex index)
        {

            return Operation.ConnectionClose(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDBVersion(DBIndex index)
        {

            return Operation.GetVersion(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetDBVersion(DBIndex index, int version)
        {
            return Operation.SetDBVersion(index, version);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<MColumn> GetColumns(DBIndex index, string tablename)
        {

            return Operation.GetColumns(index, tablename);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<MTableIndex> GetTableIndexs(DBIndex index, string tablename)
        {

            return Operation.GetTableIndexs(index, tablename);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenConnNew(DBIndex index, string aPath)
        {

            Operation.OpenConnByPath(index, aPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalarWithNewConn(DBIndex index, string sqlText)
        {
            return Operation.ExecuteScalarWithNewConn(index, sqlText);
        }
    }



}
