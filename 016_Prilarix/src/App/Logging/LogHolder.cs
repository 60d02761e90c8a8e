/*
 * Builds four log4net loggers once, on first use of the class, each through GetILog with its own
 * repository; all share the appender name from LeYsLotJqr(4618) and differ only in subfolder, so
 * each log goes to its own directory.
 */
using System.Runtime.CompilerServices;
using log4net;

namespace App.Logging {
	internal partial class LogHolder
	{
		private static ILog generalLogCache;

		internal static ILog GeneralLog;

		private static ILog errorLogCache;

		internal static ILog ErrorLog;

		private static ILog debugLogCache;

		internal static ILog DebugLog;

		private static ILog auditLogCache;

		internal static ILog AuditLog;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LogHolder()
		{
			// An empty path puts the general log directly in the appender's folder rather than a
			// subfolder.
			GeneralLog = generalLogCache ?? (generalLogCache = Prilarix.Common.MyLogBase.GetILog(StringLookup.Lookup.LeYsLotJqr(4618), ""));
			ErrorLog = errorLogCache ?? (errorLogCache = Prilarix.Common.MyLogBase.GetILog(StringLookup.Lookup.LeYsLotJqr(4618), StringLookup.Lookup.LeYsLotJqr(4640)));
			DebugLog = debugLogCache ?? (debugLogCache = Prilarix.Common.MyLogBase.GetILog(StringLookup.Lookup.LeYsLotJqr(4618), StringLookup.Lookup.LeYsLotJqr(4652)));
			AuditLog = auditLogCache ?? (auditLogCache = Prilarix.Common.MyLogBase.GetILog(StringLookup.Lookup.LeYsLotJqr(4618), StringLookup.Lookup.LeYsLotJqr(4664)));
		}
	}
}
