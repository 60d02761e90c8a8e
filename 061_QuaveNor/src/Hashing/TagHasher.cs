/*
 * Joins the given strings, hashes the joined text as UTF-16 with SHA-256, and folds three 8-byte
 * slices of the digest into one 64-bit tag by XOR, logging and falling back to the string hash
 * code on failure.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
namespace Hashing
{
    /// <summary>
    /// TagHasher 的摘要说明。
    /// </summary>
    internal class TagHasher
    {
        /// <summary>
        /// 生成标签值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ComputeTagHash(params string[] tags)
        {
            long tag = 0;
            string allTag = string.Empty;
            try
            {
                // A null or empty array gives 0, and so does a joined string that is empty.
                if (tags == null || tags.Length == 0)
                    return 0;
                foreach (string s in tags)
                {
                    allTag += s;
                }
                if (!string.IsNullOrEmpty(allTag))
                {
                    byte[] data = System.Text.Encoding.Unicode.GetBytes(allTag);
                    SHA256Managed sHA256Managed = new SHA256Managed();
                    byte[] chkData = sHA256Managed.ComputeHash(data);
                    // Slices cover bytes 0–7, 8–15 and 24–31, read in machine byte order; bytes
                    // 16–23 are skipped.
                    long tag1 = BitConverter.ToInt64(chkData, 0),
                    tag2 = BitConverter.ToInt64(chkData, 8),
                    tag3 = BitConverter.ToInt64(chkData, 24);
                    tag = tag1 ^ tag2 ^ tag3;
                }
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("不支持生成" + allTag + "的标签", ex);
                // The fallback is an int widened to long.
                tag = allTag.GetHashCode();
            }
            return tag;
        }
    }
}
