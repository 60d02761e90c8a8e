using System.Collections.Generic;

/// <summary>
/// The hidden string tables that the API clients read their paths, method names and messages
/// from, by number. The tables themselves are not part of the source: every lookup answers from an
/// empty table, so a path read here is empty and the clients refuse the call before sending it.
/// Nothing here decodes or holds the strings.
/// </summary>
namespace Endpoints
{
    internal static class Table
    {
        static readonly Dictionary<int, string> table = new Dictionary<int, string>();

        internal static string Lookup(int id)
        {
            string value;
            return table.TryGetValue(id, out value) ? value : string.Empty;
        }
    }

    /// <summary>API paths.</summary>
    public static class ApiPaths
    {
        public static string Get(int id) => Table.Lookup(id);
        public static string GetString(int id) => Table.Lookup(id);
        public static string kvjhppfFZF(int id) => Table.Lookup(id);
        public static string Resolve(int id) => Table.Lookup(id);
        public static string GetPath(int id) => Table.Lookup(id);
        public static string GetUrl(int id) => Table.Lookup(id);
    }

    /// <summary>Method names.</summary>
    public static class MethodNames
    {
        public static string GetString(int id) => Table.Lookup(id);
    }

    /// <summary>Messages, query keys and formats.</summary>
    public static class StringTable
    {
        public static string Get(int id) => Table.Lookup(id);
        public static string GetMsg(int id) => Table.Lookup(id);
        public static string GetString(int id) => Table.Lookup(id);
        public static string F60bu0H43s(int id) => Table.Lookup(id);
        public static string PcdZNvPjW03(int id) => Table.Lookup(id);
    }
}
