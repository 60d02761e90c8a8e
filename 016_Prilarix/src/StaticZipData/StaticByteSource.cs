using System.Runtime.CompilerServices;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace StaticZipData
{
    class StaticByteSource : IStaticDataSource
    {
        private readonly byte[] data;

        [MethodImpl(MethodImplOptions.NoInlining)]

        public StaticByteSource(byte[] b)
        {
            // The array is kept, not copied.
            data = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public Stream GetSource()
        {
            // A fresh stream on each call, so every read of the entry starts at zero.
            return new MemoryStream(data);
        }
    }

}
