// The resource manager and culture of QuaveNor.Properties.Resources under the names 008's pieces of the
// class (Properties/Resources.cs, .TextIds, .TaskNames, .PlatformConfig) read them by: each returns the one
// manager and culture the class holds (053 ResourceClassMembers.cs), as TUaIpiGdQfV does there.
namespace QuaveNor.Properties
{
    internal partial class Resources
    {
        internal static global::System.Resources.ResourceManager dQX9tHtGpw9 => ResourceManager;

        internal static global::System.Globalization.CultureInfo Y4wYj7bevlI { get { return RvdtFkO0GlJ; } set { RvdtFkO0GlJ = value; } }

        internal static global::System.Globalization.CultureInfo resourceCulture { get { return RvdtFkO0GlJ; } set { RvdtFkO0GlJ = value; } }

        internal static global::System.Globalization.CultureInfo M7BNFOkODyJ { get { return RvdtFkO0GlJ; } set { RvdtFkO0GlJ = value; } }
    }
}
