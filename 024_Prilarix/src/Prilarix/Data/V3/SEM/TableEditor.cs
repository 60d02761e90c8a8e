namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// An editor table seen by its Tag column: 030 UploadSaveManager casts the editor tables
    /// (Sem.CrownStyleEditor, ...) to it to reach their Tag. Written from that caller;
    /// the column is the table's own column of that name.
    /// </summary>
    public class TableEditor
    {
        private readonly Table table;
        private TableEditor(Table table) { this.table = table; }

        public Column Tag => table["Tag"];

        public static explicit operator TableEditor(Table table) => new TableEditor(table);
    }
}
