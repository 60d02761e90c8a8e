/*
 * Lists three compression formats, and GZip, at value 0, is the default.
 */
namespace Prilarix.Common
{
  /// <summary>压缩格式类型</summary>
  public enum CompressionType
  {
    GZip,
    BZip2,
    Zip,
  }
}
