/*
 * Hosts a short tip text with either a single OK button or a Yes/No pair, and closes its
 * containing window when any button is clicked. The chosen buttons come from `ButtonType`, whose
 * setter toggles their visibility. `Result` records which button of the Yes/No pair was pressed,
 * so callers read it after the window closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// MessageTip.xaml 的交互逻辑
    /// </summary>
    public partial class MessageTip : UserControl
    {
        /// <summary>
        /// Leaves button visibility as the markup defines it, since `ButtonType` is never assigned
        /// here.
        /// </summary>
        public MessageTip()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only Yes and No write this, so after an OK click it keeps whatever it held before (the
        /// enum default `None` on a fresh instance).
        /// </summary>
        public MessageBoxResult Result { get; set; }
        /// <summary>
        /// Setting this stores the value and immediately re-applies button visibility, so it must
        /// not run before `InitializeComponent` has created the buttons.
        /// </summary>
        public MessageBoxButton ButtonType
        {
            get
            {
                return mButtonType;
            }
            set
            {
                mButtonType = value;
                SetButtonType(value);
            }
        }
        private MessageBoxButton mButtonType;
        /// <summary>
        /// `ButtonType` is assigned after `InitializeComponent`, because its setter touches the
        /// named buttons. Each click handler looks up the hosting window at click time, so the
        /// control must already sit inside a `Window` when a button is pressed.
        /// </summary>
        public MessageTip(string aTip,MessageBoxButton aButton)
        {
            InitializeComponent();
            ButtonType = aButton;
            Lable_Tip.Content = aTip;

            Button_Ok.Click += delegate (object a, RoutedEventArgs b)
            {
                Window.GetWindow(this).Close();
            };
            Button_Yes.Click += delegate (object a, RoutedEventArgs b)
            {
                Result = MessageBoxResult.Yes;
                Window.GetWindow(this).Close();
            };
            Button_No.Click += delegate (object a, RoutedEventArgs b)
            {
                Result = MessageBoxResult.No;
                Window.GetWindow(this).Close();
            };


        }
        /// <summary>
        /// `OK` and `OKCancel` both end with only the OK button visible. `YesNo` and `YesNoCancel`
        /// both end with only Yes and No visible. Any other value leaves visibility unchanged.
        /// </summary>
        private void SetButtonType(MessageBoxButton aButtonType)
        {
            switch (aButtonType)
            {
                case MessageBoxButton.OK:
                    Button_Ok.Visibility = Visibility.Visible;
                    Button_Yes.Visibility = Visibility.Collapsed;
                    Button_No.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    Button_Ok.Visibility = Visibility.Visible;Button_Yes.Visibility = Visibility.Collapsed;
                    Button_No.Visibility = Visibility.Collapsed;break;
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
