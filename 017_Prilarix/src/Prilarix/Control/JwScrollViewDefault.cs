/*
 * Scroll viewer that sizes each scroll bar's thumb to a fixed fraction of its track, using the
 * same viewport calculation as JwScrollViewAutoHide but with a factor of 0.1 and no visibility
 * properties or mouse handling. Applying the template finds the two named scroll bar parts and
 * hooks the resize and scroll events. Each of those events recomputes both bars' ViewportSize. The
 * margin properties default to (0,5,5,5) for the vertical bar and (5,0,5,5) for the horizontal
 * one.
 */
namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public class JwScrollViewDefault : ScrollViewer
    {
        /// <summary>
        /// 垂直滚动条外边距
        /// </summary>
        public static readonly DependencyProperty VerticalMarginProperty = DependencyProperty.Register("VerticalMargin", typeof(Thickness), typeof(JwScrollViewDefault), new PropertyMetadata(new Thickness(0, 5, 5, 5)));

        /// <summary>
        /// 横向滚动条外边距
        /// </summary>
        public static readonly DependencyProperty HorizontalMarginProperty = DependencyProperty.Register("HorizontalMargin", typeof(Thickness), typeof(JwScrollViewDefault), new PropertyMetadata(new Thickness(5, 0, 5, 5)));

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
        private double scrollBarFactor = 0.1;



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

        static JwScrollViewDefault()
        {
            // Makes the control look up a style keyed to JwScrollViewDefault rather than the
            // ScrollViewer one.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwScrollViewDefault), new FrameworkPropertyMetadata(typeof(JwScrollViewDefault)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.Loaded += this.ScrollViewLoaded;
            this.SizeChanged += this.ScrollViewSizeChanged;
            // ScrollChanged also fires when the extent or viewport changes, which alters the bars'
            // Maximum, so the thumb size is recomputed on each of these changes as well as on
            // scrolling.
            this.ScrollChanged += (sender, e) => this.ResizeScrollBarViewport();
            // A missing part, or a part that is not a ScrollBar, leaves the field null, and
            // ResizeScrollBarViewport then skips that bar.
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
            // A resize changes the viewport and so the bar's range; recomputing keeps the thumb at
            // its fixed fraction.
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
                return;
            }

            // 记录发现过模块
            this.isTemplateFound = true;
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
                    // With factor 0.1 and a range of 0 to 900, the size is 900 × 0.1 / 0.9 = 100,
                    // and the thumb spans 100 / (900 + 100) = 10% of the track. A range of 0 gives
                    // size 0. Only a value that differs from the current one is written.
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
                    // The horizontal bar follows the same rule; the factor must stay below 1,
                    // since 1 - factor is the divisor.
                    this.horizontalScrollBar.ViewportSize = this.horizontalViewportSize;
                }
            }
        }
    }
}
