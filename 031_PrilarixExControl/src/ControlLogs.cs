/*
 * Sets up three log4net loggers once per process, when the type is first used, so code in this
 * namespace can write through the public static fields. Each logger comes from MyLogBase.GetILog
 * with the same first argument and a different second one.
 */
namespace Prilarix.ExControl
{
	internal class ControlLogs
	{
		/// <summary>
		/// Backs DefaultLog; the ?? below reuses it if already set, otherwise stores the new
		/// logger.
		/// </summary>
		private static global::log4net.ILog defaultLogCache;

		internal static global::log4net.ILog DefaultLog;

		private static global::log4net.ILog secondaryLogCache;

		internal static global::log4net.ILog SecondaryLog;

		private static global::log4net.ILog tertiaryLogCache;

		internal static global::log4net.ILog TertiaryLog;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ControlLogs()
		{
			iDGsKaATX16M3iROCd.zXI9mkcgdx2oRIlWBs.yyLr3OGzS2irY();
		}

		/// <summary>
		/// Runs once, before any static field is first read, so all three loggers are ready for
		/// callers.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ControlLogs()
		{
			iDGsKaATX16M3iROCd.zXI9mkcgdx2oRIlWBs.yyLr3OGzS2irY();
			// DefaultLog passes an empty string as the second argument, where the other two pass
			// looked-up values.
			DefaultLog = defaultLogCache ?? (defaultLogCache = global::Prilarix.Common.MyLogBase.GetILog(f4kED9BfCr69ir9KuH.cKh3QPH1Gpiemn3Yrv.bNUpQpluIC(13166), ""));
			SecondaryLog = secondaryLogCache ?? (secondaryLogCache = global::Prilarix.Common.MyLogBase.GetILog(f4kED9BfCr69ir9KuH.cKh3QPH1Gpiemn3Yrv.bNUpQpluIC(13166), f4kED9BfCr69ir9KuH.cKh3QPH1Gpiemn3Yrv.bNUpQpluIC(13194)));
			TertiaryLog = tertiaryLogCache ?? (tertiaryLogCache = global::Prilarix.Common.MyLogBase.GetILog(f4kED9BfCr69ir9KuH.cKh3QPH1Gpiemn3Yrv.bNUpQpluIC(13166), f4kED9BfCr69ir9KuH.cKh3QPH1Gpiemn3Yrv.bNUpQpluIC(13204)));
		}
	}
}
