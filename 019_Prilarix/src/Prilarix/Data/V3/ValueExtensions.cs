namespace Prilarix.Data.V3
{
    /// <summary>
    /// A number as a SQL literal column, as the query code writes it: 0.ToValue() in a select list,
    /// auth.AccountId.ToValue().As("accountId"), 100.ToValue() in an expression, and
    /// ids.Select(o =&gt; o.ToValue()).ToArray() as an IN list (see Column == SqlColumn[]). The same as
    /// ((Value)n).ToValue().
    /// </summary>
    public static class ValueExtensions
    {
        public static SqlColumn ToValue(this int value) => Column.ToValue(value);

        public static SqlColumn ToValue(this long value) => Column.ToValue(value);
    }
}
