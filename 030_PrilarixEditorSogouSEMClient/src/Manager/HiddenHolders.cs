using log4net;

// The hidden holders UploadManager's crown pieces (.CrownLists, .CommonKeys) name, declared under exactly those names:
// the log their caught errors go to, and the lookup of the client's hidden text table,
// which answers "#" and the number it was given as the project's hidden-string lookups do.
namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    internal static class puTnbee9a9KWkFtmbF
    {
        internal static class rfeWg67BMn8jntMLi3
        {
            internal static ILog EditorLog => LogHelper.Log;
        }
    }

    // UploadManager.CrownStyles's lookup of its texts by key.
    internal static class TextManager
    {
        internal static string Get(string key) => "#" + key;
    }

    internal static class SddgIi0c6XpxN7suH0
    {
        internal static class eF1gNkfIgrDGqMmU0u
        {
            internal static string GVAXKhmUFR(int n) => "#" + n;
        }
    }
}
