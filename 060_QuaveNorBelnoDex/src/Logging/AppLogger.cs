/*
 * Lazily builds a shared log4net logger; constructing an instance runs Bootstrapper
 * initialization.
 */
using JiKmVuyejaOOdo2ocb;
using Prilarix.Common;
using KlXGsPqcAY1MAJZrPm;

namespace Logging {
		internal class AppLogger {

				private static log4net.ILog logger;
				/// <summary>
				/// The first call creates the logger, and later calls reuse the cached field.
				/// </summary>
				internal static log4net.ILog GetLogger() { return logger ?? (logger = MyLogBase.GetILog(StringTable.Get(34), ""));}
				public AppLogger() { Bootstrapper.Initialize();}
		}
}
