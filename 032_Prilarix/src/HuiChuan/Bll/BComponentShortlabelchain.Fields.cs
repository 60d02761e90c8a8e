using System.Collections.Generic;

using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The family's static fields, moved word for word from BComponentShortlabelchain.cs (which stays out),
    /// so that the pieces that set and read them build.
    /// </summary>
    public partial class BComponentShortlabelchain
    {
        private static List<SqlColumn> SelectColumns;
        private static List<SqlColumn> EditColumns;
        private static List<SqlColumn> DeleteColumns;
        private static List<SqlColumn> FixedColumns;
        private static string PauseDescText;
        private static string ProgressLock;
        private static string CopyHeaderText;
        private static string CopyRowSeparator;
        private static string CopyNullText;
        private static string ZeroValueText;
        private static string DefaultValueText;
        private static SqlColumn[] CachedColumnArray;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;
        public static readonly Dictionary<string, SqlColumn> ExportColumn;
        public static List<SqlColumn> mCopyColumn;
    }
}
