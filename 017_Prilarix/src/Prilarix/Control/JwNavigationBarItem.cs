/*
 * A ListBox item for JwNavigationBar that names the element it navigates to and works out that
 * element's vertical position inside the scroll content. ComputeOffset takes the content's origin
 * in Target's coordinates and flips its sign to get Target's distance below the content top, then
 * adds Offset. The bar uses the result both as the position to scroll to and as the key for
 * matching scroll positions to items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    /// <summary>
    /// 内容导航项
    /// </summary>
    public class JwNavigationBarItem : ListBoxItem
    {
        /// <summary>
        /// 偏移
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset", typeof(double), typeof(JwNavigationBarItem), new PropertyMetadata(0.0));
        /// <summary>
        /// 偏移
        /// </summary>
        public double Offset
        {
            // Offset is added unchanged to the computed position, shifting both where the bar
            // scrolls to and where this item counts as reached.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (double)GetValue(OffsetProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// 目标
        /// </summary>
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register("Target", typeof(FrameworkElement), typeof(JwNavigationBarItem), new PropertyMetadata(null));
        /// <summary>
        /// 目标
        /// </summary>
        public FrameworkElement Target
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameworkElement)GetValue(TargetProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(TargetProperty, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwNavigationBarItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwNavigationBarItem), new FrameworkPropertyMetadata(typeof(JwNavigationBarItem)));
        }

        /// <summary>
        /// 获取偏移
        /// </summary>
        /// <param name="aTarget">偏移目标（容器内容）</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double ComputeOffset(FrameworkElement aTarget)
        {
            Point xPoint = new Point(0, 0);
            // Without a Target the result is just Offset.
            if (Target != null)
            {
                var xTransform = aTarget.TransformToVisual(Target);
                if (xTransform != null)
                {
                    // Example: with Target 600 below the content top, the transform gives (0,
                    // -600) here and the method returns 600 + Offset.
                    xPoint = xTransform.Transform(new Point(0, 0));
                }
            }
            //item显示的位置偏移 = 标题到滚动条顶部的偏移 - 标题到内容顶部（的滚动偏移）
            return -xPoint.Y + Offset;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwNavigationBarItem()
        {
        }
    }
}
