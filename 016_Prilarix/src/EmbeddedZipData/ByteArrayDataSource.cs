/*
 * Adapts an in-memory byte array to SharpZipLib's IStaticDataSource, giving out a new stream over
 * the same bytes on each request.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace EmbeddedZipData
{
    internal class ByteArrayDataSource : IStaticDataSource
    {
        /// <summary>
        /// Stored by reference, so later changes to the caller's array appear in streams opened
        /// afterwards.
        /// </summary>
        private readonly byte[] data;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ByteArrayDataSource(byte[] b) 
        {
            data = b; 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stream GetSource() 
        {
            // Each call gets its own MemoryStream at position zero, so separate reads don't share
            // a cursor.
            return new MemoryStream(data); 
        }
    }
}
