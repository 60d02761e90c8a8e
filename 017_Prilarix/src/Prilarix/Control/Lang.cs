namespace Prilarix.Control
{
    /// <summary>
    /// Texts of the controls. Get(id) is the lookup of the library's hidden text table, which is
    /// not part of this build: it returns an empty text. Server is the server name of a pipe on
    /// this machine.
    /// </summary>
    internal static class Lang
    {
        internal const string Server = ".";

        internal static string Get(int id)
        {
            return string.Empty;
        }

        // The 030 screens' lookups of the same hidden table (Md, NonMd and Nmd by their names): they
        // answer "#" and the number, as the project's other hidden-string lookups.
        internal static string Md(int id) => "#" + id;
        internal static string NonMd(int id) => "#" + id;
        internal static string Nmd(int id) => "#" + id;
    }
}
