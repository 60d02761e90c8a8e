/*
 * Exposes one shared log4net logger named "AppLog", which the task queues and tracking code use
 * for errors.
 */
using System.Runtime.CompilerServices;
using log4net;
using Prilarix.Common;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 程序日志
    /// </summary>
    internal class AppLog
    {
        internal static ILog Log = MyLogBase.GetILog("AppLog", "");
    }
}
