using log4net;

namespace Prilarix.QianChuan.Client
{
    /// <summary>
    /// The service lookup the left tree asks for its logger (Ioc.GetLog()); it hands out the client's
    /// one logger, as LogHelper does.
    /// </summary>
    internal static class Ioc
    {
        internal static ILog GetLog()
        {
            return LogHelper.Log;
        }
    }
}
