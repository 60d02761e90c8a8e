using System.Windows;

namespace Prilarix.Control {
    // The warning form that 036 LeftGuideControl calls (JwMessageBox.Warning(text, title, false)):
    // the dialog with the warning image; the flag asks for a cancel button beside OK.
    public partial class JwMessageBox {
        public static MessageBoxResult Warning(string aText, string aTitle, bool aShowCancel) {
            return ShowDialog(null, aText, aTitle, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.Warning);
        }
    }
}
