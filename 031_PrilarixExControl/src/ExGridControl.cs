// The grid's cell attached property that 030 IdeaControl's status template sets (ExGridControl.EditControl="false"):
// no part held it, so it is written in its plainest form, a bool attached to the cell's element (true unless
// set) that marks whether the element is the cell's edit control.
using System.Windows;

namespace Prilarix.ExControl
{
    public static class ExGridControl
    {
        public static readonly DependencyProperty EditControlProperty =
            DependencyProperty.RegisterAttached("EditControl", typeof(bool), typeof(ExGridControl), new PropertyMetadata(true));

        public static bool GetEditControl(DependencyObject aElement) => (bool)aElement.GetValue(EditControlProperty);

        public static void SetEditControl(DependencyObject aElement, bool aValue) => aElement.SetValue(EditControlProperty, aValue);
    }
}
