// The column wrapper and the keyed update that 029's crown list word edits call (new XColumn(column),
// command.SetWhere(column, id)) and that no file held: written from those callers on the built Data.V3
// Command and Column.
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> A table column as the word edits name it in an update's condition. </summary>
    public class XColumn
    {
        public XColumn(Column aColumn) { Column = aColumn; }

        public Column Column { get; }
    }

    internal static class XColumnCommandExtensions
    {
        /// <summary> Narrows the command to the row whose column holds the value. </summary>
        internal static void SetWhere(this Command aCommand, XColumn aColumn, long aValue) => aCommand.WhereBuilder = aColumn.Column == aValue;
    }
}
