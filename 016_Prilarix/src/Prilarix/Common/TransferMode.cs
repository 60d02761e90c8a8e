namespace Prilarix.Common
{
    /// <summary>
    /// How MyHttpProgress.HttpTask saves a download: the body as sent, or gzip-decompressed.
    /// </summary>
    public enum TransferMode
    {
        DownFile,
        DownFileGzip,
    }
}
