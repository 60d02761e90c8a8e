/*
 * Builds one log4net logger when the class is first used and shares it through the static Log
 * field.
 */
using log4net;
using Prilarix.Common;
using Strings;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Logging
{
	internal class LogProvider
	{
		private static ILog logger;

		internal static ILog Log;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LogProvider()
		{
			// Both logger and Log end up referring to the same ILog instance.
			LogProvider.Log = LogProvider.logger ?? (LogProvider.logger = MyLogBase.GetILog(StringDecoder.Decode(2950), ""));
		}
	}
}
