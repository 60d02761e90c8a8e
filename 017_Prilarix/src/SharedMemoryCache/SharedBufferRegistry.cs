/*
 * Tracks named shared-memory buffers in one process-wide concurrent dictionary so they can be
 * released later by name alone. CreateBuffer opens a BufferReadWrite and records it under its
 * name, and ReleaseBuffer removes, closes and disposes it. Errors are logged, and a failed
 * creation returns null.
 */
using Logging;
using SharedMemory;
using Strings;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SharedMemoryCache
{
    internal class SharedBufferRegistry
    {
        private static ConcurrentDictionary<string, BufferReadWrite> buffers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BufferReadWrite CreateBuffer(string name, int size)
        {
            try
            {
                BufferReadWrite buf = new BufferReadWrite(name, size);
                // The indexer replaces any buffer already stored under this name, and
                // ReleaseBuffer will then not close the earlier one.
                buffers[name] = buf;
                return buf;
            }
            catch (Exception err)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(263062), err);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseBuffer(string name)
        {
            try
            {
                // TryRemove makes releasing an unknown or already released name do nothing, and
                // among concurrent callers only one gets the buffer to close.
                if (buffers.TryRemove(name, out BufferReadWrite buf) && buf != null)
                {
                    buf.Close();
                    buf.Dispose();
                }
            }
            catch (Exception err)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(262884), err);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SharedBufferRegistry()
        {
            // Runs once before any static member is first used, so the dictionary exists before
            // the first CreateBuffer or ReleaseBuffer call.
            SharedBufferRegistry.buffers = new ConcurrentDictionary<string, BufferReadWrite>();
        }
    }
}
