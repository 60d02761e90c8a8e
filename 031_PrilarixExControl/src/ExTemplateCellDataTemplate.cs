/*
 * Builds WPF cell templates in code, picking a text element type by the requested template kind.
 * CellTemplate dispatches on ExTemplateType to one of four private builders. Each builder makes a
 * FrameworkElementFactory for its element type, binds its text one-way to the property path named
 * by the column through the given converter, adds a 20-unit left margin, names the element after
 * the column and trims overflowing text with an ellipsis. The selection-highlight builder also
 * binds the highlight phrase to a property of an enclosing ancestor. No state is shared, and each
 * call returns a new template.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    internal class ExTemplateCellDataTemplate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExTemplateCellDataTemplate()
        {
            gEkv58YsDVwEbHbXSZ.TFcylts3X4hPbr0Ncr.XeK2oZuzULqrq();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTemplate CellTemplate(string aColumnName, ExTemplateType aTemplateType, IValueConverter aValueConverter)
        {
            // An enum value that matches no case, such as an undefined integer cast to
            // ExTemplateType, falls through to the default plain TextBlock template.
            switch (aTemplateType)
            {
                case ExTemplateType.Default:
                    return DefaultTemplate(aColumnName, aValueConverter);
                case ExTemplateType.Highlight:
                    return HighlightTemplate(aColumnName, aValueConverter);
                case ExTemplateType.Selection:
                    return SelectionTemplate(aColumnName, aValueConverter);
                case ExTemplateType.SelectionHighlight:
                    return SelectionHighlightTemplate(aColumnName, aValueConverter);
                default:
                    return DefaultTemplate(aColumnName, aValueConverter);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataTemplate DefaultTemplate(string c, IValueConverter e)
        {
            DataTemplate p = new DataTemplate();
            FrameworkElementFactory i = new FrameworkElementFactory(typeof(TextBlock));
            // The column name is used as the binding path. For example, "Price" shows the row
            // item's Price property after it passes through the converter. A null converter shows
            // the value unconverted.
            Binding o = new Binding(c);
            // OneWay keeps the cell display-only, so nothing typed or changed in the cell is
            // written back to the row item.
            o.Mode = BindingMode.OneWay;
            o.Converter = e;
            // Only the left side gets a 20-unit inset; top, right and bottom stay zero.
            i.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 0.0, 0.0));
            // The element takes the column name as its Name, so it can be looked up by that name
            // inside the applied template.
            i.SetValue(FrameworkElement.NameProperty, c);
            i.SetBinding(TextBlock.TextProperty, o);
            i.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            p.VisualTree = i;
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataTemplate SelectionTemplate(string c, IValueConverter e)
        {
            DataTemplate p = new DataTemplate();
            FrameworkElementFactory i = new FrameworkElementFactory(typeof(JwTextBlockSelection));
            i.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 0.0, 0.0));
            i.SetValue(FrameworkElement.NameProperty, c);
            i.SetValue(JwTextBlockSelection.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            Binding o = new Binding(c);
            o.Mode = BindingMode.OneWay;
            o.Converter = e;
            // This builder sets margin, name and trimming before the text binding. The order has
            // no effect on the finished template.
            i.SetBinding(JwTextBlockSelection.TextProperty, o);
            p.VisualTree = i;
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataTemplate HighlightTemplate(string c, IValueConverter e)
        {
            DataTemplate p = new DataTemplate();
            FrameworkElementFactory i = new FrameworkElementFactory(typeof(JwTextBlockHighlight));
            Binding o = new Binding(c);
            o.Mode = BindingMode.OneWay;
            o.Converter = e;
            i.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 0.0, 0.0));
            i.SetValue(FrameworkElement.NameProperty, c);
            i.SetBinding(JwTextBlockHighlight.TextProperty, o);
            i.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            p.VisualTree = i;
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataTemplate SelectionHighlightTemplate(string c, IValueConverter e)
        {
            DataTemplate t = new DataTemplate();
            FrameworkElementFactory i = new FrameworkElementFactory(typeof(JwTextBlockSelectionHighlight));
            i.SetValue(FrameworkElement.MarginProperty, new Thickness(20.0, 0.0, 0.0, 0.0));
            i.SetValue(FrameworkElement.NameProperty, c);
            i.SetValue(JwTextBlockSelectionHighlight.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            Binding o = new Binding(c);
            o.Mode = BindingMode.OneWay;
            o.Converter = e;
            i.SetBinding(JwTextBlockSelectionHighlight.TextProperty, o);
            // The binding path comes from a call that returns it at run time, not from a literal.
            Binding p = new Binding(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(14126));
            // FindAncestor with level 1 takes the nearest ancestor of the resolved type. If no
            // such ancestor exists, the binding fails and the highlight phrase keeps its default.
            p.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, System.Type.GetTypeFromHandle(dJFZYtx8MPOZIHV5qS.FWsrckvrb4C3lvYZZH.Y8T2oZw7K3fGd(16777247)), 1);
            p.Mode = BindingMode.OneWay;
            // The highlight phrase follows the ancestor's value one-way, while the text itself
            // still comes from the row item.
            i.SetBinding(JwTextBlockSelectionHighlight.HighlightPhraseProperty, p);
            t.VisualTree = i;
            return t;
        }
    }
}
