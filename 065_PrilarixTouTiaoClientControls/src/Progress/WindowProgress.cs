// Written because ReportMaterialControl's export shows its progress through a WindowProgress that no part
// has: the TouTiao progress dialog (Common.Loading, a CustomProgress handed to the work) under the name it calls.
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    internal static class WindowProgress
    {
        internal static void ShowProgress(string title, string tip, Action<Progress.CustomProgress> action) => Common.Loading.Show(title, tip, action);
    }
}
