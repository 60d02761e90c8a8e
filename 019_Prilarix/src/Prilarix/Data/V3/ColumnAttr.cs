namespace Prilarix.Data.V3
{
    /// <summary>
    /// The attributes a column written with a SqlDbType carries (see the Column constructors);
    /// its callers name only None. Written from its callers.
    /// </summary>
    public enum ColumnAttr
    {
        None,
    }
}
