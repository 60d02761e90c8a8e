/*
 * Supplies a byte array to SharpZipLib's archive update through IStaticDataSource. The bytes are
 * handed out as a stream each time GetSource is called.
 */
namespace QuaveNor.Tencent
{
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;
    using ICSharpCode.SharpZipLib.BZip2;
    using ICSharpCode.SharpZipLib.Checksum;
    using ICSharpCode.SharpZipLib.GZip;
    using ICSharpCode.SharpZipLib.Zip;

#pragma warning disable 1591, 0436, 0162, 0219
#pragma warning restore 1591, 0436, 0162, 0219

    public class MemoryDataSource : IStaticDataSource
    {
        private readonly byte[] data_;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MemoryDataSource(byte[] data)
        {
            data_ = data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stream GetSource()
        {
            // Each call wraps data_ in a new stream at position 0. A null array throws here, not
            // in the constructor.
            return new MemoryStream(data_);
        }
    }
}
