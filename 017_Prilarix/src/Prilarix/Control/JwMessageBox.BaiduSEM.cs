using System.Windows;

namespace Prilarix.Control {
    // The form 028 SetTrackUrl calls (JwMessageBox.ShowDialog(text, title, false)): as Show(text, title, showCancel).
    public partial class JwMessageBox {
        public static MessageBoxResult ShowDialog(string aText, string aTitle, bool aShowCancel) {
            return Show(aText, aTitle, aShowCancel);
        }
    }
}
