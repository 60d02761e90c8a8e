namespace Prilarix.Baidu.Feed.Client.Common
{
    using log4net;

    /// <summary>
    /// Written from its caller (013 ColumnSet/ColumnConfig, which logs through Logs.Log): the
    /// client's logger (Client.Log), under the name ColumnConfig uses.
    /// </summary>
    internal static class Logs
    {
        internal static ILog Log => Prilarix.Baidu.Feed.Client.Log.Create();
    }
}
