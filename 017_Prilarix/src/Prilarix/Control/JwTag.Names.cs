using System.Windows;
using System.Windows.Markup;

namespace Prilarix.Control
{
    /// <summary>
    /// The forms 033 FastAdd's status cell gives the tag: a kind name (<c>State</c>, e.g. "Primary")
    /// and child content.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public partial class JwTag
    {
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(
            nameof(State), typeof(string), typeof(JwTag), new PropertyMetadata(null));

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(object), typeof(JwTag), new PropertyMetadata(null));

        /// <summary>标签类型</summary>
        public string State
        {
            get => (string)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        /// <summary>标签内容</summary>
        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }
}
