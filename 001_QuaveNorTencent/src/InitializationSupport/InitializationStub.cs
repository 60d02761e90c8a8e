/*
 * Holds an empty static constructor, instance constructor and Initialize method, each marked
 * NoInlining so the JIT keeps it as a separate call. Because the class declares a static
 * constructor, the first call to Initialize runs that constructor before the method body.
 */
using System.Runtime.CompilerServices;

namespace InitializationSupport
{
    internal class InitializationStub
{
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InitializationStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static InitializationStub()
        {
        }

        private static bool initialized;
    }
}
