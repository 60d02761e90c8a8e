/*
 * Builds a new random GUID string with one looked-up substring removed.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Identifiers
{
    internal static class IdGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateCompactGuid()
        {
            // Replacing with empty text deletes every occurrence of the table's string.
            return Guid.NewGuid().ToString().Replace(StringTable.R8CbDl5pe3(722), "");
        }
    }
}
