using System;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The names GroupCreateControl calls the client's progress popup by, handing on to what the client already has.
    internal static class GroupCreateProgressExtensions
    {
        // pg.Start(title, tip, action) (GroupCreateControl's multi-account upload): the progress popup, as ProgressRun shows it.
        internal static void Start(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }
    }
}
