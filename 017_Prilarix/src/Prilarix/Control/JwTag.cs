/*
 * Two WPF controls are defined here: a tag that shows text and an image, and a text block that
 * fades its message out and clears it. The tag looks up a close button and a select toggle in its
 * template and re-raises their clicks and check changes as its own Close, Selected and Unselected
 * events. The fade-out block watches its Text; each non-empty value restarts a one-shot timer, and
 * when the timer fires a one-second opacity animation runs. When that animation completes, the
 * text is emptied.
 */
using Prilarix.Common;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// 标签控件
    /// </summary>
    public partial class JwTag : System.Windows.Controls.Control
    {
        /// <summary>
        /// 可以删除属性依赖
        /// </summary>
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register(
          nameof(CanClose),
          typeof(bool), typeof(JwTag), new PropertyMetadata(ValueBoxes.True));

        /// <summary>
        /// 可以选择属性依赖
        /// </summary>
        public static readonly DependencyProperty CanSelectProperty = DependencyProperty.Register(
           nameof(CanSelect),
          typeof(bool), typeof(JwTag), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 选择属性依赖
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            nameof(IsSelected),
           typeof(bool), typeof(JwTag), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 图像属性依赖
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
            nameof(Image),
            typeof(BitmapImage), typeof(JwTag), new PropertyMetadata(null));

        /// <summary>
        /// 鼠标经过图像属性依赖
        /// </summary>
        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register(nameof(ImageHover),
           typeof(BitmapImage), typeof(JwTag), new PropertyMetadata(null));

        /// <summary>
        /// 图像拉伸属性依赖
        /// </summary>
        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register(
            nameof(ImageStretch),
            typeof(Stretch), typeof(JwTag), new PropertyMetadata(Stretch.None));

        /// <summary>
        /// 图像高度属性依赖
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
            nameof(ImageHeight),
            typeof(double), typeof(JwTag), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        /// <summary>
        /// 图像宽度属性依赖
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
            nameof(ImageWidth),
            typeof(double), typeof(JwTag), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        /// <summary>
        /// 文字属性依赖
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string), typeof(JwTag), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private JwButtonImage _btnClose;

        /// <summary>
        /// 选择按钮
        /// </summary>
        private ToggleButton _btnSelect;

        /// <summary>
        /// 是否可以关闭
        /// </summary>
        public bool CanClose
        {
            get => (bool)GetValue(CanCloseProperty);
            set => SetValue(CanCloseProperty, value);
        }

        /// <summary>
        /// 是否可以选择
        /// </summary>
        public bool CanSelect
        {
            get => (bool)GetValue(CanSelectProperty);
            set => SetValue(CanSelectProperty, value);
        }

        /// <summary>
        /// 是否选择属性
        /// </summary>
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// 图像属性
        /// </summary>
        public BitmapImage Image
        {
            get => (BitmapImage)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        /// <summary>
        /// 鼠标经过图像属性
        /// </summary>
        public BitmapImage ImageHover
        {
            get => (BitmapImage)GetValue(ImageHoverProperty);
            set => SetValue(ImageHoverProperty, value);
        }

        /// <summary>
        /// 图像拉伸属性
        /// </summary>
        public Stretch ImageStretch
        {
            get => (Stretch)GetValue(ImageStretchProperty);
            set => SetValue(ImageStretchProperty, value);
        }

        /// <summary>
        /// 图像高度属性
        /// </summary>
        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        /// <summary>
        /// 图像宽度属性
        /// </summary>
        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        /// <summary>
        /// 文字属性
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        static JwTag()
        {
            // Overriding the default style key makes WPF look up the theme style keyed by JwTag,
            // which is where the template with the named parts comes from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTag),
                              new FrameworkPropertyMetadata(typeof(JwTag)));
        }

        /// <summary>
        /// 应用模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A template can be applied more than once, so handlers on the previous parts are
            // removed first; otherwise old parts would keep raising this tag's events.
            if (_btnClose != null)
            {
                _btnClose.Click -= _btnClose_Click;
                _btnClose = null;
            }

            if (_btnSelect != null)
            {
                _btnSelect.Checked -= _btnSelect_Checked;
                _btnSelect.Unchecked -= _btnSelect_UnChecked;
                _btnSelect = null;
            }

            // If a named part is missing or has another type, the as cast yields null and that
            // feature is simply not wired, so a template may leave out either button.
            _btnSelect = GetTemplateChild("ToggleButtonSelect") as ToggleButton;
            _btnClose = GetTemplateChild("ButtonClose") as JwButtonImage;

            if (_btnClose != null)
            {
                _btnClose.Click += _btnClose_Click;
            }

            if (_btnSelect != null)
            {
                _btnSelect.Checked += _btnSelect_Checked;
                _btnSelect.Unchecked += _btnSelect_UnChecked;
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSelect_UnChecked(object sender, RoutedEventArgs e)
        {
            // IsSelected is updated before Unselected is raised, so subscribers already read
            // false.
            IsSelected = false;
            Unselected?.Invoke(this, e);
        }

        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSelect_Checked(object sender, RoutedEventArgs e)
        {
            // IsSelected is updated before Selected is raised, so subscribers already read true.
            IsSelected = true;
            Selected?.Invoke(this, e);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnClose_Click(object sender, RoutedEventArgs e)
        {
            // An exception thrown by a Close subscriber is logged here instead of propagating out
            // of the button's click handling.
            try
            {
                Close?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(nameof(_btnClose_Click), ex);
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        public event RoutedEventHandler Selected;

        /// <summary>
        /// 反选
        /// </summary>
        public event RoutedEventHandler Unselected;

        /// <summary>
        /// 关闭
        /// </summary>
        public event RoutedEventHandler Close;
    }

    /// <summary>
    /// 文本块淡出
    /// </summary>
    public class JwTextBlockFadeOut : TextBlock
    {
        /// <summary>
        /// The interval is in milliseconds and defaults to 3000, so new text stays fully visible
        /// for three seconds before the fade starts.
        /// </summary>
        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
            nameof(Interval),
            typeof(int), typeof(JwTextBlockFadeOut), new PropertyMetadata(3000, OnIntervalChange));

        /// <summary>
        /// The new value is read as milliseconds; setting 1500, for example, gives a timer interval
        /// of 1.5 seconds. This callback only runs on a change after construction, when the timer
        /// already exists.
        /// </summary>
        static void OnIntervalChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as JwTextBlockFadeOut)._timer.Interval = new TimeSpan(0, 0, 0, 0, (int)e.NewValue);
        }

        /// <summary>
        /// 间隔属性
        /// </summary>
        public int Interval
        {
            get => (int)GetValue(IntervalProperty);
            set => SetValue(IntervalProperty, value);
        }

        /// <summary>
        /// 定时器
        /// </summary>
        private DispatcherTimer _timer;

        /// <summary>
        /// 开始动画
        /// </summary>
        private Storyboard _stroyBoard;

        static JwTextBlockFadeOut()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBlockFadeOut),
                              new FrameworkPropertyMetadata(typeof(JwTextBlockFadeOut)));
        }

        public JwTextBlockFadeOut()
        {
            _timer = new DispatcherTimer();
            // No value has been assigned yet when this runs, so the timer starts with the 3000 ms
            // default; later assignments go through OnIntervalChange.
            _timer.Interval = new TimeSpan(0, 0, 0, 0, Interval);
            _timer.Tick += _timer_Tick;

            _stroyBoard = new Storyboard();
            _stroyBoard.Completed += ShortMessageStory_Completed;

            // The fade lasts one second and animates this control's own Opacity from 1 to 0. With
            // the default interval, a message is visible for about four seconds in total before it
            // is cleared.
            var animation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromSeconds(1)));
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath(UIElement.OpacityProperty));
            _stroyBoard.Children.Add(animation);

            // TextBlock offers no event for Text changes, so a property descriptor is used to get
            // a callback whenever the Text value changes on this instance.
            var pd = DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(JwTextBlockFadeOut));
            pd.AddValueChanged(this, OnTextChanged);
        }

        /// <summary>
        /// 闪动完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortMessageStory_Completed(object sender, EventArgs e)
        {
            // Clearing the text triggers OnTextChanged again, which returns early for an empty
            // string, so the timer is not restarted.
            Text = string.Empty;
        }

        /// <summary>
        /// 时钟事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The storyboard only starts here; the Completed handler then clears the text once
                // the fade has finished.
                if (_timer != null)
                {
                    _stroyBoard.Begin();
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(nameof(_timer_Tick), ex);
            }
            finally
            {
                // The timer is stopped after its first tick, so each text change produces a single
                // fade rather than a repeating one.
                if (_timer != null && _timer.IsEnabled)
                {
                    _timer.Stop();
                }
            }
        }

        /// <summary>
        /// 文本变动
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or null text is ignored, which also covers the clear done by the
                // storyboard's Completed handler.
                if (string.IsNullOrEmpty(Text))
                {
                    return;
                }

                // Stopping the storyboard cancels a fade that may be in progress, and setting
                // Opacity to 1 makes the new text fully visible again.
                _stroyBoard.Stop();
                Opacity = 1;
                // A running timer is stopped before it is started again, so the countdown restarts
                // from the full interval for each new message instead of firing at the old
                // deadline.
                if (_timer.IsEnabled)
                {
                    _timer.Stop();
                    _timer.Tag = null;
                }

                _timer.Start();
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(nameof(OnTextChanged), ex);
            }
        }
    }
}
