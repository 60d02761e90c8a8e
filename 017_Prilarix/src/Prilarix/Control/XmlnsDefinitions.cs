// The XML namespaces under which the XAML names the library's controls (xmlns:x="http://schemas.jw85.com/winfx/...").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.jw85.com/winfx/control", "Prilarix.Control")]
[assembly: XmlnsDefinition("http://schemas.jw85.com/winfx/exControl", "Prilarix.ExControl")]
