using System.Windows;

namespace Prilarix.Control {
    // The form that 065 AccountControl calls (JwMessageBox.Show(text, title, false)): the flag asks
    // for a cancel button beside OK, as in Warning.
    public partial class JwMessageBox {
        public static MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) {
            return Show(aText, aTitle, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK);
        }

        // The form 065 GroupControl calls (MsgBox.ShowErrorMsg(text)): the error box, as ShowError.
        public static MessageBoxResult ShowErrorMsg(string aText) {
            return ShowError(aText);
        }
    }
}
