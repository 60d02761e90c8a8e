namespace Prilarix.Data.V3
{
    /// <summary>
    /// 当前操作类型
    /// </summary>
    public enum SqlType
    {
        /// <summary>
        /// sqlite
        /// </summary>
        Sqlite,
        /// <summary>
        /// Each database kind has its own ISQLManager that renders these command texts.
        /// </summary>
        SqlServer,
        MySql,
        // 028 MainWindow (GetDBSettingV3): the same sqlite.
        SQLite = Sqlite,
    }
}
