/*
 * Declares an internal class whose static Initialize method, instance constructor and static
 * constructor all have empty bodies and are marked so the runtime will not inline them.
 */
using System.Runtime.CompilerServices;

namespace ModuleSetup
{
	internal class ModuleInitializer
	{
		/// <summary>
		/// Because of NoInlining, each call to Initialize stays a real call.
		/// </summary>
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

		private static bool initialized;
	}
}
