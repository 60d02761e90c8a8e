using Prilarix.Common;
using log4net;
using System.Runtime.CompilerServices;
using M0ptt9U80dbtdY3fT1;
using RaGOUVAIgDrf6mUpsN;

namespace AppLogging
{
	internal class AppLogger
	{
		/// <summary>
		/// Runs once, before Log is first read, and initializes the runtime before creating the
		/// logger.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static AppLogger()
		{
			RuntimeInit.kj3qcoRz5XVNM();
			Log = MyLogBase.GetILog(LoggerNames.sX7lRLT4B2(0), "");
		}

		internal static ILog Log;
	}
}
