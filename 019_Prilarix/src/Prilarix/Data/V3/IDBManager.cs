/*
 * Declares a database manager contract in which each connection, version and schema operation is
 * addressed by a DBIndex, and the remaining members only build SQL text fragments.
 */
using Prilarix.Data.V3.Enum;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    public interface IDBManager
    {
        bool OpenDbConnection(DBIndex dbIndex, ExecuteType executeType, DbConnectionOpenEvent action);
        bool DbConnectionClose(DBIndex index);
        int GetVersion(DBIndex dbIndex);
        int SetVersion(DBIndex dbIndex, int version);
        /// <summary>
        /// dbVersions maps each int key to the array of tables listed under that key.
        /// </summary>
        bool DataBaseInit(DBIndex dbIndex, Dictionary<int, Table[]> dbVersions);
        bool TableInit(DBIndex dbIndex, Table table);
        bool CreateView(DBIndex dbIndex, View view);
        bool TableDelete(DBIndex dbIndex, Table table);
        List<MColumn> GetColumns(DBIndex dbIndex, string tablename);
        List<MTableIndex> GetTableIndexs(DBIndex dbIndex, string tablename);
        /// <summary>
        /// None of the text builders from here down takes a DBIndex, so they receive no database
        /// selection.
        /// </summary>
        string GetLimitText(Limit limit);
        string GetGroupByText(Column[] columns, ColumnNameStyle columnNameStyle);
        string GetTypeText(DataType sqlType);
        string GetSqlColumnText(SqlColumn columnItem, ColumnNameStyle columnNameStyle, bool asName);
        string GetInsertAutoRowId(Table table);
    }
}
