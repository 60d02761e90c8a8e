/*
 * Provides an Initialize entry point plus static and instance constructors, none of whose bodies
 * does any work.
 */
namespace Prilarix.Baidu.Feed.Startup {
	using System.Runtime.CompilerServices;

	internal class ModuleInitializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleInitializer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleInitializer()
		{
        }

		/// <summary>
		/// Starts false, the default for a static bool.
		/// </summary>
		private static bool initialized;
	}
}
