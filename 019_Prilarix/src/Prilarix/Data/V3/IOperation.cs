/*
 * Declares the calls that run SQL against the database a DBIndex selects: non-query, reader and
 * scalar execution, closing the connection, getting and setting a schema version, and listing a
 * table's columns and indexes.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 定义数据库操作，用于操作数据库
    /// </summary>
    public interface IOperation
    {
        DBSetting GetSetting(string dbName);
        /// <summary>
        /// Takes one or more SQL texts through params and returns a single int for the whole call.
        /// </summary>
        int ExecuteNonQuery(DBIndex index, params string[] sqlTexts);
        void AsyncExecuteNonQuery(DBIndex index, string sqltext);
        DataReader ExecuteDataReader(DBIndex index, string sqlText);
        object ExecuteScalar(DBIndex index, string sqlCommand);

        bool ConnectionClose(DBIndex index);

        int GetVersion(DBIndex index);
        int SetVersion(DBIndex index, int version);
        List<MTableIndex> GetTableIndexs(DBIndex index, string tablename);
        List<MColumn> GetColumns(DBIndex index, string tablename);

        /// <summary>
        /// 为一个判断存在性的命令使用一个新的分离的连接
        /// </summary>
        /// <param name="index">要测试的数据库索引</param>
        /// <returns>判断结果</returns>
        object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand);
        /// <summary>
        /// Opens a new connection for the index, with a path given as well.
        /// </summary>
        void OpenNewConn(DBIndex index, string aPath);
    }
}
