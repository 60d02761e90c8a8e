// Written from its caller (028 UploadManager.Keywords, Common.Installer.AppGlobal.Log.Error): the client's logger, LogHelper's.
namespace Prilarix.Editor.BaiduSEM.Client.Common.Installer
{
    internal static class AppGlobal
    {
        internal static log4net.ILog Log => LogHelper.Or;
    }
}
