using System.Collections.Generic;
using System.Runtime.Caching;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The static fields of BPlan: the column lists, caches and lock/label strings that the static
    /// constructor in BPlan.14.cs fills. The pieces of the class and the client read them under these
    /// names; the client reads the public ones (DisplayColumn, mCopyColumn, mCopyWriteColumn,
    /// ColumnsReportDetails, ExportColumn).
    /// </summary>
    public partial class BPlan
    {
        private static List<SqlColumn> BaseSourceColumns;
        private static List<SqlColumn> RestoreColumns;

        /// <summary>
        /// 创建复制 编辑信息字段
        /// </summary>
        public static List<SqlColumn> mCopyColumn;

        /// <summary>
        /// 复制写入字段
        /// </summary>
        public static List<SqlColumn> mCopyWriteColumn;

        /// <summary>
        /// 显示所有数据 列源
        /// </summary>
        public static List<SqlColumn> mAllSource;

        private static List<SqlColumn> defaultColumns;
        private static List<string> sourceNames;
        private static List<string> targetNames;
        private static List<SqlColumn> DefaultColumns;

        private static MemoryCache memoryCache;

        // Lock objects and progress labels, read from the string table in the static constructor.
        private static string connectionTag;
        private static string progressLock;
        private static string CommandTagPrimary;
        private static string CommandTagSecondary;
        private static string tableSuffix;
        private static string fieldPrefix;
        private static string CommandLockKey;
        private static string ProgressLock;

        private static List<SqlColumn> CompareColumns;
        private static List<Column> CommonValueColumns;

        /// <summary>
        /// 所有显示列
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn;

        public static List<SqlColumn> ColumnsReportDetails;

        public static Dictionary<string, SqlColumn> ExportColumn;
    }
}
