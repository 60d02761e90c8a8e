/*
 * Holds a static constructor, an Initialize method and an instance constructor, all empty and
 * marked NoInlining. A call to Initialize does nothing beyond making the runtime run the type's
 * static initialization first.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao;
using Prilarix;

namespace RuntimeSupport
{
    internal class RuntimeInitializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RuntimeInitializer()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        static bool initialized;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
        }
    }
}
