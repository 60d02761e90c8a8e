namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Written from its callers (013 MConvGridItem): the conversion grid's column names, which are
    /// the names of the row properties they read, and the separator its list columns are joined with.
    /// </summary>
    internal static class Constants
    {
        internal const string SEMICOLON = ";";

        internal const string APP_TRANS_ID = "AppTransId";
        internal const string TRANS_NAME = "TransName";
        internal const string ACC_NAME = "AccName";
        internal const string TRANS_STATUS = "TransStatus";
        internal const string TRANS_TYPE = "TransTypes";
        internal const string APP_TYPE = "AppType";
        internal const string DEEP_TRANS_TYPES = "DeepTransTypes";
        internal const string TRANS_FROM = "TransFrom";

        // The name of ColumnConfigEnum's import column group: 013 ColumnSet/ColumnConfig shows it alone in import mode.
        internal const string Import = "Import";

        // A choice: the folder the group price popup writes its result file in.
        internal const string FtpModPath = "PriceSet";

        // A choice: ArticleCreateControl's failure text, the words the screens log for a failed load.
        internal const string LoadError = "加载失败";
    }
}
