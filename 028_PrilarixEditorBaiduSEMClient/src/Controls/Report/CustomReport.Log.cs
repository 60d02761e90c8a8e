// The logger CustomReport writes to as log, which none of the screen's pieces declares: the client's log.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    public partial class CustomReport
    {
        private static readonly ILog log = LogHelper.Log;
    }
}
