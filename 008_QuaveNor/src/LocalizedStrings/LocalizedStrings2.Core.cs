// Resource core of LocalizedStrings.LocalizedStrings2 (the ResourceManager and culture its accessors read), written
// from those accessors in the form of a generated resource class. The .resources it names is not part
// of these sources.
namespace LocalizedStrings
{
    internal partial class LocalizedStrings2
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("LocalizedStrings.LocalizedStrings2", typeof(LocalizedStrings2).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
