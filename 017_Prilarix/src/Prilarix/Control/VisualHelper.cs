using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// Walks the visual tree for the controls: the element of a type under the mouse, and the
    /// ancestors of a type of an element. The SkipTemplate forms step from an element that has no
    /// visual parent to its templated or logical parent, so they leave a popup or template.
    /// </summary>
    public static class VisualHelper
    {
        /// <summary>
        /// The element under the mouse, or its nearest ancestor of type T; null if none.
        /// </summary>
        public static T GetElementUnderMouse<T>() where T : DependencyObject
        {
            DependencyObject element = Mouse.DirectlyOver as DependencyObject;
            return element as T ?? GetParent<T>(element);
        }

        /// <summary>
        /// The nearest visual ancestor of type T; null if none.
        /// </summary>
        public static T GetParent<T>(DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = GetVisualParent(element);
            while (parent != null && !(parent is T))
            {
                parent = GetVisualParent(parent);
            }
            return parent as T;
        }

        /// <summary>
        /// The nearest ancestor of type T, leaving templates and popups on the way; null if none.
        /// </summary>
        public static T GetParentSkipTemplate<T>(DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = GetParentOrTemplated(element);
            while (parent != null && !(parent is T))
            {
                parent = GetParentOrTemplated(parent);
            }
            return parent as T;
        }

        /// <summary>
        /// All ancestors of type T, nearest first, leaving templates and popups on the way.
        /// </summary>
        public static List<T> GetParentsSkipTemplate<T>(DependencyObject element) where T : DependencyObject
        {
            List<T> parents = new List<T>();
            DependencyObject parent = GetParentOrTemplated(element);
            while (parent != null)
            {
                if (parent is T t)
                {
                    parents.Add(t);
                }
                parent = GetParentOrTemplated(parent);
            }
            return parents;
        }

        private static DependencyObject GetVisualParent(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                return VisualTreeHelper.GetParent(element);
            }
            // Content elements (a Run in a TextBlock) have only a logical parent.
            return LogicalTreeHelper.GetParent(element);
        }

        private static DependencyObject GetParentOrTemplated(DependencyObject element)
        {
            DependencyObject parent = GetVisualParent(element);
            if (parent != null || element == null)
            {
                return parent;
            }
            if (element is FrameworkElement fe)
            {
                return fe.TemplatedParent ?? fe.Parent;
            }
            return LogicalTreeHelper.GetParent(element);
        }
    }
}
