// The client's log under the name its controls read it by (StaticLog.DBLog in ModuleBid and
// ModuleDescriptSet): the client's LogHelper logger.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client
{
    public static class StaticLog
    {
        public static ILog DBLog => LogHelper.Log;
    }
}
