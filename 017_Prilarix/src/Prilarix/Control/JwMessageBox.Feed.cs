using System.Windows;

namespace Prilarix.Control {
    // The form that 013 ReportMaterialControl calls (JwMessageBox.Show(text, image, false, true)): the
    // first flag asks for a cancel button beside OK; the second for the main window as owner, which
    // every box here has.
    public partial class JwMessageBox {
        public static MessageBoxResult Show(string aText, JwMessageBoxImage aButtonImage, bool aShowCancel, bool aOwnedByMainWindow) {
            return Show(aText, string.Empty, aShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, aButtonImage);
        }
    }
}
