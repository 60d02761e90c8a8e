/*
 * Builds a dialog window on top of JwWindowPlatform that shows confirm, cancel and up to three
 * extra buttons, whose look is chosen through the SetStyle property. The constructor creates the
 * buttons, wires the system window commands and, in Platform window mode, attaches the popup to
 * the main window. OnApplyTemplate then places the buttons into the template's button panel.
 * ShowDialog turns on the owner's mask while the dialog runs and turns it off again when the
 * dialog returns. OnClosed sets isClosed, which makes later ShowDialog calls return at once, and
 * schedules removal of bindings and handlers for idle time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// 弹窗
    /// </summary>
    public class JwWindowPopup : JwWindowPlatform
    {
        /// <summary>
        /// 设置样式
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =
            DependencyProperty.Register(
                "SetStyle", typeof(JwWindowPopupStyleTag), typeof(JwWindowPopup),
                new FrameworkPropertyMetadata(
                JwWindowPopupStyleTag.Default,
                FrameworkPropertyMetadataOptions.AffectsMeasure |
                FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                FrameworkPropertyMetadataOptions.AffectsParentArrange,
            new PropertyChangedCallback(OnSetStylePropertyChanged)));

        /// <summary>
        /// 设置样式
        /// </summary>
        public JwWindowPopupStyleTag SetStyle
        {
            get { return (JwWindowPopupStyleTag)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        /// 设置样式 事件
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnSetStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwWindowPopup popup = d as JwWindowPopup;
            // The callback fires only when the value changes, so the default value Default never
            // reaches this switch at construction; only a later change, or a change back to
            // Default, swaps the Style.
            switch ((JwWindowPopupStyleTag)e.NewValue)
            {
                case JwWindowPopupStyleTag.Default:
                    {
                        // An empty Style with no setters replaces any custom style, so the look
                        // falls back to the theme style found through DefaultStyleKey.
                        popup.Style = new Style() { TargetType = typeof(JwWindowPopup) };
                        break;
                    }
                case JwWindowPopupStyleTag.Custom:
                    {
                        // Custom and Transparent load named styles through ResourceHelper.
                        // OnApplyTemplate fills the button panel only in Default mode, so these
                        // styles get no buttons inserted.
                        popup.Style = ResourceHelper.GetStyle("_jwWindowPopupStyle");
                        break;
                    }
                case JwWindowPopupStyleTag.Transparent:
                    {
                        popup.Style = ResourceHelper.GetStyle("_jwWindowTransparentStyle");
                        break;
                    }
            }
        }

        /// <summary>
        /// 标题样式
        /// </summary>
        public static readonly DependencyProperty TitleControlProperty =
            DependencyProperty.Register(
                "TitleControl", typeof(FrameworkElement), typeof(JwWindowPopup),
                new PropertyMetadata(null));

        /// <summary>
        /// 标题样式
        /// </summary>
        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        /// <summary>
        /// 是否显示标题栏
        /// </summary>
        public static readonly DependencyProperty ShowTitleBarProperty =
            DependencyProperty.Register(
                "ShowTitleBar", typeof(bool), typeof(JwWindowPopup),
                new PropertyMetadata(true, new PropertyChangedCallback(OnShowTitleBarChanged)));

        /// <summary>
        /// 是否显示标题栏 事件
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnShowTitleBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwWindowPopup popup = d as JwWindowPopup;
            // A dependency object of another type is ignored.
            if (popup == null)
            {
                return;
            }
            // With a title bar the window is not dragged from its body, so the drag handler is
            // detached. Because the default is true and this runs only on change, no drag handler
            // exists until ShowTitleBar is first set to false.
            if (popup.ShowTitleBar)
            {
                popup.MouseLeftButtonDown -= popup.window_MouseLeftButtonDown;
            }
            else
            {
                // The handler is removed before it is added so that repeated false values never
                // attach it twice and a single mouse press starts only one DragMove.
                popup.MouseLeftButtonDown -= popup.window_MouseLeftButtonDown;
                popup.MouseLeftButtonDown += popup.window_MouseLeftButtonDown;
            }
        }

        /// <summary>
        /// 是否显示标题栏
        /// </summary>
        public bool ShowTitleBar
        {
            get { return (bool)GetValue(ShowTitleBarProperty); }
            set { SetValue(ShowTitleBarProperty, value); }
        }

        /// <summary>
        /// 是否显示菜单栏
        /// </summary>
        public static readonly DependencyProperty ShowMenuBarProperty =
            DependencyProperty.Register(
                "ShowMenuBar", typeof(bool), typeof(JwWindowPopup),
                new PropertyMetadata(true));

        /// <summary>
        /// 是否显示菜单栏
        /// </summary>
        public bool ShowMenuBar
        {
            get { return (bool)GetValue(ShowMenuBarProperty); }
            set { SetValue(ShowMenuBarProperty, value); }
        }

        /// <summary>
        /// 是否显示按钮栏
        /// </summary>
        public static readonly DependencyProperty ShowButtonBarProperty =
            DependencyProperty.Register(
                "ShowButtonBar", typeof(bool), typeof(JwWindowPopup),
                new PropertyMetadata(true));

        /// <summary>
        /// 是否显示按钮栏
        /// </summary>
        public bool ShowButtonBar
        {
            get { return (bool)GetValue(ShowButtonBarProperty); }
            set { SetValue(ShowButtonBarProperty, value); }
        }

        /// <summary>
        /// 错误文本
        /// </summary>
        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register(
                "Error", typeof(string), typeof(JwWindowPopup),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// 错误文本
        /// </summary>
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        /// <summary>
        /// 描述文本
        /// </summary>
        public static readonly DependencyProperty DescProperty =
            DependencyProperty.Register(
                "Desc", typeof(string), typeof(JwWindowPopup),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// 描述文本
        /// </summary>
        public string Desc
        {
            get { return (string)GetValue(DescProperty); }
            set { SetValue(DescProperty, value); }
        }

        /// <summary>
        /// 按钮栏最左侧自定义内容
        /// </summary>
        public static readonly DependencyProperty BottomLeftControlProperty =
            DependencyProperty.Register(
                "BottomLeftControl", typeof(FrameworkElement), typeof(JwWindowPopup),
                new PropertyMetadata(null));

        /// <summary>
        /// 按钮栏最左侧自定义内容
        /// </summary>
        public FrameworkElement BottomLeftControl
        {
            get { return (FrameworkElement)GetValue(BottomLeftControlProperty); }
            set { SetValue(BottomLeftControlProperty, value); }
        }

        /// <summary>
        /// 按钮栏最右侧自定义内容
        /// </summary>
        public static readonly DependencyProperty BottomRightControlProperty =
            DependencyProperty.Register(
                "BottomRightControl", typeof(FrameworkElement), typeof(JwWindowPopup),
                new PropertyMetadata(null));

        /// <summary>
        /// 按钮栏最右侧自定义内容
        /// </summary>
        public FrameworkElement BottomRightControl
        {
            get { return (FrameworkElement)GetValue(BottomRightControlProperty); }
            set { SetValue(BottomRightControlProperty, value); }
        }

        /// <summary>
        /// 是否显示分割线
        /// </summary>
        public static readonly DependencyProperty ShowSplitLineProperty =
            DependencyProperty.Register(
                "ShowSplitLine", typeof(bool), typeof(JwWindowPopup),
                new PropertyMetadata(false));

        /// <summary>
        /// 是否显示分割线
        /// </summary>
        public bool ShowSplitLine
        {
            get { return (bool)GetValue(ShowSplitLineProperty); }
            set { SetValue(ShowSplitLineProperty, value); }
        }

        /// <summary>
        /// 是否已关闭
        /// </summary>
        private bool isClosed = false;

        /// <summary>
        /// 提交按钮
        /// </summary>
        JwButton _buttonSubmit = null;

        /// <summary>
        /// 提交按钮
        /// </summary>
        public JwButton ButtonSubmit { get { return _buttonSubmit; } set { _buttonSubmit = value; } }

        /// <summary>
        /// 取消按钮
        /// </summary>
        JwButton _buttonCancle = null;

        /// <summary>
        /// 取消按钮
        /// </summary>
        public JwButton ButtonCancel { get { return _buttonCancle; } set { _buttonCancle = value; } }

        /// <summary>
        /// 扩展按钮1
        /// </summary>
        JwButton _buttonExtend1 = null;

        /// <summary>
        /// 扩展按钮1
        /// </summary>
        public JwButton ButtonExtend1 { get { return _buttonExtend1; } set { _buttonExtend1 = value; } }

        /// <summary>
        /// 扩展按钮2
        /// </summary>
        JwButton _buttonExtend2 = null;

        /// <summary>
        /// 扩展按钮2
        /// </summary>
        public JwButton ButtonExtend2 { get { return _buttonExtend2; } set { _buttonExtend2 = value; } }

        /// <summary>
        /// 扩展按钮3
        /// </summary>
        JwButton _buttonExtend3 = null;

        /// <summary>
        /// 扩展按钮3
        /// </summary>
        public JwButton ButtonExtend3 { get { return _buttonExtend3; } set { _buttonExtend3 = value; } }

        /// <summary>
        /// 按钮面板
        /// </summary>
        StackPanel _panel = null;

        /// <summary>
        /// 按钮面板
        /// </summary>
        public StackPanel ButtonPanel { get { return _panel; } set { _panel = value; } }

        /// <summary>
        /// 关闭命令绑定
        /// </summary>
        private CommandBinding CommandBindingClose { get; set; }

        /// <summary>
        /// 最大化命令绑定
        /// </summary>
        private CommandBinding CommandBindingMaximize { get; set; }

        /// <summary>
        /// 最小化命令绑定
        /// </summary>
        private CommandBinding CommandBindingMinimze { get; set; }

        /// <summary>
        /// 还原命令绑定
        /// </summary>
        private CommandBinding CommandBindingRestore { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public JwWindowPopup()
            : base()
        {
            // Ties the control to its theme style keyed by this type, which is what the empty
            // Default style falls back to.
            DefaultStyleKey = typeof(JwWindowPopup);

            // Close has no CanExecute handler. Its Executed handler closes this window through
            // SystemCommands.
            CommandBindingClose = new CommandBinding(System.Windows.SystemCommands.CloseWindowCommand, (sender, e) => System.Windows.SystemCommands.CloseWindow(this));
            // Maximize and restore may run only when the window can be resized, that is ResizeMode
            // CanResize or CanResizeWithGrip.
            CommandBindingMaximize = new CommandBinding(System.Windows.SystemCommands.MaximizeWindowCommand, (sender, e) => System.Windows.SystemCommands.MaximizeWindow(this), (sender, e) => e.CanExecute = ResizeMode == System.Windows.ResizeMode.CanResize || ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip);
            // Minimize is allowed for every ResizeMode except NoResize, so CanMinimize also
            // enables it.
            CommandBindingMinimze = new CommandBinding(System.Windows.SystemCommands.MinimizeWindowCommand, (sender, e) => System.Windows.SystemCommands.MinimizeWindow(this), (sender, e) => e.CanExecute = ResizeMode != System.Windows.ResizeMode.NoResize);
            CommandBindingRestore = new CommandBinding(System.Windows.SystemCommands.RestoreWindowCommand, (sender, e) => System.Windows.SystemCommands.RestoreWindow(this), (sender, e) => e.CanExecute = ResizeMode == System.Windows.ResizeMode.CanResize || ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip);

            // The bindings are kept in properties so that Hide can remove these same instances
            // after the window closes.
            CommandBindings.Add(CommandBindingClose);
            CommandBindings.Add(CommandBindingMaximize);
            CommandBindings.Add(CommandBindingMinimze);
            CommandBindings.Add(CommandBindingRestore);

            #region 窗口模式设置
            // In Platform mode the popup stays out of the taskbar, is owned by the main window and
            // opens centered on it.
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.ShowInTaskbar = false;
                this.Owner = Application.Current.MainWindow;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // The show and hide callbacks switch Opacity between 1 and 0 through ActiveWindow
                // and NotActiveWindow. OnClosed removes them again.
                this.RegisterShowEvent(this.ActiveWindow);
                this.RegisterHideEvent(this.NotActiveWindow);

                // When the first render is done, the handler raises the popup to the foreground.
                // Hide detaches it again.
                this.ContentRendered += JwWindowPopup_ContentRendered;
            }
            #endregion

            #region 创建默认按钮

            // The confirm button has no click handler here. Callers attach their own handler
            // through ButtonSubmit.
            _buttonSubmit = new JwButton();
            _buttonSubmit.SetStyle = JwButtonStyleTag.Default;
            _buttonSubmit.Content = "确认";
            _buttonSubmit.Visibility = Visibility.Visible;

            // Cancel is marked IsCancel so that Escape clicks it, and its Click handler closes the
            // window.
            _buttonCancle = new JwButton();
            _buttonCancle.SetStyle = JwButtonStyleTag.Cancle;
            _buttonCancle.Content = "取消";
            _buttonCancle.Click += JwButtonCancle_Click;
            _buttonCancle.IsCancel = true;
            _buttonCancle.Visibility = Visibility.Visible;

            // The extra buttons start collapsed. They are still inserted into the panel, but take
            // no space until a caller makes them visible.
            _buttonExtend1 = new JwButton { Visibility = Visibility.Collapsed };
            _buttonExtend2 = new JwButton { Visibility = Visibility.Collapsed };
            _buttonExtend3 = new JwButton { Visibility = Visibility.Collapsed };
            #endregion
        }

        /// <summary>
        /// 如果样式要显示左上右下CaptionBar，要处理鼠标拖动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove requires the left button to be down, so the check guards the call.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        /// <summary>
        /// 模型化
        /// </summary>
        public override void OnApplyTemplate()
        {
            try
            {
                // The base call builds the template before GetTemplateChild is used below.
                base.OnApplyTemplate();

                //置空物理树
                if (_panel != null)
                {
                    // The reference to the previous template's panel is dropped so that a
                    // re-applied template is searched again.
                    _panel = null;
                }

                // The panel is looked up only for the Default style, so in the other styles
                // ButtonPanel stays null after this method.
                if (SetStyle == JwWindowPopupStyleTag.Default)
                {
                    //从样式查找按钮区域
                    _panel = this.GetTemplateChild("Part_StackPanelButton") as StackPanel;
                    if (ButtonPanel != null)
                    {
                        if (ButtonCancel != null)
                        {
                            // Each button is inserted at index 0, so later insertions go in front.
                            // The final order is Extend3, Extend2, Extend1, Submit, Cancel,
                            // followed by whatever the template already held.
                            ButtonPanel.Children.Insert(0, ButtonCancel);
                        }
                        if (ButtonSubmit != null)
                        {
                            ButtonSubmit.Margin = new Thickness(10, 0, 10, 0);
                            // Cancel gets no margin here, while the buttons before it get 10 on
                            // each side, which spaces them apart.
                            ButtonPanel.Children.Insert(0, ButtonSubmit);
                        }
                        if (ButtonExtend1 != null)
                        {
                            ButtonExtend1.Margin = new Thickness(10, 0, 10, 0);
                            ButtonPanel.Children.Insert(0, ButtonExtend1);
                        }
                        if (ButtonExtend2 != null)
                        {
                            ButtonExtend2.Margin = new Thickness(10, 0, 10, 0);
                            ButtonPanel.Children.Insert(0, ButtonExtend2);
                        }
                        if (ButtonExtend3 != null)
                        {
                            ButtonExtend3.Margin = new Thickness(10, 0, 10, 0);
                            ButtonPanel.Children.Insert(0, ButtonExtend3);
                        }
                        // The panel becomes empty only if the template panel had no children and
                        // all five button properties were set to null. In that case it is
                        // collapsed.
                        if (ButtonPanel.Children.Count == 0)
                        {
                            ButtonPanel.Visibility = Visibility.Collapsed;
                        }
                    }
                    // Layout is recalculated at once so that the newly inserted buttons are
                    // measured before the window shows.
                    InvalidateArrange();
                    InvalidateMeasure();
                    UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                // A template failure is logged and swallowed, so the window still opens without
                // its buttons.
                Logging.LogHolder.Control.Error("OnApplyTemplate Debug", ex);
            }
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // This calls the class's own Hide, which schedules cleanup. It does not hide the
            // window.
            Hide();
            base.OnClosed(e);
            // Set after the base close runs. ShowDialog checks it to avoid showing the popup
            // again, and ContentRendered checks it to skip the foreground step.
            isClosed = true;

            // This undoes the registrations made in the constructor and hands activation back to
            // the main window, so focus does not move elsewhere when the owned popup closes.
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                this.RemoveShowEvent(this.ActiveWindow);
                this.RemoveHideEvent(this.NotActiveWindow);
                Application.Current.MainWindow.Activate();
            }
        }

        /// <summary>
        /// 设置为隐藏
        /// </summary>
        void NotActiveWindow()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                // In Platform mode the popup is made invisible through Opacity rather than hidden,
                // so it keeps its state and position.
                this.Opacity = 0;
            }
        }

        /// <summary>
        /// 设置为显示
        /// </summary>
        void ActiveWindow()
        {
            if (Config.WindowsMode == EWindowMode.Platform)
            {
                // Restores full visibility after NotActiveWindow or the Opacity of 0 set in
                // ShowDialog.
                this.Opacity = 1;
            }
        }

        /// <summary>
        /// 窗口加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwWindowPopup_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                // Rendering can finish after the window has already closed. The flag stops that
                // late event from activating a closed popup.
                if (!isClosed && Config.WindowsMode == EWindowMode.Platform)
                {
                    this.ActivatePlatform();
                    // Foregrounding follows ActivatePlatform, so the popup ends up on top.
                    WindowHelper.SetWindowToForeground(this);
                }
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("JwWindowPopup_ContentRendered Debug", ex);
            }
        }

        /// <summary>
        /// 取消按钮 点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButtonCancle_Click(object sender, RoutedEventArgs e)
        {
            // This uses the same route as the close command, so OnClosed and its cleanup run for a
            // cancel too.
            System.Windows.SystemCommands.CloseWindow(this);
        }

        /// <summary>
        /// 带结果关闭弹窗（004 V4 登录视图调用）：以 ShowDialog 打开时设置 DialogResult，否则直接关闭
        /// </summary>
        /// <param name="dialogResult">是否成功</param>
        public void Close(bool dialogResult)
        {
            try
            {
                // Setting DialogResult closes a window shown by ShowDialog.
                this.DialogResult = dialogResult;
            }
            catch (InvalidOperationException)
            {
                // Not shown as a dialog: WPF refuses DialogResult, so the window is just closed.
                this.Close();
            }
        }

        /// <summary>
        /// 弹窗
        /// </summary>
        /// <returns></returns>
        public new bool? ShowDialog()
        {
            // The owner is kept outside the try block so that the finally block can clear the mask
            // it turned on.
            JwWindowBase owner = null;
            // True only when this call turned the mask on. With nested dialogs, an inner dialog
            // sees the mask already on and leaves it for the outer one to clear.
            bool ownerHasMask = false;
            try
            {
                // A closed window cannot be shown again, so the result of its earlier run is
                // returned instead. That result is null if DialogResult was never set.
                if (isClosed == true)
                {
                    return this.DialogResult;
                }

                // Without an explicit owner, the main window is used. Either one becomes null here
                // if it is not a JwWindowBase, and then no mask is shown.
                if (this.Owner == null)
                {
                    owner = Application.Current.MainWindow as JwWindowBase;
                }
                else
                {
                    owner = this.Owner as JwWindowBase;
                }
                if (owner != null && owner.ShowMask == false)
                {
                    ownerHasMask = true;
                    owner.ShowMask = true;
                }

                if (Config.WindowsMode == EWindowMode.Platform)
                {
                    // An owner whose Top is below -200 is taken as placed off screen. The popup
                    // then calls GotoWindow and opens centered on the screen instead of on its
                    // owner.
                    if (owner != null && owner.Top < -200)
                    {
                        GotoWindow();
                        this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }
                    this.PopupClose();
                    // If IsHide reports true, the popup starts invisible. The show event, through
                    // ActiveWindow, sets Opacity back to 1 later.
                    if (this.IsHide())
                    {
                        this.Opacity = 0;
                    }
                }
                // Blocks until the dialog closes, so the finally block clears the mask only after
                // the user has finished.
                return base.ShowDialog();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("JwWindowPopup Show Debug", ex);
                // A failure while opening is logged and reported as false, the same result as a
                // cancelled dialog. The mask is still cleared in the finally block.
                return false;
            }
            finally
            {
                // Runs on every path: after an early return, a normal return or an exception.
                if (owner != null && ownerHasMask == true)
                {
                    owner.ShowMask = false;
                }
            }
        }

        /// <summary>
        /// 是否已经调用了Close
        /// </summary>
        bool isShowClosed = false;

        /// <summary>
        /// 空闲时移除命令绑定和事件
        /// </summary>
        void Hide()
        {
            // Records that closing has started.
            isShowClosed = true;
            // Cleanup is deferred to ApplicationIdle, so it runs after the dispatcher has handled
            // the messages still pending from the close, which may still route the window
            // commands.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    // These are the instances created in the constructor. Removing a binding that
                    // is absent has no effect.
                    this.CommandBindings.Remove(CommandBindingClose);
                    this.CommandBindings.Remove(CommandBindingMaximize);
                    this.CommandBindings.Remove(CommandBindingMinimze);
                    this.CommandBindings.Remove(CommandBindingRestore);

                    if (Config.WindowsMode == EWindowMode.Platform)
                    {
                        this.ContentRendered -= JwWindowPopup_ContentRendered;
                    }
                    // Accesses the current ButtonCancel. If a caller replaced or nulled it, the
                    // exception is caught and logged below.
                    this.ButtonCancel.Click -= JwButtonCancle_Click;
                }
                catch (Exception ex)
                {
                    Logging.LogHolder.Control.Error("JwWindowPopup Hide Debug", ex);
                }
            }), DispatcherPriority.ApplicationIdle);
        }
    }
}
