// The names the HuiChuan client's component phone screen (ComponentPhoneControl) gives its network check, message
// box, export progress and selection kind.
using System;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // NetWorkHelper.ExecutingNetWork() (ComponentPhoneControl): each action goes on only while a network is available.
    internal static class NetWorkHelper
    {
        internal static bool ExecutingNetWork() => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }

    // MY (the same screen): ShowWarnMSG(text, caption, showCancel), the message box as the senior screens show it;
    // ShowMsgProgress(title, tip, action), the progress popup, as OperationHelper.ShowCustomProgress opens it.
    internal static class MY
    {
        internal static void ShowWarnMSG(string text, string caption, bool showCancel) => Prilarix.Control.JwMessageBox.Show(text, caption, showCancel);
        internal static void ShowMsgProgress(string title, string tip, Action<CustomProgress> action) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action);
    }

    // EAccountDataType.Component (GetSelectedIndexes): the selection kind the sibling component screens pass as 8.
    internal static class EAccountDataType
    {
        internal const int Component = 8;
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.EndProgress(success, failed, file, title, tip) (ComponentPhoneControl's export): the result, as OpenResult shows it.
        internal void EndProgress(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
