using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // The static fields that BSEMSeniorCardSubChain.ColumnSets's static constructor sets and that no built piece
    // declares (BSEMSeniorCardSubChain.cs, out, declares three of them with another version's columns:
    // ParentState, PauseReason, HuiChuanCreativeId, EditorPlanHuiChuan, which no table has).
    // DisplayColumn and mCopyColumn are public: 033's SEMSeniorCardSubChainControl reads them.
    public partial class BSEMSeniorCardSubChain
    {
        private static List<SqlColumn> BaseColumns;
        private static List<SqlColumn> DetailColumns;
        private static List<SqlColumn> CommonColumns;
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> DefaultColumns;
        private static List<SqlColumn> ColumnsReportDetails;
        private static SqlColumn[] ColumnArray;
        private static string ExecuteMessage;
        private static string ReportMessage;
        private static string DefaultText;
        private static string CommandName;
        private static string SeparatorText;
        private static string ExecuteTag;
        public static Dictionary<string, SqlColumn> DisplayColumn;
        private static Dictionary<string, SqlColumn> ExportColumn;
    }
}
