// DataProgressCommand.Run (FeedIdeaEdit's batch edits): the client's progress popup, OperationHelper.ShowCustomProgress.
using System;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Helpers;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    internal static class DataProgressCommand
    {
        internal static void Run(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(progress, title, tip, action, owner, delayTime);
    }
}
