// Hidden-string constants of 037's login (Prilarix.Login.V3.Consts.TEXT_n), written from their
// callers (Config, LoginResult): the texts are kept in a table out of a reader's sight that is not
// part of these sources, so each answers "#" and its number; nothing is decoded here.
namespace Prilarix.Login.V3
{
    internal static class Consts
    {
        internal static readonly string TEXT_0 = "#0";
        internal static readonly string TEXT_20 = "#20";
        internal static readonly string TEXT_68 = "#68";
        internal static readonly string TEXT_82 = "#82";
    }
}
