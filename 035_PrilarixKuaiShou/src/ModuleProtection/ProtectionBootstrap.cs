/*
 * Provides an empty Initialize method and an empty static constructor, so calling Initialize runs
 * no code beyond the type's static initialization.
 */
namespace ModuleProtection
{
    internal class ProtectionBootstrap
    {
        private static bool initialized;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ProtectionBootstrap()
        {
        }
    }
}
