/*
 * Holds one log4net logger for the assembly, created by the static constructor and shared through
 * the static Log field.
 */
#nullable enable

using Prilarix.Common;

namespace QuaveNor.Kuaishou.Logging
{
	internal class SdkLog
	{
		private static log4net.ILog? cachedLog;

		internal static log4net.ILog Log;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SdkLog()
		{
			Pl4dZJjrsY6dVtKJNJ.g6HE9Ng9axGT0hFVbo.zRHUvsHzawXYP();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SdkLog()
		{
			Pl4dZJjrsY6dVtKJNJ.g6HE9Ng9axGT0hFVbo.zRHUvsHzawXYP();
        	// Runs once, before the type is first used; cachedLog keeps the created logger, so Log
        	// and cachedLog refer to the same instance.
        	Log = cachedLog ?? (cachedLog = MyLogBase.GetILog(ChvKqiZwaO9hCpGkTF.F2IJaJi6RlIJvHJk0C.lsi3MPHoPN(100), ""));
		}
    }
}
