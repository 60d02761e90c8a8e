/*
 * Base for pop-up windows that, in Platform window mode, are owned by the main window, kept out of
 * the taskbar and centred on it, and switch between zero and full opacity as the platform raises
 * its hide and show events. The constructor registers those handlers and OnClosed removes them, so
 * the two must stay matched. ShowDialog wraps the base dialog call. It raises the owner's mask for
 * the dialog's lifetime and adjusts placement for an off-screen owner. It also refuses to reopen a
 * window that has already closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 弹出窗口基类
    /// </summary>
    public class JwWindowPz : JwWindowPlatform
    {
        #region 字段和属性

        /// <summary>
        /// Set in OnClosed; WPF cannot show a closed window again, so ShowDialog checks this before
        /// calling the base.
        /// </summary>
        private Boolean _isClosed;

        private Grid _windowContainer;

        /// <summary>
        /// 弹出窗体容器控件，主要用于获取其ActualWidth、ActualHeight等属性
        /// </summary>
        public Grid WindowLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                // Stays null until the template is applied, and also when PART_WindowLayer is
                // missing or is not a Grid.
                return _windowContainer; 
            }
        }

        #endregion

        #region 构造函数

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwWindowPz()
        {
            this.DefaultStyleKey = typeof(JwWindowPz);

            if (Config.WindowsMode == EWindowMode.Platform)
            {
                ShowInTaskbar = false;
                Owner = Application.Current.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;

                this.RegisterShowEvent(OnWindowShow);
                this.RegisterHideEvent(OnWindowHide);

                // Activation waits for ContentRendered, so it happens only after the content has
                // first been drawn.
                this.ContentRendered += JwWindowPz_ContentRendered;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowHide()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.Opacity = 0.0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowShow()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.Opacity = 1.0;
            }
        }

        #endregion

        #region 方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();

                DependencyObject obj = this.GetTemplateChild("PART_WindowLayer");
                if (obj != null)
                {
                    _windowContainer = obj as Grid;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            _isClosed = true;

            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.RemoveShowEvent(OnWindowShow);
                this.RemoveHideEvent(OnWindowHide);

                // Hands activation back to the main window once the owned dialog closes.
                Application.Current.MainWindow.Activate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwWindowPz_ContentRendered(Object sender, EventArgs e)
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.ActivatePlatform();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public new Boolean? ShowDialog()
        {
            JwWindowBase window = null;
            Boolean setMask = false;
            try
            {
                // A closed window returns its last DialogResult instead of being shown again.
                if (_isClosed)
                {
                    return this.DialogResult;
                }

                if (this.Owner == null)
                {
                    window = Application.Current.MainWindow as JwWindowBase;
                }
                else
                {
                    window = this.Owner as JwWindowBase;
                }
                // setMask records that this call turned the mask on, so the finally block turns it
                // off only in that case and leaves a mask raised elsewhere alone.
                if (window != null && window.ShowMask == false)
                {
                    setMask = true;
                    window.ShowMask = true;
                }

                if (Config.WindowsMode == EWindowMode.Platform)
                {
                    // An owner whose Top is below -200 is treated as moved off screen, so the
                    // dialog is centred on the screen instead of on that owner.
                    if (window != null && window.Top < -200)
                    {
                        this.GotoWindow();
                        WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }
                    this.PopupClose();
                    if (this.IsHide())
                    {
                        this.Opacity = 0;
                    }
                }
                return base.ShowDialog();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("窗口 ", ex);
                // Errors are logged and reported as false, the same result as a cancelled dialog.
                return false;
            }
            finally
            {
                if (window != null)
                {
                    if (setMask)
                    {
                        window.ShowMask = false;
                    }
                }
            }
        }

        #endregion
    }
}
