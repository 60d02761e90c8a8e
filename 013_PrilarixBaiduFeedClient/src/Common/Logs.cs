namespace Prilarix.Baidu.Feed.Client.Common
{
    using log4net;

    /// <summary>
    /// Written from its caller (013 ColumnSet/ColumnConfig, which logs through Logs.Log): the
    /// client's shared error log.
    /// </summary>
    internal static class Logs
    {
        internal static readonly ILog Log = LogManager.GetLogger(typeof(Logs));
    }
}
