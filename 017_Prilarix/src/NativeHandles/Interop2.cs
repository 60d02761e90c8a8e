// The live-handle count by kind that NativeHandleBase adds to and removes from; written from its callers.
using System.Collections.Concurrent;

namespace NativeHandles
{
    internal static class Interop2
    {
        internal static class NativeHandleApi
        {
            private static readonly ConcurrentDictionary<int, int> counts = new ConcurrentDictionary<int, int>();

            internal static void Add(int kind)
            {
                counts.AddOrUpdate(kind, 1, (k, n) => n + 1);
            }

            internal static void Remove(int kind)
            {
                counts.AddOrUpdate(kind, 0, (k, n) => n > 0 ? n - 1 : 0);
            }

            internal static int Count(int kind)
            {
                int n;
                return counts.TryGetValue(kind, out n) ? n : 0;
            }
        }
    }
}
