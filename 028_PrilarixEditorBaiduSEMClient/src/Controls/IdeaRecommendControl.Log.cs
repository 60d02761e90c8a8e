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

        // The CSV reader's failure (OnReadingException) passes its message only.
        private static void ErrorLog(string message)
        {
            LogHelper.Log.Error(message);
        }

        /// <summary> The menu the screen's clicks are tracked under: the screen's column set name (a choice). </summary>
        private static class MenuNames
        {
            internal const string SemCreativeIdea = "创意优化";
        }
    }
}
