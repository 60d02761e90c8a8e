// ReportAnxinControl's names that no part holds, written from its calls: WinowHelper (its prompt, the message box;
// its export progress, the popup ProgressWindow opens for the exports), PluginHelper.CheckPlugin (the client's
// permission check, as the sibling screens ask it through DialogHelper.Power) and Prilarix.Data.V3.Log.LogService
// (the client's log, under the screen's type name).
using System;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ReportAnxinControl
    {
        private static class WinowHelper
        {
            internal static void ShowPromptly(string aText) => JwMessageBox.Show(aText);

            internal static void ShowImportProgress(string title, string tip, Action<CustomProgress> action, object owner) => ProgressWindow.ShowDialog(title, tip, action, owner);
        }

        private static class PluginHelper
        {
            internal static bool CheckPlugin(EPermissionOper oper) => DialogHelper.Power(oper);
        }
    }
}

namespace Prilarix.Data.V3.Log
{
    internal static class LogService
    {
        internal static void Error(object sender, Exception ex) => global::Prilarix.HuiChuan.Client.Log.Logger.Error(sender?.GetType().Name, ex);
    }
}
