// The message boxes the Baidu SEM client's screens show under the names they call (IpConvert and GroupEdit's
// Msg.Alert/Msg.Info, KeywordControl's MessageBoxX.Alert with a title, KeywordControl.RepeatKeywords's Box.Info,
// LeftGuideControl's MsgHelper.Tip, CustomProgress's Toast.Info with a title, ImportManager's ExMessageBoxsExpand.Show with a title and
// whether a Cancel button shows, TaskProgress's MessagePopup.ShowClewInfo): each shows the text in the editor's message box (JwMessageBox) with an OK
// button.
using System.Windows;
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Client
{
    internal static class Msg
    {
        internal static MessageBoxResult Alert(string text) => JwMessageBox.Show(text);
        internal static MessageBoxResult Info(string text) => JwMessageBox.Show(text);
    }

    internal static class MessageBoxX
    {
        internal static MessageBoxResult Alert(string text, string title) => JwMessageBox.Show(text, title);
    }

    internal static class Box
    {
        internal static MessageBoxResult Info(string text) => JwMessageBox.Show(text);
    }

    internal static class MsgHelper
    {
        internal static MessageBoxResult Tip(string text, string title) => JwMessageBox.Show(text, title);
    }

    internal static class Toast
    {
        internal static MessageBoxResult Info(string text, string title) => JwMessageBox.Show(text, title);
    }

    internal static class ExMessageBoxsExpand
    {
        internal static MessageBoxResult Show(string text, string title, bool withCancel) =>
            JwMessageBox.Show(text, title, withCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK);
    }

    // TaskProgress's notice with a title (the flag, whether it closes by itself, has no counterpart in JwMessageBox).
    internal static class MessagePopup
    {
        internal static MessageBoxResult ShowClewInfo(string text, string title, bool autoClose) => JwMessageBox.Show(text, title);
    }

    // PlanControl's notice `new WindowMsg(text, title, false).Show()`: the text in the message box
    // (the flag, whether it closes by itself, has no counterpart in JwMessageBox, as MessagePopup).
    internal sealed class WindowMsg
    {
        private readonly string _text;
        private readonly string _title;

        internal WindowMsg(string text, string title, bool autoClose)
        {
            _text = text;
            _title = title;
        }

        internal MessageBoxResult Show() => JwMessageBox.Show(_text, _title);
    }

    // PlanControl's check before an upload: whether the machine has a network connection.
    internal static class NetCheckHelper
    {
        internal static bool IsNetAvailable() => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }
}
