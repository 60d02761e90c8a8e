/*
 * Scroll viewer that sizes each scroll bar's thumb to a fixed fraction of its track and exposes
 * the bars' visibility through its own properties. When the template is applied, it finds the two
 * named scroll bar parts and hooks the size, scroll and load events. Each size or scroll change
 * recomputes both bars' ViewportSize, so the thumb keeps its fixed proportion. After the first
 * Loaded, each mouse entry copies the computed scroll bar visibility into VerticalVisibility and
 * HorizontalVisibility, then reapplies the viewport sizes.
 */
namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// VerticalVisibility and HorizontalVisibility default to Collapsed, and this class assigns
    /// them only in ScrollViewMouseEnter, so they read Collapsed until the pointer first enters
    /// after loading. The margin defaults (0,5,5,5) and (5,0,5,5) leave no gap on the side each bar
    /// is docked away from.
    /// </summary>
    public class JwScrollViewAutoHide : ScrollViewer
    {
        /// <summary>
        /// 垂直滚动条显示设置
        /// </summary>
        public static readonly DependencyProperty VerticalVisibilityProperty = DependencyProperty.Register("VerticalVisibility", typeof(Visibility), typeof(JwScrollViewAutoHide), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// 横向滚动条显示
        /// </summary>
        public static readonly DependencyProperty HorizontalVisibilityProperty = DependencyProperty.Register("HorizontalVisibility", typeof(Visibility), typeof(JwScrollViewAutoHide), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// 垂直滚动条外边距
        /// </summary>
        public static readonly DependencyProperty VerticalMarginProperty = DependencyProperty.Register("VerticalMargin", typeof(Thickness), typeof(JwScrollViewAutoHide), new PropertyMetadata(new Thickness(0, 5, 5, 5)));

        /// <summary>
        /// 横向滚动条外边距
        /// </summary>
        public static readonly DependencyProperty HorizontalMarginProperty = DependencyProperty.Register("HorizontalMargin", typeof(Thickness), typeof(JwScrollViewAutoHide), new PropertyMetadata(new Thickness(5, 0, 5, 5)));

        /// <summary>
        /// 垂直滚动条
        /// </summary>
        private ScrollBar verticalScrollBar;

        /// <summary>
        /// 横向滚动条
        /// </summary>
        private ScrollBar horizontalScrollBar;

        /// <summary>
        /// 垂直滚动条视口大小
        /// </summary>
        private double verticalViewportSize;

        /// <summary>
        /// 横向滚动条视口大小
        /// </summary>
        private double horizontalViewportSize;

        /// <summary>
        /// 滚动条的因子
        /// </summary>
        private double scrollBarFactor = 0.2;



        /// <summary>
        /// 滚动条显示设置
        /// </summary>
        public Visibility VerticalVisibility
        {
            get { return (Visibility)GetValue(VerticalVisibilityProperty); }
            set { SetValue(VerticalVisibilityProperty, value); }
        }


        /// <summary>
        /// 滚动条显示设置
        /// </summary>
        public Visibility HorizontalVisibility
        {
            get { return (Visibility)GetValue(HorizontalVisibilityProperty); }
            set { SetValue(HorizontalVisibilityProperty, value); }
        }

        /// <summary>
        /// 外边距
        /// </summary>
        public Thickness VerticalMargin
        {
            get { return (Thickness)GetValue(VerticalMarginProperty); }
            set { SetValue(VerticalMarginProperty, value); }
        }

        /// <summary>
        /// 外边距
        /// </summary>
        public Thickness HorizontalMargin
        {
            get { return (Thickness)GetValue(HorizontalMarginProperty); }
            set { SetValue(HorizontalMarginProperty, value); }
        }

        /// <summary>
        /// 发现模块
        /// </summary>
        private bool isTemplateFound;

        /// <summary>
        /// Points the default style key at this type, so the control picks up a style keyed to
        /// JwScrollViewAutoHide instead of the plain ScrollViewer style.
        /// </summary>
        static JwScrollViewAutoHide()
        {
            // 重写DefaultStyleKeyProperty
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwScrollViewAutoHide), new FrameworkPropertyMetadata(typeof(JwScrollViewAutoHide)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The isTemplateFound flag in ScrollViewLoaded ensures that repeated Loaded events
            // attach ScrollViewMouseEnter only once.
            this.Loaded += this.ScrollViewLoaded;
            this.SizeChanged += this.ScrollViewSizeChanged;
            // ScrollChanged is raised when the extent or viewport changes as well as the offset,
            // and those changes move the bars' Maximum, so the thumb size is recomputed on every
            // one of them.
            this.ScrollChanged += (sender, e) => this.ResizeScrollBarViewport();
            // FindName gives null when the template lacks the named part, and the as cast gives
            // null for a part of another type; ResizeScrollBarViewport checks both fields for null
            // before using them.
            this.verticalScrollBar = this.Template.FindName("PART_VerticalScrollBar", this) as ScrollBar;
            this.horizontalScrollBar = this.Template.FindName("PART_HorizontalScrollBar", this) as ScrollBar;
        }

        /// <summary>
        /// 大小改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ScrollViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A resize changes the viewport and therefore each bar's range, so the fixed thumb
            // proportion is restored here.
            this.ResizeScrollBarViewport();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ScrollViewLoaded(object sender, RoutedEventArgs e)
        {
            // 重复默认只发现一次模块
            if (this.isTemplateFound)
            {
                // Loaded can be raised again, for example when the control is added back to the
                // visual tree; returning here keeps a single MouseEnter handler.
                return;
            }

            // 记录发现过模块
            this.isTemplateFound = true;

            // 鼠标移入 重计算滚动监
            this.MouseEnter += this.ScrollViewMouseEnter;
        }


        /// <summary>
        /// 鼠标划入事件，重新加载滚动条
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ScrollViewMouseEnter(object sender, MouseEventArgs e)
        {
            // 检测是否需要显示横向滚动条
            this.HorizontalVisibility = this.ComputedHorizontalScrollBarVisibility;

            // 检测是否需要显示纵向滚动条
            this.VerticalVisibility = this.ComputedVerticalScrollBarVisibility;
            // The visibility values are refreshed only on mouse entry, so a bar that becomes
            // needed while the pointer is outside keeps its earlier value until the next entry.
            this.ResizeScrollBarViewport();
        }

        /// <summary>
        /// 缩小滚动条的视口大小
        /// </summary>
        private void ResizeScrollBarViewport()
        {
            // 垂直滚动条存在
            if (null != this.verticalScrollBar)
            {
                // 过程视口大小 = (总最大值-总最小值) * 滚动条因子 /(1-滚动条因子)
                this.verticalViewportSize = (this.verticalScrollBar.Maximum - this.verticalScrollBar.Minimum) * this.scrollBarFactor / (1 - this.scrollBarFactor);

                // 如果计算大小与当前不相同则改写当前视口
                if (this.verticalViewportSize != this.verticalScrollBar.ViewportSize)
                {
                    // With factor 0.2, Minimum 0 and Maximum 400, the size is 400 × 0.2 / 0.8 =
                    // 100. A WPF thumb spans ViewportSize / (range + ViewportSize) of the track,
                    // here 100 / 500 = 0.2, so the thumb fills 20% however long the content is. A
                    // zero range gives size 0. The factor must stay below 1, because 1 - factor is
                    // the divisor.
                    this.verticalScrollBar.ViewportSize = this.verticalViewportSize;
                }
            }

            // 横向滚动条存在
            if (null != this.horizontalScrollBar)
            {
                // 过程视口大小 = (总最大值-总最小值) * 滚动条因子 /(1-滚动条因子)
                this.horizontalViewportSize = (this.horizontalScrollBar.Maximum - this.horizontalScrollBar.Minimum) * this.scrollBarFactor / (1 - this.scrollBarFactor);

                // 如果计算大小与当前不相同则改写当前视口
                if (this.horizontalViewportSize != this.horizontalScrollBar.ViewportSize)
                {
                    // The horizontal bar follows the same rule; the inequality check skips writing
                    // an unchanged value, so repeated scroll events do not reassign ViewportSize
                    // needlessly.
                    this.horizontalScrollBar.ViewportSize = this.horizontalViewportSize;
                }
            }
        }
    }
}
