/*
 * Wraps a byte array as a SharpZipLib static data source, returning a new MemoryStream over it on
 * each GetSource call.
 */
using System.IO;

namespace QuaveNor.Toutiao
{
    public class MemoryDataSource : ICSharpCode.SharpZipLib.Zip.IStaticDataSource
    {
        readonly byte[] _data;
        public MemoryDataSource(byte[] data)
        {
            _data = data;
        }
        public Stream GetSource()
        {
            return new MemoryStream(_data);
        }
    }
}
