// ProgressWindow (Common/ExportHelper): the export progress popup and the export gate; no part holds it.
// ShowDialog opens the client's progress popup (CustomProgress.Show) and runs the export on it.
using System;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class ProgressWindow
    {
        // The export permission gate stays closed: the stand-in grants no export.
        internal static bool IsExportData() => false;

        internal static void ShowDialog(string title, string tip, Action<CustomProgress> aAction, object owner = null, int nCloseWaitingTimer = 3)
        {
            CustomProgress.Show(new Progress(title, null), title, tip, aAction, nCloseWaitingTimer);
        }
    }
}
