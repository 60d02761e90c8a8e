using System.Runtime.CompilerServices;
using Prilarix.Common;
using log4net;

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
	}
}
