/*
 * Builds WPF cell DataTemplates in code: CellTemplate picks one of five builders by
 * ExTemplateType, and each builder makes a single text element whose text is bound one-way to the
 * column-name path through the caller's converter. Every element gets a 20-unit left margin, the
 * column name as its Name, and character-ellipsis trimming. The link variant restyles the default
 * template's root factory, and the selection-highlight variant also binds a highlight phrase taken
 * from the enclosing JwDataGrid.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Prilarix.ExControl;
namespace Prilarix.ExControl.Templates
{
    internal class CellTemplateFactory
    {
        /// <summary>
        /// Any other value, including an undefined numeric one, falls back to the plain TextBlock
        /// template; a null converter means the bindings apply no conversion.
        /// </summary>
        internal static DataTemplate CellTemplate(string aColumnName, ExTemplateType aTemplateType, IValueConverter aValueConverter)
        {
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
                case ExTemplateType.Link:
                    return LinkTemplate(aColumnName, aValueConverter);
                default:
                    return DefaultTemplate(aColumnName, aValueConverter);
            }
        }

        /// <summary>
        /// Builds a new template on every call, which lets LinkTemplate change the returned visual
        /// tree without touching templates handed to other columns.
        /// </summary>
        private static DataTemplate DefaultTemplate(string c, IValueConverter e)
        {
            DataTemplate dateTemplate = new DataTemplate();
            FrameworkElementFactory fTextBlock = new FrameworkElementFactory(typeof(TextBlock));

            // The column name doubles as the binding path, so it must resolve against the row
            // item; one-way means the cell only displays the value and nothing flows back.
            Binding binding = new Binding(c);
            binding.Mode = BindingMode.OneWay;
            binding.Converter = e;

            fTextBlock.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
            fTextBlock.SetValue(FrameworkElement.NameProperty, c);
            fTextBlock.SetBinding(TextBlock.TextProperty, binding);
            // Long values are cut at a character with an ellipsis instead of wrapping onto more
            // lines.
            fTextBlock.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            dateTemplate.VisualTree = fTextBlock;

            return dateTemplate;
        }

        /// <summary>
        /// The plain template drawn as a link: underlined, in the link colour, with a hand cursor.
        /// </summary>
        private static DataTemplate LinkTemplate(string c, IValueConverter e)
        {
            DataTemplate dataTemplate = DefaultTemplate(c, e);
            // The template is fresh and not yet in use, so its TextBlock factory still accepts the
            // extra values set below.
            FrameworkElementFactory fTextBlock = dataTemplate.VisualTree;

            fTextBlock.SetValue(TextBlock.ForegroundProperty, System.Windows.Media.Brushes.RoyalBlue);
            fTextBlock.SetValue(TextBlock.TextDecorationsProperty, TextDecorations.Underline);
            fTextBlock.SetValue(FrameworkElement.CursorProperty, System.Windows.Input.Cursors.Hand);

            return dataTemplate;
        }

        /// <summary>
        /// Same layout as the default, but built on JwTextBlockSelection, with trimming set through
        /// that control's own TextTrimmingProperty.
        /// </summary>
        private static DataTemplate SelectionTemplate(string c, IValueConverter e)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory tJwTextBlockSelection = new FrameworkElementFactory(typeof(JwTextBlockSelection));

            tJwTextBlockSelection.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
            tJwTextBlockSelection.SetValue(FrameworkElement.NameProperty, c);
            tJwTextBlockSelection.SetValue(JwTextBlockSelection.TextTrimmingProperty, TextTrimming.CharacterEllipsis);

            Binding bindingD = new Binding(c);
            bindingD.Mode = BindingMode.OneWay;
            bindingD.Converter = e;

            tJwTextBlockSelection.SetBinding(JwTextBlockSelection.TextProperty, bindingD);
            dataTemplate.VisualTree = tJwTextBlockSelection;

            return dataTemplate;
        }

        /// <summary>
        /// Only the cell text is bound here; unlike SelectionHighlightTemplate, no highlight phrase
        /// binding is set on this element.
        /// </summary>
        private static DataTemplate HighlightTemplate(string c, IValueConverter e)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory fJwTextBlockHighlight = new FrameworkElementFactory(typeof(JwTextBlockHighlight));

            Binding bindingD = new Binding(c);
            bindingD.Mode = BindingMode.OneWay;
            bindingD.Converter = e;

            fJwTextBlockHighlight.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
            fJwTextBlockHighlight.SetValue(FrameworkElement.NameProperty, c);
            fJwTextBlockHighlight.SetBinding(JwTextBlockHighlight.TextProperty, bindingD);
            fJwTextBlockHighlight.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            dataTemplate.VisualTree = fJwTextBlockHighlight;

            return dataTemplate;
        }

        private static DataTemplate SelectionHighlightTemplate(string c, IValueConverter e)
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory tTextBlockSelectionHighlight = new FrameworkElementFactory(typeof(JwTextBlockSelectionHighlight));

            tTextBlockSelectionHighlight.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0));
            tTextBlockSelectionHighlight.SetValue(FrameworkElement.NameProperty, c);
            tTextBlockSelectionHighlight.SetValue(JwTextBlockSelectionHighlight.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
            
            Binding bindingD = new Binding(c);
            bindingD.Mode = BindingMode.OneWay;
            bindingD.Converter = e;

            tTextBlockSelectionHighlight.SetBinding(JwTextBlockSelectionHighlight.TextProperty, bindingD);

            // The phrase comes from the DataContext of the nearest JwDataGrid ancestor, not from
            // the row item, so every cell in the grid shares it; without such an ancestor or
            // property the binding fails and the phrase keeps its default.
            Binding bindingH = new Binding("DataContext.HighlightPhrase");
            bindingH.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(JwDataGrid), 1);
            bindingH.Mode = BindingMode.OneWay;

            tTextBlockSelectionHighlight.SetBinding(JwTextBlockSelectionHighlight.HighlightPhraseProperty, bindingH);
            dataTemplate.VisualTree = tTextBlockSelectionHighlight;

            return dataTemplate;
        }
    }
}
