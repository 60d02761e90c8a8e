/*
 * Defines two WPF controls: a popup that places itself around its target by one of several named
 * positions, and a radio button whose style is picked from a small set. The popup hides the base
 * Popup's Placement and offset properties with its own. UpdatePopupPlacement turns them either
 * into a standard WPF placement mode or into Custom mode plus offsets stored in mHorizontalOffset
 * and mVerticalOffset. For Custom placement, WPF calls placementCallback, which recomputes those
 * offsets and scales them by DPI. A focus handler activates the native window hosting a text
 * editor that gains focus inside the popup.
 */
using Prilarix.Common;
using log4net;
using Logging;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

namespace Prilarix.Control
{
    /// <summary>
    /// Placement is computed on Loaded, on Opened (standard modes only), whenever Placement
    /// changes, and each time WPF asks placementCallback for a position, so the sizes used are the
    /// latest measured ones.
    /// </summary>
    public class JwPopup : System.Windows.Controls.Primitives.Popup
    {
        #region "属性"
        /// <summary>
        /// Hides the base HorizontalOffset and has no change callback. A new value takes effect the
        /// next time UpdatePopupPlacement runs, usually when WPF next calls placementCallback.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register(
            "HorizontalOffset", typeof(double), typeof(JwPopup), new PropertyMetadata(ValueBoxes.Double0));

        /// <summary>
        /// Like HorizontalOffsetProperty, it has no change callback and is read only inside
        /// UpdatePopupPlacement.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register(
            "VerticalOffset", typeof(double), typeof(JwPopup), new PropertyMetadata(ValueBoxes.Double0));

        //
        //摘要:
        //     gets or sets the horizontal offset relative to the PlacementMode.
        //
        //返回结果:
        //     The horizontal offset, in pixels. The default is 0.0.
        public double HorizontalOffset
        {
            get
            {
                return (double)GetValue(HorizontalOffsetProperty);
            }
            set
            {
                SetValue(HorizontalOffsetProperty, value);
            }
        }
        //
        //摘要:
        //     gets or sets the vertical offset relative to PlacementMode.
        //
        //返回结果:
        //     The vertical offset, in pixels. The default is 0.0.
        public double VerticalOffset
        {
            get
            {
                return (double)GetValue(VerticalOffsetProperty);
            }
            set
            {
                SetValue(VerticalOffsetProperty, value);
            }
        }
        //
        //摘要:
        //     corresponding to ExPlacement location
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.Register(
            "Placement", typeof(ExPlacementMode), typeof(JwPopup), new PropertyMetadata(ExPlacementMode.Bottom, (d, e) => (d as JwPopup)?.UpdatePopupPlacement()));

        /// <summary>
        /// Defaults to Bottom. Setting it runs UpdatePopupPlacement at once, which may switch the
        /// base Placement between a standard mode and Custom.
        /// </summary>
        public ExPlacementMode Placement
        {
            get
            {
                return (ExPlacementMode)GetValue(PlacementProperty);
            }
            set
            {
                SetValue(PlacementProperty, value);
            }
        }
        #endregion

        #region "构造"
        /// <summary>
        /// Points the default style key at this type, so a theme style keyed on JwPopup is used
        /// instead of the plain Popup style.
        /// </summary>
        static JwPopup()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwPopup), new FrameworkPropertyMetadata(typeof(JwPopup)));
        }
        /// <summary>
        /// Per-instance identifier that the focus handler compares against the sender's, so it acts
        /// only for this popup.
        /// </summary>
        string mGuid;
        /// <summary>
        /// Starts in base Custom mode so WPF calls placementCallback, which applies the default
        /// Bottom placement before any other event has run.
        /// </summary>
        public JwPopup()
        {
            mGuid = MyGuid.NewGuid();
            base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
            this.CustomPopupPlacementCallback = placementCallback;
            this.Loaded += OnLoaded;
            this.Opened += OnOpened;
            this.PreviewGotKeyboardFocus += OnPreviewGotKeyboardFocus;
        }

        /// <summary>
        /// When keyboard focus moves to a text box or an AvalonEdit text area, this finds the
        /// HwndSource hosting that element and calls SetActiveWindow on its handle, so the native
        /// window holding the editor becomes active. Any other focus target is ignored.
        /// </summary>
        private void OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                var pop = sender as JwPopup;

                // The handler is attached to this instance, so the sender normally matches. A
                // sender that is not a JwPopup, or one with a different id, ends the method.
                if (pop == null || !pop.mGuid.Equals(mGuid)) return;

                if (e.NewFocus is System.Windows.Controls.Primitives.TextBoxBase)
                {
                    var win = e.NewFocus as System.Windows.Controls.Primitives.TextBoxBase;
                    if (win != null)
                    {
                        var Source = PresentationSource.FromVisual(win) as HwndSource;
                        if (Source != null)
                        {
                            SetActiveWindow(Source.Handle);
                        }
                    }

                }

                // Checked separately from TextBoxBase because an AvalonEdit TextArea does not
                // derive from it.
                if (e.NewFocus is ICSharpCode.AvalonEdit.Editing.TextArea)
                {
                    var win = e.NewFocus as ICSharpCode.AvalonEdit.Editing.TextArea;
                    if (win != null)
                    {
                        var Source = PresentationSource.FromVisual(win) as HwndSource;
                        if (Source != null)
                        {
                            SetActiveWindow(Source.Handle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed activation never breaks the focus
                // change.
                LogRegistry.Control.Error("", ex);
            }
        }

        /// <summary>
        /// Custom mode is recomputed by placementCallback anyway. Only the standard modes
        /// (Absolute, Relative, Mouse and so on) need a refresh here so that base Placement and the
        /// base offsets reflect the current values.
        /// </summary>
        private void OnOpened(object sender, EventArgs e)
        {
            if (base.Placement != System.Windows.Controls.Primitives.PlacementMode.Custom)
            {
                UpdatePopupPlacement();
            }
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdatePopupPlacement();
        }
        /// <summary>
        /// First layout pass: at this point PlacementTarget and Child may have real sizes, so
        /// offsets can be computed.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdatePopupPlacement();
        }
        //定制化布局调用的方法
        private CustomPopupPlacement[] placementCallback(Size popSize, Size targetSize, Point offset)
        {
            // Refreshes the DPI factors and the anchor offsets, then adds them to WPF's offset
            // after scaling by DPI. Example: Bottom, target 100x30, child 60x40, user offsets 0
            // give mHorizontalOffset 20 and mVerticalOffset 30. With DPI_X and DPI_Y of 1.25, the
            // point moves by 25 and 37.5.
            EnvironmentHelper.UpdateDPI(false);
            UpdatePopupPlacement();

            offset.Y = offset.Y + EnvironmentHelper.DPI_Y * mVerticalOffset;
            offset.X = offset.X + EnvironmentHelper.DPI_X * mHorizontalOffset;

            // Returns a single candidate, so WPF has no alternative position to fall back on when
            // this one does not fit on screen.
            return new CustomPopupPlacement[] { new CustomPopupPlacement(offset, System.Windows.Controls.Primitives.PopupPrimaryAxis.Horizontal) };
        }
        #endregion

        //
        //摘要:
        //     根据参数设置更新布局
        private void UpdatePopupPlacement()
        {
            // Without a target or a child, no sizes can be taken. The mode and the stored offsets
            // stay as they were.
            if (this.PlacementTarget == null || this.Child == null)
            {
                return;
            }

            double targetWidth = this.PlacementTarget.RenderSize.Width;
            double targetHeight = this.PlacementTarget.RenderSize.Height;
            // The child is measured with unbounded space so DesiredSize is its natural size, not
            // one limited by the popup. If Measure throws, the error is logged and whatever
            // DesiredSize already holds is used.
            this.Child.InvalidateArrange();
            try
            {
                this.Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
            Size childSize = this.Child.DesiredSize;
            double childWidth = childSize.Width;
            double childHeight = childSize.Height;

            // Starts from the user offsets. Each computed case below then adds the distance from
            // the target's top-left to the chosen anchor.
            mHorizontalOffset = this.HorizontalOffset;
            mVerticalOffset = this.VerticalOffset;
            switch (this.Placement)
            {
                // The standard cases hand placement to WPF and copy the user offsets to the base
                // properties. placementCallback is not used in these modes, so the stored offsets
                // have no effect there.
                case ExPlacementMode.Absolute:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Absolute;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                case ExPlacementMode.Relative:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                case ExPlacementMode.AbsolutePoint:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.AbsolutePoint;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                case ExPlacementMode.RelativePoint:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.RelativePoint;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                case ExPlacementMode.Mouse:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                case ExPlacementMode.MousePoint:
                    {
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                // Zeroes the stored offsets and copies the user offsets to the base properties.
                // WPF then passes them to placementCallback through its offset argument.
                case ExPlacementMode.Custom:
                    {
                        mHorizontalOffset = 0;
                        mVerticalOffset = 0;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
                // Centers the child over the target. Example: target 100x30, child 60x40 gives +20
                // horizontally and -5 vertically.
                case ExPlacementMode.Center:
                    {
                        mHorizontalOffset = mHorizontalOffset + (targetWidth - childWidth) / 2;
                        mVerticalOffset = mVerticalOffset + (targetHeight - childHeight) / 2;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                // Shifting left by the child width puts the child's right edge on the target's
                // left edge. LeftTop keeps the tops aligned, Left centers vertically, and
                // LeftBottom aligns the bottoms.
                case ExPlacementMode.LeftTop:
                    {
                        mHorizontalOffset = mHorizontalOffset - childWidth;
                        mVerticalOffset = mVerticalOffset + 0;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.Left:
                    {
                        mHorizontalOffset = mHorizontalOffset - childWidth;
                        mVerticalOffset = mVerticalOffset + (targetHeight - childHeight) / 2;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.LeftBottom:
                    {
                        mHorizontalOffset = mHorizontalOffset - childWidth;
                        mVerticalOffset = mVerticalOffset + (targetHeight - childHeight);
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                // Shifting up by the child height puts the child's bottom edge on the target's top
                // edge. The horizontal term aligns the left edges, centers the child, or aligns
                // the right edges.
                case ExPlacementMode.TopLeft:
                    {
                        mHorizontalOffset = mHorizontalOffset + 0;
                        mVerticalOffset = mVerticalOffset - childHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.Top:
                    {
                        mHorizontalOffset = mHorizontalOffset + (targetWidth - childWidth) / 2;
                        mVerticalOffset = mVerticalOffset - childHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.TopRight:
                    {
                        mHorizontalOffset = mHorizontalOffset + (targetWidth - childWidth);
                        mVerticalOffset = mVerticalOffset - childHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                // Shifting right by the target width puts the child's left edge on the target's
                // right edge. The vertical terms match the Left family.
                case ExPlacementMode.RightTop:
                    {
                        mHorizontalOffset = mHorizontalOffset + targetWidth;
                        mVerticalOffset = mVerticalOffset + 0;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.Right:
                    {
                        mHorizontalOffset = mHorizontalOffset + targetWidth;
                        mVerticalOffset = mVerticalOffset + (targetHeight - childHeight) / 2;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.RightBottom:
                    {
                        mHorizontalOffset = mHorizontalOffset + targetWidth;
                        mVerticalOffset = mVerticalOffset + (targetHeight - childHeight);
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                // Shifting down by the target height puts the child's top edge on the target's
                // bottom edge. The horizontal terms match the Top family.
                case ExPlacementMode.BottomLeft:
                    {
                        mHorizontalOffset = mHorizontalOffset + 0;
                        mVerticalOffset = mVerticalOffset + targetHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.Bottom:
                    {
                        mHorizontalOffset = mHorizontalOffset + (targetWidth - childWidth) / 2;
                        mVerticalOffset = mVerticalOffset + targetHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                case ExPlacementMode.BottomRight:
                    {
                        mHorizontalOffset = mHorizontalOffset + (targetWidth - childWidth);
                        mVerticalOffset = mVerticalOffset + targetHeight;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        break;
                    }
                // Values outside the listed cases are handled like Custom.
                default:
                    {
                        mHorizontalOffset = 0;
                        mVerticalOffset = 0;
                        base.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
                        base.HorizontalOffset = HorizontalOffset;
                        base.VerticalOffset = VerticalOffset;
                        break;
                    }
            }
        }
        /// <summary>
        /// Anchor offsets in device-independent units, before DPI scaling. They are written by
        /// UpdatePopupPlacement and read by placementCallback.
        /// </summary>
        public double mVerticalOffset { get; set; }
        public double mHorizontalOffset { get; set; }
        /// <summary>
        /// Win32 call that activates a top-level window owned by the calling thread, given its
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SetActiveWindow(IntPtr hWnd);
    }
    /// <summary>
    /// A radio button whose SetStyle value replaces its Style with one chosen from a fixed set.
    /// </summary>
    public class JwRadioButton : RadioButton
    {
        public JwRadioButton()
        {
        }
        /// <summary>
        /// The callback runs only when the value changes, so the initial Default does not trigger
        /// it. Default assigns an empty Style targeting this type, which drops any named style.
        /// Label and Dark load named styles through ResourceHelper. Any other value leaves Style
        /// unchanged. The layout flags ask the button and its parent to measure and arrange again.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =
            DependencyProperty.Register("SetStyle", typeof(JwRadioButtonStyleTag),
                                         typeof(JwRadioButton),
                                         new FrameworkPropertyMetadata(JwRadioButtonStyleTag.Default,
                                                                       FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                       (a, b) =>
                                                                       {
                                                                           var d = a as JwRadioButton;
                                                                           switch ((JwRadioButtonStyleTag)b.NewValue)
                                                                           {
                                                                               case (JwRadioButtonStyleTag.Default): d.Style = new Style() { TargetType = typeof(JwRadioButton) }; break;
                                                                               case (JwRadioButtonStyleTag.Label): d.Style = ResourceHelper.GetStyle("Prilarix.RadioButton.Lable"); break;
                                                                               case (JwRadioButtonStyleTag.Dark): d.Style = ResourceHelper.GetStyle("Prilarix.RadioButton.Dark"); break;
                                                                           }
                                                                       }));

        public JwRadioButtonStyleTag SetStyle
        {
            get
            {
                return ((JwRadioButtonStyleTag)(GetValue(SetStyleProperty)));
            }
            set
            {
                SetValue(SetStyleProperty, value);
            }
        }

        /// <summary>
        /// Uses a theme style keyed on JwRadioButton as the default style, separate from the Style
        /// that SetStyle assigns.
        /// </summary>
        static JwRadioButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwRadioButton), new FrameworkPropertyMetadata(typeof(JwRadioButton)));
        }
    }
}
