using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ZipStaticData
{
	internal class MemoryStaticDataSource : IStaticDataSource
	{
		public MemoryStaticDataSource(byte[] b)
		{
			this.data = b;
		}
		public Stream GetSource()
		{
			// Each call returns a new stream, so every read starts from offset zero.
			return new MemoryStream(this.data);
		}
		private readonly byte[] data;
	}
}
