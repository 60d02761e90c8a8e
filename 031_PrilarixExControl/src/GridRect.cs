/*
 * A Grid that lets the user drag a translucent highlight rectangle over its content and, when the
 * drag ends, reports every child element the rectangle overlaps. On Loaded it adds an overlay grid
 * that holds a hidden Border. The preview left-button press records the anchor point, and the
 * bubbling MouseDown sets the drag flag. Each preview mouse move resizes and positions the Border
 * between the anchor and the cursor. Releasing the button, or leaving the control while the Border
 * is visible, runs the hit test and invokes SelectChildChange. Escape abandons the drag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace Prilarix.ExControl
{
    public class GridRect : Grid
    {
        /// <summary>
        /// True from a MouseDown that reaches this grid until button-up, Escape or leave; while
        /// false, mouse moves draw nothing and no selection is reported.
        /// </summary>
        private bool IsDraged = false;
        private Border bordercon;
        private Grid gridcon;
        private Grid gridcon1;
        public delegate void delegateSelectChildChange(List<FrameworkElement> SelectedControls);
        public delegateSelectChildChange SelectChildChange { get; set; }


        /// <summary>
        /// dragFixEnd is the press point and stays put during a drag; dragStart and dragEnd are
        /// recomputed on every move as the top-left and bottom-right corners of the rectangle.
        /// </summary>
        Point dragStart = new Point();
        Point dragFixEnd = new Point();
        Point dragEnd = new Point();

        public GridRect()
        {
            this.Background = Brushes.Transparent;
            this.Loaded += new RoutedEventHandler(GridRect_Loaded);
        }

        void GridRect_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the element re-enters the visual tree, so this guard
            // keeps a second overlay and a second MouseDown subscription from being added.
            if (gridcon1 != null)
                return;
            gridcon1 = new Grid();//表格
            gridcon = new Grid() { Background = SystemColors.HighlightBrush, Opacity = 0.4 };
            // Top-left alignment makes the Border's Margin act as its position inside the overlay;
            // it stays hidden until the first move of a drag.
            bordercon = new Border() { BorderBrush = SystemColors.HighlightBrush, BorderThickness = new Thickness(1), HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top, Visibility = System.Windows.Visibility.Hidden, Child = gridcon };

            // Spanning 100 rows and columns lets the overlay cover the whole grid when row or
            // column definitions exist.
            Grid.SetRowSpan(gridcon1, 100);
            Grid.SetColumnSpan(gridcon1, 100);
            gridcon1.Children.Add(bordercon);
            this.Children.Add(gridcon1);
            // A z-index of 999 draws the overlay above children that have a lower z-index.
            Panel.SetZIndex(gridcon1, 999);
            // MouseDown bubbles, so a child that marks it handled keeps IsDraged from being set
            // and no rectangle is drawn.
            this.MouseDown += new MouseButtonEventHandler(GridRect_MouseDown);
        }

        void GridRect_MouseDown(object sender, MouseButtonEventArgs e)
        {
            IsDraged = true;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Point currPos = e.GetPosition(this);
            // Coordinates are truncated to whole units, so a press at (12.7, 30.2) anchors at (12,
            // 30).
            dragStart.X = Math.Truncate(currPos.X);
            dragStart.Y = Math.Truncate(currPos.Y);
            dragFixEnd.X = dragStart.X;
            dragFixEnd.Y = dragStart.Y;

        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            //esc撤回操作
            if (e.Key == Key.Escape)
            {
                // The rectangle is hidden and the drag ended here. On button-up a hidden rectangle
                // means no selection is reported.
                IsDraged = false;
                if (bordercon.Visibility == Visibility.Visible)
                {
                    bordercon.Visibility = Visibility.Hidden;
                }
            }
        }




        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsDraged)
                return;
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point currPos = e.GetPosition(this);

                // Width and height are the truncated distance from the anchor. Example: anchor
                // (100,50) and cursor (40,80) give width 60 and height 30. X is left of the
                // anchor, so the rectangle runs from X 40 to 100; Y is below it, so it runs from
                // 50 to 80.
                double minitorstmargin = Math.Truncate(Math.Abs(currPos.X - dragFixEnd.X));
                double minitoredmargin = Math.Truncate(Math.Abs(currPos.Y - dragFixEnd.Y));

                bordercon.Height = minitoredmargin;
                bordercon.Width = minitorstmargin;

                if (currPos.X >= dragFixEnd.X)
                {
                    dragStart.X = dragFixEnd.X;
                    dragEnd.X = dragStart.X + minitorstmargin;
                }
                else
                {
                    dragStart.X = currPos.X;
                    dragEnd.X = currPos.X + minitorstmargin;
                }
                if (currPos.Y >= dragFixEnd.Y)
                {
                    dragStart.Y = dragFixEnd.Y;
                    dragEnd.Y = dragStart.Y + minitoredmargin;
                }
                else
                {
                    dragStart.Y = currPos.Y;
                    dragEnd.Y = currPos.Y + minitoredmargin;
                }
                // The Border appears only on the first move, so a press with no movement never
                // shows it.
                bordercon.Margin = new Thickness(dragStart.X, dragStart.Y, 0, 0);
                if (bordercon.Visibility != System.Windows.Visibility.Visible)
                {
                    bordercon.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }



        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            CancelDragImage();
        }


        void CancelDragImage()
        {
            // A button-up with no drag in progress only hides the rectangle.
            if (!IsDraged)
            {
                bordercon.Visibility = Visibility.Hidden;
                return;
            }
            // The flag is cleared before hit-testing, so a later mouse leave or button-up does not
            // report the same selection twice.
            IsDraged = false; 

            if (bordercon.Visibility == Visibility.Visible)
            {
                // A rectangle with zero width or height is not reported.
                if (bordercon.Width > 0 && bordercon.Height > 0)
                {
                    List<FrameworkElement> SelectedControls = new List<FrameworkElement>();
                    // Only direct children are tested. A StackPanel is opened one level, so each
                    // of its items is matched on its own instead of as a whole row.
                    foreach (var item in Children)
                    {
                        //行选择使用
                        List<FrameworkElement> cons = new List<FrameworkElement>();
                        if (item is StackPanel)
                        {
                            foreach (FrameworkElement cc in (item as StackPanel).Children)
                            {
                                cons.Add(cc);
                            }
                        }
                        else
                        {
                            cons.Add(item as FrameworkElement);
                        }

                        foreach (FrameworkElement temp in cons)
                        {
                            // The overlay and its Border are children too, so they are excluded to
                            // keep the rectangle from selecting itself.
                            if (temp != bordercon && temp != gridcon1)
                            {
                                // Each child's bounds are its origin mapped into this grid's
                                // coordinates plus its ActualWidth and ActualHeight, so they can
                                // be compared with the drag rectangle in the same space.
                                Point startpoint = temp.TransformToVisual(this).Transform(new Point(0, 0));
                                Point endpoint = new Point(startpoint.X + temp.ActualWidth, startpoint.Y + temp.ActualHeight);
                                Rect r1 = new Rect(startpoint, endpoint);
                                Rect r2 = new Rect(dragStart, dragEnd);
                                if (r1.IntersectsWith(r2))
                                {
                                    SelectedControls.Add(temp);
                                }
                            }
                        }
                    }

                    // The list can be empty when nothing overlaps; the callback still receives it.
                    if (SelectChildChange != null)
                        SelectChildChange(SelectedControls);
                    bordercon.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }




        /// <summary>
        /// Leaving the control during a visible drag finishes the selection as if the button had
        /// been released.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (bordercon.Visibility == Visibility.Visible)
            {
                CancelDragImage();
            }
        }
    }
}
