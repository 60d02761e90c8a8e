// Log4NetManager: the logger 028 UploadManager.Ideas writes its creative upload errors to
// (Log4NetManager.Instance.logerror), written from its caller: the client's LogHelper logger.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client
{
    internal sealed class Log4NetManager
    {
        public static Log4NetManager Instance { get; } = new Log4NetManager();

        public ILog logerror => LogHelper.Log;
    }
}
