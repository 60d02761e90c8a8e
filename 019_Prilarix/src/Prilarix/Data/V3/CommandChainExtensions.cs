using System.Linq;
namespace Prilarix.Data.V3
{
    /// <summary>
    /// The chained forms the Bll and DataMethods callers use (Table.Select(...).Group(a, b),
    /// .GroupBy(a, b), .WhereBuilder(w), .Limit(n), .Top(n)): they set the command's Group, where or
    /// Limit and return the command. Extensions, because Command's properties Group, WhereBuilder and
    /// Limit take the names of instance methods.
    /// </summary>
    public static class CommandChainExtensions
    {
        public static Command Group(this Command command, params Column[] columns)
        {
            command.Group = new GroupBy(columns);
            return command;
        }

        public static Command GroupBy(this Command command, params Column[] columns) => command.Group(columns);

        /// <summary> .WhereBuilder(condition), as 032's Bll writes it: Where. </summary>
        public static Command WhereBuilder(this Command command, WhereBuilder where) => command.Where(where);

        /// <summary> .Where(column, value) (029 BCrownStyle's word edits): the rows whose column holds the value. </summary>
        public static Command Where(this Command command, Column column, long value) => command.Where(column == value);

        /// <summary> update.SetParameter(parameters) (029 BCrownStyle.WordEditCommon): the update also sets these. </summary>
        public static Command SetParameter(this Command command, ParameterArray parameters)
        {
            command.Parameters = new[] { new Parameters(command.SqlParameters.Concat(parameters).ToArray()) };
            return command;
        }

        /// <summary>
        /// command.Parameter(column, value[, ignoreNull]) (029 BCrownStyle's delete and move): the command's row also sets
        /// the column, as ParameterArray.Add does.
        /// </summary>
        public static Command Parameter(this Command command, Column column, object value, bool ignoreNull = false)
        {
            var row = new ParameterArray();
            row.Add(column, value, ignoreNull);
            return command.SetParameter(row);
        }

        /// <summary> .Limit(n) and .Top(n): the command's Limit of the first n rows. </summary>
        public static Command Limit(this Command command, int length)
        {
            command.Limit = new Limit(length);
            return command;
        }

        public static Command Top(this Command command, int length) => command.Limit(length);

        /// <summary> .Column(a, b): the command's select list with these columns after it (027 BPlan). </summary>
        public static Command Column(this Command command, params SqlColumn[] columns)
        {
            command.Columns = command.Columns.Concat(columns).ToArray();
            return command;
        }

        /// <summary>
        /// .Set(rows): an update's row takes these columns too (027 BGroup clears KeepUUID with the
        /// local status); a command with no row yet gets them as its row.
        /// </summary>
        public static Command Set(this Command command, params Parameters[] rows)
        {
            var added = rows.SelectMany(r => r).ToArray();
            if (added.Length == 0) return command;
            var current = command.Parameters ?? new Parameters[0];
            command.Parameters = current.Length == 0 ? new[] { new Parameters(added) }
                : current.Select(r => new Parameters(r.Concat(added).ToArray())).ToArray();
            return command;
        }
    }
}
