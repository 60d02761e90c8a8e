using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace EmbeddedData
{
    internal class ByteArrayDataSource : IStaticDataSource
    {
        private readonly byte[] data;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ByteArrayDataSource(byte[] b)
        {
            // Keeps the caller's array itself, not a copy.
            this.data = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream GetSource()
        {
            // A new stream each call, so every read starts at position zero.
            return new MemoryStream(data);
        }
    }
}
