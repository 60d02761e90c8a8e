/*
 * Exposes two static log4net loggers, both built through MyLogBase.GetILog with the same first
 * argument.
 */
using Diagnostics;
using System.Windows;
using log4net;
using Prilarix.Common;
using System.Windows.Threading;

namespace Diagnostics
{
    internal class AppLoggers
    {
        /// <summary>
        /// Both fields are non-readonly, so other code could replace either logger.
        /// </summary>
        internal static ILog PrimaryLog = MyLogBase.GetILog("Login-V4", "Login控件初始化");

        internal static ILog SecondaryLog = MyLogBase.GetILog("Login-V4", "Login-V4->在线检查");
    }
}
