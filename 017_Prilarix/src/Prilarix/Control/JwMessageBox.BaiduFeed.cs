using System.Windows;

namespace Prilarix.Control {
    public partial class JwMessageBox {
        // 013 ModuleCopyPlan's warning (MessageDialog.Warn): the warning box, handing on.
        public static MessageBoxResult Warn(string aText, string aTitle, bool aShowCancel) {
            return Warning(aText, aTitle, aShowCancel);
        }

        // 013 ModuleIdeaSelect (PopMsgBox.ShowModal(title, text, wrongIcon)): a modal box, the error icon when wrongIcon.
        public static MessageBoxResult ShowModal(string aTitle, string aText, bool wrongIcon) {
            return Show(aText, aTitle, JwMessageBoxButton.OK, wrongIcon ? JwMessageBoxImage.Error : JwMessageBoxImage.Warning);
        }

        // 013 FastAdd's confirmation (text and buttons, no title).
        public static MessageBoxResult Show(string aText, JwMessageBoxButton aButtonType) {
            return Show(aText, string.Empty, aButtonType);
        }

        // 013 AudienceltemAdd (JwMessageBox.Popup(textKey, titleKey, wrongIcon)): the modal box with the text resources
        // of the two keys (a key no resource holds shows as itself).
        public static MessageBoxResult Popup(string aTextKey, string aTitleKey, bool wrongIcon) {
            return ShowModal(ResourceHelper.GetString(aTitleKey) ?? aTitleKey, ResourceHelper.GetString(aTextKey) ?? aTextKey, wrongIcon);
        }
    }
}
