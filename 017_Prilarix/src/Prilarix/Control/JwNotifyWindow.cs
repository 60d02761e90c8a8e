using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// The notice popup 028 PlanControl calls (Prilarix.Control.JwNotifyWindow.MessagePopup(text,
    /// title, false)): the text in the message box with an OK button; the flag, whether it closes by
    /// itself, has no counterpart in JwMessageBox.
    /// </summary>
    public static class JwNotifyWindow
    {
        public static MessageBoxResult MessagePopup(string aText, string aTitle, bool aAutoClose) => JwMessageBox.Show(aText, aTitle);
    }
}
