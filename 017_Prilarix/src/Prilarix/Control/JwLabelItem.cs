using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    // JwLabelItem (033 GroupEdit's view, there written as JwUnionBoxItem, the library's data item): a label of
    // LabelWidth on the left with LabelText, and its content filling the rest.
    public class JwLabelItem : DockPanel
    {
        private readonly TextBlock _Label = new TextBlock { VerticalAlignment = VerticalAlignment.Center };

        public JwLabelItem()
        {
            SetDock(_Label, Dock.Left);
            Children.Add(_Label);
        }

        public string LabelText { get => _Label.Text; set => _Label.Text = value; }

        public double LabelWidth { get => _Label.Width; set => _Label.Width = value; }
    }
}
