// The export run KeywordControl.ExportEdit starts as new Progress.Progress(title, tip, work), which no file held: the
// work runs under the client's progress popup (CustomProgress.Run) with a progress of that title.
using System;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Progress
{
    public class Progress
    {
        public Progress(string aTitle, string aTip, Action<CustomProgress> aWork)
        {
            CustomProgress.Run(new Prilarix.Common.Progress(aTitle), aTitle, aTip, aWork);
        }
    }
}
