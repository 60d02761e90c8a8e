// control.ExProgressChange(progress, title, tip, work): the progress popup in the form ModuleBatchAdd calls it,
// handing on to this client's Controls.Progress.CustomProgress.Run with the control's window as owner.
using System;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public static class ProgressExtensions
    {
        public static void ExProgressChange(this FrameworkElement aControl, Prilarix.Common.Progress aProgress, string aTitle, string aTip, Action<Progress.CustomProgress> aAction)
        {
            Progress.CustomProgress.Run(aProgress, aTitle, aTip, aAction, Window.GetWindow(aControl));
        }
    }
}
