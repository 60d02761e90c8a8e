// The names the HuiChuan client's iOS-app detail component screen (ComponentIosAppDetailControl) gives its search keys,
// paste loop and progress popup, handing on to what the client has (as SeniorNames.AndroidAppDetail.cs does for its
// Android sibling).
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentIosAppDetailControl
    {
        // CommonSearchEvent.<name>: the grid-search, advanced-search and plan-locate keys. No value is shown: the keys the
        // Android-app siblings write at the same steps ("advsearch", "_plan", "PlanList"; a choice).
        private static class CommonSearchEvent
        {
            internal const string GridSearch = "advsearch_iosappdetail";
            internal const string AdvSearchClick = "advsearch";
            internal const string Locate = "_plan";
            internal const string LocateClick = "PlanList";
        }

        // Parallel2.AsyncForeachs(targets, createTask, title, tip) (the paste): one task per target behind the progress
        // popup, as ThreadPoolHelper.WaitForAll runs them.
        private static class Parallel2
        {
            internal static IResult AsyncForeachs(List<long> items, Func<long, Prilarix.Common.Progress> createTask, string title, string tip) => Prilarix.LanmeNia.ThreadPoolHelper.WaitForAll(items, createTask, title);
        }

        // CustomProgressBox.DisplayBox(title, tip, action) (the export and the parameter write): the progress popup, as
        // OperationHelper.ShowCustomProgress opens it.
        private static class CustomProgressBox
        {
            internal static void DisplayBox(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Prilarix.Common.Progress(title), title, tip, action, owner, delayTime);
        }
    }

    // CommandIdeaEnum.Other_8.GetValue() (the export's CSV delimiter): no value is shown; the comma the sibling exports
    // pass to CSVConfig.GetConfig (a choice).
    internal enum CommandIdeaEnum
    {
        [Prilarix.Common.AttachBinderData(",")]
        Other_8
    }

    internal static class CommandIdeaEnumExtensions
    {
        internal static string GetValue(this CommandIdeaEnum aValue) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(aValue);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // customprogress.SetEnd() (the iOS-app detail parameter write): the end of the run, as Complete ends it.
        internal void SetEnd() => ReportFinish();
    }
}
