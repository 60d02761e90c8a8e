/*
 * Splits a comma-separated string into its non-empty parts, returning an empty array for null or
 * empty input.
 */
using System;
namespace QuaveNor
{
    public class Qh360Convert
    {
        internal static string[] CheckString(string ips)
        {
            if (string.IsNullOrEmpty(ips))
                return new string[0];
            else
                return ips.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
