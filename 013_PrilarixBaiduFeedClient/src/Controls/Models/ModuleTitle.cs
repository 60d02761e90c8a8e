using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.Models
{
    /// <summary>
    /// The section header the SmartCreate ProgrammedIdea view names (no part holds it), in its plainest
    /// form: the title (TextTitle) with the elements of its action area (ActionCenter) at its right.
    /// </summary>
    public class ModuleTitle : DockPanel
    {
        public static readonly DependencyProperty TextTitleProperty = DependencyProperty.Register(nameof(TextTitle), typeof(string), typeof(ModuleTitle), new PropertyMetadata(string.Empty, (d, e) => ((ModuleTitle)d)._Title.Text = (string)e.NewValue));

        private readonly TextBlock _Title = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        private readonly StackPanel _Actions = new StackPanel { Orientation = Orientation.Horizontal };

        public string TextTitle
        {
            get { return (string)GetValue(TextTitleProperty); }
            set { SetValue(TextTitleProperty, value); }
        }

        public UIElementCollection ActionCenter => _Actions.Children;

        public ModuleTitle()
        {
            SetDock(_Actions, Dock.Right);
            Children.Add(_Actions);
            Children.Add(_Title);
        }
    }
}
