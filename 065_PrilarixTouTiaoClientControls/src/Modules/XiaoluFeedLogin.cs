namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The log ModuleFlowPackage writes to (no part held it): hands on to the client's log.
    /// </summary>
    internal static class XiaoluFeedLogin
    {
        internal static log4net.ILog nlog => Prilarix.TouTiao.Log.Logger;
    }
}
