// Types that 008's file downloaders (CommonHttp, FileDownload/FileDownloader, FileTransfer/FileDownloader,
// User) name in the obfuscator's namespaces, written from their callers: the downloaders' log holder
// (log4net, as the callers use it) and the two download-mode enums, whose members the callers name
// and whose values they never show (numbered in the order the callers list them).
namespace eyJeTAnyPivby6usMP
{
    internal static class XZFNyqDoZBBe0qPjqa
    {
        internal static readonly log4net.ILog JGZ68nxSlD = log4net.LogManager.GetLogger(typeof(XZFNyqDoZBBe0qPjqa));
        internal static readonly log4net.ILog wtf6qF7H2w = JGZ68nxSlD;
        internal static readonly log4net.ILog koG6gVbVyR = JGZ68nxSlD;
        internal static readonly log4net.ILog GcW6CFNu3o = JGZ68nxSlD;
        internal static readonly log4net.ILog y9w67KYk8Q = JGZ68nxSlD;
    }
}

namespace FkmgRayW9kybm6iVoR
{
    /// <summary> The modes CommonHttp.DownloadFile switches on (Auto: decided by the answer's content type). </summary>
    internal enum BqeZ0s7fo4YNKnsBV8
    {
        Auto = 0,
        Gzip = 1,
        Plaintext = 2,
        None = 3
    }
}

namespace sRgSw6L2HRxbZoq0nQl
{
    /// <summary> The modes FileDownload.FileDownloader.DownloadFile switches on. </summary>
    internal enum FQlXhsL1RpIOstjkfoT
    {
        OnlyDown = 0,
        Zip = 1,
        NoDown = 2
    }
}
