/*
 * Keeps the shared-memory buffers this process creates, keyed by name, so they stay open until
 * closed explicitly. CreateBuffer builds a buffer of the given size and stores it under the key.
 * CloseBuffer removes, closes and disposes it. Failures are logged, and a failed creation returns
 * null.
 */
using Logging;
using System;
using System.Collections.Concurrent;

namespace SharedMemoryCache
{
    internal class SharedMemoryStore
    {
        private static ConcurrentDictionary<string, SharedMemory.BufferReadWrite> memoryBuff = new ConcurrentDictionary<string, SharedMemory.BufferReadWrite>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SharedMemory.BufferReadWrite CreateBuffer(string aMemoryHandleId, int aDataLength)
        {
            try
            {
                SharedMemory.BufferReadWrite buffer = new SharedMemory.BufferReadWrite(aMemoryHandleId, aDataLength);
                // The indexer overwrites a previous entry without closing it. WriteBuffer closes
                // the name beforehand so the earlier buffer is disposed.
                memoryBuff[aMemoryHandleId] = buffer;
                return buffer;
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IpcSharedMemoryHelper-CreateShareBuffer: 创建共享缓存失败", ex);
                return null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseBuffer(string aMemoryHandleId)
        {
            try
            {
                // TryRemove hands the buffer to only one of several concurrent callers, so it is
                // closed and disposed once.
                if (memoryBuff.TryRemove(aMemoryHandleId, out var buffer))
                {
                    buffer?.Close();
                    buffer?.Dispose();
                }
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IpcSharedMemoryHelper-CloseShareBuffer: 关闭共享缓存失败：", ex);
            }
        }
    }
}
