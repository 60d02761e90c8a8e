/*
 * Keeps one shared log4net logger for the class. The static constructor fetches it once through
 * MyLogBase.GetILog and exposes it through the Log field.
 */
using System.Runtime.CompilerServices;

namespace Logging
{
	internal class LogHolder
	{
		private static log4net.ILog logger;

		internal static log4net.ILog Log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogHolder()
		{
			bOt2mc68pDElKhdwut.UilRCMJzis6jv();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LogHolder()
		{
			bOt2mc68pDElKhdwut.UilRCMJzis6jv();
			bool flag = LogHolder.logger == null;
			if (flag)
			{
				LogHolder.logger = Prilarix.Common.MyLogBase.GetILog(OaCacmDAs5KOBAmxta.tV3APq2DM9(1260), "");
			}
			// Log only gets a value here, so it is ready as soon as LogHolder is first touched.
			LogHolder.Log = LogHolder.logger;
		}
	}
}
