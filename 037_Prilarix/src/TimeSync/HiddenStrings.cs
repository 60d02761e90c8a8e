// Hidden-string lookup and log holder of 037's server clock (TimeSync.ServerTime), written from
// their callers: the texts are kept in a table out of a reader's sight that is not part of these
// sources, so the lookup answers "#" and the number it was given; nothing is decoded here.
namespace p349rwC0fb9Ihy1QYB4
{
    internal static class kV6XPQCnj2DISlTgALK
    {
        internal static string BmsLJYMLxh(int aId) => "#" + aId;
    }
}

namespace MllVnOCtxWUITN3k3LW
{
    internal static class R7DQMFCjJrtAUwCYhlG
    {
        /// <summary>The error log (log4net), as the callers use it.</summary>
        internal static readonly log4net.ILog a6lM85WqNn = log4net.LogManager.GetLogger(typeof(R7DQMFCjJrtAUwCYhlG));
    }
}
