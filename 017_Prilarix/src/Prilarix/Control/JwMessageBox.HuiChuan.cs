using System.Windows;

namespace Prilarix.Control {
    // The form that 033 FastAdd calls (JwMessageBox.Show(text, IsShowCancel: true, MessageBoxImage.Question)):
    // a cancel button beside OK when asked; true when the user chose OK.
    public partial class JwMessageBox {
        public static bool Show(string aText, bool IsShowCancel, MessageBoxImage aImage) {
            var image = aImage == MessageBoxImage.Question ? JwMessageBoxImage.Question
                : aImage == MessageBoxImage.Warning ? JwMessageBoxImage.Warning
                : aImage == MessageBoxImage.Error ? JwMessageBoxImage.Error
                : aImage == MessageBoxImage.Information ? JwMessageBoxImage.Information : JwMessageBoxImage.None;
            return Show(aText, string.Empty, IsShowCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK, image) == MessageBoxResult.OK;
        }
    }
}
