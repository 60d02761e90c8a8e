// The platform label the download list shows (030 DownloadMulti: AppConst.Sogou), which no file held:
// no value shown, so the platform's name, as 028's DownloadMulti writes 百度 at the same step (a choice).
namespace Prilarix.Editor.SogouSEM.Client
{
    internal static class AppConst
    {
        public const string Sogou = "搜狗";
    }
}
