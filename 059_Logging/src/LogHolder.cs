/*
 * Holds one shared log4net logger, created in the static constructor through MyLogBase.GetILog and
 * exposed to other code through the static Log field.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;
using log4net;

namespace Logging
{
	internal class LogHolder
	{
		private static ILog _log;

		internal static ILog Log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogHolder()
		{
			qjpCnM0r9UutngkgNg.T10dxDowfxjlHG2qSQ.Rskq8slzaRPrY();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LogHolder()
		{
			qjpCnM0r9UutngkgNg.T10dxDowfxjlHG2qSQ.Rskq8slzaRPrY();
			// The null-coalescing assignment stores the new logger in _log, so _log and Log refer
			// to the same instance.
			Log = _log ?? (_log = MyLogBase.GetILog(ULvNYEivsRUe9TCMqW.RrJdQSTEWKCe3A6Sgv.jipqhLVrUQ(6), ""));
		}
	}
}
