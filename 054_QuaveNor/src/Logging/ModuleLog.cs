/*
 * Holds one shared log4net logger, created once when the class is first used.
 */
namespace Logging
{
	using Prilarix.Common;
	using log4net;

	internal class ModuleLog
	{
		static ModuleLog()
		{
			ILog log = MyLogBase.GetILog(QU8UU9C4oDFSAWleQT.StringTable.dHrlfZfU77S(184), "");
			Log = log;
		}

		internal static ILog Log;
	}
}
