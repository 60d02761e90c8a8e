using System.Windows;

namespace Prilarix.Control {
    // The warning form that 036 LeftGuideControl calls (JwMessageBox.Warning(text, title, false)):
    // the dialog with the warning image; the flag asks for a cancel button beside OK.
    public partial class JwMessageBox {
        public static MessageBoxResult Warning(string aText, string aTitle, bool aShowCancel) {
            return ShowDialog(null, aText, aTitle, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.Warning);
        }

        // 033 ComponentLongText's form (JwMessageBox.ShowWarning(text)): the warning box with no title of its own.
        public static MessageBoxResult ShowWarning(string aText) {
            return Warning(aText, string.Empty, false);
        }

        // 033 Idea_VerVideoControl's form (JwMessageBox.ShowExclamation(text, title)): the warning box with OK only.
        public static MessageBoxResult ShowExclamation(string aText, string aTitle) {
            return Warning(aText, aTitle, false);
        }
    }
}
