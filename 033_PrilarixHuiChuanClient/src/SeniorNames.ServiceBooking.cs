// The names the HuiChuan client's component service-booking screen (ComponentServiceBookingControl) gives its log,
// checks, message box, progress popup and grid column names.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // GMethod.GetMethodName() (ComponentServiceBookingControl's logs): the name of the calling method.
    internal static class GMethod
    {
        internal static string GetMethodName([System.Runtime.CompilerServices.CallerMemberName] string name = "") => name;
    }

    // Server access stand-in: AccessController.CheckServerAccess() (ComponentServiceBookingControl) stops
    // each action when the server does not allow it; no part holds the client's sign-in, so it refuses.
    internal static class AccessController
    {
        internal static bool CheckServerAccess() => false;
    }

    // TipsWindow.ShowLog(text, title, showCancel) (the same screen): the message box, as MessageHelper shows it.
    internal static class TipsWindow
    {
        internal static bool? ShowLog(string content, string title, bool showCancel) => global::MessageHelper.Show(content, title, showCancel);
    }

    // GMethodProgress.RunProgress(title, tip, action) (the same screen's export): the progress popup, as
    // OperationHelper.ShowCustomProgress opens it.
    internal static class GMethodProgress
    {
        internal static void RunProgress(string title, string tip, Action<CustomProgress> action) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action);
    }

    // items.RunAsyncs(createTask, title) (the same screen's paste): one task per item behind the progress popup, as
    // TaskListProgressHepler.OpenProgress runs them.
    internal static class RunAsyncsExtensions
    {
        internal static IResult RunAsyncs(this List<long> items, Func<long, Progress> createTask, string title) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
    }

    // ComponentServiceBookingItemDao.*CName (the same screen's column switch, matched against the lowercased column
    // name): the editor table's columns carry no names in 021, so each is its member's name lowercased (a choice).
    internal static class ComponentServiceBookingItemDao
    {
        internal const string LocalStatusCName = "localstatus";
        internal const string EditorTagCName = "editortag";
        internal const string AccountIDCName = "accountid";
        internal const string AccountNameCName = "accountname";
        internal const string ComponentIDCName = "componentid";
        internal const string ComponentNameCName = "componentname";
        internal const string PauseTimeCName = "pausetime";
        internal const string RefundTimeCName = "refundtime";
        internal const string CancelReasonCName = "cancelreason";
        internal const string ProvinceCName = "province";
        internal const string CityCName = "city";
        internal const string RefundReasonCName = "refundreason";
        internal const string OpenedCName = "opened";
        internal const string BindingLevelCName = "componentlevel";
        internal const string PauseCName = "pause";
        internal const string StatusCName = "status";
        internal const string CostCName = "cost";
        internal const string OrderRatioCName = "orderratio";
        internal const string RadioCName = "radio";
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.FinishText(count, failed, file, title) (ComponentServiceBookingControl's export): the result, as OpenResult shows it.
        internal void FinishText(int sucessCount, int failedCount, string openFolder, string markInfoForTrack) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack);
    }
}
