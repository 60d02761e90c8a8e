// The names the crown screens (CrownCommonKeyControl, CrownCommonKeyAdd, CrownCommonKeyEdit, CrownListEdit)
// start their progress popups and log under; no part holds them. Each runs the work with the client's
// CustomProgress (Controls/Progress) as the command managers do, or logs to the editor's log.
namespace Prilarix.Editor.SogouSEM.Client
{
    using System;
    using System.Windows;
    using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

    internal static class ProgressWindowHelper
    {
        internal static void ShowCustomerProgressBar(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
    }

    internal static class CustomProgressLoader
    {
        internal static void LoadCustomProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
    }

    internal static class WindowOperationQueueManager
    {
        internal static void AddOperateUiNoDialog(string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(new Prilarix.Common.Progress(title), title, tip, action);
        internal static void AddOperateUi(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(progress, title, tip, action);
    }

    internal static class Log4Neter
    {
        internal static void Error(object aMessage, Exception ex) { Prilarix.Editor.SogouSEM.LogHelper.Log.Error(aMessage, ex); }
    }
}

// CrownListEdit's text lookup (Common.MyResources.FindResource(key)): a screen text table no part holds; it
// answers the key, as the client's other text tables do.
namespace Prilarix.Editor.SogouSEM.Client.Common
{
    internal static class MyResources
    {
        internal static string FindResource(string aKey) => aKey;
    }
}
