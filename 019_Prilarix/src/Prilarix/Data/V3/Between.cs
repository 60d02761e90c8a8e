namespace Prilarix.Data.V3
{
    /// <summary>
    /// A range for a BETWEEN condition: column == new Between(a, b). Value renders it through
    /// GetText, and Parameter writes the column name before it. Written from its callers.
    /// </summary>
    public class Between
    {
        public Between(Value start, Value end)
        {
            Start = start;
            End = end;
        }

        public Value Start { get; }

        public Value End { get; }

        public string GetText() => " BETWEEN " + Start + " AND " + End;

        public static implicit operator Value(Between value) => new Value(value);
    }
}
