using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // The text tables ComponentHighLights reads its captions and log texts from (LocalMenu_Idea, LocalMenu_Structure,
    // MessageNotice, BatchAdd): no part holds them, so each text answers its own key, as 032 Bll/Lang.cs does.
    internal static class LocalMenu_Idea
    {
        internal static string BatchCopy => nameof(BatchCopy);
        internal static string Creative => nameof(Creative);
        internal static string Screening => nameof(Screening);
        internal static string ScreeningTitile1 => nameof(ScreeningTitile1);
        internal static string ScreeningTitile2 => nameof(ScreeningTitile2);
        internal static string Search => nameof(Search);
        internal static string SetPlanIdFilter => nameof(SetPlanIdFilter);
        internal static string Upload => nameof(Upload);
        internal static string planfiltersearch => nameof(planfiltersearch);
    }

    internal static class LocalMenu_Structure
    {
        internal static string Backup_Table => nameof(Backup_Table);
        internal static string Table_Id => nameof(Table_Id);
    }

    internal static class MessageNotice
    {
        internal static string notseeditemssupport => nameof(notseeditemssupport);
        internal static string titile => nameof(titile);
    }

    internal static class BatchAdd
    {
        internal static string ComponentHighLightPopupShowTitle => nameof(ComponentHighLightPopupShowTitle);
    }

    // PopupMessagBox.Show(text, caption, showCancel) (ComponentHighLights): the warning box.
    internal static class PopupMessagBox
    {
        internal static System.Windows.MessageBoxResult Show(string aText, string aCaption, bool aShowCancel) => JwMessageBox.Show(aText, aCaption, aShowCancel ? JwMessageBoxButton.OkCancel : JwMessageBoxButton.OK, JwMessageBoxImage.Warning);
    }

    // EnumState.Success (ComponentHighLights): the result state of a finished run.
    internal static class EnumState
    {
        internal const ResultState Success = ResultState.Success;
    }
}

namespace Prilarix.HuiChuan.Client.Helpers
{
    internal partial class OperationHelper
    {
        // Sign-in stand-in: OperationHelper.CanOperate() (ComponentHighLights) checks the user is signed in
        // before an action; no part holds the client's sign-in, so this refuses.
        internal static bool CanOperate() => false;

        // OperationHelper.Process(items, createTask, title, tip) (ComponentHighLights' paste): one task per item behind the
        // progress popup, as TaskListProgressHepler.OpenProgress runs them.
        internal static IResult Process(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // OperationHelper.RunProgress(title, tip, action, owner, delay) (ComponentHighLights' export): the progress popup, as ShowCustomProgress opens it.
        internal static void RunProgress(string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action, System.Windows.Window owner, int delayTime) => ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ReportComplete(count, failed, file, title, tip) (ComponentHighLights' export): the result, as OpenResult shows it.
        internal void ReportComplete(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
