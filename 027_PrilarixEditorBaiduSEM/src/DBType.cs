namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// The store the batch trees read an account's plans and groups from
    /// (DBKeyHelper.GetTableIndex(DBType.SolneTix, accID), 028 Controls/Modules/BatchTreeHelper).
    /// </summary>
    public static class DBType
    {
        // The editor's own account store: the platform number its other reads pass, 0 (a choice).
        public const int SolneTix = 0;
    }
}
