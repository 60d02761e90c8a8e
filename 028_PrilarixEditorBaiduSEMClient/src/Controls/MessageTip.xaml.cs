/*
 * Shows a text tip with either an Ok button or Yes and No buttons, and records which answer was
 * clicked. The static Show wraps a new tip in a modal window centred on the main window and
 * returns Result after that dialog closes. Each button handler sets Result where it applies and
 * then closes the host window it finds with Window.GetWindow. Setting ButtonType switches which
 * buttons are visible, so it must come after InitializeComponent has created them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class MessageTip : UserControl
    {
        /// <summary>
        /// Stays MessageBoxResult.None, the enum default, when Ok is clicked or the window is
        /// closed another way, because only Yes and No assign it.
        /// </summary>
        public MessageBoxResult Result { get; set; }

        public MessageBoxButton ButtonType
        {
            get { return _ButtonType; }
            set
            {
                _ButtonType = value;
                SetButtonType(value);
            }
        }

        private MessageBoxButton _ButtonType;

        public MessageTip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show(tip, caption, isYesNo) (ReportControl): the tip in a dialog window under the caption, with
        /// Yes and No buttons or the Ok button; returns the button clicked.
        /// </summary>
        public static MessageBoxResult Show(string aTip, string aCaption, bool aIsYesNo)
        {
            // A true flag becomes YesNoCancel and a false one OKCancel; SetButtonType shows the
            // same buttons for these as for YesNo and OK, so no Cancel button appears.
            var tip = new MessageTip(aTip, aIsYesNo ? MessageBoxButton.YesNoCancel : MessageBoxButton.OKCancel);
            new Window { Title = aCaption, Content = tip, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner, Owner = Application.Current?.MainWindow }.ShowDialog();
            return tip.Result;
        }

        public MessageTip(string aTip, MessageBoxButton aButton)
        {
            InitializeComponent();

            ButtonType = aButton;
            Lable_Tip.Content = aTip;

            // Ok only closes the window, so Show returns None for it; every handler assumes the
            // tip sits inside a Window, which Show provides.
            Button_Ok.Click += (a, b) => { Window.GetWindow(this).Close(); };
            Button_Yes.Click += (a, b) =>
            {
                Result = MessageBoxResult.Yes;
                Window.GetWindow(this).Close();
            };
            Button_No.Click += (a, b) =>
            {
                Result = MessageBoxResult.No;
                Window.GetWindow(this).Close();
            };
        }

        private void SetButtonType(MessageBoxButton a)
        {
            switch (a)
            {
                case MessageBoxButton.OK:
                    Button_Ok.Visibility = Visibility.Visible;
                    Button_Yes.Visibility = Visibility.Collapsed;
                    Button_No.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    Button_Ok.Visibility = Visibility.Visible;
                    Button_Yes.Visibility = Visibility.Collapsed;
                    Button_No.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNo:
                    Button_Ok.Visibility = Visibility.Collapsed;
                    Button_Yes.Visibility = Visibility.Visible;
                    Button_No.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    Button_Ok.Visibility = Visibility.Collapsed;
                    Button_Yes.Visibility = Visibility.Visible;
                    Button_No.Visibility = Visibility.Visible;
                    break;
            }
        }
    }
}
