using System.Collections.Generic;
using System.Runtime.Caching;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        static List<SqlColumn> BaseSourceColumns;
        static List<SqlColumn> RestoreColumns;
        public static List<SqlColumn> mCopyColumn;

        public static List<SqlColumn> mCopyWriteColumn;
        public static List<SqlColumn> mAllSource;
        static List<SqlColumn> defaultColumns;
        static List<string> sourceNames;
        static List<string> targetNames;
        static List<SqlColumn> DefaultColumns;
        static MemoryCache memoryCache;
        static string connectionTag;
        static string progressLock;
        static string CommandTagPrimary;
        static string CommandTagSecondary;
        static string tableSuffix;
        static string fieldPrefix;
        static string CommandLockKey;
        static string ProgressLock;
        static List<SqlColumn> CompareColumns;
        static List<SqlColumn> extraColumns;
        static List<Column> CommonValueColumns;
        /// <summary>
        /// Keys match case-insensitively, so a display key differing only in case maps to the same
        /// column.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;

        /// <summary>
        /// Order here sets the column order of report details. New columns should go in the
        /// matching group.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails;

        /// <summary>
        /// Keys come from nameof on PlanReportModel properties. Renaming a property renames its
        /// export key, and the key must still match the exported field.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn;
        static SqlColumn[] columnArray;
    }
}
