// The grid cell pieces 030 IdeaControl's status and tag templates name in this namespace and no part held,
// written in their plainest form: the status text of a row (a TextBlock), the row's tag shown
// from its DataContext, and the status text's foreground converter, used as a markup extension.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.Control
{
    public class JwEmbedGridIndicate : TextBlock
    {
    }

    public class JwEmbedGridTag : ContentControl
    {
        public JwEmbedGridTag()
        {
            SetBinding(ContentProperty, new Binding());
        }
    }

    /// <summary>
    /// The foreground of a status text for the level its parameter names (创意...). The status texts are the
    /// client's hidden texts, so no text is told apart here: the element keeps its own foreground (a choice).
    /// </summary>
    public class ValueToForegroundConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
