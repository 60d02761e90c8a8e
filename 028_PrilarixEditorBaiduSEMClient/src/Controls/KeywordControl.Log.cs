// The logger KeywordControl.GridData writes to as _log, which none of the screen's pieces declares: the client's log.
using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        private static readonly ILog _log = LogHelper.Log;
    }
}
