using System.Runtime.CompilerServices;
using Prilarix.Common;
using log4net;
using Reflection;

namespace Logging
{
	internal class LoggerHolder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoggerHolder()
		{
			RuntimeInitializer.gPoI376zaeDmA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LoggerHolder()
		{
			RuntimeInitializer.gPoI376zaeDmA();
			// Runs once, before the first use of Logger, so every caller shares one logger.
			LoggerHolder.Logger = MyLogBase.GetILog(StringTable.CrernHcPeg(3484), "");
		}

		internal static ILog Logger;

		/// <summary>
		/// The hidden string table this class reads its log name from is not part of these sources:
		/// each lookup answers "#" and the number it was given; nothing is decoded here.
		/// </summary>
		private static class StringTable
		{
			internal static string CrernHcPeg(int aId) => "#" + aId;
		}
	}
}
