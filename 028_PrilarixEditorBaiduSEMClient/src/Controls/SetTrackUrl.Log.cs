// The logger SetTrackUrl writes to as log, which none of the screen's pieces declares: the client's log.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class SetTrackUrl
    {
        private static readonly ILog log = LogHelper.Log;
    }
}
