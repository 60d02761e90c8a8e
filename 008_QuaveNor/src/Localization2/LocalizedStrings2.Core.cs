// Resource core of Localization2.LocalizedStrings2 (the ResourceManager and culture its accessors read), written
// from those accessors in the form of a generated resource class. The .resources it names is not part
// of these sources.
namespace Localization2
{
    internal partial class LocalizedStrings2
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo midYp5avZ0r;

        internal static global::System.Resources.ResourceManager ResourceLookup
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Localization2.LocalizedStrings2", typeof(LocalizedStrings2).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
