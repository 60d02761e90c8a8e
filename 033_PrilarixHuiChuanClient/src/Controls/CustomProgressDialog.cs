// The forms the SeniorEditor popups start and end their progress by, which no file holds:
// CustomProgressDialog.Start (ModuleURLEdit) and Progress.Asyn (ModuleWordEdit) hand on to
// CustomProgress.Show (Start's key names the progress, which the caller made under it); Close()
// (ModuleURLEdit) closes the popup on its dispatcher after the work is done, as RequrtMessageOk does;
// Finish() (ModuleWordEdit) is ReportFinish.
using System;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class CustomProgressDialog
    {
        internal static void Start(Prilarix.Common.Progress aProgress, string aKey, string aTitle, Action<CustomProgress> aAction)
        {
            CustomProgress.Show(aProgress, aTitle, "", aAction, 3);
        }
    }

    internal static class ProgressAsynExtensions
    {
        internal static void Asyn(this Prilarix.Common.Progress aProgress, string aTitle, string aTip, Action<CustomProgress> aAction)
        {
            CustomProgress.Show(aProgress, aTitle, aTip, aAction, 3);
        }
    }

    public partial class CustomProgress
    {
        public void Close()
        {
            this.BeginInvoke(() => { this.Close(true); });
        }

        public void Finish()
        {
            ReportFinish();
        }
    }
}
