namespace Prilarix.Data.V3
{
    /// <summary>
    /// Settings of the data layer's SQL text. DB_QUERYDATE is the format a DateTime value is
    /// written in (Value), the text form SQLite and MySQL compare dates in. Written from its
    /// caller in Data.cs.
    /// </summary>
    public static class ENVIRONMENT
    {
        public const string DB_QUERYDATE = "yyyy-MM-dd HH:mm:ss";
    }
}
