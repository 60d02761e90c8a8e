using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The columns an update takes after it is made (command.Columns.Add(column); command.Datas.Add(value),
    /// 029 BIdea): Add on a command's column array keeps the column beside that array, and the value that
    /// follows sets it in the update's row, handing on to column == value as Update(params Parameter[]) takes it.
    /// </summary>
    public static class CommandColumnsExtensions
    {
        internal static readonly ConditionalWeakTable<SqlColumn[], Queue<SqlColumn>> Pending = new ConditionalWeakTable<SqlColumn[], Queue<SqlColumn>>();

        public static void Add(this SqlColumn[] columns, SqlColumn column) => Pending.GetOrCreateValue(columns).Enqueue(column);
    }

    public class CommandDatas
    {
        private readonly Command command;

        internal CommandDatas(Command command) { this.command = command; }

        public void Add(object value)
        {
            SqlColumn column = CommandColumnsExtensions.Pending.GetOrCreateValue(command.Columns).Dequeue();
            Parameter set = column.Column == (value is Value given ? given : new Value(value));
            Parameters[] rows = command.Parameters ?? new Parameters[0];
            Parameter[] first = rows.Length > 0 ? rows[0].ToArray() : new Parameter[0];
            command.Parameters = new[] { new Parameters(first.Concat(new[] { set }).ToArray()) }.Concat(rows.Skip(1)).ToArray();
        }
    }
}
