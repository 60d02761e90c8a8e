namespace Prilarix.Common
{
    /// <summary>
    /// How SimpleHttpClient.HttpWebs hands back a response: as text or as a saved file, each
    /// plain or gzip-compressed.
    /// </summary>
    public enum ResponseMode
    {
        Text,
        GzipText,
        File,
        GzipFile,
    }
}
