/*
 * Keeps a ListBox of JwNavigationBarItem entries and a target ScrollViewer in step in both
 * directions. Assigning ScrollViewerTarget hooks the viewer's ScrollChanged, this list's
 * SelectionChanged and the viewer content's SizeChanged. It then calls InitItemsOffset, which
 * fills mItemCache with each item's computed content offset and pads the content's bottom margin.
 * Choosing an item by click, arrow, Home/End keys or the mouse wheel scrolls the viewer to that
 * item's offset. Scrolling the viewer selects the item with the largest cached offset it has
 * reached. The mIsItemSelecting flag keeps the two directions from triggering each other.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    /// <summary>
    /// 内容导航
    /// </summary>
    public class JwNavigationBar : ListBox
    {
        /// <summary>
        /// Menu选项对应的父级滚动视图
        /// </summary>
        public static readonly DependencyProperty ScrollViewerTargetProperty =
            DependencyProperty.Register("ScrollViewerTarget", typeof(ScrollViewer), typeof(JwNavigationBar)
                , new PropertyMetadata(null, new PropertyChangedCallback(OnTargetChanged)));

        /// <summary>
        /// Menu选项对应的父级滚动视图
        /// </summary>
        public ScrollViewer ScrollViewerTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ScrollViewer)GetValue(ScrollViewerTargetProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(ScrollViewerTargetProperty, value); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnTargetChanged(DependencyObject aSender, DependencyPropertyChangedEventArgs aArgs)
        {
            var xTarget = aSender as JwNavigationBar;
            if (xTarget == null) return;
            var xOldTarget = aArgs.OldValue as ScrollViewer;
            // The previous viewer and its content are unhooked, so an old viewer no longer drives
            // this bar's selection or offset rebuilds.
            if (xOldTarget != null && xOldTarget != xTarget.ScrollViewerTarget)
            {
                xOldTarget.ScrollChanged -= xTarget.onScrollViewerChanged;
                var xOldFE = xOldTarget.Content as FrameworkElement;
                if (xOldFE != null)
                {
                    xOldFE.SizeChanged -= xTarget.Content_SizeChanged;
                }
            }
            // With no target, only the offset cache is emptied; the SelectionChanged subscription
            // stays, but Menu_SelectionChanged returns early while ScrollViewerTarget is null.
            if (xTarget.ScrollViewerTarget == null)
            {
                xTarget.mItemCache.Clear();
                return;
            }

            // Removing before adding leaves exactly one subscription, even when the handler was
            // already attached to this viewer.
            xTarget.ScrollViewerTarget.ScrollChanged -= xTarget.onScrollViewerChanged;
            xTarget.ScrollViewerTarget.ScrollChanged += xTarget.onScrollViewerChanged;

            // SelectionChanged is resubscribed on each new target and never removed here, so the
            // remove-then-add keeps it single.
            xTarget.SelectionChanged -= xTarget.Menu_SelectionChanged;
            xTarget.SelectionChanged += xTarget.Menu_SelectionChanged;

            if (xTarget.ScrollViewerTarget.Content != null)
            {
                var xFE = xTarget.ScrollViewerTarget.Content as FrameworkElement;
                if (xFE != null)
                {
                    // Only the element that is the viewer's Content when the target is assigned is
                    // watched for size changes.
                    xFE.SizeChanged -= xTarget.Content_SizeChanged;
                    xFE.SizeChanged += xTarget.Content_SizeChanged;
                }
            }

            // Passing true rebuilds the cache and also scrolls the new viewer back to the top.
            xTarget.InitItemsOffset(true);
        }

        /// <summary>
        /// 垂直偏移
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.Register("VerticalOffset", typeof(double), typeof(JwNavigationBar), new PropertyMetadata(0.0));
        /// <summary>
        /// 垂直偏移
        /// </summary>
        public double VerticalOffset
        {
            // Added to the viewer's offset in onScrollViewerChanged, so an item counts as reached
            // this many pixels early; InitItemsOffset also subtracts it from the bottom padding.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (double)GetValue(VerticalOffsetProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(VerticalOffsetProperty, value); }
        }

        /// <summary>
        /// 缓存
        /// </summary>
        private Dictionary<double, JwNavigationBarItem> mItemCache;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwNavigationBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwNavigationBar), new FrameworkPropertyMetadata(typeof(JwNavigationBar)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwNavigationBar()
        {
            // Keys are item offsets from ComputeOffset; when two items share an offset, only the
            // first in Items order is stored, so scrolling can never select the later one.
            mItemCache = new Dictionary<double, JwNavigationBarItem>();
            // Wheel and key input are caught in the Preview phase and turned into one-item
            // selection moves, which then scroll the viewer through Menu_SelectionChanged.
            this.PreviewMouseWheel += new MouseWheelEventHandler(onMouseWheel);
            this.PreviewKeyDown += new KeyEventHandler(onKeyDown);
            ((INotifyCollectionChanged)this.Items).CollectionChanged += new NotifyCollectionChangedEventHandler(Items_CollectionChanged);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Content_SizeChanged(object aSender, SizeChangedEventArgs aArgs)
        {
            // A content resize rebuilds offsets and padding but leaves the current scroll position
            // alone.
            InitItemsOffset(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            // Every item that is not a JwNavigationBarItem is dropped whenever visual children
            // change; each RemoveAt raises CollectionChanged and so reruns InitItemsOffset(true).
            int index = 0;
            while (index < this.Items.Count)
            {
                if (!(this.Items[index] is JwNavigationBarItem))
                {
                    this.Items.RemoveAt(index);
                }
                else
                {
                    // The index advances only when an item is kept, because RemoveAt shifts the
                    // following items down into the current slot.
                    index++;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Items_CollectionChanged(object aSender, NotifyCollectionChangedEventArgs aArgs)
        {
            // Any add, remove or reset of Items rebuilds the cache and jumps the viewer to the
            // top.
            InitItemsOffset(true);
        }

        /// <summary>
        /// True only while onScrollViewerChanged assigns SelectedItem, so Menu_SelectionChanged can
        /// tell scroll-driven selection from user selection.
        /// </summary>
        private bool mIsItemSelecting;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isItemSelecting()
        {
            return mIsItemSelecting;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void isItemSelecting(bool aValue)
        {
            mIsItemSelecting = aValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onKeyDown(object aSender, KeyEventArgs aArgs)
        {
            if (aArgs.Key == Key.Down)
            {
                AddMoveSelectionIndex();
            }
            else if (aArgs.Key == Key.Up)
            {
                DecMoveSelectionIndex();
            }
            else if (aArgs.Key == Key.Home)
            {
                MoveSelectionIndexHome();
            }
            else if (aArgs.Key == Key.End)
            {
                MoveSelectionIndexEnd();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onMouseWheel(object aSender, MouseWheelEventArgs aArgs)
        {
            // A positive Delta (wheel up) moves one item up and a negative one moves one item
            // down; each wheel event is one item whatever its size, and zero does nothing.
            if (aArgs.Delta > 0)
            {
                DecMoveSelectionIndex();
            }
            else if (aArgs.Delta < 0)
            {
                AddMoveSelectionIndex();
            }
        }

        /// <summary>
        /// Menu选中项变化后同步到Content控件
        /// </summary>
        /// <param name="aSender">事件主动发起者</param>
        /// <param name="aArgs">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Menu_SelectionChanged(object aSender, SelectionChangedEventArgs aArgs)
        {
            if (ScrollViewerTarget == null) return;
            if (ScrollViewerTarget.Content == null) return;
            // Selection set by scrolling is ignored here; otherwise the viewer would snap to the
            // item's start while the user scrolls.
            if (isItemSelecting()) return;

            // Clearing the selection scrolls the viewer to the top.
            if (this.SelectedIndex == -1)
            {
                ScrollViewerTarget.ScrollToVerticalOffset(0);
                return;
            }

            var xContent = ScrollViewerTarget.Content as FrameworkElement;
            if (xContent == null) return;

            var xItem = this.SelectedItem as JwNavigationBarItem;
            if (xItem != null)
            {
                // The item's computed offset is passed straight to ScrollToVerticalOffset, so the
                // item's section is brought to the top of the viewport.
                ScrollViewerTarget.ScrollToVerticalOffset(xItem.ComputeOffset(xContent));
            }
        }
        /// <summary>
        /// 尺寸变化，时间重新定位
        /// </summary>
        /// <param name="aSender"></param>
        /// <param name="aArgs"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_SizeChanged(object aSender, SizeChangedEventArgs aArgs)
        {
            if (this.SelectedIndex == -1) return;

            if (ScrollViewerTarget != null)
            {
                var xContent = ScrollViewerTarget.Content as FrameworkElement;
                if (xContent == null) return;

                var xItem = this.SelectedItem as JwNavigationBarItem;
                if (xItem != null)
                {
                    ScrollViewerTarget.ScrollToVerticalOffset(xItem.ComputeOffset(xContent));
                }
            }
        }
        /// <summary>
        /// Content滚动变化后调用项选中
        /// </summary>
        /// <param name="aSender">事件主动发起者</param>
        /// <param name="aArgs">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onScrollViewerChanged(object aSender, ScrollChangedEventArgs aArgs)
        {
            // Nothing is selected before the bar is loaded or while the cache is empty; an empty
            // cache also means Items[0] below is never reached with no items cached.
            if (!IsLoaded || mItemCache == null || mItemCache.Count == 0) return;

            double xActualOffset = ScrollViewerTarget.VerticalOffset;
            var xOffsets = mItemCache.Keys.ToList();
            //offset using descending order
            //使用降序方式找到第一个小于滚动偏移的键值
            xOffsets.Sort((x, y) => -x.CompareTo(y));

            bool xFindValue = false;
            // Example: keys 0, 300 and 700, VerticalOffset 20, viewer at 290. The sum is 310,
            // which is below 700 but not below 300, so the item cached at 300 is selected and the
            // loop stops.
            foreach (var xOffset in xOffsets)
            {
                JwNavigationBarItem xItem;
                // TryGetValue succeeds for every key here, because the keys were read from the
                // same cache.
                if (xActualOffset + VerticalOffset >= xOffset && mItemCache.TryGetValue(xOffset, out xItem))
                {
                    xFindValue = true;
                    // The flag is raised around the assignment so the SelectionChanged raised by
                    // it returns early instead of scrolling the viewer.
                    isItemSelecting(true);
                    this.SelectedItem = xItem;
                    isItemSelecting(false);
                    break;
                }
            }
            //没有找到小于偏移量的，则选中第一项
            if (!xFindValue)
            {
                // This branch runs only when the viewer offset plus VerticalOffset is below every
                // cached key; the first entry of Items is then selected.
                isItemSelecting(true);
                this.SelectedItem = this.Items[0];
                isItemSelecting(false);
            }
        }

        /// <summary>
        /// 选中首项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveSelectionIndexHome()
        {
            // Home acts only when a later item is selected; with no selection (-1), nothing
            // changes.
            if (this.SelectedIndex > 0)
            {
                this.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 选中末项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveSelectionIndexEnd()
        {
            // End also does nothing while nothing is selected, unlike Down, which selects index 0
            // from -1.
            if (this.SelectedIndex >= 0 && this.SelectedIndex != this.Items.Count - 1)
            {
                this.SelectedIndex = this.Items.Count - 1;
            }
        }
        /// <summary>
        /// 下移选中项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMoveSelectionIndex()
        {
            // From -1 this selects index 0. With no items, Count - 1 is -1 and the condition
            // fails.
            if (this.SelectedIndex < this.Items.Count - 1)
            {
                this.SelectedIndex = this.SelectedIndex + 1;
            }
        }
        /// <summary>
        /// 上移选中项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DecMoveSelectionIndex()
        {
            // Up stops at the first item and leaves an empty selection (-1) as it is.
            if (this.SelectedIndex > 0)
            {
                this.SelectedIndex = this.SelectedIndex - 1;
            }
        }

        /// <summary>
        /// 初始化项的位置偏移
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitItemsOffset(bool aJump)
        {
            try
            {
                // The cache is cleared before any early return, so an unready target leaves it
                // empty, which turns off scroll-driven selection.
                mItemCache.Clear();

                //外部条件未准备好，跳过本次
                if (ScrollViewerTarget == null || ScrollViewerTarget.Content == null) return;
                var xContent = ScrollViewerTarget.Content as FrameworkElement;
                if (xContent == null) return;
                if (this.Items == null || this.Items.Count == 0)
                {
                    // With no items, any padding added earlier is removed from the content.
                    xContent.Margin = new Thickness(0, 0, 0, 0);
                    return;
                }

                // Tracks the largest item offset, which is where the last section starts and is
                // used to size the bottom padding.
                double xMaxOffset = 0;
                foreach (JwNavigationBarItem xItem in this.Items)
                {
                    // Each item is cast to JwNavigationBarItem by the foreach; any exception from
                    // the cast or from ComputeOffset ends the loop and is logged by the catch
                    // below.
                    var xOffset = xItem.ComputeOffset(xContent);
                    if (!mItemCache.ContainsKey(xOffset))
                    {
                        mItemCache[xOffset] = xItem;
                    }
                    if (xOffset > xMaxOffset)
                    {
                        xMaxOffset = xOffset;
                    }
                }

                double xOffsetBottom = 0;
                //空白设置。需要考虑滚动条滚动时上下辉光覆盖内容，调整适当的空白间隙，调整末项效果
                if (xContent.ActualHeight - xMaxOffset > ScrollViewerTarget.ViewportHeight)
                {
                    // The padding is never less than half the viewport height.
                    xOffsetBottom = ScrollViewerTarget.ViewportHeight / 2;
                }
                else
                {
                    //接近滚动末尾时，按比例减少空白，需要预估何时为接近寻找
                    xOffsetBottom = ScrollViewerTarget.ViewportHeight - (xContent.ActualHeight - xMaxOffset);
                    xOffsetBottom = xOffsetBottom - VerticalOffset;//考虑顶部偏移加大了空白
                    xOffsetBottom = Math.Max(ScrollViewerTarget.ViewportHeight / 2, xOffsetBottom);
                }

                //设置底部空白，使末项有充足的滚动空间
                xContent.Margin = new Thickness(0, 0, 0, xOffsetBottom);
                //调整滚动到0位置
                if (aJump)
                {
                    // Only rebuilds that come from target or item changes reset the scroll;
                    // rebuilds after a content resize keep the user's position.
                    ScrollViewerTarget.ScrollToVerticalOffset(0);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; the cache may be left partly filled and
                // the content margin unchanged.
                Logging.LogRegistry.Control.Error("[NavigationBar].InitItemsOffset初始化导航列表项失败", ex);
            }
        }
    }
}
