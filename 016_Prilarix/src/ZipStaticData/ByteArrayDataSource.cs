using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.CompilerServices;

namespace ZipStaticData
{
	internal class ByteArrayDataSource : IStaticDataSource {
        private readonly byte[] data;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ByteArrayDataSource(byte[] data) {
            this.data = data;
        }

        /// <summary>
        /// Each call wraps the same array in a new stream that starts at position zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream GetSource() { return new MemoryStream(data); }
    }
}
