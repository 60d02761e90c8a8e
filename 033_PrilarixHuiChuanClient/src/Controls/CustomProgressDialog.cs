// CustomProgressDialog.Start and CustomProgress.Close(): the forms SeniorEditor/ModuleURLEdit starts and
// ends its progress by, which no file holds. Start hands on to CustomProgress.Show (the key names the
// progress, which the caller made under it); Close() closes the popup on its dispatcher after the work is
// done, as RequrtMessageOk does.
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

    public partial class CustomProgress
    {
        public void Close()
        {
            this.BeginInvoke(() => { this.Close(true); });
        }
    }
}
