/*
 * Creates one log4net logger on first use and caches it for ApiUtil.
 */
using log4net;

namespace QuaveNor.Tencent
{
    internal class MLog
    {
        static ILog iLog;
        internal static ILog MyiLog { get { return iLog ?? (iLog = Prilarix.Common.MyLogBase.GetILog("Prilarix.Tencent.Log.Sdk", "")); } }
    }
}
