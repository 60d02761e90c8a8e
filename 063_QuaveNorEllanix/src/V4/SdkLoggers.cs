using log4net;
using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// Logger of the V4 SDK's configuration classes (MReportConfig), created on first use and shared.
    /// </summary>
    internal static class mlog4netSdkV4
    {
        private static ILog _log;

        internal static ILog Get()
        {
            return _log ?? (_log = MyLogBase.GetILog(typeof(mlog4netSdkV4).FullName, ""));
        }
    }

    /// <summary>
    /// Logger of the V4 report requests, one shared instance created on first use.
    /// </summary>
    internal class V3Logger
    {
        internal static readonly V3Logger LogerInstance = new V3Logger();

        private ILog _log;

        internal ILog GetLogger()
        {
            return _log ?? (_log = MyLogBase.GetILog(typeof(V3Logger).FullName, ""));
        }
    }
}
