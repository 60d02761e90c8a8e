// Stand-in for the SharedMemory library (BufferReadWrite), which no registry here serves. Written
// from its callers in parts 017 and 034: one process creates a named buffer of a given size and
// writes into it; another opens it by name, asks its size and reads it, waiting at most
// ReadWriteTimeout milliseconds for the buffer's lock. It is a named memory-mapped file whose first
// four bytes hold the size, guarded by a named mutex.
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

namespace SharedMemory
{
    public class BufferReadWrite : IDisposable
    {
        private const int HeaderSize = 4;
        private MemoryMappedFile map;
        private MemoryMappedViewAccessor view;
        private Mutex mutex;

        /// <summary>Creates the buffer under name, holding bufferSize bytes.</summary>
        public BufferReadWrite(string name, int bufferSize)
        {
            if (bufferSize <= 0) throw new ArgumentOutOfRangeException(nameof(bufferSize));
            map = MemoryMappedFile.CreateNew(name, HeaderSize + bufferSize);
            view = map.CreateViewAccessor();
            view.Write(0, bufferSize);
            BufferSize = bufferSize;
            mutex = new Mutex(false, name + ".lock");
        }

        /// <summary>Opens the buffer that another process created under name.</summary>
        public BufferReadWrite(string name)
        {
            map = MemoryMappedFile.OpenExisting(name);
            view = map.CreateViewAccessor();
            BufferSize = view.ReadInt32(0);
            mutex = new Mutex(false, name + ".lock");
        }

        /// <summary>The payload size in bytes, as given by the creator.</summary>
        public int BufferSize { get; }

        /// <summary>How long a read or write waits for the buffer's lock, in milliseconds.</summary>
        public int ReadWriteTimeout { get; set; } = 1000;

        public void Write(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length > BufferSize) throw new ArgumentOutOfRangeException(nameof(data), "More data than the buffer holds.");
            Locked(() => view.WriteArray(HeaderSize, data, 0, data.Length));
        }

        public void Read(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            Locked(() => view.ReadArray(HeaderSize, data, 0, Math.Min(data.Length, BufferSize)));
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            view?.Dispose(); view = null;
            map?.Dispose(); map = null;
            mutex?.Dispose(); mutex = null;
        }

        private void Locked(Action action)
        {
            if (view == null) throw new ObjectDisposedException(nameof(BufferReadWrite));
            bool taken;
            try { taken = mutex.WaitOne(ReadWriteTimeout); }
            catch (AbandonedMutexException) { taken = true; }
            if (!taken) throw new TimeoutException("The shared buffer stayed locked longer than ReadWriteTimeout.");
            try { action(); }
            finally { mutex.ReleaseMutex(); }
        }
    }
}
