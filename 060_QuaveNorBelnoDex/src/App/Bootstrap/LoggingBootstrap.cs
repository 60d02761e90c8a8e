/*
 * Lazily builds and caches a log4net logger named by the string at index 34, and warms up the
 * initializer whenever an instance is constructed.
 */
using System.Runtime.CompilerServices;
using log4net;
using Prilarix.Common;

namespace App.Bootstrap;

internal class LoggingBootstrap
{
	private static ILog logger;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	internal static ILog GetLogger()
	{
		// The first call creates and stores the logger, and later calls return the stored one.
		return logger ?? (logger = MyLogBase.GetILog(global::Endpoints.ApiPaths.GetString(34), ""));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public LoggingBootstrap()
	{
		global::Bootstrap.Initializer.Warmup();
	}
}
