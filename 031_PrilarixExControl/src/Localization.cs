using System.Resources;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The text lookup by resource name that the ExControl screens call (Localization.GetString(name),
    /// e.g. AuthFailItem, AuthFailList, AuthFailManager): a read of the program's localized strings
    /// (the Localization resources). Where the resources or the name are absent, the name itself is
    /// the text.
    /// </summary>
    internal static class Localization
    {
        internal static string GetString(string name)
        {
            try
            {
                return global::Localization.LocalizedStrings2.ResourceAccessor.GetString(name) ?? name;
            }
            catch (MissingManifestResourceException)
            {
                return name;
            }
        }
    }
}
