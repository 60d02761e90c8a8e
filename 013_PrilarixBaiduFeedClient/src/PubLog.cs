namespace Prilarix.Baidu.Feed.Client
{
    using log4net;

    /// <summary>
    /// Written from its caller (013 ModuleSetTags, which logs through PubLog.log): the client's
    /// logger (Client.Log).
    /// </summary>
    internal static class PubLog
    {
        internal static ILog log => Log.Create();
    }
}
