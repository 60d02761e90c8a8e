// The names the HuiChuan client's Android-app component screen (ComponentAndroidAppControl) gives its sign-in check
// and progress popup, handing on to what the client has.
using System;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentAndroidAppControl
    {
        // InitSdk.IsLogined() / TaskRun(title, tip, action, owner, delay) / ProgressRun(progress, title, tip, action, owner, delay) (the
        // screen's actions).
        private static class InitSdk
        {
            // Sign-in stand-in: stops each action unless an account is signed in; it refuses, as
            // ClientHelper.CheckLogin (SignedManager.SingnedAccountCount) does.
            internal static bool IsLogined() => ClientHelper.CheckLogin();

            // The progress popup, as ControlHelper.ShowProgress opens it.
            internal static void TaskRun(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);

            internal static void ProgressRun(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => progress.ProgressRun(title, tip, action);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // p.FinishExport(success, failed, file, title, tip) (the Android-app export): the result, as ShowExportResult shows it.
        internal void FinishExport(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => ShowExportResult(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
