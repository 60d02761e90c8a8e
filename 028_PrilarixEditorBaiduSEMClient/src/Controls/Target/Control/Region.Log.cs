// The logger Region writes to as log, which none of the screen's pieces declares: the client's log.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control
{
    public partial class Region
    {
        private static readonly ILog log = LogHelper.Log;
    }
}
