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
