// The resource manager of Localization.LocalizedStrings under the name 008's pieces of the class
// (LocalizedStrings.*.cs) read it by: the one manager and culture the class holds (053
// ResourceClassMembers.cs). The .resources it names is not part of these sources.
namespace Localization
{
    internal partial class LocalizedStrings
    {
        internal static global::System.Resources.ResourceManager ResourceLoader => ResourceManager;
    }
}
