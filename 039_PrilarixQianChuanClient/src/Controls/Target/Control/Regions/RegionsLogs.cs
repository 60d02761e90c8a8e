// Written for the region pickers (RegionsProvince, RegionsCounty), which log through a bare
// LoggerProvider.Logger with message texts from a Lang table (Lang.Base_Exception,
// Lang.RegionsCounty_InputRegion) that no part holds; inside this namespace those names otherwise
// find the control library's Lang. The logger is LoggerHelper's, as LogHelper's is; the table is
// absent, so each text answers its own key as a placeholder.
using log4net;

namespace Prilarix.QianChuan.Client.Controls.Target.Control.Regions
{
    internal static class LoggerProvider
    {
        internal static ILog Logger => LogHelper.Log;
    }

    internal static class Lang
    {
        internal const string Base_Exception = nameof(Base_Exception);
        internal const string RegionsCounty_InputRegion = nameof(RegionsCounty_InputRegion);
    }
}
