using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.IO.Compression;

namespace Embedded.Archive
{
    internal class ByteArrayDataSource : IStaticDataSource
    {
        readonly byte[] buffer;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ByteArrayDataSource(byte[] data) 
        {
            // The caller's array is kept without copying, so later changes to it appear in every
            // stream.
            buffer = data;
        }

        /// <summary>
        /// Each call gives a new stream at position zero over the same array, so readers never
        /// share a position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stream GetSource() => new MemoryStream(buffer);
    }
}
