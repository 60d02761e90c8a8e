// The ErrorLog(ex) the screen's handlers call on a failure, which it does not declare: logs to the client's log.
using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class IdeaRecommendControl : MainControlContent
    {
        private static void ErrorLog(Exception ex)
        {
            LogHelper.Log.Error(ex.Message, ex);
        }
    }
}
