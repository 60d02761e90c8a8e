namespace Prilarix.Common.Zip
{
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;

    internal class MemoryDataSource : IStaticDataSource
    {
        private readonly byte[] data;

        public MemoryDataSource(byte[] b)
        {
            this.data = b;
        }
        public Stream GetSource()
        {
            // A fresh stream on each call, so every read starts at zero.
            return new MemoryStream(this.data);
        }
    }
}
