namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Shared texts of the HuiChuan (Lanmenia) SDK. Written from its caller, AdapterAudience, which writes
    /// and reads the audience rule's start/end dates as integers such as 20240131 through this template
    /// (the form BasicAdapterHuichuan.ToSchedule reads the plan dates in).
    /// </summary>
    internal static class MyCommand
    {
        /// <summary>
        /// Date template of the integer dates: yyyyMMdd.
        /// </summary>
        internal const string Template0 = "yyyyMMdd";
    }
}
