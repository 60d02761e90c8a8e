/*
 * Provides an account-selection popup control, a popup subclass that changes how keyboard focus
 * reaches text boxes, and a plain data holder for one account entry. The focus behaviour is set up
 * once, in HdtPopup's static constructor, and after that applies to every FrameworkElement in the
 * application, not only to popups.
 */
using Prilarix.Common;
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Client.Controls.AccountSelector
{
    /// <summary>
    /// AccountSelectLable.xaml 的交互逻辑
    /// </summary>
    public partial class AccountSelectLable : UserControlPopup
    {
        public AccountSelectLable()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            // Returns no result object, so callers that read the popup's filtered result get null
            // from this control.
            return null;
        }
    }

    public class HdtPopup : Popup
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        private static extern IntPtr SetActiveWindow(IntPtr hWnd);

        static HdtPopup()
        {
            // C# runs this registration only once, the first time HdtPopup is used. Passing true
            // for the last argument makes the handler fire even for focus events that another
            // handler has already marked handled.
            EventManager.RegisterClassHandler(typeof(FrameworkElement),
                UIElement.PreviewGotKeyboardFocusEvent,
                new KeyboardFocusChangedEventHandler(
                    delegate (object sender, KeyboardFocusChangedEventArgs e)
                    {
                        // When a text box is about to take keyboard focus, the native window that
                        // hosts it is made the active window, so typing reaches a text box inside
                        // a popup's own window.
                        if (e.NewFocus is System.Windows.Controls.Primitives.TextBoxBase textbox && PresentationSource.FromVisual(textbox) is HwndSource hwndSource)
                            _ = SetActiveWindow(hwndSource.Handle);
                    }), true);
        }
    }

    public class MAccountSelect
    {
        public string ToolTipMessage { get; set; }
        public string VName { get; set; }
        public string AccountName { get; set; }
        public long AccountID { get; set; }
    }
}
