namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Written from its callers (the uploads log their failures to jw.log): the client's log.
    public partial class UploadMaterialToLibrary
    {
        private static class jw
        {
            internal static readonly log4net.ILog log = Log.Create();
        }
    }
}
