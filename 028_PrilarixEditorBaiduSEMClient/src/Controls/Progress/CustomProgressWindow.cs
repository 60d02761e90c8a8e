using System;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace Prilarix.Control.Progress
{
    /// <summary>
    /// Control.Progress.CustomProgressWindow.Process(progress, title, tip, c => ...), as 028
    /// ParaEditManager runs its URL-parameter edits (no part holds it): the Baidu SEM client's
    /// progress popup, as EditorHelper.ShowProgress runs it; the job ends it with c._Over().
    /// </summary>
    internal static class CustomProgressWindow
    {
        internal static void Process(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) =>
            Prilarix.Editor.BaiduSEM.Client.Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
    }
}
