using System.Collections.Generic;

using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The family's static fields, moved word for word from BComponentGoodsCard.cs (which stays out
    /// on its older SQL API), so that the pieces that set and read them build.
    /// </summary>
    public partial class BComponentGoodsCard
    {
        private static List<SqlColumn> SelectColumns;
        private static List<SqlColumn> ReportColumns;
        private static List<SqlColumn> ImportColumns;
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> BaseColumns;
        private static string CopyTitleText;
        private static string ProgressLock;
        private static string ImportHeaderText;
        private static string ExportHeaderText;
        private static string ExtraText;
        private static string ReAddLockText;
        private static string EditLockText;
        private static string WordEditLockText;
        private static SqlColumn[] ColumnArray;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;
        public static readonly Dictionary<string, SqlColumn> ExportColumn;
    }
}
