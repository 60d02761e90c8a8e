// Names RegionReport_AccountProvStatic reads and no part declares: the signed-in user its grid's saved search goes
// under (CustomerUID, the user its templates are saved under), and the log tag of its export's failure.
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_AccountProvStatic
    {
        private static string CustomerUID => User.UserId.ToString();
    }

    internal static class LogTag
    {
        internal enum 触发界面操作异常
        {
            客户端功能 = 0,
        }
    }
}
