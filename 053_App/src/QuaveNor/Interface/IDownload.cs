namespace QuaveNor.Interface
{
    /// <summary>
    /// 下载接口: the download class of a feed platform (QuaveNor.Feed.Lanmenia.Download,
    /// QuaveNor.Feed.Kuaishou.Download) declares itself one, beside ISyncDownload. No caller goes
    /// through this interface (the clients call the platform's Download class itself), so it names
    /// no members.
    /// </summary>
    public interface IDownload
    {
    }
}
