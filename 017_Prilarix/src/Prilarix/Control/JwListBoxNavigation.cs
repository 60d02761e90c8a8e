/*
 * Extends ListBox so it reports whether its items overflow: it compares its own width with the
 * ActualWidth of the template part named PART_ItemsPresenter, and sets ShowNavigation to 1 when
 * the control is narrower and to 0 otherwise. The same check runs after loading, on each size
 * change and during every measure pass, the last using the measure constraint instead of
 * ActualWidth. The presenter width found most recently is kept in mPreWidth between calls; it
 * starts at -1, so with no presenter found the result is 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using log4net;

namespace Prilarix.Control
{
    public class JwListBoxNavigation : ListBox
    {
        /// <summary>
        /// Defines the ShowNavigation property.
        /// Backing property for the ShowNavigation of this <see cref="JwListBoxNavigation"/>
        /// </summary>
        public static readonly DependencyProperty ShowNavigationProperty =
         DependencyProperty.Register("ShowNavigation", typeof(int), typeof(JwListBoxNavigation), new PropertyMetadata(0));


        /// <summary>
        /// An int flag rather than a bool: 1 means the items presenter is wider than the list box,
        /// 0 means it fits, and the default is 0.
        /// </summary>
        public int ShowNavigation
        {
            get { return (int)GetValue(ShowNavigationProperty); }
            set { SetValue(ShowNavigationProperty, value); }
        }

        /// <summary>
        /// Defines the LeftButtonMarginProperty property.
        /// Backing property for the LeftButtonMargin of this <see cref="JwListBoxNavigation"/>
        /// </summary>
        public static readonly DependencyProperty LeftButtonMarginProperty =
            DependencyProperty.Register("LeftButtonMargin", typeof(Thickness), typeof(JwListBoxNavigation), new PropertyMetadata(new Thickness(0,0,5,0)));

        /// <summary>
        /// The default leaves 5 units on the right side of the left button; RightButtonMargin
        /// mirrors this with 5 units on the left.
        /// </summary>
        public Thickness LeftButtonMargin
        {
            get { return (Thickness)GetValue(LeftButtonMarginProperty); }
            set { SetValue(LeftButtonMarginProperty, value); }
        }

        /// <summary>
        /// Defines the RightButtonMarginProperty property.
        /// Backing property for the RightButtonMargin of this <see cref="JwListBoxNavigation"/>
        /// </summary>
        public static readonly DependencyProperty RightButtonMarginProperty =
            DependencyProperty.Register("RightButtonMargin", typeof(Thickness), typeof(JwListBoxNavigation), new PropertyMetadata(new Thickness(5, 0, 0, 0)));

        public Thickness RightButtonMargin
        {
            get { return (Thickness)GetValue(RightButtonMarginProperty); }
            set { SetValue(RightButtonMarginProperty, value); }
        }


        //以前的宽度
        private double mPreWidth = -1;

        static JwListBoxNavigation()
        {
            // Points the default style lookup at this type, so a style keyed by
            // JwListBoxNavigation supplies the template that is searched for PART_ItemsPresenter.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwListBoxNavigation),
               new FrameworkPropertyMetadata(typeof(JwListBoxNavigation)));
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Handlers are attached here, after base.OnApplyTemplate, because both of them look up
            // a part of the applied template.
            SizeChanged += JwNavigationListBox_SizeChanged;
            Loaded += JwListBoxNavigation_Loaded;
        }



        private void JwListBoxNavigation_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var result = this.Template.FindName("PART_ItemsPresenter", this) as ItemsPresenter;
                if (result != null)
                    mPreWidth = result.ActualWidth;
                // For example, an ActualWidth of 300 with a presenter 450 wide gives 1, and a
                // presenter 250 wide gives 0. If the presenter is not found, the previous
                // mPreWidth is reused.
                if (ActualWidth < mPreWidth)
                    ShowNavigation = 1;
                else
                    ShowNavigation = 0;
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogger("JwListBoxNavigation_Loaded");
                log.Error("出错", ex);
            }
        }

        private void JwNavigationListBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            try
            {
                var result = this.Template.FindName("PART_ItemsPresenter", this) as ItemsPresenter;
                if (result != null)
                    mPreWidth = result.ActualWidth;
                if (ActualWidth < mPreWidth)
                    ShowNavigation = 1;
                else
                    ShowNavigation = 0;
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogger("JwNavigationListBox_SizeChanged");
                log.Error("出错", ex);
            }

        }

        protected override Size MeasureOverride(Size availableSize)
        {
            try
            {
                // If the lookup throws, for instance while Template is still null, the error is
                // logged and measuring continues with the unchanged constraint.
                availableSize = MeasureControl(availableSize);
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogger("MeasureOverride");
                log.Error("出错", ex);
            }
          
            return base.MeasureOverride(availableSize);
        }

        private Size MeasureControl(Size availableSize)
        {
            var result = this.Template.FindName("PART_ItemsPresenter", this) as ItemsPresenter;
            if (result != null)
                mPreWidth = result.ActualWidth;
            // Compares against the constraint instead of ActualWidth, so the flag reflects the
            // size offered in this pass. An infinite width, such as inside a horizontal scroller,
            // always yields 0.
            if (availableSize.Width < mPreWidth)
                ShowNavigation = 1;
            else
                ShowNavigation = 0;
            return availableSize;
        }
    }
}
