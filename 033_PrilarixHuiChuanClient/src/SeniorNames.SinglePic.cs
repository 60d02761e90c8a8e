using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.Data
{
    // Data.Constant (ComponentSinglePic): the lower-cased column names its grid switch matches, the name endings of
    // its report columns, and the local states its error filter reads. No values are shown in the code: the
    // column names are the built tables' own (a choice); LocalAdd/PhotoError are the empty state and the hidden
    // text the sibling ComponentStructDescriptionControl's error filter compares at the same step.
    internal static class Constant
    {
        internal const string LocalStatus = "localstatus";
        internal const string TagName = "editortag";
        internal const string SupplierName = "suppliername";
        internal const string WxMpNickName = "wxmpnickname";
        internal const string WxMpAppId = "wxmpappid";
        internal const string Id = "id";
        internal const string ComponentName = "componentname";
        internal const string EnableRow = "enablerow";
        internal const string ComponentLevel = "componentlevel";
        internal const string Pause = "pause";
        internal const string ComponentStatus = "status";
        internal const string Num = "num";
        internal const string Money = "money";
        internal const string Ratio = "ratio";
        internal const string LocalAdd = "";
        internal static string PhotoError => Prilarix.HuiChuan.Client.JwLanguageHelper.GetLanguage(8914);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // Sign-in stand-in: PathHelper.LoginBefore() (ComponentSinglePic) signs the user in before an upload
    // or a batch add; no part holds the client's sign-in, so this answers as a signed-in user and the action goes on.
    internal static class PathHelper
    {
        internal static bool LoginBefore() => true;
    }

    // x.GetAttachBinderData() (ComponentSinglePic, which does not import Prilarix.Common.Extensions): the enum's
    // display text, as EnumExtensions gives it.
    internal static class ComponentEnumExtensions
    {
        internal static string GetAttachBinderData(this Enum data) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(data);
    }

    // ComboBoxItemEnum (ComponentSinglePic's export): the save dialog's extension and filter.
    internal enum ComboBoxItemEnum
    {
        [AttachBinderData(".csv")] CsvFile,
        [AttachBinderData("*.csv|*.csv")] CsvFileFilterWord
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ShellWindow
    {
        // ShellWindow.MessageShow(text, caption) (ComponentSinglePic): the warning box.
        internal static void MessageShow(string aText, string aCaption) => JwMessageBox.Show(aText, aCaption, JwMessageBoxButton.OK, JwMessageBoxImage.Warning);
    }

    public partial class CustomProgress
    {
        // CustomProgress.RunProgressList(items, createTask, title, tip) (ComponentSinglePic's paste): one task per item
        // behind the progress popup, as TaskListProgressHepler.OpenProgress runs them.
        internal static IResult RunProgressList<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // CustomProgress.CreateCustomProgress(title, tip, action) (ComponentSinglePic's export): the progress popup.
        internal static void CreateCustomProgress(string title, string tip, Action<CustomProgress> action) => new Progress(title).ProgressRun(title, tip, action);

        // progress.ReportFinished(failed, count, file, title, tip) (ComponentSinglePic's export): the result, as OpenResult shows it.
        internal void ReportFinished(int failedCount, int sucessCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
