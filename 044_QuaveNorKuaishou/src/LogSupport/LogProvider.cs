using System.Reflection;
using log4net;

namespace LogSupport
{
    #region Logger
    /// <summary>
    /// Logger的控制器
    /// </summary>
    internal class LogProvider
    {
        /// <summary>
        /// Logger
        /// </summary>
        internal static ILog Logger = Prilarix.Common.MyLogBase.GetILog(MethodBase.GetCurrentMethod().DeclaringType.FullName, "");
    }
    #endregion
}
