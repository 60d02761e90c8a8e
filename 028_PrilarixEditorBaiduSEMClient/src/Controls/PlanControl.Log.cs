// The logger PlanControl.ExportSelected writes to as _mLogger, which none of the screen's pieces declares: the client's log.
using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        private static readonly ILog _mLogger = LogHelper.Log;
    }
}
