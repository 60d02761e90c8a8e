/*
 * Static helpers for paging lists, converting between DateTime values and epoch counts, hashing
 * and encoding text and files, formatting sizes, durations and quoted values, and cutting URL
 * hosts at a known suffix. Most methods stand alone: the domain matchers build on
 * GetSecondLevelName, RoundDecimal builds on BuildPadding, and GetFileEncoding hands its stream to
 * DetectEncoding. The static constructor sets three shared static fields once: the percentage
 * denominator, the GUID lock and the exempt-domain list. Literal text comes from
 * StringTable.LocalizedStrings.emDwaStZl0 by index, and many failures are logged through log4net
 * and answered with an empty or default value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows;
using log4net;

namespace Helpers
{
    partial class ToolKit
    {
        /// <summary>
        /// Denominator for ComputePercentOfTotal. The static constructor sets it to 100,000,000,
        /// and no member here reassigns it.
        /// </summary>
        internal static int TotalBytes;
        /// <summary>
        /// Object that NewGuidString locks on. The static constructor assigns it once, from table
        /// string 2422.
        /// </summary>
        private static object GuidLock;
        /// <summary>
        /// Substrings that make MatchesAnyDomain and MatchesAnyDomainList return true for a target
        /// whatever their domain list holds. The static constructor fills it with five table
        /// strings.
        /// </summary>
        private static List<string> ExemptDomains;
        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public ToolKit()
        {
        }
        /// <summary>
        /// Win32 call that removes as many pages as possible from the working set of the given
        /// process; ReleaseProcessMemory uses it.
        /// </summary>
        [DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        internal static extern bool EmptyWorkingSet(IntPtr processHandle);
        /// <summary>
        /// Win32 call. Passing -1 for both sizes, as ReleaseProcessMemory does, asks the system to
        /// trim the process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        internal static extern bool SetProcessWorkingSetSize(IntPtr processHandle, int minimumSize, int maximumSize);
        /// <summary>
        /// Returns the number of pages needed to show all items at pageSize per page, using ceiling
        /// division. A null or empty list gives 0, and so does a zero or negative pageSize, so this
        /// never divides by zero.
        /// </summary>
        internal static int GetPageCount<T>(List<T> items, int pageSize)
        {
            if (items == null || items.Count == 0)
            {
                return 0;
            }
            if (pageSize <= 0)
            {
                return 0;
            }
            int pages;
            int count = items.Count;
            // Whole pages come first, then one more page for any remainder: 25 items at 10 per
            // page gives 2 remainder 5, so 3 pages.
            pages = count / pageSize;
            if (count % pageSize != 0)
            {
                pages++;
            }
            return pages;
        }
        /// <summary>
        /// Runs once before any static member is used and sets TotalBytes, GuidLock and
        /// ExemptDomains.
        /// </summary>
        static ToolKit()
        {
            TotalBytes = 100000000;
            // Whatever string instance the table returns here is the one that every NewGuidString
            // call locks on.
            GuidLock = StringTable.LocalizedStrings.emDwaStZl0(2422);
            ExemptDomains = new List<string>() { StringTable.LocalizedStrings.emDwaStZl0(2472), StringTable.LocalizedStrings.emDwaStZl0(2510), StringTable.LocalizedStrings.emDwaStZl0(2544), StringTable.LocalizedStrings.emDwaStZl0(2572), StringTable.LocalizedStrings.emDwaStZl0(2596) };
        }
        /// <summary>
        /// Same ceiling division as GetPageCount, but from a known total, so no list is needed. C#
        /// division truncates toward zero, so total -5 with pageSize 10 gives 0 with remainder -5,
        /// and the result is 1.
        /// </summary>
        internal static int PageCountFromTotal(int total, int pageSize)
        {
            if (pageSize <= 0)
            {
                return 0;
            }
            int pages = 0;
            int count = total;
            pages = count / pageSize;
            if (count % pageSize != 0)
            {
                pages++;
            }
            return pages;
        }
        /// <summary>
        /// Reads the whole file into memory and returns it as Base64. Any failure, such as a
        /// missing file or denied access, is logged with the path and gives an empty string. An
        /// empty file also gives an empty string.
        /// </summary>
        internal static string ReadFileAsBase64(string path)
        {
            try
            {
                return Convert.ToBase64String(File.ReadAllBytes(path));
            }
            catch (Exception error)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error((object)(path + StringTable.LocalizedStrings.emDwaStZl0(152)), error);
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the slice of items for a zero-based pageIndex. The end index only serves to
        /// detect a short last page, whose count is then trimmed to what remains. A null or empty
        /// list gives null, not an empty list.
        /// </summary>
        internal static List<T> GetPage<T>(List<T> items, int pageIndex, int pageSize)
        {
            if (items == null || items.Count == 0)
            {
                return null;
            }
            // Example: 25 items, pageSize 10 and pageIndex 2 give start 20 and end 29. Since 29
            // exceeds 24, count becomes 25 - 20 = 5, and items 20 to 24 come back.
            int start = pageIndex * pageSize;
            int end = (pageSize * (pageIndex + 1)) - 1;
            int count = pageSize;
            // pageIndex must be below GetPageCount for the same list. A larger index puts start
            // past the list and makes count negative, and GetRange then throws.
            if (end > (items.Count - 1))
            {
                count = items.Count - start;
            }
            return items.GetRange(start, count);
        }
        /// <summary>
        /// Writes the first value bare and each later value prefixed by the separator, so no
        /// separator trails: 1, 2, 3 with "," give "1,2,3". Null or empty values give an empty
        /// string.
        /// </summary>
        internal static string JoinLongs(string separator, List<long> values)
        {
            if (values == null || values.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder();
            builder.Append(values[0]);
            for (int i = 1; i < values.Count; i++)
            {
                // Each value is formatted with long.ToString under the current culture. A null
                // separator concatenates as empty.
                builder.Append(separator + values[i].ToString());
            }
            return builder.ToString();
        }
        /// <summary>
        /// Returns milliseconds since the Unix epoch in UTC, truncated toward zero by the cast.
        /// DateTime subtraction ignores Kind, so a local time passed here is counted as if it were
        /// already UTC.
        /// </summary>
        internal static long ToUnixMilliseconds(DateTime time)
        {
            return (long)(time - new DateTime(0x7b2, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
        /// <summary>
        /// Same calculation as ToUnixMilliseconds, applied to DateTime.UtcNow, so the current
        /// instant is measured in UTC.
        /// </summary>
        internal static long UtcNowUnixMilliseconds()
        {
            return (long)(DateTime.UtcNow - new DateTime(0x7b2, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
        /// <summary>
        /// Expresses bytes as a percentage of TotalBytes. Any nonzero input gives a result between
        /// 0.01 and 100, and exactly 0 bytes gives 0.
        /// </summary>
        internal static double ComputePercentOfTotal(long bytes)
        {
            double percent = 0;
            long value = bytes;
            if (value == 0)
            {
                percent = 0;
            }
            else
            {
                // Example: 5,000,000 bytes gives 5,000,000 / 100,000,000 * 100 = 5. 500 bytes
                // gives 0.0005, which is below 0.01 and is raised to 0.01, so a small nonzero size
                // never reads as zero. Negative counts also land in that branch.
                double ratio = (value / (double)TotalBytes) * 100;
                if (ratio < 0.01)
                {
                    percent = 0.01;
                }
                else
                {
                    // The ratio is formatted with table format 166 and parsed back, which limits
                    // it to whatever precision that format keeps. Both steps use the current
                    // culture.
                    ratio = Convert.ToDouble(
                        ratio.ToString(StringTable.LocalizedStrings.emDwaStZl0(166))
                    );
                    // Sizes above TotalBytes would give more than 100 and are capped there.
                    if (ratio > 100)
                    {
                        ratio = 100;
                    }
                    percent = ratio;
                }
            }
            return percent;
        }
        /// <summary>
        /// Returns true when every character is numeric by char.IsNumber, which also accepts
        /// Unicode numerals outside 0 to 9, such as superscript or fraction characters. An empty
        /// string gives true, and null throws at text.Length.
        /// </summary>
        internal static bool IsAllDigits(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (!char.IsNumber(text, i))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true when any UTF-16 unit falls between U+4E00 and U+9FBB, inside the CJK
        /// Unified Ideographs block. Null or empty text gives false. Characters outside the Basic
        /// Multilingual Plane are stored as surrogate pairs, whose units never fall in this range.
        /// </summary>
        internal static bool ContainsChinese(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    return false;
                }
                char[] chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    if ((chars[i] >= '一') && (chars[i] <= '龻'))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error((object)StringTable.LocalizedStrings.emDwaStZl0(174), exception);
                return false;
            }
        }
        /// <summary>
        /// Maps full-width forms to ASCII in one pass over a copy of the characters. The
        /// ideographic space U+3000 becomes a plain space, the curly double quotes U+201C and
        /// U+201D become a straight double quote, and U+FF01 to U+FF5E shift down by 0xFEE0. Null
        /// text throws.
        /// </summary>
        internal static string NormalizeFullWidth(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == 0x3000)
                {
                    chars[i] = ' ';
                }
                else
                {
                    if ((chars[i] == 0x201c) || (chars[i] == 0x201d))
                    {
                        chars[i] = '"';
                    }
                    // The bounds are exclusive, so only U+FF01 to U+FF5E move. For example,
                    // full-width 'Ａ' U+FF21 minus 0xFEE0 is U+0041 'A'. A quote replaced just
                    // above now sits below 0xFF00, so this check leaves it alone.
                    if ((chars[i] > 0xff00) && (chars[i] < 0xff5f))
                    {
                        chars[i] = (char)(chars[i] - '\xfee0');
                    }
                }
            }
            return new string(chars);
        }
        /// <summary>
        /// Reads the first 8 of the GUID's 16 bytes, in Guid.ToByteArray order, as a long in
        /// machine byte order. The other 8 bytes are dropped, so different GUIDs can give the same
        /// value. On failure it logs and returns 0.
        /// </summary>
        internal static long NewGuidAsInt64()
        {
            try
            {
                Guid guid = Guid.NewGuid();
                return BitConverter.ToInt64(guid.ToByteArray(), 0);
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger().GetLog4NetLog().Error((object)exception);
                return 0L;
            }
        }
        /// <summary>
        /// Returns a new GUID's default hyphenated text with every occurrence of table string 216
        /// removed. The work runs under GuidLock, so calls through this method are serialised.
        /// </summary>
        internal static string NewGuidString()
        {
            lock (GuidLock)
            {
                Guid guid = Guid.NewGuid();
                return guid.ToString().Replace(StringTable.LocalizedStrings.emDwaStZl0(216), "");
            }
        }
        /// <summary>
        /// Derives a 64-bit value from the tags joined in order. The joined text is encoded as
        /// UTF-16 little-endian and hashed with SHA-256, and three 8-byte words of the digest are
        /// XORed. Only the joined text counts, so tags "ab","c" and "a","bc" both hash "abc".
        /// </summary>
        internal static long ComputeHash64(params string[] tags)
        {
            long hash = 0L;
            string joined = "";
            try
            {
                // No tags gives 0. Null tags in the array concatenate as empty, and if the joined
                // text is empty the hash stays 0.
                if ((tags == null) || (tags.Length == 0))
                {
                    return 0L;
                }
                foreach (string tag in tags)
                {
                    joined = joined + tag;
                }
                if (!string.IsNullOrEmpty(joined))
                {
                    byte[] data = Encoding.Unicode.GetBytes(joined);
                    System.Security.Cryptography.SHA256Managed sha = new System.Security.Cryptography.SHA256Managed();
                    byte[] digest = sha.ComputeHash(data);
                    // The words are read at byte offsets 0, 8 and 24 of the 32-byte digest; bytes
                    // 16 to 23 are not used.
                    long part1 = BitConverter.ToInt64(digest, 0);
                    long part2 = BitConverter.ToInt64(digest, 8);
                    long part3 = BitConverter.ToInt64(digest, 0x18);
                    hash = ((part1 ^ part2) ^ part3);
                }
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(222)
                            + joined
                            + StringTable.LocalizedStrings.emDwaStZl0(232)
                        ),
                        exception
                    );
                // Fallback when hashing throws: the joined string's 32-bit GetHashCode, widened to
                // long. It is not comparable with values from the SHA-256 path.
                hash = joined.GetHashCode();
            }
            return hash;
        }
        /// <summary>
        /// Returns milliseconds between time and 08:00 on the Unix epoch day, computed from raw
        /// ticks, so Kind is ignored. A wall-clock time in a zone eight hours ahead of UTC
        /// therefore gives the standard Unix count for that instant. This is the inverse of
        /// FromUnixMilliseconds.
        /// </summary>
        internal static long ToUnixMillisecondsLocal(DateTime time)
        {
            System.TimeSpan span = new System.TimeSpan(time.Ticks - new DateTime(0x7b2, 1, 1, 8, 0, 0).Ticks);
            return (long)span.TotalMilliseconds;
        }
        /// <summary>
        /// Builds the text from the day, hour, minute and second components, in that order; each is
        /// added through its own table format only when it is above zero. Example: 1 day and 5
        /// minutes uses just the day and minute formats. Milliseconds are ignored.
        /// </summary>
        internal static string FormatDuration(System.TimeSpan duration)
        {
            string text = "";
            if (duration.Days > 0)
            {
                text = string.Format(StringTable.LocalizedStrings.emDwaStZl0(262), duration.Days);
            }
            if (duration.Hours > 0)
            {
                text =
                    text
                    + string.Format(
                        StringTable.LocalizedStrings.emDwaStZl0(274),
                        duration.Hours
                    );
            }
            if (duration.Minutes > 0)
            {
                text =
                    text
                    + string.Format(
                        StringTable.LocalizedStrings.emDwaStZl0(288),
                        duration.Minutes
                    );
            }
            if (duration.Seconds > 0)
            {
                text =
                    text
                    + string.Format(
                        StringTable.LocalizedStrings.emDwaStZl0(300),
                        duration.Seconds
                    );
            }
            // No positive component, as with a zero, sub-second or negative duration, falls back
            // to table string 312.
            if (text.Equals(string.Empty))
            {
                text = StringTable.LocalizedStrings.emDwaStZl0(312);
            }
            return text;
        }
        /// <summary>
        /// Inverse of ToUnixMillisecondsLocal. It adds the count, at 10,000 ticks per millisecond,
        /// to 08:00 on the Unix epoch day with Kind Unspecified, so 0 returns that 08:00 value.
        /// Counts that push the result outside the DateTime range make Add throw.
        /// </summary>
        internal static DateTime FromUnixMilliseconds(long milliseconds)
        {
            DateTime time = new DateTime(0x7b2, 1, 1, 8, 0, 0);
            System.TimeSpan span = new System.TimeSpan(milliseconds * 0x2710L);
            return time.Add(span);
        }
        /// <summary>
        /// Returns the absolute distance in whole milliseconds, so argument order does not matter.
        /// Integer division by 10,000 ticks drops any partial millisecond.
        /// </summary>
        internal static long MillisecondsBetween(DateTime start, DateTime end)
        {
            return Math.Abs((long)((end - start).Ticks / 0x2710L));
        }
        /// <summary>
        /// Compares against DateTime.Now, so start should be a local time; a UTC start would be off
        /// by the local UTC offset. The absolute value hides whether start lies in the future.
        /// </summary>
        internal static long MillisecondsSince(DateTime start)
        {
            return Math.Abs((long)((DateTime.Now - start).Ticks / 0x2710L));
        }
        /// <summary>
        /// HttpUtility.UrlEncode with its default UTF-8 encoding; spaces become '+'.
        /// </summary>
        internal static string UrlEncodeText(string text)
        {
            return HttpUtility.UrlEncode(text);
        }
        /// <summary>
        /// Same as UrlEncodeText, but percent-encodes the bytes of the given encoding, so the same
        /// text gives different escapes under different encodings.
        /// </summary>
        internal static string UrlEncodeWithEncoding(string text, System.Text.Encoding encoding)
        {
            return HttpUtility.UrlEncode(text, encoding);
        }
        /// <summary>
        /// Replaces each match of the case-insensitive pattern in table string 320 with the
        /// character that HexEscapeToChar builds from it. Null or empty input gives an empty
        /// string.
        /// </summary>
        internal static string DecodeHexEscapes(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            string result = text;
            Regex regex = new Regex(
                StringTable.LocalizedStrings.emDwaStZl0(320),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
            );
            // Matches are found in the original input, but each replacement runs on the growing
            // result with string.Replace. All copies of a repeated escape are therefore replaced
            // at its first match, and later copies find nothing left to replace.
            foreach (Match match in regex.Matches(text))
            {
                result = result.Replace(
                    match.Value,
                    HexEscapeToChar(match.Value).ToString()
                );
            }
            return result;
        }
        /// <summary>
        /// Drops the first two characters of the escape, parses the rest as hexadecimal and casts
        /// the number to char; a remainder of "4e2d" gives U+4E2D. The cast keeps only the low 16
        /// bits of larger values, and non-hex text throws FormatException.
        /// </summary>
        private static char HexEscapeToChar(string escape)
        {
            return (char)int.Parse(escape.Remove(0, 2), NumberStyles.HexNumber);
        }
        /// <summary>
        /// Returns true when both arrays are null, or when they have the same length and each pair
        /// of elements is equal by the first element's Equals. Elements of first must be non-null,
        /// because Equals is called on them. Boxed values compare by value, so two int arrays with
        /// the same numbers are equal.
        /// </summary>
        internal static bool ArraysEqual(Array first, Array second)
        {
            if (first == null)
            {
                if (second != null)
                {
                    return false;
                }
            }
            else
            {
                if (second == null)
                {
                    return false;
                }
                if (first.Length != second.Length)
                {
                    return false;
                }
                for (int i = 0; i < first.Length; i++)
                {
                    if (!first.GetValue(i).Equals(second.GetValue(i)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Both inputs are deserialised with Serialization.JsonHelper as string arrays. They count
        /// as equal when their lengths match and every item of first appears in second, compared
        /// ordinally. Each item is looked up on its own, so repeated items are not paired:
        /// ["a","a"] against ["a","b"] gives true.
        /// </summary>
        internal static bool AreSplitSetsEqual(string first, string second)
        {
            // An input equal to table string 96 is replaced with an empty string before
            // deserialising, so it is handled the same way as empty input.
            if (first == StringTable.LocalizedStrings.emDwaStZl0(96))
            {
                first = "";
            }
            if (second == StringTable.LocalizedStrings.emDwaStZl0(96))
            {
                second = "";
            }
            string[] firstItems = Serialization.JsonHelper.DeserializeFromJson<string[]>(first);
            string[] secondItems = Serialization.JsonHelper.DeserializeFromJson<string[]>(second);
            // Two null results count as equal; exactly one null counts as different.
            if ((firstItems == null) && (secondItems == null))
            {
                return true;
            }
            if ((firstItems == null) && (secondItems != null))
            {
                return false;
            }
            if ((secondItems == null) && (firstItems != null))
            {
                return false;
            }
            if (firstItems.Length != secondItems.Length)
            {
                return false;
            }
            bool found = false;
            for (int i = 0; i < firstItems.Length; i++)
            {
                found = false;
                for (int j = 0; j < secondItems.Length; j++)
                {
                    if (firstItems[i] == secondItems[j])
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes every occurrence of table string 372; null text throws.
        /// </summary>
        internal static string RemoveSpaces(string text)
        {
            return text.Replace(StringTable.LocalizedStrings.emDwaStZl0(372), "");
        }
        /// <summary>
        /// Keeps the text between braces. At each '{' it finds the next '}' and deletes only those
        /// two characters. The index does not advance after a removal, so the character that moved
        /// into that slot is checked next. Example: "{a{b}}" becomes "a{b}" and then "ab". A '{'
        /// with no later '}' stays.
        /// </summary>
        internal static string RemoveBraceContent(string text)
        {
            // Null or empty text, or text without table string 378, comes back unchanged without a
            // scan.
            if (string.IsNullOrEmpty(text) || !text.Contains(StringTable.LocalizedStrings.emDwaStZl0(378)))
            {
                return text;
            }
            int index = 0;
            while (index < text.Length)
            {
                char ch = text[index];
                if (ch.Equals('{'))
                {
                    int closing;
                    for (closing = index + 1; closing < text.Length; closing++)
                    {
                        if (text[closing].Equals('}'))
                        {
                            break;
                        }
                    }
                    if (closing < text.Length)
                    {
                        text = text.Remove(closing, 1);
                        text = text.Remove(index, 1);
                    }
                    else
                    {
                        index++;
                    }
                }
                else
                {
                    index++;
                }
            }
            return text;
        }
        /// <summary>
        /// Deletes every occurrence of table string 384; null text throws.
        /// </summary>
        internal static string StripPlaceholder(string text)
        {
            return text.Replace(StringTable.LocalizedStrings.emDwaStZl0(384), "");
        }
        /// <summary>
        /// Removes every query pair whose key equals name exactly (case-sensitive), then rebuilds
        /// the URL from the part before the split character and the remaining pairs. Pairs without
        /// exactly one '=' are never removed. An empty name, a URL with no split character, or one
        /// that ends with it comes back unchanged.
        /// </summary>
        internal static string RemoveQueryParameter(string url, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return url;
            }
            int index = -1;
            // The split point is the first ASCII '?' when the URL contains table string 408;
            // otherwise it is the first full-width '？' when the URL contains table string 414.
            if (url.Contains(StringTable.LocalizedStrings.emDwaStZl0(408)))
            {
                index = url.IndexOf('?');
            }
            else if (url.Contains(StringTable.LocalizedStrings.emDwaStZl0(414)))
            {
                index = url.IndexOf('？');
            }
            if ((index == -1) || (index == (url.Length - 1)))
            {
                return url;
            }
            string path = url.Substring(0, index);
            List<string> pairs = url.Substring(index + 1)
                .Split('&')
                .ToList();
            // Stepping i back after RemoveAt stops the loop from skipping the pair that moves into
            // the removed slot, so adjacent matching pairs are all removed.
            for (int i = 0; i < pairs.Count; i++)
            {
                string[] parts = pairs[i].Split('=');
                if ((parts.Length == 2) && parts[0].Equals(name))
                {
                    pairs.RemoveAt(i);
                    i--;
                }
            }
            // When every pair was removed, only the part before the split character is returned,
            // with no separator after it.
            if (pairs.Count == 0)
            {
                return path;
            }
            // Each kept pair is followed by table string 420, trailing '&' characters are trimmed,
            // and the result is joined to the path with table string 408 whichever split character
            // the input used.
            string query = "";
            foreach (string pair in pairs)
            {
                query = query + pair + StringTable.LocalizedStrings.emDwaStZl0(420);
            }
            query = query.TrimEnd('&');
            return (path + StringTable.LocalizedStrings.emDwaStZl0(408) + query);
        }
        /// <summary>
        /// Returns the tail of the URL's host that starts after the last table string 1102 before a
        /// known suffix, with that suffix included. The first inline list entry that the host ends
        /// with is cut off, comparing case-insensitively under the current culture. A URL that does
        /// not parse gives an empty string; a null url throws.
        /// </summary>
        internal static string GetSecondLevelName(string url)
        {
            // Unless the lowercased URL begins with table string 426, table string 438 is put in
            // front of it before parsing.
            if (url.ToLower().IndexOf(StringTable.LocalizedStrings.emDwaStZl0(426)) != 0)
            {
                url = StringTable.LocalizedStrings.emDwaStZl0(438) + url;
            }
            string host = "";
            Uri uri;
            try
            {
                uri = new Uri(url);
                host = uri.Host;
            }
            catch
            {
                return string.Empty;
            }
            // Entries are tried in array order and only the first match is removed, so a longer
            // suffix has to come before any shorter suffix it ends with. Some entries appear
            // twice.
            foreach (string suffix in new string[]
            {StringTable.LocalizedStrings.emDwaStZl0(456), StringTable.LocalizedStrings.emDwaStZl0(474), StringTable.LocalizedStrings.emDwaStZl0(492), StringTable.LocalizedStrings.emDwaStZl0(510),
    StringTable.LocalizedStrings.emDwaStZl0(528), StringTable.LocalizedStrings.emDwaStZl0(544), StringTable.LocalizedStrings.emDwaStZl0(562), StringTable.LocalizedStrings.emDwaStZl0(578),
    StringTable.LocalizedStrings.emDwaStZl0(594), StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(630),
    StringTable.LocalizedStrings.emDwaStZl0(640), StringTable.LocalizedStrings.emDwaStZl0(650), StringTable.LocalizedStrings.emDwaStZl0(660), StringTable.LocalizedStrings.emDwaStZl0(670),
    StringTable.LocalizedStrings.emDwaStZl0(680), StringTable.LocalizedStrings.emDwaStZl0(692), StringTable.LocalizedStrings.emDwaStZl0(702), StringTable.LocalizedStrings.emDwaStZl0(712),
    StringTable.LocalizedStrings.emDwaStZl0(722), StringTable.LocalizedStrings.emDwaStZl0(734), StringTable.LocalizedStrings.emDwaStZl0(744), StringTable.LocalizedStrings.emDwaStZl0(754),
    StringTable.LocalizedStrings.emDwaStZl0(764), StringTable.LocalizedStrings.emDwaStZl0(774), StringTable.LocalizedStrings.emDwaStZl0(784), StringTable.LocalizedStrings.emDwaStZl0(794),
    StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(804), StringTable.LocalizedStrings.emDwaStZl0(814), StringTable.LocalizedStrings.emDwaStZl0(824),
    StringTable.LocalizedStrings.emDwaStZl0(834), StringTable.LocalizedStrings.emDwaStZl0(844), StringTable.LocalizedStrings.emDwaStZl0(854), StringTable.LocalizedStrings.emDwaStZl0(864),
    StringTable.LocalizedStrings.emDwaStZl0(878), StringTable.LocalizedStrings.emDwaStZl0(890), StringTable.LocalizedStrings.emDwaStZl0(900), StringTable.LocalizedStrings.emDwaStZl0(910),
    StringTable.LocalizedStrings.emDwaStZl0(922), StringTable.LocalizedStrings.emDwaStZl0(932), StringTable.LocalizedStrings.emDwaStZl0(942), StringTable.LocalizedStrings.emDwaStZl0(952),
    StringTable.LocalizedStrings.emDwaStZl0(962), StringTable.LocalizedStrings.emDwaStZl0(972), StringTable.LocalizedStrings.emDwaStZl0(982), StringTable.LocalizedStrings.emDwaStZl0(992),
    StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(1002), StringTable.LocalizedStrings.emDwaStZl0(1012), StringTable.LocalizedStrings.emDwaStZl0(1022),
    StringTable.LocalizedStrings.emDwaStZl0(1032), StringTable.LocalizedStrings.emDwaStZl0(1042), StringTable.LocalizedStrings.emDwaStZl0(1052), StringTable.LocalizedStrings.emDwaStZl0(1062),
    StringTable.LocalizedStrings.emDwaStZl0(1072), StringTable.LocalizedStrings.emDwaStZl0(1082), StringTable.LocalizedStrings.emDwaStZl0(1092)})
            {
                // A null entry is treated as an empty string.
                string ending = suffix ?? "";
                if (host.EndsWith(ending, true, null))
                {
                    host = host.Substring(0, host.Length - ending.Length);
                    break;
                }
            }
            // dotIndex is measured in the shortened host but applied to the full uri.Host. The two
            // start with the same characters, so the cut lands at the same place, and the stripped
            // suffix stays in the result. When table string 1102 is not found, dotIndex is -1 and
            // the whole host comes back.
            int dotIndex = host.LastIndexOf(StringTable.LocalizedStrings.emDwaStZl0(1102));
            return uri.Host.Substring(dotIndex + 1);
        }
        /// <summary>
        /// Compares the GetSecondLevelName results of url and target case-insensitively; with
        /// matchEnding, the lowercased target must also end with that name. An empty or unparsable
        /// url gives false, and an unparsable target gives an empty name that cannot match. A null
        /// target throws inside GetSecondLevelName; the list matchers return earlier for empty
        /// targets.
        /// </summary>
        internal static bool IsSameDomain(string url, string target, bool matchEnding = false)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            string name = GetSecondLevelName(url);
            string targetName = GetSecondLevelName(target);
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (!matchEnding)
            {
                return (name.ToLower() == targetName.ToLower());
            }
            string lowerName = name.ToLower();
            if ((lowerName == targetName.ToLower()) && (target.ToLower().EndsWith(lowerName)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false for a null or empty domain list and true for a null or empty target. It
        /// also returns true when the target contains any ExemptDomains entry as a plain substring.
        /// Otherwise it returns true as soon as one domain passes IsSameDomain with the same
        /// matchEnding.
        /// </summary>
        internal static bool MatchesAnyDomain(string[] domains, string target, bool matchEnding = false)
        {
            if ((domains == null) || (domains.Length == 0))
            {
                return false;
            }
            if (string.IsNullOrEmpty(target))
            {
                return true;
            }
            foreach (string exempt in ExemptDomains)
            {
                if (target.Contains(exempt))
                {
                    return true;
                }
            }
            // matched is overwritten on each pass, so the loop stops at the first true; if no
            // domain matches, the false from the last one is returned.
            bool matched = false;
            foreach (string domain in domains)
            {
                matched = IsSameDomain(domain, target, matchEnding);
                if (matched)
                {
                    break;
                }
            }
            return matched;
        }
        /// <summary>
        /// Same checks in the same order as MatchesAnyDomain, taking a List instead of an array.
        /// </summary>
        internal static bool MatchesAnyDomainList(
            List<string> domains,
            string target,
            bool matchEnding = false
        )
        {
            if ((domains == null) || (domains.Count == 0))
            {
                return false;
            }
            if (string.IsNullOrEmpty(target))
            {
                return true;
            }
            foreach (string exempt in ExemptDomains)
            {
                if (target.Contains(exempt))
                {
                    return true;
                }
            }
            bool matched = false;
            foreach (string domain in domains)
            {
                matched = IsSameDomain(domain, target, matchEnding);
                if (matched)
                {
                    break;
                }
            }
            return matched;
        }
        /// <summary>
        /// Rounds half away from zero by working on the decimal's text. The digit right after the
        /// kept places decides whether the last kept place moves one unit away from zero. Values
        /// that already have few enough places are padded out to the requested count.
        /// </summary>
        internal static decimal RoundDecimal(decimal value, int digits)
        {
            // decimal.ToString uses the current culture, and every later step finds the fraction
            // by table string 1102, so the two must agree. Trailing zeros stored in the decimal's
            // scale count as places, so 1.50m has two.
            string text = value.ToString();
            // Without table string 1102 there are no places: the marker and digits padding strings
            // are appended, and the text is parsed back.
            if (!text.Contains(StringTable.LocalizedStrings.emDwaStZl0(1102)))
            {
                return Convert.ToDecimal(
                    text
                    + StringTable.LocalizedStrings.emDwaStZl0(1102)
                    + BuildPadding(digits)
                );
            }
            // The number of characters after the marker is the current place count. When it is at
            // most digits, only the shortfall is padded, and nothing is rounded.
            if ((text.Length - text.IndexOf(StringTable.LocalizedStrings.emDwaStZl0(1102)) - 1) <= digits)
            {
                return Convert.ToDecimal(
                    text
                    + BuildPadding(digits
                        - (
                            text.Length
                            - text.IndexOf(StringTable.LocalizedStrings.emDwaStZl0(1102))
                            - 1
                        ))
                );
            }
            // Example: if the marker sits at index 1 of a five-character text and digits is 2,
            // truncation keeps the first 4 characters, and the character at index 4 decides the
            // rounding.
            decimal truncated = Convert.ToDecimal(
                text.Substring(
                    0,
                    text.IndexOf(StringTable.LocalizedStrings.emDwaStZl0(1102)) + digits + 1
                )
            );
            // Only the single digit after the kept places is checked, so a 4 there truncates even
            // when larger digits follow it.
            if (
                int.Parse(
                    text.Substring(
                        text.IndexOf(StringTable.LocalizedStrings.emDwaStZl0(1102)) + digits + 1,
                        1
                    )
                ) >= 5
            )
            {
                // The increment is built from table string 1108, digits - 1 padding strings and
                // table string 1116, and negative values subtract it so the result moves away from
                // zero. With digits 0 the padding count is -1, which BuildPadding turns into
                // nothing.
                string increment =
                    StringTable.LocalizedStrings.emDwaStZl0(1108)
                    + BuildPadding(digits - 1)
                    + StringTable.LocalizedStrings.emDwaStZl0(1116);
                return value < 0 ? (truncated - Convert.ToDecimal(increment)) : (truncated + Convert.ToDecimal(increment));
            }
            return truncated;
        }
        /// <summary>
        /// Rounds by formatting with table string 1144 followed by the digit count, then parsing
        /// the text back, so the rounding rule is whatever that format applies. Only 0 to 15 places
        /// are accepted, and both steps use the current culture.
        /// </summary>
        internal static double RoundDouble(double value, int digits)
        {
            if ((digits < 0) || (digits > 15))
            {
                throw new ArgumentOutOfRangeException(
                    StringTable.LocalizedStrings.emDwaStZl0(1122)
                );
            }
            string format =
                StringTable.LocalizedStrings.emDwaStZl0(1144) + digits.ToString();
            return double.Parse(value.ToString(format));
        }
        /// <summary>
        /// Concatenates count copies of table string 1150; zero or any negative count gives an
        /// empty string.
        /// </summary>
        private static string BuildPadding(int count)
        {
            if (count == 0)
            {
                return "";
            }
            string padding = string.Empty;
            for (int i = 0; i < count; i++)
            {
                padding = padding + StringTable.LocalizedStrings.emDwaStZl0(1150);
            }
            return padding;
        }
        /// <summary>
        /// Formats time with table format 1162 and wraps it in table string 1156 on both sides, the
        /// same wrapper QuoteEscaped uses.
        /// </summary>
        internal static string FormatDateLiteral(DateTime time)
        {
            return (
                StringTable.LocalizedStrings.emDwaStZl0(1156)
                + time.ToString(StringTable.LocalizedStrings.emDwaStZl0(1162))
                + StringTable.LocalizedStrings.emDwaStZl0(1156)
            );
        }
        /// <summary>
        /// Default formatting under the current culture.
        /// </summary>
        internal static string DoubleToString(double value)
        {
            return value.ToString();
        }
        /// <summary>
        /// Replaces every table string 1156 with table string 1212, the same substitution
        /// QuoteEscaped makes. Null or empty text gives an empty string.
        /// </summary>
        internal static string EscapeQuotes(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Replace(
                    StringTable.LocalizedStrings.emDwaStZl0(1156),
                    StringTable.LocalizedStrings.emDwaStZl0(1212)
                );
            }
            return "";
        }
        internal static string Int64ToString(long value)
        {
            return value.ToString();
        }
        /// <summary>
        /// Null gives 0. Any other value goes to Convert.ToInt32, which throws for values it cannot
        /// convert, DBNull.Value among them.
        /// </summary>
        internal static int ToInt32OrZero(object value)
        {
            if (value != null)
            {
                return Convert.ToInt32(value);
            }
            return 0;
        }
        /// <summary>
        /// Unlike ToSafeString, null stays null here, and DBNull.Value goes through its own
        /// ToString.
        /// </summary>
        internal static string ObjectToString(object value)
        {
            if (value != null)
            {
                return value.ToString();
            }
            return null;
        }
        /// <summary>
        /// Wraps text in table string 1156 after replacing each inner 1156 with 1212. Null or empty
        /// text gives table string 1212 on its own, not a wrapped empty value.
        /// </summary>
        internal static string QuoteEscaped(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return (
                    StringTable.LocalizedStrings.emDwaStZl0(1156)
                    + text.Replace(
                        StringTable.LocalizedStrings.emDwaStZl0(1156),
                        StringTable.LocalizedStrings.emDwaStZl0(1212)
                    )
                    + StringTable.LocalizedStrings.emDwaStZl0(1156)
                );
            }
            return StringTable.LocalizedStrings.emDwaStZl0(1212);
        }
        /// <summary>
        /// Same rule as QuoteEscaped, applied to value.ToString(); a null value, or one whose text
        /// is empty, gives table string 1212.
        /// </summary>
        internal static string QuoteObjectEscaped(object value)
        {
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return (
                    StringTable.LocalizedStrings.emDwaStZl0(1156)
                    + value.ToString()
                        .Replace(
                            StringTable.LocalizedStrings.emDwaStZl0(1156),
                            StringTable.LocalizedStrings.emDwaStZl0(1212)
                        )
                    + StringTable.LocalizedStrings.emDwaStZl0(1156)
                );
            }
            return StringTable.LocalizedStrings.emDwaStZl0(1212);
        }
        /// <summary>
        /// Applies the QuoteEscaped rule to each value and appends table string 1220 after each
        /// one. The final Remove drops a single character, which takes off the whole trailing
        /// separator only when 1220 is one character long. A null or empty array gives table string
        /// 1212.
        /// </summary>
        internal static string JoinQuotedValues(string[] values)
        {
            if (values == null || values.Length == 0)
            {
                return StringTable.LocalizedStrings.emDwaStZl0(1212);
            }
            // Starting capacity of 1024 characters; the builder grows past it when needed.
            StringBuilder builder = new StringBuilder(0x400);
            foreach (string value in values)
            {
                builder.Append(
                    string.IsNullOrEmpty(value)
                        ? StringTable.LocalizedStrings.emDwaStZl0(1212)
                        : (StringTable.LocalizedStrings.emDwaStZl0(1156)
                            + value.Replace(
                                StringTable.LocalizedStrings.emDwaStZl0(1156),
                                StringTable.LocalizedStrings.emDwaStZl0(1212)
                            )
                            + StringTable.LocalizedStrings.emDwaStZl0(1156))
                );
                builder.Append(StringTable.LocalizedStrings.emDwaStZl0(1220));
            }
            return builder.Remove(builder.Length - 1, 1).ToString();
        }
        /// <summary>
        /// Local time from DateTime.Now.
        /// </summary>
        internal static DateTime CurrentTime()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Scales a size by powers of 1024 according to unit. KB returns size unchanged, MB divides
        /// once, GB twice and TB three times, and any other enum value also returns size unchanged.
        /// Example: 3,145,728 with GB gives 3.
        /// </summary>
        internal static double ConvertBytesToUnit(long size, yZZNP1Hva4Sweypcobs unit)
        {
            try
            {
                double value = Convert.ToDouble(size);
                switch (unit)
                {
                    case yZZNP1Hva4Sweypcobs.KB:
                        return size;
                    case yZZNP1Hva4Sweypcobs.MB:
                        return (value / 1024);
                    case yZZNP1Hva4Sweypcobs.GB:
                        return ((value / 1024) / 1024);
                    case yZZNP1Hva4Sweypcobs.TB:
                        return (((value / 1024) / 1024) / 1024);
                }
                return size;
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(1226)
                            + exception
                        )
                    );
                return 0;
            }
        }
        /// <summary>
        /// Picks the unit by threshold. Below 0x100000 (1,048,576) the size is divided by 1024
        /// once, below 0x40000000 (1,073,741,824) twice, and otherwise three times. Each branch
        /// formats with table string 1144 and adds its own table suffix. Example: 1,572,864 falls
        /// in the middle range and scales to 1.5. Negative sizes take the first branch.
        /// </summary>
        internal static string FormatByteSize(long size)
        {
            try
            {
                double scaled;
                double value = Convert.ToDouble(size);
                if (size < 0x100000)
                {
                    scaled = (value / 1024);
                    return (
                        scaled.ToString(
                            StringTable.LocalizedStrings.emDwaStZl0(1144)
                        )
                        + StringTable.LocalizedStrings.emDwaStZl0(1248)
                    );
                }
                if (size < 0x40000000L)
                {
                    scaled = ((value / 1024) / 1024);
                    return (
                        scaled.ToString(
                            StringTable.LocalizedStrings.emDwaStZl0(1144)
                        )
                        + StringTable.LocalizedStrings.emDwaStZl0(1256)
                    );
                }
                if (size > 0x3fffffffL)
                {
                    scaled = (((value / 1024) / 1024) / 1024);
                    return (
                        scaled.ToString(
                            StringTable.LocalizedStrings.emDwaStZl0(1144)
                        )
                        + StringTable.LocalizedStrings.emDwaStZl0(1264)
                    );
                }
                return (
                    size.ToString()
                    + StringTable.LocalizedStrings.emDwaStZl0(1272)
                );
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(1226)
                            + exception
                        )
                    );
                return string.Empty;
            }
        }
        /// <summary>
        /// Null and DBNull.Value both give an empty string; other values go through
        /// Convert.ToString under the current culture.
        /// </summary>
        internal static string ToSafeString(object value)
        {
            if ((value == null) || (value == DBNull.Value))
            {
                return string.Empty;
            }
            return Convert.ToString(value);
        }
        /// <summary>
        /// Deletes every table string 1284 and 1290, then trims whitespace from both ends. Null or
        /// empty input gives an empty string.
        /// </summary>
        internal static string RemoveLineBreaks(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return text.Replace(
                    StringTable.LocalizedStrings.emDwaStZl0(1284),
                    string.Empty
                )
                .Replace(StringTable.LocalizedStrings.emDwaStZl0(1290), string.Empty)
                .Trim();
        }
        /// <summary>
        /// Returns the full text of every case-insensitive match of a pattern built from table
        /// strings 1296, 1302 and 1324 around start and end. start and end go in as raw
        /// regular-expression text, so any metacharacters in them act as pattern syntax. Null text
        /// throws from Regex.Match.
        /// </summary>
        internal static List<string> ExtractBetween(
            string text,
            string start,
            string end
        )
        {
            List<string> list = new List<string>();
            string pattern =
                StringTable.LocalizedStrings.emDwaStZl0(1296)
                + start
                + StringTable.LocalizedStrings.emDwaStZl0(1302)
                + end
                + StringTable.LocalizedStrings.emDwaStZl0(1324);
            // NextMatch resumes after the previous match, so the collected matches never overlap.
            for (
                Match match = Regex.Match(
                    text,
                    pattern,
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase
                );
                match.Success;
                match = match.NextMatch()
            )
            {
                list.Add(match.Value);
            }
            return list;
        }
        /// <summary>
        /// Trims '-' from both ends only, leaving inner dashes. Null or empty input gives an empty
        /// string.
        /// </summary>
        internal static string TrimDashes(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Trim('-');
            }
            return string.Empty;
        }
        /// <summary>
        /// Opens the file read-only and lets DetectEncoding check its first bytes. A missing or
        /// unreadable file is logged and reported as Encoding.Default.
        /// </summary>
        internal static System.Text.Encoding GetFileEncoding(string path)
        {
            try
            {
                using (
                    FileStream stream = new FileStream(
                        path,
                        FileMode.Open,
                        FileAccess.Read
                    )
                )
                {
                    return DetectEncoding(stream);
                }
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)StringTable.LocalizedStrings.emDwaStZl0(1372),
                        exception
                    );
                return System.Text.Encoding.Default;
            }
        }
        /// <summary>
        /// Reads up to three bytes from the stream's current position and recognises the UTF-8,
        /// UTF-16 big-endian and UTF-16 little-endian byte order marks. Anything else, including a
        /// stream with fewer than three bytes left, gives Encoding.Default. Disposing the
        /// BinaryReader also closes the stream, so the caller cannot read from it afterwards.
        /// </summary>
        internal static System.Text.Encoding DetectEncoding(FileStream stream)
        {
            try
            {
                byte[] bData;
                using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.Default))
                {
                    bData = reader.ReadBytes(3);
                }

                if (bData == null || bData.Length < 3)
                {
                    return System.Text.Encoding.Default;
                }

                // Each byte order mark checked below starts with 0xEF or higher, so a lower first
                // byte ends the check early.
                if (bData[0] < 0xEF)
                {
                    return System.Text.Encoding.Default;          // 默认 ANSI
                }

                if (bData[0] == 0xEF && bData[1] == 0xBB && bData[2] == 0xBF)
                {
                    return System.Text.Encoding.UTF8;            // UTF-8 BOM
                }

                // The UTF-16 checks look only at the first two bytes; the third byte read plays no
                // part in them.
                if (bData[0] == 0xFE && bData[1] == 0xFF)
                {
                    return System.Text.Encoding.BigEndianUnicode; // UTF-16BE BOM
                }

                if (bData[0] == 0xFF && bData[1] == 0xFE)
                {
                    return System.Text.Encoding.Unicode;         // UTF-16LE BOM
                }

                return System.Text.Encoding.Default;             // 其他情况
            }
            catch (Exception ex)
            {
                var logger = AppLogging.AppLog.GetLogger().GetLog4NetLog();
                logger.Error((object)StringTable.LocalizedStrings.emDwaStZl0(1372), ex);
                return System.Text.Encoding.Default;
            }
        }

        /// <summary>
        /// Shrinks the working set of the current process: first SetProcessWorkingSetSize with -1
        /// for both sizes, then EmptyWorkingSet. Pages moved out are faulted back in when next
        /// touched, trading later page faults for a smaller resident size now.
        /// </summary>
        internal static void ReleaseProcessMemory()
        {
            SetProcessWorkingSetSize(
                Process.GetCurrentProcess().Handle,
                -1,
                -1
            );
            EmptyWorkingSet(Process.GetCurrentProcess().Handle);
        }
        /// <summary>
        /// Returns the first case-insensitive match of a pattern that puts name between table
        /// strings 1398 and 1414, or an empty string when nothing matches. The search runs on text
        /// with table string 420 appended to its end. name goes in as raw pattern text.
        /// </summary>
        internal static string FindRegexMatch(string text, string name)
        {
            string pattern =
                StringTable.LocalizedStrings.emDwaStZl0(1398)
                + name
                + StringTable.LocalizedStrings.emDwaStZl0(1414);
            Match match = Regex.Match(
                text + StringTable.LocalizedStrings.emDwaStZl0(420),
                pattern,
                RegexOptions.IgnoreCase
            );
            if (match.Success)
            {
                return match.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// Case-insensitive test against the pattern in table string 1438. Any exception, including
        /// the ArgumentNullException for null text, gives false.
        /// </summary>
        internal static bool MatchesPattern(string text)
        {
            try
            {
                return new Regex(
                        StringTable.LocalizedStrings.emDwaStZl0(1438),
                        RegexOptions.IgnoreCase
                    )
                    .IsMatch(text);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a site name from the host. The suffix step of GetBrandName gives the host tail,
        /// and the text before it is cut to its last piece and joined back with table string 1102.
        /// result starts as the raw input, so an exception after the first checks is logged and the
        /// input returned. An empty or unparsable URL gives an empty string.
        /// </summary>
        internal static string GetSiteName(string url)
        {
            string result = url;
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return string.Empty;
                }
                // When the input starts with table string 1738, exactly one character is removed
                // from the front, whatever the length of that string.
                if (url.StartsWith(StringTable.LocalizedStrings.emDwaStZl0(1738)))
                {
                    url = url.Remove(0, 1);
                }
                url = url.ToLower();
                string host = string.Empty;
                // Table string 438 is put in front only when neither 438 nor 1744 occurs anywhere
                // in the lowercased input; only then is the result parsed.
                if (
                    !url.Contains(StringTable.LocalizedStrings.emDwaStZl0(438))
                    && !url.Contains(StringTable.LocalizedStrings.emDwaStZl0(1744))
                )
                {
                    url = StringTable.LocalizedStrings.emDwaStZl0(438) + url;
                }
                Uri uri;
                try
                {
                    uri = new Uri(url);
                    host = uri.Host;
                }
                catch (Exception exception)
                {
                    AppLogging.AppLog.GetLogger()
                        .GetLog4NetLog()
                        .Error(
                            (object)(
                                StringTable.LocalizedStrings.emDwaStZl0(1764)
                            ),
                            exception
                        );
                    return string.Empty;
                }
                // Same suffix entries as GetSecondLevelName in a different order, with 722 and 878
                // tried near the front. The first entry the host ends with, ignoring case, is the
                // one removed.
                foreach (
                    string suffix in new string[]
                    {
                        StringTable.LocalizedStrings.emDwaStZl0(456), StringTable.LocalizedStrings.emDwaStZl0(722), StringTable.LocalizedStrings.emDwaStZl0(474), StringTable.LocalizedStrings.emDwaStZl0(492), StringTable.LocalizedStrings.emDwaStZl0(878), StringTable.LocalizedStrings.emDwaStZl0(510), StringTable.LocalizedStrings.emDwaStZl0(528), StringTable.LocalizedStrings.emDwaStZl0(544), StringTable.LocalizedStrings.emDwaStZl0(562),
                        StringTable.LocalizedStrings.emDwaStZl0(578), StringTable.LocalizedStrings.emDwaStZl0(594), StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(630), StringTable.LocalizedStrings.emDwaStZl0(640), StringTable.LocalizedStrings.emDwaStZl0(650), StringTable.LocalizedStrings.emDwaStZl0(660), StringTable.LocalizedStrings.emDwaStZl0(670),
                        StringTable.LocalizedStrings.emDwaStZl0(680), StringTable.LocalizedStrings.emDwaStZl0(692), StringTable.LocalizedStrings.emDwaStZl0(702), StringTable.LocalizedStrings.emDwaStZl0(712), StringTable.LocalizedStrings.emDwaStZl0(722), StringTable.LocalizedStrings.emDwaStZl0(734), StringTable.LocalizedStrings.emDwaStZl0(744), StringTable.LocalizedStrings.emDwaStZl0(754), StringTable.LocalizedStrings.emDwaStZl0(764),
                        StringTable.LocalizedStrings.emDwaStZl0(774), StringTable.LocalizedStrings.emDwaStZl0(784), StringTable.LocalizedStrings.emDwaStZl0(794), StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(804), StringTable.LocalizedStrings.emDwaStZl0(814), StringTable.LocalizedStrings.emDwaStZl0(824), StringTable.LocalizedStrings.emDwaStZl0(834), StringTable.LocalizedStrings.emDwaStZl0(844),
                        StringTable.LocalizedStrings.emDwaStZl0(854), StringTable.LocalizedStrings.emDwaStZl0(864), StringTable.LocalizedStrings.emDwaStZl0(890), StringTable.LocalizedStrings.emDwaStZl0(900), StringTable.LocalizedStrings.emDwaStZl0(910), StringTable.LocalizedStrings.emDwaStZl0(922), StringTable.LocalizedStrings.emDwaStZl0(932), StringTable.LocalizedStrings.emDwaStZl0(942), StringTable.LocalizedStrings.emDwaStZl0(952), StringTable.LocalizedStrings.emDwaStZl0(962),
                        StringTable.LocalizedStrings.emDwaStZl0(972), StringTable.LocalizedStrings.emDwaStZl0(982), StringTable.LocalizedStrings.emDwaStZl0(992), StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(1002), StringTable.LocalizedStrings.emDwaStZl0(1012), StringTable.LocalizedStrings.emDwaStZl0(1022), StringTable.LocalizedStrings.emDwaStZl0(1032), StringTable.LocalizedStrings.emDwaStZl0(1042), StringTable.LocalizedStrings.emDwaStZl0(1052), StringTable.LocalizedStrings.emDwaStZl0(1062),
                        StringTable.LocalizedStrings.emDwaStZl0(1072), StringTable.LocalizedStrings.emDwaStZl0(1082), StringTable.LocalizedStrings.emDwaStZl0(1092)
                    }
                )
                {
                    if (host.EndsWith(suffix, true, null))
                    {
                        host = host.Substring(
                            0,
                            host.Length - suffix.Length
                        );
                        break;
                    }
                }
                int dotIndex = host.LastIndexOf(
                    StringTable.LocalizedStrings.emDwaStZl0(1102)
                );
                // host now holds the tail of uri.Host after the last table string 1102 in the
                // shortened host, with the suffix included, and it becomes the fallback result.
                host = uri.Host.Substring(dotIndex + 1);
                result = host;
                // prefix is the lowercased URL up to the first occurrence of that tail. If the
                // tail is not found, IndexOf gives -1, Substring throws, and the outer catch
                // returns the original input.
                string prefix = url.Substring(0, url.IndexOf(host));
                string tail = prefix;
                // When the text from the last '.' to the end of prefix equals table string 1102,
                // that '.' is deleted before the next search.
                int index = prefix.LastIndexOf('.');
                if (index >= 0)
                {
                    tail = tail.Substring(index);
                    if (tail == StringTable.LocalizedStrings.emDwaStZl0(1102))
                    {
                        prefix = prefix.Remove(index, 1);
                    }
                }
                // If a '.' is left that is not the final character, prefix becomes the text after
                // it. Otherwise a leading table string 438 or 1744 is removed, and Replace deletes
                // every occurrence of that string in prefix, not just the first.
                index = prefix.LastIndexOf('.');
                if ((index >= 0) && ((index + 1) < prefix.Length))
                {
                    prefix = prefix.Substring(index + 1);
                }
                else
                {
                    if (
                        prefix.IndexOf(
                            StringTable.LocalizedStrings.emDwaStZl0(438)
                        ) == 0
                    )
                    {
                        prefix = prefix.Replace(
                            StringTable.LocalizedStrings.emDwaStZl0(438),
                            ""
                        );
                    }
                    if (
                        prefix.IndexOf(
                            StringTable.LocalizedStrings.emDwaStZl0(1744)
                        ) == 0
                    )
                    {
                        prefix = prefix.Replace(
                            StringTable.LocalizedStrings.emDwaStZl0(1744),
                            ""
                        );
                    }
                }
                // The name is prefix, table string 1102 and host, so an empty prefix makes the
                // result start with table string 1102.
                result =
                    prefix
                    + StringTable.LocalizedStrings.emDwaStZl0(1102)
                    + host;
            }
            catch (Exception exception2)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(1802)
                        ),
                        exception2
                    );
            }
            return result;
        }
        /// <summary>
        /// Follows the steps of GetSecondLevelName, with four differences. It lowercases first and
        /// adds table string 438 only when neither 438 nor 1744 occurs in the input. It searches
        /// for 1102 with ordinal comparison. It catches everything, so null, empty or failing input
        /// gives an empty string, and failures are logged with the URL.
        /// </summary>
        internal static string GetBrandName(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return string.Empty;
                }
                string host = string.Empty;
                url = url.ToLower();
                if (
                    !url.Contains(
                        StringTable.LocalizedStrings.emDwaStZl0(438)
                    )
                    && !url.Contains(
                        StringTable.LocalizedStrings.emDwaStZl0(1744)
                    )
                )
                {
                    url =
                        StringTable.LocalizedStrings.emDwaStZl0(438)
                        + url;
                }
                Uri uri;
                try
                {
                    uri = new Uri(url);
                    host = uri.Host;
                }
                catch (Exception exception)
                {
                    AppLogging.AppLog.GetLogger()
                        .GetLog4NetLog()
                        .Error(
                            (object)(
                                StringTable.LocalizedStrings.emDwaStZl0(1832)
                                + url
                            ),
                            exception
                        );
                    return string.Empty;
                }
                // Same suffix order as GetSiteName; only the first matching entry is removed.
                foreach (
                    string suffix in new string[]
                    {
                        StringTable.LocalizedStrings.emDwaStZl0(456), StringTable.LocalizedStrings.emDwaStZl0(722), StringTable.LocalizedStrings.emDwaStZl0(474), StringTable.LocalizedStrings.emDwaStZl0(492), StringTable.LocalizedStrings.emDwaStZl0(878), StringTable.LocalizedStrings.emDwaStZl0(510), StringTable.LocalizedStrings.emDwaStZl0(528), StringTable.LocalizedStrings.emDwaStZl0(544), StringTable.LocalizedStrings.emDwaStZl0(562),
                        StringTable.LocalizedStrings.emDwaStZl0(578), StringTable.LocalizedStrings.emDwaStZl0(594), StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(630), StringTable.LocalizedStrings.emDwaStZl0(640), StringTable.LocalizedStrings.emDwaStZl0(650), StringTable.LocalizedStrings.emDwaStZl0(660), StringTable.LocalizedStrings.emDwaStZl0(670),
                        StringTable.LocalizedStrings.emDwaStZl0(680), StringTable.LocalizedStrings.emDwaStZl0(692), StringTable.LocalizedStrings.emDwaStZl0(702), StringTable.LocalizedStrings.emDwaStZl0(712), StringTable.LocalizedStrings.emDwaStZl0(722), StringTable.LocalizedStrings.emDwaStZl0(734), StringTable.LocalizedStrings.emDwaStZl0(744), StringTable.LocalizedStrings.emDwaStZl0(754), StringTable.LocalizedStrings.emDwaStZl0(764),
                        StringTable.LocalizedStrings.emDwaStZl0(774), StringTable.LocalizedStrings.emDwaStZl0(784), StringTable.LocalizedStrings.emDwaStZl0(794), StringTable.LocalizedStrings.emDwaStZl0(616), StringTable.LocalizedStrings.emDwaStZl0(804), StringTable.LocalizedStrings.emDwaStZl0(814), StringTable.LocalizedStrings.emDwaStZl0(824), StringTable.LocalizedStrings.emDwaStZl0(834), StringTable.LocalizedStrings.emDwaStZl0(844),
                        StringTable.LocalizedStrings.emDwaStZl0(854), StringTable.LocalizedStrings.emDwaStZl0(864), StringTable.LocalizedStrings.emDwaStZl0(890), StringTable.LocalizedStrings.emDwaStZl0(900), StringTable.LocalizedStrings.emDwaStZl0(910), StringTable.LocalizedStrings.emDwaStZl0(922), StringTable.LocalizedStrings.emDwaStZl0(932), StringTable.LocalizedStrings.emDwaStZl0(942), StringTable.LocalizedStrings.emDwaStZl0(952), StringTable.LocalizedStrings.emDwaStZl0(962),
                        StringTable.LocalizedStrings.emDwaStZl0(972), StringTable.LocalizedStrings.emDwaStZl0(982), StringTable.LocalizedStrings.emDwaStZl0(992), StringTable.LocalizedStrings.emDwaStZl0(606), StringTable.LocalizedStrings.emDwaStZl0(1002), StringTable.LocalizedStrings.emDwaStZl0(1012), StringTable.LocalizedStrings.emDwaStZl0(1022), StringTable.LocalizedStrings.emDwaStZl0(1032), StringTable.LocalizedStrings.emDwaStZl0(1042), StringTable.LocalizedStrings.emDwaStZl0(1052), StringTable.LocalizedStrings.emDwaStZl0(1062),
                        StringTable.LocalizedStrings.emDwaStZl0(1072), StringTable.LocalizedStrings.emDwaStZl0(1082), StringTable.LocalizedStrings.emDwaStZl0(1092)
                    }
                )
                {
                    if (host.EndsWith(suffix, true, null))
                    {
                        host = host.Substring(
                            0,
                            host.Length - suffix.Length
                        );
                        break;
                    }
                }
                int dotIndex = host.LastIndexOf(
                    StringTable.LocalizedStrings.emDwaStZl0(1102),
                    StringComparison.Ordinal
                );
                // As in GetSecondLevelName, the index found in the shortened host is applied to
                // the full host, so the matched suffix stays in the result. An index of -1 returns
                // the whole host.
                return uri.Host.Substring(dotIndex + 1);
            }
            catch (Exception exception2)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(1870)
                            + url
                        ),
                        exception2
                    );
                return string.Empty;
            }
        }
        /// <summary>
        /// Case-insensitive test against pattern 1910 with Singleline, under which '.' also matches
        /// newlines. Unlike MatchesPattern it has no catch, so null text throws.
        /// </summary>
        internal static bool IsMatchSingleLine(string text)
        {
            return new Regex(
                    StringTable.LocalizedStrings.emDwaStZl0(1910),
                    RegexOptions.IgnoreCase | RegexOptions.Singleline
                )
                .IsMatch(text);
        }
        /// <summary>
        /// Returns true when url starts with table string 438 or 1744, the same two strings
        /// GetSiteName and GetBrandName look for. The comparison is case-sensitive and
        /// culture-sensitive, and a null url throws.
        /// </summary>
        internal static bool IsHttpUrl(string url)
        {
            if (url.StartsWith(StringTable.LocalizedStrings.emDwaStZl0(438)))
            {
                return true;
            }
            if (url.StartsWith(StringTable.LocalizedStrings.emDwaStZl0(1744)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fixed upper bound built from year 0xBB8, month 1 and day 1, with Kind Unspecified.
        /// </summary>
        internal static DateTime MaxValueDate()
        {
            return new DateTime(0xbb8, 1, 1);
        }
        /// <summary>
        /// Current local date at midnight, with Kind Unspecified where DateTime.Today has Kind
        /// Local.
        /// </summary>
        internal static DateTime Today()
        {
            return new DateTime(
                DateTime.Now.Year,
                DateTime.Now.Month,
                DateTime.Now.Day
            );
        }
        /// <summary>
        /// Fixed lower bound built from year 0x708, month 1 and day 1, with Kind Unspecified.
        /// </summary>
        internal static DateTime MinValueDate()
        {
            return new DateTime(0x708, 1, 1);
        }
        /// <summary>
        /// Same calculation as FromUnixMilliseconds: 10,000 ticks per millisecond added to 08:00 on
        /// the Unix epoch day.
        /// </summary>
        internal static DateTime MillisecondsToDateTime(long milliseconds)
        {
            DateTime time = new DateTime(0x7b2, 1, 1, 8, 0, 0);
            System.TimeSpan span = new System.TimeSpan(milliseconds * 0x2710L);
            return time.Add(span);
        }
        /// <summary>
        /// Seconds version of FromUnixMilliseconds at 10,000,000 ticks per second. It reverses
        /// ToUnixSecondsLocal, which drops any partial second.
        /// </summary>
        internal static DateTime FromUnixSecondsLocal(long seconds)
        {
            DateTime time = new DateTime(0x7b2, 1, 1, 8, 0, 0);
            System.TimeSpan span = new System.TimeSpan(seconds * 0x989680L);
            return time.Add(span);
        }
        /// <summary>
        /// Returns seconds since the Unix epoch, measured against DateTime.UtcNow. The seventh
        /// constructor argument is milliseconds, and the subtraction ignores Kind. Convert.ToInt64
        /// rounds to the nearest second, with halves going to the even value, while the casts
        /// elsewhere in this class truncate.
        /// </summary>
        internal static long UtcNowUnixSeconds()
        {
            DateTime time = new DateTime(
                0x7b2,
                1,
                1,
                0,
                0,
                0,
                0
            );
            System.TimeSpan span = DateTime.UtcNow - time;
            return Convert.ToInt64(span.TotalSeconds);
        }
        /// <summary>
        /// Same calculation as ToUnixMillisecondsLocal.
        /// </summary>
        internal static long ToUnixMillisecondsFromLocal(DateTime time)
        {
            System.TimeSpan span = new System.TimeSpan(time.Ticks - new DateTime(0x7b2, 1, 1, 8, 0, 0).Ticks);
            return (long)span.TotalMilliseconds;
        }
        /// <summary>
        /// Whole seconds from 08:00 on the Unix epoch day, truncated toward zero;
        /// FromUnixSecondsLocal converts back.
        /// </summary>
        internal static long ToUnixSecondsLocal(DateTime time)
        {
            System.TimeSpan span = new System.TimeSpan(time.Ticks - new DateTime(0x7b2, 1, 1, 8, 0, 0).Ticks);
            return (long)span.TotalSeconds;
        }
        /// <summary>
        /// Whole days from start to end, truncated toward zero. end comes first, so an end before
        /// start gives a negative count: 36 hours apart gives 1, and -36 hours gives -1.
        /// </summary>
        internal static int DaysBetween(DateTime end, DateTime start)
        {
            return (int)(end - start).TotalDays;
        }
        /// <summary>
        /// Hours version of DaysBetween, with the same argument order and truncation.
        /// </summary>
        internal static int HoursBetween(DateTime end, DateTime start)
        {
            return (int)(end - start).TotalHours;
        }
        /// <summary>
        /// Minutes version of DaysBetween, with the same argument order and truncation.
        /// </summary>
        internal static int MinutesBetween(DateTime end, DateTime start)
        {
            return (int)(end - start).TotalMinutes;
        }
        /// <summary>
        /// Seconds version of DaysBetween, with the same argument order and truncation.
        /// </summary>
        internal static int SecondsBetween(DateTime end, DateTime start)
        {
            return (int)(end - start).TotalSeconds;
        }
        /// <summary>
        /// Decrements the caller's variable atomically through ref, so concurrent callers on the
        /// same field lose no updates. Decrementing int.MinValue wraps to int.MaxValue without an
        /// exception.
        /// </summary>
        internal static void DecrementInt32(ref int value)
        {
            Interlocked.Decrement(ref value);
        }
        /// <summary>
        /// 64-bit form of DecrementInt32; it wraps the same way at long.MinValue.
        /// </summary>
        internal static void DecrementInt64(ref long value)
        {
            Interlocked.Decrement(ref value);
        }
        /// <summary>
        /// Increments the caller's variable atomically through ref; incrementing int.MaxValue wraps
        /// to int.MinValue.
        /// </summary>
        internal static void IncrementInt32(ref int value)
        {
            Interlocked.Increment(ref value);
        }
        /// <summary>
        /// 64-bit form of IncrementInt32; it wraps the same way at long.MaxValue.
        /// </summary>
        internal static void IncrementInt64(ref long value)
        {
            Interlocked.Increment(ref value);
        }
        /// <summary>
        /// Returns the MD5 of the file's bytes, with each of the 16 hash bytes formatted by table
        /// format 2284 and concatenated in order. A missing file throws before anything is read.
        /// Any later failure is rethrown as a plain Exception whose message is table string 2292
        /// plus the original message, so the original type and stack trace are lost.
        /// </summary>
        internal static string ComputeFileMd5(string path)
        {
            if (!File.Exists(path))
            {
                throw new Exception(
                    StringTable.LocalizedStrings.emDwaStZl0(2186)
                );
            }
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] buffer = md5.ComputeHash(stream);
                // The stream is closed once the hash is computed; the remaining steps use only the
                // hash buffer.
                stream.Close();
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < buffer.Length; i++)
                {
                    builder.Append(
                        buffer[i].ToString(
                            StringTable.LocalizedStrings.emDwaStZl0(2284)
                        )
                    );
                }
                return builder.ToString();
            }
            catch (Exception exception)
            {
                throw new Exception(
                    StringTable.LocalizedStrings.emDwaStZl0(2292) + exception.Message
                );
            }
        }
        /// <summary>
        /// Returns the UTF-8 bytes of the text as Base64. Null or empty text gives an empty string,
        /// as does any failure, which is logged.
        /// </summary>
        internal static string EncodeBase64Utf8(string text)
        {
            try
            {
                if ((text == null) || (text == ""))
                {
                    return "";
                }
                return Convert.ToBase64String(
                    System.Text.Encoding.UTF8.GetBytes(text)
                );
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(2358)
                        ),
                        exception
                    );
                return "";
            }
        }
        /// <summary>
        /// Inverse of EncodeBase64Utf8, and null or empty text gives an empty string. Text that is
        /// not valid Base64 makes FromBase64String throw FormatException, which is logged and also
        /// gives an empty string. Invalid UTF-8 in the decoded bytes becomes replacement characters
        /// rather than an error.
        /// </summary>
        internal static string DecodeBase64Utf8(string text)
        {
            try
            {
                if ((text == null) || (text == ""))
                {
                    return "";
                }
                byte[] bytes = Convert.FromBase64String(text);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (Exception exception)
            {
                AppLogging.AppLog.GetLogger()
                    .GetLog4NetLog()
                    .Error(
                        (object)(
                            StringTable.LocalizedStrings.emDwaStZl0(2390)
                        ),
                        exception
                    );
                return "";
            }
        }
    }
}
