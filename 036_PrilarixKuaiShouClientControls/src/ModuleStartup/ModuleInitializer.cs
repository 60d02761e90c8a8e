/*
 * Declares an initialization method and two constructors, all with empty bodies, so calling any of
 * them changes no state.
 */
using System.Runtime.CompilerServices;
namespace ModuleStartup
{
	internal class ModuleInitializer
	{
		private static bool initialized;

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
	}
}
