// The names the HuiChuan client's goods-hologram component screen (ComponentGoodsHologramControl) gives its log,
// texts, sign-in check, tips, record level, bind text, paste run and export result, handing on to what the client has.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsHologramControl
    {
        // LoggerManager.Logger: the client's error log, as LogHelper.Logger.
        private static class LoggerManager
        {
            internal static log4net.ILog Logger => Prilarix.HuiChuan.Client.LogHelper.Logger;
        }

        // EnumTranslate.GetLocalText(id): a hidden text, answered by the project's placeholder ("#" + id).
        private static class EnumTranslate
        {
            internal static string GetLocalText(int aId) => "#" + aId;
        }

        // Sign-in stand-in: ClickRight.GetResult() stops each action unless an account is signed in;
        // it refuses, as ClientHelper.CheckLogin does.
        private static class ClickRight
        {
            internal static bool GetResult() => Prilarix.HuiChuan.Client.ClientHelper.CheckLogin();
        }

        // CommonWindow.HintWindow(style, icon, text): the warning tip, as JwMessageBox shows it under the client's caption.
        private enum ColorStyle
        {
            Warn,
        }

        // UCPath.Hint_Warn: the warning tip's icon; no value is shown, the message box draws its own (a choice).
        private static class UCPath
        {
            internal const string Hint_Warn = "Hint_Warn";
        }

        private static class CommonWindow
        {
            internal static void HintWindow(ColorStyle aStyle, string aIcon, string aText) =>
                Prilarix.Control.JwMessageBox.Show(aText, Prilarix.HuiChuan.Prompt.CaptionTipS, Prilarix.Control.JwMessageBoxButton.OK, Prilarix.Control.JwMessageBoxImage.Warning);
        }

        // ERecordType.点击统计: the record level of a selected component, the 8 the sibling component screens pass.
        private enum ERecordType
        {
            点击统计 = 8,
        }

        // EComponentBindType.NoBinding: the text of a component bound to no level (不绑定).
        private enum EComponentBindType
        {
            [AttachBinderData("不绑定")]
            NoBinding,
        }

        // ResultManager.iCycleData(targets, createTask, title, tip) (the paste): one task per target behind the
        // progress popup, as TaskListProgressHepler.OpenProgress runs them; RetState.AllSuccess its full success.
        private static class ResultManager
        {
            internal static IResult iCycleData(List<long> aItems, Func<long, Progress> aCreateTask, string aTitle, string aTip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(aItems, aCreateTask, aTitle);
        }

        private static class RetState
        {
            internal const ResultState AllSuccess = ResultState.Success;
        }
    }

}

namespace Prilarix.LanmeNia
{
    public partial class ThreadPoolHelper
    {
        // ThreadPoolHelper.RunCustomProgress(title, tip, action, owner) (the goods-hologram export): the progress popup, as
        // OperationHelper.ShowCustomProgress opens it.
        internal static void RunCustomProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, 0);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ReportExportResult(success, failed, file, title, tip) (the goods-hologram export): the result, as ShowExportResult shows it.
        internal void ReportExportResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => ShowExportResult(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
