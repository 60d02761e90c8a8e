/*
 * Declares an internal class whose static constructor, instance constructor and Initialize method
 * all have empty bodies, each marked NoInlining so the JIT keeps it as a real call.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    internal class RuntimeInitializer
    {
        private static bool initialized;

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
    }
}
