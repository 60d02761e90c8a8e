/*
 * Hosts a Windows Forms WebBrowser over a WPF element by placing it in a borderless, taskbar-less
 * Form owned by the element's window. The constructor wires the window's location, the element's
 * size and the window's opacity and visibility to the form. It shows the form once the window has
 * a native handle. SetBounds keeps the form's screen rectangle equal to the element's, converting
 * WPF units to device pixels. Closing the form also closes the WPF window.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using Logging;

namespace Prilarix.Control
{
    public class JwWindowWebBrowser
    {
        private Window _mainWindow;

        private System.Windows.FrameworkElement _placementTarget;

        private System.Windows.Forms.Form _child;

        private System.Windows.Forms.WebBrowser _webBrowser;

        /// <summary>
        /// Created before the try block, so this is non-null even if the rest of the setup fails.
        /// </summary>
        public System.Windows.Forms.WebBrowser WebBrowser { get => _webBrowser; }

        /// <summary>
        /// Becomes true once ShowChild has shown the form; until then, visibility changes of the
        /// window are ignored.
        /// </summary>
        private bool _isVisible = false;

        public JwWindowWebBrowser(System.Windows.FrameworkElement placementTarget)
        {
            _webBrowser = new System.Windows.Forms.WebBrowser();
            try
            {
                _placementTarget = placementTarget;
                // If the element is not in a window, GetWindow returns null and the next lines
                // throw; the error is only logged and the form is never shown.
                Window window = System.Windows.Window.GetWindow(placementTarget);
                _mainWindow = window;

                _child = new System.Windows.Forms.Form();
                _child.Opacity = window.Opacity;
                _child.ShowInTaskbar = false;
                _child.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

                _webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                _child.Controls.Add(_webBrowser);


                window.LocationChanged += Window_LocationChanged;
                _placementTarget.SizeChanged += _placementTarget_SizeChanged;

                // ShowChild needs the window's HwndSource, which exists only after
                // SourceInitialized, so a window that is not yet visible defers it to that event.
                if (window.IsVisible == true)
                {
                    ShowChild();
                }
                else
                {
                    window.SourceInitialized += Window_SourceInitialized;
                }

                // Window has no Opacity change event, so a DependencyPropertyDescriptor
                // value-changed callback keeps the form's opacity in step.
                System.ComponentModel.DependencyPropertyDescriptor prop = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(System.Windows.Window.OpacityProperty, typeof(Window));
                prop.AddValueChanged(window, OnOpacityChange);

                _mainWindow.IsVisibleChanged += _mainWindow_IsVisibleChanged;

                _child.FormClosing += (s, e) =>
                {
                    _mainWindow.Close();
                };
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }

        private void _mainWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_isVisible == true)
            {
                // Mirrors the window's Visibility onto the form.
                _child.Visible = _mainWindow.Visibility == Visibility.Visible;
            }
        }

        private void ShowChild()
        {
            try
            {
                System.Windows.Forms.NativeWindow window = new System.Windows.Forms.NativeWindow();
                // A temporary NativeWindow wraps the WPF window's handle so it can act as the
                // form's owner; ReleaseHandle afterwards detaches the wrapper without destroying
                // the window.
                window.AssignHandle((PresentationSource.FromVisual(_mainWindow) as System.Windows.Interop.HwndSource).Handle);
                if (_child.Visible == true)
                {
                    _child.Visible = false;
                }
                _child.Show(window);
                _isVisible = true;
                window.ReleaseHandle();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }

        private void SetBounds()
        {
            InvokeHelper.InvokeOnCheck(_mainWindow, () =>
            {
                try
                {
                    // Takes the element's top-left corner relative to the window, and its size,
                    // both in device-independent units.
                    System.Windows.Point position = _placementTarget.TranslatePoint(new System.Windows.Point(0, 0), _mainWindow);
                    System.Windows.Point size = new System.Windows.Point(_placementTarget.ActualWidth, _placementTarget.ActualHeight);

                    System.Windows.Interop.HwndSource source = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual(_mainWindow);
                    if (source == null)
                    {
                        return;
                    }

                    System.Windows.Interop.HwndTarget target = source.CompositionTarget;
                    // TransformToDevice scales to pixels: at 150% scaling, an element at (100, 40)
                    // sized 400 by 300 becomes (150, 60) sized 600 by 450. ClientToScreen then
                    // adds the window's client origin on screen.
                    position = target.TransformToDevice.Transform(position);
                    size = target.TransformToDevice.Transform(size);

                    InteropValues.POINT point = new InteropValues.POINT(position);
                    InteropMethods.ClientToScreen(source.Handle, ref point);
                    InteropValues.POINT sizePoint = new InteropValues.POINT(size);

                    // The final true asks MoveWindow to repaint the form after moving it.
                    InteropMethods.MoveWindow(_child.Handle, point.X, point.Y, sizePoint.X, sizePoint.Y, true);
                }
                catch (Exception ex)
                {
                    LogRegistry.Control.Error("", ex);
                }
            }, "", 0);
        }

        /// <summary>
        /// 窗口发生变化时
        /// </summary>
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            SetBounds();
        }

        /// <summary>
        /// 目标控件大小发生变化时
        /// </summary>
        private void _placementTarget_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetBounds();
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            ShowChild();
        }

        private void OnOpacityChange(object sender, EventArgs e)
        {
            _child.Opacity = _mainWindow.Opacity;
        }
    }
}
