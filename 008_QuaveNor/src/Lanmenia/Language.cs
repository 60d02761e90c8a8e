using System.Collections.Generic;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// The hidden string table the Lanmenia SDK reads its texts from (Group.SimpleList's status text).
    /// The table itself is not among the files: written so it compiles and runs, it looks the names up
    /// in an empty table and answers null; it decodes nothing.
    /// </summary>
    internal static class Language
    {
        private static readonly Dictionary<string, string> table = new Dictionary<string, string>();

        private static string Get(string name)
        {
            string text;
            return table.TryGetValue(name, out text) ? text : null;
        }

        internal static string _江田西 => Get(nameof(_江田西));
    }
}
