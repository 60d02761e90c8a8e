using System.Windows;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// Brushes by name for the controls' defaults: a brush resource of the running application
    /// (e.g. "DefaultForegroundBrush"), else a colour text ("#FF333333", "Black"), else null.
    /// </summary>
    public static class ColorExtensions
    {
        public static Brush ParseBrush(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (Application.Current?.TryFindResource(name) is Brush resource)
            {
                return resource;
            }
            try
            {
                return new BrushConverter().ConvertFromString(name) as Brush;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
