/*
 * Turns a list box into a horizontal strip with left and right repeat buttons. OnApplyTemplate
 * finds the template's button grids, buttons and scroll viewer by name and hooks scrolling, so
 * each button is enabled or disabled at the ends of the range. Loading, resizing and measuring all
 * re-read the item presenter's width into InteriaWidth, then call CheckShowNavigation. That method
 * compares the width with the room left beside the button grids and sets ShowNavigation for the
 * template to react to. SetSize picks one of four preset button heights.
 */
using Logging;
using App.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    /// <summary>
    /// The handlers below read template parts by name: LeftButtonGrid, RightButtonGrid, SVMain,
    /// LeftButton, RightButton and itemsPresenter.
    /// </summary>
    public class JwScrollBox : System.Windows.Controls.ListBox
    {
        #region 依赖属性定义
        //设置大小属性
        public static readonly DependencyProperty SetSizeProperty =
            DependencyProperty.Register("SetSize", typeof(JwScrollBoxSizeTag), typeof(JwScrollBox),
                                        new FrameworkPropertyMetadata(JwScrollBoxSizeTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, new PropertyChangedCallback(SetSizeChange)));

        public JwScrollBoxSizeTag SetSize
        {
            get { return (JwScrollBoxSizeTag)this.GetValue(SetSizeProperty); }
            set { this.SetValue(SetSizeProperty, value); }
        }

        //设置按钮的大小
        private static void SetSizeChange(DependencyObject Sender, DependencyPropertyChangedEventArgs et)
        {
            JwScrollBox ViewControl = Sender as JwScrollBox;

            // Maps each size tag to a button height; switching from Default to Small changes
            // ButtonHeight from 30 to 24. The callback runs only on a change, so the initial
            // Default relies on ButtonHeight's own default of 30 matching it.
            switch ((JwScrollBoxSizeTag)et.NewValue)
            {
                case JwScrollBoxSizeTag.Large:
                    ViewControl.ButtonHeight = 40;
                    break;
                case JwScrollBoxSizeTag.Default:
                    ViewControl.ButtonHeight = 30;
                    break;
                case JwScrollBoxSizeTag.Middle:
                    ViewControl.ButtonHeight = 26;
                    break;
                case JwScrollBoxSizeTag.Small:
                    ViewControl.ButtonHeight = 24;
                    break;
            }
        }

        //是否显示导航 0 全部显示 1 只显示左右键
        public static readonly DependencyProperty ShowNavigationProperty =
            DependencyProperty.Register("ShowNavigation", typeof(int), typeof(JwScrollBox), new PropertyMetadata(0));

        /// <summary>
        /// CheckShowNavigation writes this: 0 when the items fit beside the button grids, 1 when
        /// they overflow. A value set from outside is replaced on the next load, resize or measure.
        /// </summary>
        public int ShowNavigation
        {
            get { return (int)this.GetValue(ShowNavigationProperty); }
            set { this.SetValue(ShowNavigationProperty, value); }
        }

        //左侧按钮距离
        public static readonly DependencyProperty LeftButtonMarginProperty =
            DependencyProperty.Register("LeftButtonMargin", typeof(Thickness), typeof(JwScrollBox), new PropertyMetadata(new Thickness(0, 0, 5, 0)));

        public Thickness LeftButtonMargin
        {
            get { return (Thickness)this.GetValue(LeftButtonMarginProperty); }
            set { this.SetValue(LeftButtonMarginProperty, value); }
        }

        //右侧按钮距离
        public static readonly DependencyProperty RightButtonMarginProperty =
            DependencyProperty.Register("RightButtonMargin", typeof(Thickness), typeof(JwScrollBox), new PropertyMetadata(new Thickness(5, 0, 0, 0)));

        public Thickness RightButtonMargin
        {
            get { return (Thickness)this.GetValue(RightButtonMarginProperty); }
            set { this.SetValue(RightButtonMarginProperty, value); }
        }

        //按钮高度
        public static readonly DependencyProperty ButtonHeightProperty =
        DependencyProperty.Register("ButtonHeight", typeof(double), typeof(JwScrollBox), new PropertyMetadata(30.0));

        /// <summary>
        /// SetSizeChange sets this whenever SetSize changes, so a value assigned directly holds
        /// only until SetSize next changes.
        /// </summary>
        public double ButtonHeight
        {
            get { return (double)this.GetValue(ButtonHeightProperty); }
            set { this.SetValue(ButtonHeightProperty, value); }
        }

        //左边控件
        public static readonly DependencyProperty HeadControlProperty =
            DependencyProperty.Register("HeadControl", typeof(FrameworkElement), typeof(JwScrollBox), new PropertyMetadata(null));

        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)this.GetValue(HeadControlProperty); }
            set { this.SetValue(HeadControlProperty, value); }
        }

        //右边的控件
        public static readonly DependencyProperty TailControlProperty =
            DependencyProperty.Register("TailControl", typeof(FrameworkElement), typeof(JwScrollBox), new PropertyMetadata(null));

        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)this.GetValue(TailControlProperty); }
            set { this.SetValue(TailControlProperty, value); }
        }

        #endregion

        #region 外观控件

        /// <summary>
        /// These stay null until OnApplyTemplate runs; until then CheckShowNavigation subtracts no
        /// grid widths.
        /// </summary>
        Grid LeftButtonGrid;
        Grid RightButtonGrid;

        JwScrollViewer JwScrollVierControl;

        CornerRepeatButton LeftButton;
        CornerRepeatButton RightButton;

        #endregion
        /// <summary>
        /// Holds the last width read from the item presenter. Starting at -1 means the overflow
        /// test in CheckShowNavigation cannot pass before a real width is read, so ShowNavigation
        /// stays 0.
        /// </summary>
        Double InteriaWidth;
         #region 构造函数
       [MethodImpl(MethodImplOptions.NoInlining)]
public JwScrollBox()
		{
			InteriaWidth = -1;
			base.SizeChanged += SizeChangedFunction;
			base.Loaded += OnLoadControl;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
static JwScrollBox()
		{
			// Points the default style key at this type so the style supplying the named template
			// parts is applied.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwScrollBox), new FrameworkPropertyMetadata(typeof(JwScrollBox)));
		}
        #endregion

        #region 函数重载

        /// <summary>
        /// 获取模板里控件控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			LeftButtonGrid = null;
			RightButtonGrid = null;
			JwScrollVierControl = null;
			// The scroll viewer and both buttons are used without null checks here and in the
			// scroll handler, so the template must contain them under these names and types.
			LeftButtonGrid = base.GetTemplateChild("LeftButtonGrid") as Grid;
			RightButtonGrid = base.GetTemplateChild("RightButtonGrid") as Grid;
			JwScrollVierControl = base.GetTemplateChild("SVMain") as JwScrollViewer;
			LeftButton = base.GetTemplateChild("LeftButton") as CornerRepeatButton;
			RightButton = base.GetTemplateChild("RightButton") as CornerRepeatButton;
			JwScrollVierControl.ScrollChanged += JwScrollVierControlScrollChanged;
			// The viewer starts at offset 0, so there is nothing to scroll back to yet.
			LeftButton.IsEnabled = false;
		}
        #endregion

        #region 自建函数

        /// <summary>
        /// 滚动条滚动时的事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private void JwScrollVierControlScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Reacts only while the user is interacting, with a button held or the pointer over
			// the viewer, and only when the change is not a viewport height resize.
			if (e.ViewportHeightChange == 0.0 && (LeftButton.IsPressed || RightButton.IsPressed || JwScrollVierControl.IsMouseOver))
			{
				LeftButton.IsEnabled = true;
				RightButton.IsEnabled = true;
				if (e.HorizontalOffset == 0.0)
				{
					LeftButton.IsEnabled = false;
					RightButton.IsEnabled = true;
				}
				// The right end is reached when the visible part ends at the extent, e.g. extent
				// 500, viewport 200, offset 300. When everything fits (extent 200, viewport 200,
				// offset 0), both checks match and this later one wins, leaving the left button
				// enabled.
				if (e.ExtentWidth == e.ViewportWidth + e.HorizontalOffset)
				{
					RightButton.IsEnabled = false;
					LeftButton.IsEnabled = true;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
private void OnLoadControl(object sender, RoutedEventArgs e)
		{
			try
			{
				if (base.Template == null)
				{
					return;
				}
				// This is a direct cast, so an element of another type under this name throws, and
				// the catch below logs it.
				ItemsPresenter itemsPresenter = (ItemsPresenter)base.Template.FindName("itemsPresenter", this);
				if (itemsPresenter != null)
				{
					InteriaWidth = itemsPresenter.ActualWidth;
				}
				CheckShowNavigation(base.ActualWidth);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("JwScrollBox.OndLoad", ex);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
private void SizeChangedFunction(object sender, SizeChangedEventArgs e)
		{
			try
			{
				if (base.Template == null)
				{
					return;
				}
				ItemsPresenter itemsPresenter = (ItemsPresenter)base.Template.FindName("itemsPresenter", this);
				if (itemsPresenter != null)
				{
					InteriaWidth = itemsPresenter.ActualWidth;
				}
				CheckShowNavigation(base.ActualWidth);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("JwScrollBox.SizeChangedFunction", ex);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
protected override Size MeasureOverride(Size aSize)
		{
			if (base.Template != null)
			{
				ItemsPresenter itemsPresenter = (ItemsPresenter)base.Template.FindName("itemsPresenter", this);
				if (itemsPresenter != null)
				{
					InteriaWidth = itemsPresenter.ActualWidth;
				}
				// The constraint width can be infinite; the free width is then never less than
				// InteriaWidth, and ShowNavigation becomes 0.
				CheckShowNavigation(aSize.Width);
			}
			return base.MeasureOverride(aSize);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
private void CheckShowNavigation(Double aActualWidth)
		{
			try
			{
				// The free width is the given width minus both button grids. For example, 400 - 30
				// - 30 = 340 against an item width of 500 gives ShowNavigation 1, while an item
				// width of 300 gives 0.
				double num = aActualWidth;
				if (LeftButtonGrid != null)
				{
					num -= LeftButtonGrid.ActualWidth;
				}
				if (RightButtonGrid != null)
				{
					num -= RightButtonGrid.ActualWidth;
				}
				if (num < InteriaWidth)
				{
					// Writes only when the value differs, so repeated measure and resize passes do
					// not re-set an equal value.
					if (ShowNavigation != 1)
					{
						ShowNavigation = 1;
					}
				}
				else if (ShowNavigation != 0)
				{
					ShowNavigation = 0;
				}
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("JwScrollBox.CheckShowNavigation", ex);
			}
		}

        #endregion
    }

    /// <summary>
    /// SetSizeChange maps these presets to button heights: Large 40, Default 30, Middle 26, Small
    /// 24.
    /// </summary>
    public enum JwScrollBoxSizeTag
    {
        Large,
        Default,
        Middle,
        Small
    }
}
