// Resource core of this folder's string classes, written from their accessors in the form of a
// generated resource class: the culture TJEd6NXDTv9mDKa4oAx's pieces read under another name, the
// lookup XvjYj3MR5je they call (its ResourceManager, declared in TJEd6NXDTv9mDKa4oAx.cs), the
// hidden-string lookup under the name one piece qualifies it with (answers "#" and the number it was
// given; nothing is decoded), and the manager and culture of 资源. The .resources they name are not
// part of these sources.
namespace j45hqiBraranoKibgx8KJgx
{
    internal partial class TJEd6NXDTv9mDKa4oAx
    {
        internal static global::System.Globalization.CultureInfo midYp5avZ0r => resourceCulture;
    }

    internal static class XvjYj3MR5je
    {
        internal static string GetString(string name, global::System.Globalization.CultureInfo culture)
            => TJEd6NXDTv9mDKa4oAx.ResourceManager.GetString(name, culture);
    }

    internal partial class 资源
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("j45hqiBraranoKibgx8KJgx.资源", typeof(资源).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

namespace j45hqiBraranoKibgx8KJgx.j2t7m43cTDWuqdpUTSZ
{
    internal static class Xr9N663SsakeEXj8hwu
    {
        internal static string jQN5T3xqjFP(int aId) => global::j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(aId);
    }
}
