/*
 * Holds one shared log4net logger, created once by the static constructor.
 */
namespace LoggingHost
{
	internal class LogHolder
	{
		static LogHolder()
		{
			LogHolder.Log = Prilarix.Common.MyLogBase.GetILog(StringResolver.GetString(6186), StringResolver.GetString(6206));
		}

		/// <summary>
		/// Not readonly, so other code in the assembly can replace it.
		/// </summary>
		internal static log4net.ILog Log;
	}
}
