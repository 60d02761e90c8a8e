// Written because ExportHelper shows its progress through a Loading that the part lacks: the same
// dialog CommonHelper.ShowCustomProgress opens (a CustomProgress handed to the work, run off the UI
// thread), under the name the export calls; it hands on to CommonHelper.
using System;
using System.Windows;
using Prilarix.TouTiao.Client.Controls.Progress;

namespace Prilarix.TouTiao.Client.Common
{
    internal static class Loading
    {
        internal static void Show(string title, string tip, Action<CustomProgress> action, Window owner = null)
            => CommonHelper.ShowCustomProgress(title, tip, action, owner);
    }
}
