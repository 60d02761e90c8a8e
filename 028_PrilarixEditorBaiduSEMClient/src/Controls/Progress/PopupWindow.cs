// IdeaAdd's PopupWindow.CreateNew(progress, title, tip, action, owner, delay), which no file held:
// the job in the client's progress popup, as EditorHelper.ShowProgress runs it.
using System;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    internal static class PopupWindow
    {
        internal static void CreateNew(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
    }
}
