using Prilarix.Data.V3;
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 执行SQL结果事件
    /// </summary>
    public delegate void DbDataReaderEvent(DbDataReader dataReader);

    /// <summary>
    /// 打开数据库链接委托
    /// </summary>
    public delegate void DbConnectionOpenEvent(DbConnection conn);
    /// <summary>
    /// 执行完SQL命令事件
    /// </summary>
    public delegate void CommandExecutedEvent(CommandMethod method, Table table, int row);
    /// <summary>
    /// 获取数据库设置信息
    /// </summary>
    public delegate DBSetting GetSettingEvent(string name);
}
