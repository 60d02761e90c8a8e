/*
 * Extends Popup with XOffset and YOffset values that move it through a custom placement callback.
 * Each offset is scaled by the main window's device transform and then added to the position WPF
 * proposes. Changing either offset, or the popup loading, switches Placement to Custom and
 * installs the callback. The scale is read once and cached in static fields shared by every
 * instance. Separately, a class-wide handler watches keyboard focus moving to text boxes or
 * AvalonEdit text areas and activates the Win32 window that hosts the focused element.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Editing;
using log4net;

namespace Prilarix.Control
{
    /// <summary>
    /// 自定义popup偏移量，当您使用虚拟键盘的时候，Popup需要更改自己偏移量来适应虚拟键盘的变化
    /// </summary>
    public class JwPopupCustomPlacement : Popup
    {
        /// <summary>
        /// Defines the XOffsetProperty property.
        /// Backing property for the XOffset of this <see cref="JwPopupCustomPlacement"/>
        /// </summary>
        public static readonly DependencyProperty XOffsetProperty = DependencyProperty.Register(
            "XOffset", typeof(double), typeof(JwPopupCustomPlacement),
            new PropertyMetadata(0.0, CustomPlacementPropertyChanged));

        /// <summary>
        /// Gets or sets the XOffset.
        /// </summary>
        public double XOffset
        {
            get { return (double)GetValue(XOffsetProperty); }
            set { SetValue(XOffsetProperty, value); }
        }

        /// <summary>
        /// Defines the YOffsetProperty property.
        /// Backing property for the YOffset of this <see cref="JwPopupCustomPlacement"/>
        /// </summary>
        public static readonly DependencyProperty YOffsetProperty = DependencyProperty.Register(
            "YOffset", typeof(double), typeof(JwPopupCustomPlacement),
            new PropertyMetadata(0.0, CustomPlacementPropertyChanged));

        /// <summary>
        /// Device-scale factors cached across all instances; they stay null until InitDpiScale
        /// first runs.
        /// </summary>
        private static double? DpiSingleY;
        private static double? DpiSingleX;

        /// <summary>
        /// Gets or sets the YOffset.
        /// </summary>
        public double YOffset
        {
            get { return (double)GetValue(YOffsetProperty); }
            set { SetValue(YOffsetProperty, value); }
        }

        //点中Tbox 等输入框 窗口获取焦点
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        private static extern IntPtr SetActiveWindow1(IntPtr hwnd);

        /// <summary>
        /// 解决显示虚拟键盘后Popup窗体的位置
        /// </summary>
        /// <param name="depObj">The dep obj.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void CustomPlacementPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            // This runs only when an offset actually changes value. A popup whose offsets stay at
            // 0 therefore gets Custom placement only from the Loaded handler.
            if (!(depObj is JwPopupCustomPlacement popup)) return;
            popup.Placement = PlacementMode.Custom;
            popup.CustomPopupPlacementCallback = popup.CustomPlacementCallback;
        }

        /// <summary>
        /// Defines the <see cref="JwPopupCustomPlacement" />
        /// </summary>
        static JwPopupCustomPlacement()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwPopupCustomPlacement),
                new FrameworkPropertyMetadata(typeof(JwPopupCustomPlacement)));
            // The final true also registers the handler for events already marked handled. As a
            // class handler, it runs for every instance before any instance handlers.
            EventManager.RegisterClassHandler(typeof(JwPopupCustomPlacement),
                UIElement.PreviewGotKeyboardFocusEvent,
                new KeyboardFocusChangedEventHandler(SearchComboBoxGotKeyboardFocus),
                true);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.Loaded += this.JwPopupCustomPlacementEx_Loaded;
        }

        private void JwPopupCustomPlacementEx_Loaded(object sender, RoutedEventArgs e)
        {
            // Repeats the switch made by the offset callback so that popups whose offsets were
            // never changed are covered too; the callback then adds zero offsets.
            this.Placement = PlacementMode.Custom;
            this.CustomPopupPlacementCallback = this.CustomPlacementCallback;
        }

        /// <summary>
        /// 出于安全性考虑，非活动的窗口是不能接受鼠标和键盘事件的，虚拟键盘在显示后可能会导致Popup控件的父窗体变为未激活状态，
        /// 当您点击popup内部控件的时候，Popup的父窗体才会变为激活状态
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="e">The e.</param>
        private static void SearchComboBoxGotKeyboardFocus(object o,
            KeyboardFocusChangedEventArgs e)
        {
            try
            {
                if (e.NewFocus is TextBoxBase)
                {
                    var textBox = e.NewFocus as TextBoxBase;
                    if (textBox != null)
                    {
                        // The focused element's HwndSource is the Win32 window that contains it,
                        // which for content inside the popup is the popup's own window. Its handle
                        // is passed to SetActiveWindow.
                        var source = PresentationSource.FromVisual(textBox) as HwndSource;
                        if (source != null)
                        {
                            SetActiveWindow1(source.Handle);
                        }
                    }
                }

                // This is checked separately from the text-box branch because TextArea is not a
                // TextBoxBase; both branches perform the same activation.
                if (e.NewFocus is TextArea)
                {
                    var textArea = e.NewFocus as TextArea;
                    if (textArea != null)
                    {
                        var hwndSource = PresentationSource.FromVisual(textArea) as HwndSource;
                        if (hwndSource != null)
                        {
                            SetActiveWindow1(hwndSource.Handle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogger("PopupCustomPlacement");
                log.Error("出错", ex);
            }
        }

        /// <summary>
        /// Customs the placement callback.
        /// </summary>
        /// <param name="popupSize">Size of the popup.</param>
        /// <param name="targetSize">Size of the target.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>The <see cref="CustomPopupPlacement"/>.</returns>
        private CustomPopupPlacement[] CustomPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            // Ensures both cached factors have values, falling back to 1, before the Value reads
            // below.
            this.InitDpiScale();
            // For example, with an M22 of 1.25 and a YOffset of 20, the proposed offset moves down
            // by 25. The returned array holds a single placement, and its horizontal primary axis
            // tells WPF to shift it horizontally if it would leave the screen.
            offset.Y += DpiSingleY.Value * YOffset;
            offset.X += DpiSingleX.Value * XOffset;
            return new CustomPopupPlacement[] { new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal) };
        }

        /// <summary>
        /// Reads the DPI scale of the main window once.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        internal bool InitDpiScale()
        {
            try
            {
                // Returns early once both factors are set, even when they hold only the fallback 1
                // values from an earlier failed read, so the transform is never read again.
                if (DpiSingleX.HasValue && DpiSingleY.HasValue)
                {
                    return true;
                }
                // These are set before any lookup that can fail, so a missing main window, a
                // missing source or an exception leaves both factors at 1, meaning no scaling.
                DpiSingleY = 1;
                DpiSingleX = 1;
                Visual visual = Application.Current.MainWindow;
                if (visual == null)
                {
                    return false;
                }

                var source = PresentationSource.FromVisual(visual);
                if (source == null)
                {
                    return false;
                }
                // M11 and M22 are the horizontal and vertical device scales of the main window's
                // composition target, for example 1.5 at 144 DPI.
                DpiSingleX = source.CompositionTarget.TransformToDevice.M11;
                DpiSingleY = source.CompositionTarget.TransformToDevice.M22;
                return true;
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogger("PopupCustomPlacement");
                log.Error("获取窗体分辨率", ex);
                return false;
            }
        }
    }
}
