// LogoCache.Instance.GetLocalPath(url, logoId, folder) (MyDataHelper's logo lookups): the logo's local copy, downloaded
// into the client's material folder as BTag.DownloadImage stores images (by MD5, under the folder named).
namespace Prilarix.HuiChuan.Client.Controls
{
    internal sealed class LogoCache
    {
        internal static LogoCache Instance { get; } = new LogoCache();

        internal string GetLocalPath(string url, long logoId, string folder) => Prilarix.HuiChuan.Bll.BTag.DownloadImage(url, out _, folder);
    }
}
