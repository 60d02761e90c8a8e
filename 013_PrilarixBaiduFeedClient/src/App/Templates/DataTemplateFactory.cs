/*
 * Builds a WPF DataTemplate that shows one bound field as a single-line, left-indented text
 * element. It uses the highlight control when the field is a key in highlights, and otherwise a
 * TextBlock whose converter depends on the field name.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Baidu.Feed.Client.Controls.Convert;
using Prilarix.Control;
using System.Runtime.CompilerServices;
namespace App.Templates
{
    class DataTemplateFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTemplate BuildTextTemplate(string field, Dictionary<string, bool> highlights = null)
        {
            var dataTemplate = new DataTemplate();
            // Only key presence matters, since the bool values in highlights are never read; a
            // null map always takes the TextBlock branch.
            if (highlights != null && highlights.ContainsKey(field))
            {
                var fef = new FrameworkElementFactory(typeof(JwTextBoxHighlight));
                var bind = new Binding(field) { Mode = BindingMode.OneWay };
                fef.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
                // Both branches give the element the field name as its Name.
                fef.SetValue(FrameworkElement.NameProperty, field);
                fef.SetBinding(JwTextBoxHighlight.TextProperty, bind);
                fef.SetValue(JwTextBoxHighlight.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                dataTemplate.VisualTree = fef;
            }
            else
            {
                var fef = new FrameworkElementFactory(typeof(TextBlock));
                var bind = new Binding(field) { Mode = BindingMode.OneWay };
                // The comparison is exact, so only "platform" gets PlatformValueConverter and
                // every other field, including differently cased names, goes through
                // ReportValueConverter.
                if (field == "platform")
                {
                    bind.Converter = new PlatformValueConverter();
                }
                else
                {
                    bind.Converter = new ReportValueConverter();
                }
                fef.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
                fef.SetValue(FrameworkElement.NameProperty, field);
                fef.SetBinding(TextBlock.TextProperty, bind);
                fef.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                dataTemplate.VisualTree = fef;
            }
            return dataTemplate;
        }
    }
}
