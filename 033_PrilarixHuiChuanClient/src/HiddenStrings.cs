// Hidden-string lookup of the HuiChuan client (GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU, in the
// form of 053/src/HiddenStrings): the texts are kept in a table out of a reader's sight that is not
// part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded.
namespace GHNq0XPexM8iHBgsEQ
{
    internal static class hBqFLmVfI5TebCC8nI
    {
        internal static string RCI7UiLdhuU(int aId) => "#" + aId;
    }
}

// More hidden-string lookups of the HuiChuan client under the names its screens and ControlHelper
// pieces call (StringTable.Get, StringTable.Source.Get, ResourceText.Get, EncryptedStrings.Get, EncodedStrings.Get,
// StringPool.Get, ResourceStrings.Get, StringStore.Instance.Get, ControlHelper.GetDesStr). Like the
// one above, each answers "#" and the number it was given; nothing is decoded. They stand in the
// callers' namespace because the global namespaces StringTable and ResourceText would hide a class
// of that name.
namespace Prilarix.HuiChuan.Client
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        // StringTable.Source.Get, the form the global namespace's lookup class is called by.
        internal static class Source
        {
            internal static string Get(int aId) => "#" + aId;
        }
    }

    internal static class ResourceText
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class EncryptedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class EncodedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringPool
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class ResourceStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal sealed class StringStore
    {
        internal static readonly StringStore Instance = new StringStore();

        internal string Get(int aId) => "#" + aId;
    }

    public partial class ControlHelper
    {
        internal static string GetDesStr(int aId) => "#" + aId;
    }
}
