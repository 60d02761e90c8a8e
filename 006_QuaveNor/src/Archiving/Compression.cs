namespace Archiving
{
    /// <summary>
    /// 压缩方式 used by CompressionHelper (GZip、BZip2、Zip, in the order its summary names them; the
    /// code shows no numeric values).
    /// </summary>
    internal class Compression
    {
        internal enum CompressionMethod
        {
            GZip,
            BZip2,
            Zip
        }
    }
}
