// The names the pieces of zYQf63XkMdcl4te7wf8 read for its ResourceManager and culture (both declared
// in zYQf63XkMdcl4te7wf8.cs), the hidden-string lookup under the name one piece qualifies it with
// (answers "#" and the number it was given; nothing is decoded), and the obfuscator's module set-up
// the constructor calls (nothing to set up in these sources, as the other parts' initializers).
namespace TDOPOKXQexNqsNdCELK
{
    internal partial class zYQf63XkMdcl4te7wf8
    {
        internal static global::System.Resources.ResourceManager IeEb2A8HRxH => ResourceManager;

        internal static global::System.Globalization.CultureInfo M7BNFOkODyJ => resourceCulture;
    }
}

namespace TDOPOKXQexNqsNdCELK.j2t7m43cTDWuqdpUTSZ
{
    internal static class Xr9N663SsakeEXj8hwu
    {
        internal static string jQN5T3xqjFP(int aId) => global::j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(aId);
    }
}

namespace e5vHIgqjNhuGfG9OJ0G
{
    internal static class vDwi3NqLk4OC8IBRTHX
    {
        internal static void CL8frIxzBhM4U()
        {
        }
    }
}
