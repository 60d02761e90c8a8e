using System;

// The names ModuleIdeaContent calls the video picker and the client's log by, handing on to what the client
// already has.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleVideoSelector
    {
        // dialog.ShowLocalVideo(show) (ModuleIdeaContent's video pick): whether the local-video tab is offered,
        // as SetLocalVisible sets it.
        internal void ShowLocalVideo(bool aValue) => SetLocalVisible(aValue);
    }

    // Log4Cs.LogHelper.Error (ModuleIdeaContent's save checks): the client's error log.
    internal static class Log4Cs
    {
        internal static class LogHelper
        {
            internal static void Error(string message) => Prilarix.HuiChuan.Client.LogHelper.Logger.Error(message);

            internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.LogHelper.Logger.Error(message, ex);
        }
    }
}
