/*
 * Keeps one process-wide table of named shared-memory buffers. CreateBuffer opens a buffer and
 * files it under its name, and ReleaseBuffer takes it out, closes it and disposes it. Errors are
 * logged rather than thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using SharedMemory;

namespace SharedBufferCache;

internal class SharedBufferRegistry
{
    /// <summary>
    /// Concurrent so threads can add and remove entries; keys are buffer names.
    /// </summary>
    private static ConcurrentDictionary<string, BufferReadWrite> buffers = new ConcurrentDictionary<string, BufferReadWrite>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static BufferReadWrite CreateBuffer(string name, int bufferSize)
    {
        try
        {
            BufferReadWrite bufferReadWrite = new BufferReadWrite(name, bufferSize);
            // Indexer assignment replaces any entry already stored under this name.
            buffers[name] = bufferReadWrite;
            return bufferReadWrite;
        }
        catch (Exception ex)
        {
            // On failure nothing is stored and the caller receives null.
            Logger.Error("12.0_Error_0", ex);
            return null;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReleaseBuffer(string name)
    {
        try
        {
            // TryRemove hands a given entry to one caller only, so concurrent releases close it
            // once.
            if (buffers.TryRemove(name, out var value) && value != null)
            {
                value.Close();
                value.Dispose();
            }
        }
        catch (Exception ex)
        {
            Logger.Error("12.0_Error_1", ex);
        }
    }
}
