/*
 * Builds and shows a modal JwMessageBoxWindow through static Show overloads, each of which fills
 * in defaults and forwards to one of two private ShowDialog methods. A missing owner falls back to
 * the application's main window. Text and title go straight onto the window, and button captions
 * replace the window's own only when non-empty. An image enum value picks a bitmap from the
 * resources. Each call blocks until the dialog closes and then returns the window's Result.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace Prilarix.Control {
    public partial class JwMessageBox {

        /// <summary>
        /// Passing null as owner lets ShowDialog pick the application's main window, and an empty
        /// aSumbitContent keeps the window's default submit caption.
        /// </summary>
        public static MessageBoxResult Show(string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent, JwMessageBoxImage aButtonImage) {
            return ShowDialog(null, aText, aTitle, aButtonType, aSumbitContent, aButtonImage);
        }

        public static MessageBoxResult Show(string aText, string aTitle, JwMessageBoxButton aButtonType, JwMessageBoxImage aButtonImage) {
            return ShowDialog(null, aText, aTitle, aButtonType, string.Empty, aButtonImage);
        }

        public static MessageBoxResult Show(string aText, string aTitle, JwMessageBoxButton aButtonType) {
            return ShowDialog(null, aText, aTitle, aButtonType, string.Empty, JwMessageBoxImage.None);
        }

        /// <summary>
        /// aCancelContent lands in ShowDialog's optional last parameter, so this is the only
        /// overload here that sets the cancel caption; no image is set.
        /// </summary>
        public static MessageBoxResult Show(string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent, string aCancelContent) {
            return ShowDialog(null, aText, aTitle, aButtonType, aSumbitContent, JwMessageBoxImage.None, aCancelContent);
        }

        public static MessageBoxResult Show(string aText, string aTitle) {
            return ShowDialog(null, aText, aTitle, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.None);
        }

        /// <summary>
        /// Title falls back to an empty string, the button type to JwMessageBoxButton.OK, and no
        /// image is set.
        /// </summary>
        public static MessageBoxResult Show(string aText) {
            return ShowDialog(null, aText, string.Empty, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.None);
        }

        /// <summary>
        /// Overloads that take an owner skip the main-window fallback unless aOwner is itself null.
        /// </summary>
        public static MessageBoxResult Show(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType, JwMessageBoxImage aButtonImage) {
            return ShowDialog(aOwner, aText, aTitle, aButtonType, string.Empty, aButtonImage);
        }

        public static MessageBoxResult Show(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent, JwMessageBoxImage aButtonImage) {
            return ShowDialog(aOwner, aText, aTitle, aButtonType, aSumbitContent, aButtonImage);
        }

        public static MessageBoxResult Show(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType) {
            return ShowDialog(aOwner, aText, aTitle, aButtonType, string.Empty, JwMessageBoxImage.None);
        }

        public static MessageBoxResult Show(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent) {
            return ShowDialog(aOwner, aText, aTitle, aButtonType, aSumbitContent, JwMessageBoxImage.None);
        }

        public static MessageBoxResult Show(Window aOwner, string aText, string aTitle) {
            return ShowDialog(aOwner, aText, aTitle, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.None);
        }

        public static MessageBoxResult Show(Window aOwner, string aText) {
            return ShowDialog(aOwner, aText, string.Empty, JwMessageBoxButton.OK, string.Empty, JwMessageBoxImage.None);
        }

        /// <summary>
        /// Configures a fresh window, shows it modally and returns its Result after it closes; each
        /// call builds a new window, so no state carries between calls.
        /// </summary>
        private static MessageBoxResult ShowDialog(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent, JwMessageBoxImage aButtonImage, string aCancelContent = null) {
            var messageBox = new JwMessageBoxWindow();
            if (aOwner == null) {
                // WPF makes the first window created the application's MainWindow when none is
                // set, so the new box may already be MainWindow here; the comparison keeps the box
                // from being made its own owner, which WPF rejects.
                aOwner = Application.Current.MainWindow != messageBox ? Application.Current.MainWindow : null;
            }
            messageBox.Owner = aOwner;
            // Centers on the owner when one was found, otherwise on the screen, as happens for a
            // call made before any main window exists.
            if (messageBox.Owner != null)
                messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            else
                messageBox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            messageBox.Text = aText;
            messageBox.Title = aTitle;
            messageBox.MessageBoxButton = aButtonType;
            // Null or empty captions leave SubmitContent at the window's own default, which is how
            // the overloads that pass string.Empty keep the standard text.
            if (!string.IsNullOrEmpty(aSumbitContent))
                messageBox.SubmitContent = aSumbitContent;
            if (!string.IsNullOrEmpty(aCancelContent))
                messageBox.CancelContent = aCancelContent;
            // Each image value loads the resource named after the matching enum member; None and
            // unknown values leave Image unassigned.
            switch (aButtonImage) {
                case JwMessageBoxImage.OK:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.OK));
                    break;
                case JwMessageBoxImage.Question:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Question));
                    break;
                case JwMessageBoxImage.Error:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Error));
                    break;
                case JwMessageBoxImage.Warning:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Warning));
                    break;
                case JwMessageBoxImage.Information:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Information));
                    break;
                case JwMessageBoxImage.None:
                default:
                    break;
            }
            // Blocks until the dialog closes, so Result is read only after the user has answered.
            messageBox.ShowDialog();
            return messageBox.Result;
        }

        /// <summary>
        /// The FrameworkElement argument makes overload resolution choose the second ShowDialog,
        /// which puts customContent on the window; owner, caption and image fall back as in the
        /// other overloads.
        /// </summary>
        public static MessageBoxResult Show(string aText, string aTitle, JwMessageBoxButton aButtonType, FrameworkElement customContent) {
            return ShowDialog(null, aText, aTitle, aButtonType, string.Empty, JwMessageBoxImage.None, customContent);
        }

        /// <summary>
        /// Follows the same steps as the first ShowDialog, except that CustomContent is assigned
        /// before the owner is chosen; aCancelContent stays null for the one caller shown, so the
        /// cancel caption keeps its default.
        /// </summary>
        private static MessageBoxResult ShowDialog(Window aOwner, string aText, string aTitle, JwMessageBoxButton aButtonType, string aSumbitContent, JwMessageBoxImage aButtonImage, FrameworkElement customContent, string aCancelContent = null) {
            var messageBox = new JwMessageBoxWindow();
            messageBox.CustomContent = customContent;
            if (aOwner == null) {
                // Same guard as above: the new window may already be MainWindow, and it must not
                // own itself.
                aOwner = Application.Current.MainWindow != messageBox ? Application.Current.MainWindow : null;
            }
            messageBox.Owner = aOwner;
            if (messageBox.Owner != null)
                messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            else
                messageBox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            messageBox.Text = aText;
            messageBox.Title = aTitle;
            messageBox.MessageBoxButton = aButtonType;
            if (!string.IsNullOrEmpty(aSumbitContent))
                messageBox.SubmitContent = aSumbitContent;
            if (!string.IsNullOrEmpty(aCancelContent))
                messageBox.CancelContent = aCancelContent;
            switch (aButtonImage) {
                case JwMessageBoxImage.OK:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.OK));
                    break;
                case JwMessageBoxImage.Question:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Question));
                    break;
                case JwMessageBoxImage.Error:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Error));
                    break;
                case JwMessageBoxImage.Warning:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Warning));
                    break;
                case JwMessageBoxImage.Information:
                    messageBox.Image = ResourceHelper.GetResource<BitmapImage>(nameof(Prilarix.Control.Properties.Resources.Information));
                    break;
                case JwMessageBoxImage.None:
                default:
                    break;
            }
            // Result reflects how the dialog was closed and is returned unchanged.
            messageBox.ShowDialog();
            return messageBox.Result;
        }

    }

}
