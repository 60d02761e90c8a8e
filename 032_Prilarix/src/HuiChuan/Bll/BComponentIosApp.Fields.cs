using System.Collections.Generic;

using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The family's static fields, moved word for word from BComponentIosApp.cs (which stays out),
    /// so that the pieces that set and read them build.
    /// </summary>
    public partial class BComponentIosApp
    {
        #region 定义查询列 + static readonly Dictionary<string, SqlColumn> DisplayColumn
        private static List<SqlColumn> SelectColumns;
        private static List<SqlColumn> PasteColumns;
        private static List<SqlColumn> EditColumns;
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> BaseColumns;
        private static string ListLockKey;
        private static string ProgressLock;
        private static string ReportTitle;
        private static string ExportTitle;
        private static string DefaultStatus;
        private static string DefaultLocalStatus;
        private static string LocalStatusKey;
        private static SqlColumn[] ColumnArray;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;
        public static readonly Dictionary<string, SqlColumn> ExportColumn;

        #endregion
    }
}
