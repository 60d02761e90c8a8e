/*
 * Creates the error and info loggers once, in the static constructor, before either is first used.
 * Both use the same first argument and differ only in the second.
 */
using log4net;

namespace Prilarix.QianChuan.Client.Helpers.Log
{
    class Logs
    {
        internal static ILog ErrorLog;
        internal static ILog InfoLog;
        static Logs()
        {
            ErrorLog = Prilarix.Common.MyLogBase.GetILog(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(126), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(168));
            InfoLog = Prilarix.Common.MyLogBase.GetILog(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(126), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(184));
        }
    }
}
