/*
 * Shows a templated modal message box whose result comes from routed commands. Close gives Cancel,
 * and the Yes, No and Submit dialog commands give Yes, No and OK; each handler then closes the
 * window. OnApplyTemplate finds the named buttons in the template and shows those that
 * MessageBoxButton calls for. ShowDialog masks the owning JwWindowBase while the box is open, and
 * removes the mask afterwards only if it set it. In platform mode the constructor ties the box to
 * the main window and registers show and hide callbacks that toggle its opacity, and OnClosed
 * removes them again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Input;
using System.Windows.Shell;
using Prilarix;
using Prilarix.Control.Commands;
using Brush = System.Windows.Media.Brush;
using Image = System.Windows.Controls.Image;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using SystemCommands = System.Windows.SystemCommands;

namespace Prilarix.Control
{
    public class JwWindowMessageBox : JwWindowPlatform
    {
        #region Data

        /// <summary>
        /// Image defaults to null, Text to an empty string and MessageBoxButton to OK. The two
        /// button labels default to the text given in their metadata.
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(BitmapImage), typeof(JwWindowMessageBox), new PropertyMetadata(null));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(JwWindowMessageBox), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty SubmitContentProperty = DependencyProperty.Register("SubmitContent", typeof(string), typeof(JwWindowMessageBox), new PropertyMetadata("确定"));
        public static readonly DependencyProperty CancelContentProperty = DependencyProperty.Register("CancelContent", typeof(string), typeof(JwWindowMessageBox), new PropertyMetadata("取消"));
        /// <summary>
        /// Only OnApplyTemplate reads this, and no change callback is registered. It must be set
        /// before the template is applied to change which buttons appear.
        /// </summary>
        public static readonly DependencyProperty MessageBoxButtonProperty = DependencyProperty.Register("MessageBoxButton", typeof(JwMessageBoxButton), typeof(JwWindowMessageBox), new PropertyMetadata(JwMessageBoxButton.OK));
        public static readonly DependencyProperty CustomContentProperty = DependencyProperty.Register("CustomContent", typeof(FrameworkElement), typeof(JwWindowMessageBox), new PropertyMetadata(null));
        /// <summary>
        /// Set in OnClosed. Once it is true, ShowDialog returns DialogResult at once and does not
        /// show the window again.
        /// </summary>
        private bool IsClosed;
        /// <summary>
        /// Stays None if the window closes without any of the four command handlers running.
        /// </summary>
        private MessageBoxResult result = MessageBoxResult.None;
        private JwButton ButtonSubmit;
        private JwButton ButtonYes;
        private JwButton ButtonNo;
        private JwButton ButtonCancel;

        #endregion

        #region Properties

        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string SubmitContent
        {
            get { return (string)GetValue(SubmitContentProperty); }
            set { SetValue(SubmitContentProperty, value); }
        }

        public string CancelContent
        {
            get { return (string)GetValue(CancelContentProperty); }
            set { SetValue(CancelContentProperty, value); }
        }

        public JwMessageBoxButton MessageBoxButton
        {
            get { return (JwMessageBoxButton)GetValue(MessageBoxButtonProperty); }
            set { SetValue(MessageBoxButtonProperty, value); }
        }

        public FrameworkElement CustomContent
        {
            get { return (FrameworkElement)GetValue(CustomContentProperty); }
            set { SetValue(CustomContentProperty, value); }
        }

        /// <summary>
        /// 确认按下按钮 
        /// </summary>
        public MessageBoxResult Result
        {
            // A plain field-backed property, so bindings get no change notification. Callers
            // should read it after ShowDialog returns, because the handlers never set
            // DialogResult.
            get { return result; }
            set { result = value; }
        }


        #endregion

        #region Constructor

        public JwWindowMessageBox()
        {
            DefaultStyleKey = typeof(JwWindowMessageBox);
            // Each handler writes Result before it closes the window, so the value is already set
            // when the modal loop ends.
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, SystemCommandsCloseWindow));
            CommandBindings.Add(new CommandBinding(DialogCommands.No, CustomCommandsNo));
            CommandBindings.Add(new CommandBinding(DialogCommands.Yes, CustomCommandsYes));
            CommandBindings.Add(new CommandBinding(DialogCommands.Submit, CustomCommandsSubmit));
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                ShowInTaskbar = false;
                // Making the main window the owner lets CenterOwner place the box over it.
                // ShowDialog also uses this owner to pick the window it masks.
                Owner = Application.Current.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // OnClosed undoes these registrations, so the callbacks stay registered only while
                // the window is alive.
                RegisterShowEvent(PlatformShow);
                RegisterHideEvent(PlatformHide);
                ContentRendered += Window_ContentRendered;
            }
        }

        #endregion

        #region Method

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (ButtonSubmit != null)
                ButtonSubmit = null;
            if (ButtonYes != null)
                ButtonYes = null;
            if (ButtonNo != null)
                ButtonNo = null;
            if (ButtonCancel != null)
                ButtonCancel = null;
            // The lookups run again each time the template is applied. The as cast leaves a field
            // null when the part is missing or is not a JwButton.
            ButtonSubmit = GetTemplateChild("ButtonSubmit") as JwButton;
            ButtonYes = GetTemplateChild("ButtonYes") as JwButton;
            ButtonNo = GetTemplateChild("ButtonNo") as JwButton;
            ButtonCancel = GetTemplateChild("ButtonCancel") as JwButton;
            // The switch runs only when ButtonSubmit was found, and it only makes buttons visible.
            // Any button it does not list keeps the visibility the template gave it. For YesNo, it
            // shows ButtonYes and ButtonNo and leaves ButtonSubmit and ButtonCancel unchanged.
            if (ButtonSubmit != null)
            {
                switch (MessageBoxButton)
                {
                    case JwMessageBoxButton.OK:
                        ButtonSubmit.Visibility = Visibility.Visible;
                        break;
                    case JwMessageBoxButton.OKCancel:
                        ButtonSubmit.Visibility = Visibility.Visible;
                        ButtonCancel.Visibility = Visibility.Visible;
                        break;
                    case JwMessageBoxButton.YesNoCancel:
                        ButtonYes.Visibility = Visibility.Visible;
                        ButtonNo.Visibility = Visibility.Visible;
                        ButtonCancel.Visibility = Visibility.Visible;
                        break;
                    case JwMessageBoxButton.YesNo:
                        ButtonYes.Visibility = Visibility.Visible;
                        ButtonNo.Visibility = Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Marks the instance as used, so a later ShowDialog call does not reopen it.
            IsClosed = true;
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                RemoveShowEvent(PlatformShow);
                RemoveHideEvent(PlatformHide);
                // Activates the main window after the box closes so that it gets focus back.
                Application.Current.MainWindow.Activate();
            }
        }

        void PlatformHide()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                // Setting Opacity hides the box without closing it, so ShowDialog keeps waiting.
                Opacity = 0;
            }
        }

        void PlatformShow()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                Opacity = 1;
            }
        }

        void Window_ContentRendered(object sender, EventArgs e)
        {
            // In platform mode this activates the platform and brings the box to the foreground
            // after its first render. Any exception is logged here and does not leave the event
            // handler.
            try
            {
                if (Config.WindowsMode == EWindowMode.Platform)
                {
                    ActivatePlatform();
                    WindowHelper.SetWindowToForeground(this);
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("JwMessageBox.Window_ContentRendered", ex);
            }
        }

        void SystemCommandsCloseWindow(object sender, ExecutedRoutedEventArgs e)
        {
            // The close command from the title bar counts as Cancel.
            this.Result = MessageBoxResult.Cancel;
            SystemCommands.CloseWindow(this);
        }

        void CustomCommandsNo(object sender, ExecutedRoutedEventArgs e)
        {
            this.Result = MessageBoxResult.No;
            SystemCommands.CloseWindow(this);
        }

        void CustomCommandsYes(object sender, ExecutedRoutedEventArgs e)
        {
            this.Result = MessageBoxResult.Yes;
            SystemCommands.CloseWindow(this);
        }

        void CustomCommandsSubmit(object sender, ExecutedRoutedEventArgs e)
        {
            this.Result = MessageBoxResult.OK;
            SystemCommands.CloseWindow(this);
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a JwWindowMessageBox reference. A
        /// call through Window skips the masking and platform steps.
        /// </summary>
        public new bool? ShowDialog()
        {
            JwWindowBase owner = null;
            bool owner_ShowMask = false;
            try
            {
                if (IsClosed) return DialogResult;

                // The window to mask is this window's Owner, or the main window when Owner is
                // null. It is used only if it is a JwWindowBase.
                if (this.Owner == null)
                    owner = Application.Current.MainWindow as JwWindowBase;
                else
                    owner = this.Owner as JwWindowBase;
                if (owner != null)
                {
                    // owner_ShowMask records that this call turned the mask on, so the finally
                    // block removes only a mask it set. If an outer dialog had already masked the
                    // owner, that mask stays.
                    if (!owner.ShowMask)
                    {
                        owner_ShowMask = true;
                        owner.ShowMask = true;
                    }
                }
                if (Config.WindowsMode == EWindowMode.Platform)
                {
                    // If the owner's Top is below -200, the box calls GotoWindow and centers on
                    // the screen. For example, a Top of -300 takes this path, while -150 does not.
                    if (owner != null && owner.Top < -200)
                    {
                        GotoWindow();
                        WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }
                    PopupClose();
                    // When IsHide returns true, the box opens transparent until PlatformShow sets
                    // Opacity back to 1.
                    if (IsHide()) Opacity = 0;
                }
                return base.ShowDialog();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("JwMessageBox.ShowDialog", ex);
                // Errors are logged and returned as false rather than thrown.
                return false;
            }
            finally
            {
                // Runs on success and on failure, so a mask this call set is always removed.
                if (owner != null)
                {
                    if (owner_ShowMask)
                    {
                        owner.ShowMask = false;
                    }
                }
            }
        }

        #endregion
    }
}
