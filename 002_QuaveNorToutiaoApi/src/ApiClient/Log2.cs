using log4net;

namespace Diagnostics
{
    /// <summary>
    /// The Toutiao API client's logger.
    /// </summary>
    internal class Log2
    {
        internal static readonly ILog Logger = LogManager.GetLogger("ToutiaoLogger");
    }
}
