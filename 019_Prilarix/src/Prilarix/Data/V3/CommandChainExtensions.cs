namespace Prilarix.Data.V3
{
    /// <summary>
    /// The chained GROUP BY forms the Bll and DataMethods callers use (Table.Select(...).Group(a, b)
    /// and .GroupBy(a, b)): they set the command's Group and return the command. An extension,
    /// because Command's property Group takes the name of an instance method.
    /// </summary>
    public static class CommandChainExtensions
    {
        public static Command Group(this Command command, params Column[] columns)
        {
            command.Group = new GroupBy(columns);
            return command;
        }

        public static Command GroupBy(this Command command, params Column[] columns) => command.Group(columns);
    }
}
