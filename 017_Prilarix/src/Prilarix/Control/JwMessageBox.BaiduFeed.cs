using System.Windows;

namespace Prilarix.Control {
    public partial class JwMessageBox {
        // 013 ModuleCopyPlan's warning (MessageDialog.Warn): the warning box, handing on.
        public static MessageBoxResult Warn(string aText, string aTitle, bool aShowCancel) {
            return Warning(aText, aTitle, aShowCancel);
        }
    }
}
