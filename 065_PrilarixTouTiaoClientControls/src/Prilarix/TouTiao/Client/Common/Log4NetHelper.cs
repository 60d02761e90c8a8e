namespace Prilarix.TouTiao.Client.Common.Log4NetHelper
{
    /// <summary>
    /// The log RegionsManager writes to (no part held it): hands on to the client's log.
    /// </summary>
    internal class Log4NetHelper
    {
        internal static log4net.ILog Instance => Prilarix.TouTiao.Log.Logger;
        // PlanControl reads the same log as log.
        internal static log4net.ILog log => Instance;
    }
}
