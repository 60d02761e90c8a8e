using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The static fields that BIdea's static constructor (BIdea.6) fills and no piece declares.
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

        // Texts from the hidden string table (BIdea.6).
        private static string mText1;
        private static string mText2;
        private static string mText3;
        private static string mText4;
        private static string mText5;
        private static string mText6;
    }
}
