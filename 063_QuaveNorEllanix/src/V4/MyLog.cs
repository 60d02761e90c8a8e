/*
 * Creates the module's log4net logger named Ellanix4x through MyLogBase on first access and reuses
 * it afterwards.
 */
using log4net;
using System.Runtime.CompilerServices;

using Prilarix.Common;

// 通用日志记录模块

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 日志系统
    /// </summary>
    internal class MyLog
    {
        static ILog _log;

        /// <summary>
        /// 静态静态日志类
        /// </summary>
        internal static log4net.ILog Log
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _log ?? (_log = MyLogBase.GetILog("Ellanix4x", ""));
            }
        }
    }
}
