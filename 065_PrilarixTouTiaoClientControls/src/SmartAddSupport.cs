// Names the SmartAdd screens call that no part holds: the log of the group popups (GlobalContext.Logger) hands on to
// the client's TouTiao log; the caption of the promotion-mode popup (ApplicationPopularize.PopularMode) is a resource
// text and answers the placeholder of the project's hidden-string lookups ("#" and its key).
using log4net;

namespace Prilarix.TouTiao.Client.Controls
{
    internal static class GlobalContext
    {
        internal static ILog Logger
        {
            get { return Prilarix.TouTiao.Log.Logger; }
        }
    }

    internal static class ApplicationPopularize
    {
        internal static string PopularMode => "#" + nameof(PopularMode);
    }
}

namespace Prilarix.TouTiao.Client.V3.Exceptions
{
    // The log ModuleGroupSelect writes its conversion errors to (LogHelper.Logger.MyCommon), which no part
    // holds: the client's TouTiao log.
    internal static class LogHelper
    {
        internal static class Logger
        {
            internal static ILog MyCommon
            {
                get { return Prilarix.TouTiao.Log.Logger; }
            }
        }
    }
}

namespace Prilarix.TouTiao.Client.Controls
{
    // The tip texts SmartAdd's placement module shows and logs (TipCodes.X, through JwTikTokEnumHelper.GetDescription),
    // which no part holds: each is a hidden text and answers "#" and its key.
    internal static class TipCodes
    {
        internal static string UnkonwErr => "#" + nameof(UnkonwErr);
        internal static string Confirm_SelectionChangeTip => "#" + nameof(Confirm_SelectionChangeTip);
        internal static string NotSelectAccount => "#" + nameof(NotSelectAccount);
    }

    internal static class JwTikTokEnumHelper
    {
        // The description of a tip: its text.
        internal static string GetDescription(string aTip)
        {
            return aTip;
        }
    }
}
