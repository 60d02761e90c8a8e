// Hidden-string lookups of 006's helpers (Archiving.CompressionHelper's MessageTable, the StringTable
// of App.Identifiers.IdGenerator and Identity.GuidHelper): the program keeps these texts in a table
// out of a reader's sight that is not part of these sources, so each lookup answers "#" and the
// number it was given; nothing is decoded here. They stand in the callers' namespaces because the
// global namespace StringTable would hide a class of that name.
namespace Archiving
{
    internal static class MessageTable
    {
        internal static string OisWp0WLn8(int aId) => "#" + aId;
    }
}

namespace App.Identifiers
{
    internal static class StringTable
    {
        internal static string R8CbDl5pe3(int aId) => "#" + aId;
    }
}

namespace Identity
{
    internal static class StringTable
    {
        internal static string FJj4u1Nji3(int aId) => "#" + aId;
    }
}
