namespace Prilarix.Data.V3
{
    /// <summary>
    /// commands.ToArray().ExecuteNonQuery() as QuaveNor.DataMethods calls it: the commands run
    /// together through Operation.ExecuteNonQuery, on the index the first one was given.
    /// </summary>
    public static class CommandArrayExtensions
    {
        public static int ExecuteNonQuery(this Command[] commands) => Operation.ExecuteNonQuery(commands);
    }
}
