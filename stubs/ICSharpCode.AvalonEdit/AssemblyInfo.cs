// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit): maps its XAML namespace to the editor's namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
[assembly: XmlnsPrefix("http://icsharpcode.net/sharpdevelop/avalonedit", "avalonEdit")]
