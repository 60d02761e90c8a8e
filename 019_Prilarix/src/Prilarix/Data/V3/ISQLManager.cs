/*
 * Declares what each database dialect must supply: connection handling per DBIndex, getting and
 * setting the version, table and view creation, schema reads, and the SQL text for each statement
 * kind built from a Command. The insert and update text builders also take an ignoreNullValue
 * flag.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 定义操作不同数据库语句差异
    /// </summary>
    public interface ISQLManager
    {
        /// <summary>
        /// 打开/创建数据库链接
        /// </summary>
        bool OpenConnection(DBIndex dbIndex, ExecuteType executeType, DbConnectionOpenEvent action);
        /// <summary>
        /// 备份或创建并打开一个数据库文件
        /// </summary>
        /// <param name="dbIndex">当前打开的数据库</param>
        /// <param name="path">执行备份的地址</param>
        bool OpenNewConnection(DBIndex dbIndex, string path);
        /// <summary>
        /// 关闭链接
        /// </summary>
        bool CloseConnection(DBIndex dbIndex);
        /// <summary>
        /// 获取数据库版本
        /// </summary>
        int GetVersion(DBIndex dbIndex);
        /// <summary>
        /// 设置数据库版本
        /// </summary>
        int SetVersion(DBIndex dbIndex, int version);
        /// <summary>
        /// 初始化表数据，若表不存在则创建表
        /// </summary>
        bool InitTable(DBIndex dbIndex, Table table);
        /// <summary>
        /// 删除表
        /// </summary>
        bool DropTable(DBIndex dbIndex, Table table);
        /// <summary>
        /// 创建视图
        /// </summary>
        bool CreateView(DBIndex dbIndex, View view);
        /// <summary>
        /// 查询表字段信息
        /// </summary>
        List<MColumn> GetColumns(DBIndex dbIndex, string tablename);
        /// <summary>
        /// 查询表所有索引名
        /// </summary>
        List<MTableIndex> GetTableIndexs(DBIndex dbIndex, string tablename);

        /// <summary>
        /// Renders a Limit as text for this dialect, since databases word row limits differently.
        /// </summary>
        string GetText_Limit(Limit limit);
        /// <summary>
        /// 获取数据类型的文本
        /// </summary>
        /// <remarks>部分数据类型要处理</remarks>
        string GetText_DataType(DataType sqlType);
        /// <summary>
        /// Gives the type name written inside CAST(field AS type) for each CastType member (String,
        /// Float, Int).
        /// </summary>
        string GetText_SqlFunction_CastType(CastType castType);

        /// <summary>
        /// Builds the text for one of three select forms from the Command, for the given database:
        /// rows, a row count, or an index query.
        /// </summary>
        string GetText_Select(DBIndex dbIndex, Command command);
        string GetText_Select_Count(DBIndex dbIndex, Command command);
        string GetText_Select_Indexs(DBIndex dbIndex, Command command);

        /// <summary>
        /// 获取Insert Into Values语句
        /// </summary>
        string GetText_Insert(DBIndex dbIndex, Command command, bool ignoreNullValue);
        /// <summary>
        /// Duplicate-handling variants of GetText_Insert (ignore, replace, update), plus
        /// insert-from-select, all with the same parameters.
        /// </summary>
        string GetText_InsertIgnore(DBIndex dbIndex, Command command, bool ignoreNullValue);
        string GetText_InsertReplace(DBIndex dbIndex, Command command, bool ignoreNullValue);
        string GetText_InsertUpdate(DBIndex dbIndex, Command command, bool ignoreNullValue);
        string GetText_InsertSelect(DBIndex dbIndex, Command command, bool ignoreNullValue);
        string GetText_Update(DBIndex dbIndex, Command command, bool ignoreNullValue);
        string GetText_Delete(DBIndex dbIndex, Command command);
        /// <summary>
        /// Takes only a Table, with no DBIndex, to build the text that reads back the last inserted
        /// id.
        /// </summary>
        string GetText_LastInsertId(Table table);
        /// <summary>
        /// Overloads OpenNewConnection: it takes a callback that receives the opened DbConnection
        /// instead of a path.
        /// </summary>
        bool OpenNewConnection(DBIndex dbIndex, DbConnectionOpenEvent action);
    }
}
