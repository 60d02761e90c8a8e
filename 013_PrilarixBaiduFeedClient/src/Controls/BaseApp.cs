namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Written from its caller (SelectMaterial logs its failures to BaseApp.Logger): the client's log.
    /// </summary>
    internal static class BaseApp
    {
        internal static log4net.ILog Logger => Log.Create();
    }
}
