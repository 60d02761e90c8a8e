/*
 * Initialize, both constructors and the static constructor have empty bodies, and NoInlining keeps
 * the JIT from inlining any of these calls.
 */
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
namespace Prilarix.ExControl.Internal
{
	internal class RuntimeInitializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeInitializer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeInitializer()
		{
		}

		private static bool initialized;
	}
}
