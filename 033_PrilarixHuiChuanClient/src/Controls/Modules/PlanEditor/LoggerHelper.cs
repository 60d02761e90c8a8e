using System;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// LoggerHelper.Error (the plan editor's Region): the client's log.
    /// </summary>
    internal static class LoggerHelper
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }
}
