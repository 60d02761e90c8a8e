using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The static fields that BIdea's static constructor (BIdea.StaticInit) fills and no piece declares.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>The columns of the idea export.</summary>
        public static List<SqlColumn> mExportColumn;
        /// <summary>The platform idea columns an update compares.</summary>
        public static List<SqlColumn> mUpdateColumn;
        /// <summary>The parent (group) columns with the idea links.</summary>
        public static List<SqlColumn> mParentColumn;
        /// <summary>The short idea column set (ids, tag, status, texts).</summary>
        public static List<SqlColumn> mSimpleColumn;

        // Declared in BIdea.cs in the first commit; they stand here so that the static constructor
        // (BIdea.StaticInit) and the client (CopyManager, IdeaControl) have them while BIdea.cs is out.
        /// <summary>
        /// 表示所有列用于链接
        /// </summary>
        public static List<SqlColumn> mAllColumn;

        /// <summary>
        /// 仅前端要显示的列
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayColumn;

        public static List<SqlColumn> mCopyColumn;

        // Texts from the hidden string table (BIdea.StaticInit).
        private static string mText1;
        private static string mText2;
        private static string mText3;
        private static string mText4;
        private static string mText5;
        private static string mText6;
    }
}
