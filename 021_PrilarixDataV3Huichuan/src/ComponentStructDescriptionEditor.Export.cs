using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (032 HuiChuan/Bll/BComponentStructDescription, the export column list allColumns):
    /// ComponentID_Column is this table's ComponentID; the others are plain columns under the names that the
    /// caller's comments give, held by no table here.
    /// </summary>
    public partial class ComponentStructDescriptionEditor
    {
        private static readonly Column idColumn = new Column("ID");
        private static readonly Column pProjectIdColumn = new Column("PProjectID");
        private static readonly Column pNameColumn = new Column("PName");
        private static readonly Column pTypeColumn = new Column("PType");
        private static readonly Column pUserColumn = new Column("PUser");
        private static readonly Column pCountyColumn = new Column("PCounty");
        private static readonly Column pAreaColumn = new Column("PArea");

        public Column ComponentID_Column => ComponentID;

        public Column ID_Column => idColumn;

        public Column PProjectID_Column => pProjectIdColumn;

        public Column PName_Column => pNameColumn;

        public Column PType_Column => pTypeColumn;

        public Column PUser_Column => pUserColumn;

        public Column PCounty_Column => pCountyColumn;

        public Column PArea_Column => pAreaColumn;
    }
}
