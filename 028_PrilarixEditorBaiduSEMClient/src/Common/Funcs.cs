using System;
using Prilarix.Editor.BaiduSEM.Client.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace App
{
    /// <summary>
    /// App.Funcs.RunProgress(progress, title, tip, action, maxValue: 100), as 028 CopyManager starts
    /// its copies (no part holds it): the client's progress popup, as EditorHelper.ShowProgress runs
    /// it. The body sets the bar's range itself (ReportProgress), so maxValue is only the call's form.
    /// </summary>
    internal static class Funcs
    {
        internal static void RunProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, int maxValue = 100) =>
            EditorHelper.ShowProgress(progress, title, tip, action);
    }
}
