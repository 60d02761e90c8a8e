/*
 * Reduces a list of tag strings to one 64-bit number by joining them, hashing the UTF-16 bytes
 * with SHA-256 and XOR-combining three 8-byte slices of the digest.
 */
using System;
using System.Text;

namespace QuaveNor.Utils
{
    internal class Tags
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetTagsHash(params string[] tags)
        {
            long hashtags = 0;
            string convert_tags = "";

            try
            {
                // A null or empty array gives 0, and so do tags that are all null or empty, since
                // the joined string then stays empty.
                if (tags == null || tags.Length == 0)
                {
                    return 0;
                }
                foreach (string tag in tags)
                {
                    // Tags are joined with no separator, so ("ab","c") and ("a","bc") hash the
                    // same.
                    convert_tags += tag;
                }
                if (!System.String.IsNullOrEmpty(convert_tags))
                {
                    byte[] strBytes = Encoding.Unicode.GetBytes(convert_tags);

                    System.Security.Cryptography.SHA256Managed sha256006 = new System.Security.Cryptography.SHA256Managed();

                    var result = sha256006.ComputeHash(strBytes);

                    Int64 h1 = BitConverter.ToInt64(result, 0);
                    Int64 h2 = BitConverter.ToInt64(result, 8);
                    // The slices are digest bytes 0–7, 8–15 and 24–31; bytes 16–23 never affect
                    // the result.
                    Int64 h3 = BitConverter.ToInt64(result, 24);

                    hashtags = h1 ^ h2 ^ h3;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log.Error("GetTags Error: " + convert_tags + ".", ex);
                // On any exception the joined string's 32-bit GetHashCode, widened to long, is
                // returned instead.
                hashtags = convert_tags.GetHashCode();
            }

            return hashtags;
        }

    }
}
