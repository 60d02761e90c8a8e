// Tracert of the Sogou SEM client, written from its callers (ControlHelper, CommonFilterHelper,
// ImageFilterHelper: Tracert.Log4.Error(message, exception)): the log4net logger those helpers write to.
using log4net;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    internal static class Tracert
    {
        internal static readonly ILog Log4 = LogManager.GetLogger(typeof(Tracert));
    }
}
