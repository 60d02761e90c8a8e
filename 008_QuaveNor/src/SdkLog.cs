namespace QuaveNor
{
    /// <summary>
    /// The SDK's log under the name 013 AppCategory and AppName write to (QuaveNor.SdkLog.Log): the
    /// SDK's own LogHelper log.
    /// </summary>
    internal static class SdkLog
    {
        internal static log4net.ILog Log => LogHelper.Log;
    }
}
