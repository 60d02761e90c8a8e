using System;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ShellWindow
    {
        // OcpcEdit's ShellWindow.ShowProgress(progress, title, tip, action): the job in the client's progress
        // popup, as CustomProgress.ShowProgress hands it on.
        internal static void ShowProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
    }
}
