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

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    // The texts and logs the SmartAdd modules read that no part holds: the captions and messages (Lan.X,
    // Constants.MessageBoxTitle, StringResources.Get(n)) are hidden texts and answer "#" and their key or number;
    // AppLog.Instance.Logger is the client's TouTiao log. They stand in the modules' namespace, so they are found
    // before the global StringResources namespace.
    internal static class Lan
    {
        internal static string SmartAdd => "#" + nameof(SmartAdd);
        internal static string PlanCount => "#" + nameof(PlanCount);
        internal static string StrategyCount => "#" + nameof(StrategyCount);
        internal static string TargetCount => "#" + nameof(TargetCount);
        internal static string IdeaCount => "#" + nameof(IdeaCount);
        internal static string SmartAddMaterialMatch14 => "#" + nameof(SmartAddMaterialMatch14);
        internal static string SmartAddMaterialMatch15 => "#" + nameof(SmartAddMaterialMatch15);
        internal static string PleaseSelectPlan => "#" + nameof(PleaseSelectPlan);
        internal static string PleaseSelectStrategy => "#" + nameof(PleaseSelectStrategy);
        internal static string PleaseSelectAudience => "#" + nameof(PleaseSelectAudience);
        internal static string PleaseSelectIdea => "#" + nameof(PleaseSelectIdea);
        internal static string PleaseSelectIdeaTag => "#" + nameof(PleaseSelectIdeaTag);
    }

    internal static class Constants
    {
        internal static string MessageBoxTitle => "#" + nameof(MessageBoxTitle);
    }

    internal static class StringResources
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal class AppLog
    {
        internal static AppLog Instance { get; } = new AppLog();

        internal ILog Logger
        {
            get { return Prilarix.TouTiao.Log.Logger; }
        }
    }
}

namespace Prilarix.TouTiao.Client.Controls
{
    // The event names SmartAddPreviewItem tracks its edits under (nameof(ETrackCodeEvent.X)), which no part declares.
    public enum ETrackCodeEvent
    {
        Transcode_Edit_ClickAll,
        Transcode_Edit_Success,
        Centered_Disable_Success,
        Zone_Disable_Success,
        Plan_Edit_Success,
        Policy_Edit_Success,
        Creativity_Edit_Success,
        Tag_Edit_Success
    }
}
