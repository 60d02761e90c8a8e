using System.Windows;

namespace Prilarix.Control {
    // The one-argument success/error forms that 030 SetTrackUrl and GroupControl call (JwMessageBox.ShowSuccess(text),
    // JwMessageBox.ShowError(text)): an OK dialog with the OK or the error image and no title.
    public partial class JwMessageBox {
        public static MessageBoxResult ShowSuccess(string aText) {
            return ShowDialog(null, aText, string.Empty, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.OK);
        }

        public static MessageBoxResult ShowError(string aText) {
            return ShowDialog(null, aText, string.Empty, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.Error);
        }

        // GroupControl's form with a title: the flag asks for a Cancel beside OK, as in Show(text, title, bool).
        public static MessageBoxResult ShowError(string aTitle, string aText, bool aShowCancel) {
            return ShowDialog(null, aText, aTitle, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.Error);
        }
    }
}
