using System;
using log4net;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Helpers;

namespace Prilarix.HuiChuan.Client
{
    // MyLogger.FullLogger.Error (SEMIdeaEdit): the client's shared log.
    internal static partial class MyLogger
    {
        internal static ILog FullLogger => Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // SEMIdeaEdit's texts "__uz(…)".__nz(): a hidden text, answering the project's placeholder ("#" and its key).
    internal static class SEMIdeaEditStrings
    {
        internal static string __nz(this string aKey) => "#" + aKey;
    }

    // SEMIdeaEdit's column edit runs under IndexActions.ShowProgress(progress, title, tip, work): the client's progress form.
    internal static class IndexActions
    {
        internal static void ShowProgress(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) =>
            OperationHelper.ShowCustomProgress(progress, title, tip, action, owner, delayTime);
    }
}
