using System;

namespace Prilarix.Baidu.Feed.Client.Controls.Progress
{
    /// <summary>
    /// Written from its caller (013 ExportHelper.SmartExportGrid): runs a step under the client's progress popup,
    /// handing on to CustomProgressBar.Run.
    /// </summary>
    public static class MProgress
    {
        public static void ShowViewEvent(string title, Action<CustomProgress> action) => Prilarix.Baidu.Feed.Client.Controls.Custom.CustomProgressBar.Run(title, string.Empty, action);
    }
}
