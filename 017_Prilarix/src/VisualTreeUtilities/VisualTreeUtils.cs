/*
 * Static helpers that search a WPF visual tree downward or upward by type, read visual state
 * groups from an element's single child, hit test while skipping hidden or disabled elements, and
 * read or change the Win32 window behind a visual. The searches are recursive and return null
 * rather than throw when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Collections;

namespace VisualTreeUtilities
{
    internal static class VisualTreeUtils
    {
        /// <summary>
        /// Looks only at the element's sole visual child; returns null when there is not exactly
        /// one child, it has no groups, or no group's Name equals strName by case-sensitive ordinal
        /// comparison.
        /// </summary>
        internal static VisualStateGroup GetVisualStateGroup(DependencyObject obj, string strName)
        {
            var temp = GetSingleChildElement(obj);
            if (temp == null)
            {
                return null;
            }
            IList tgt = VisualStateManager.GetVisualStateGroups(temp);
            if (tgt == null)
            {
                return null;
            }
            return tgt.OfType<VisualStateGroup>().FirstOrDefault(group => string.CompareOrdinal(strName, group.Name) == 0);
        }

        internal static FrameworkElement GetSingleChildElement(DependencyObject obj)
        {
            // Zero children, several children, or a single child that is not a FrameworkElement
            // all give null.
            if (1 != VisualTreeHelper.GetChildrenCount(obj))
            {
                return null;
            }
            return VisualTreeHelper.GetChild(obj, 0) as FrameworkElement;
        }

        /// <summary>
        /// Depth-first and pre-order: the visual itself is tested first, then each child subtree in
        /// index order, so the first match in that order wins.
        /// </summary>
        internal static T FindDescendant<T>(DependencyObject visual) where T : DependencyObject
        {
            if (null == visual)
            {
                return null;
            }

            if (visual is T)
            {
                return visual as T;
            }
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                var child = FindDescendant<T>(VisualTreeHelper.GetChild(visual, i));
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }


        /// <summary>
        /// Tests sender itself before climbing; because the T test comes before the Window test,
        /// FindAncestor&lt;Window&gt; returns the window, while any other type stops there with
        /// null.
        /// </summary>
        internal static T FindAncestor<T>(DependencyObject sender) where T : DependencyObject
        {
            if (null == sender)
            {
                return null;
            }
            if (sender is T)
            {
                return (T)sender;
            }
            if (sender is Window)
            {
                return null;
            }
            return FindAncestor<T>(VisualTreeHelper.GetParent(sender));
        }

        /// <summary>
        /// Gives IntPtr.Zero when the visual is not connected to a presentation source, or that
        /// source is not an HwndSource.
        /// </summary>
        internal static IntPtr GetHwnd(this Visual obj)
        {
            HwndSource source = PresentationSource.FromVisual(obj) as HwndSource;
            if (source == null)
            {
                return IntPtr.Zero;
            }
            return source.Handle;
        }

        internal static void HitTestVisible(Visual obj, HitTestResultCallback resultCallback, HitTestParameters hitTestParameters)
        {
            VisualTreeHelper.HitTest(obj, VisibleAndEnabledFilter, resultCallback, hitTestParameters);
        }

        /// <summary>
        /// Non-Visual nodes are skipped with their subtree; a Visual that is not a UIElement
        /// passes; a UIElement passes only when both visible and enabled, otherwise it and all its
        /// children are excluded.
        /// </summary>
        private static HitTestFilterBehavior VisibleAndEnabledFilter(DependencyObject o)
        {
            if (!(o is Visual))
            {
                return HitTestFilterBehavior.ContinueSkipSelfAndChildren;
            }
            UIElement el = o as UIElement;

            if (el == null || (el.IsVisible && el.IsEnabled))
            {
                return HitTestFilterBehavior.Continue;
            }
            return HitTestFilterBehavior.ContinueSkipSelfAndChildren;
        }

        internal static bool UpdateWindowStyle(IntPtr hwnd, int removeStyle, int addStyle)
        {
            int oldStyle = Win322.WindowLongApi.GetWindowLong(hwnd, Win32Constants.WindowLongIndex.Field.GWL_STYLE);
            // & binds tighter than |, so bits are removed first and addStyle wins where both masks
            // overlap; for example old 0b1010, remove 0b0010, add 0b0001 gives 0b1001.
            int newStyle = oldStyle & ~removeStyle | addStyle;
            // Returns false without writing when the style is unchanged, so callers can tell
            // whether SetWindowLong was called.
            if (newStyle == oldStyle)
            {
                return false;
            }
            Win322.WindowLongApi.SetWindowLong(hwnd, Win32Constants.WindowLongIndex.Field.GWL_STYLE, newStyle);
            return true;
        }
    }
}
