/*
 * Creates one shared log4net logger in the static constructor, so it is set before the field is
 * first read.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Logging
{
	internal class LoggerHost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static LoggerHost()
		{
			LoggerHost.Logger = MyLogBase.GetILog(Strings.FXmu4RpdaVj8XOUiTY.KEypXRFwPa(338), "");
		}

		internal static log4net.ILog Logger;
	}
}
