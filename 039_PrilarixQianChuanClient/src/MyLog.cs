// Written for the QianChuan client (IpcBootstrapper, HostNotifier, StringHelper, RegionsManager call
// MyLog.Logger.Error): the client's error log, LogHelper's logger.
// In Prilarix.QianChuan.Client so that files of its sub-namespaces find it before Ellanix's MyLog.
using log4net;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client
{
	internal static class MyLog
	{
		internal static ILog Logger => LogHelper.Log;
	}
}
