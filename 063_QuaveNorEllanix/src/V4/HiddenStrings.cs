// The obfuscator's hidden string table that Tag.Types.cs and Send.cs read by number. The table itself
// is not part of the sources: a lookup answers "#" and the number it was given; nothing is decoded.
namespace JBwGUQ9lwJXdx9I7IE
{
    internal static class JHOdMumIVcp15Fqxcg
    {
        internal static string CqypUEw7eV(int aId) => "#" + aId;
    }
}
