namespace ServerTime
{
    /// <summary>
    /// Address of the time service that ServerTimeClock reads the server time from, written from
    /// its caller: the same service that ServerTime2.ServerTimeClock asks. A setting, so a run can
    /// point it elsewhere.
    /// </summary>
    internal static class AccessToken
    {
        internal static string GetTimeUrl = "http://api.timeserver.example/gettimestamp";
    }
}
