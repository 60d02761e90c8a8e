using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// The texts of the controls by language key ("Common.Search"): the string that the
    /// application's resources hold under the key, else the key itself.
    /// </summary>
    internal static class StringHelper
    {
        internal static string Language(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            return Application.Current?.TryFindResource(key) as string ?? key;
        }
    }
}
