// The start hook that the controls' constructors call before anything else. The build holds no
// start-up work for it (no string table is loaded or decoded here): it only records that it ran,
// once per process.
using System.Threading;

namespace Support
{
    internal static class StartupHook
    {
        private static int initialized;

        internal static bool IsInitialized
        {
            get { return Volatile.Read(ref initialized) == 1; }
        }

        internal static void Initialize()
        {
            Interlocked.CompareExchange(ref initialized, 1, 0);
        }
    }
}
