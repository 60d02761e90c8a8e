namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// The date formats the Kuaishou unit requests write their times in, written from their one caller
    /// (AdapterGroup: begin_time/end_time of the create and update requests, which the platform takes as
    /// a plain date).
    /// </summary>
    internal static class DateTimeToString
    {
        internal const string SemiSimple = "yyyy-MM-dd";
    }
}
