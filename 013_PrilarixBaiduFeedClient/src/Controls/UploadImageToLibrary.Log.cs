namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Written from its callers (the popup logs its failures to `log`): the client's log.
    public partial class UploadImageToLibrary
    {
        private static readonly log4net.ILog log = Log.Create();
    }
}
