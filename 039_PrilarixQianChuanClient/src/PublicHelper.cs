// Written for the QianChuan client's audience picker (Controls/Target/Control/Audiences), which logs
// through a bare PublicHelper.Log; no part holds it for this client. It is LoggerHelper's logger, as
// LogHelper's is.
using log4net;

namespace Prilarix.QianChuan.Client
{
    internal static class PublicHelper
    {
        internal static ILog Log => LogHelper.Log;
    }
}
