// The account screen's batch runner, which AccountControl names and no file held: written from its
// callers, as the sibling client's ModuleManager.RunBatch/RunCustom (part 028 AccountControl) do the
// same work: one progress per selected account, run in turn while the progress popup shows.
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Editor.SogouSEM.Client.Controls;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public static class DAccount
    {
        /// <summary>
        /// Runs the progress that aAction makes for each selected item; a closed popup cancels the
        /// items not yet run and answers Cancel.
        /// </summary>
        public static IResult BatchOption<T>(Func<List<SelectedIndex<T>>> aGetKeys, Func<SelectedIndex<T>, Prilarix.Common.Progress> aAction, string aTitle, string aTip)
        {
            Controls.Result<string> result = new Controls.Result<string>();
            Prilarix.Common.Progress progress = new Prilarix.Common.Progress(aTitle);
            CustomProgress.Run(progress, aTitle, aTip, cp =>
            {
                List<SelectedIndex<T>> items = aGetKeys() ?? new List<SelectedIndex<T>>();
                int done = 0;
                foreach (SelectedIndex<T> item in items)
                {
                    if (progress.IsCancel)
                    {
                        break;
                    }
                    aAction(item).Run();
                    cp.ReportProgress(++done, items.Count);
                }
                cp.Close();
            });
            result.State = progress.IsCancel ? ResultState.Cancel : ResultState.Success;
            return result;
        }

        /// <summary>
        /// Runs an export in the progress popup; the work ends the popup itself (ShowExportResult).
        /// </summary>
        public static void ExportOption(string aTitle, string aTip, Action<CustomProgress> aAction, Window aOwner)
        {
            CustomProgress.Run(new Prilarix.Common.Progress(aTitle), aTitle, aTip, aAction, aOwner);
        }
    }
}
