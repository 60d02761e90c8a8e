using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// MD5 digests as lower-case hex: of a text (the keys DataMethods gives targeting and material rows,
    /// from their JSON) and of a file (the signatures that uploads send).
    /// </summary>
    public static class MyMD5
    {
        public static string Encrypt(string text)
        {
            using (var md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
            }
        }

        /// <summary>
        /// The repeat tag the data layers store in a row's Repeat column (a long), so that rows with
        /// the same text (a keyword, a title, a name) get the same tag: the first eight bytes of the
        /// MD5 digest of the texts in order, as a number; no text (null or empty) gives 0, which the
        /// callers store as "no tag".
        /// </summary>
        public static long GetRepeatTag(params string[] texts)
        {
            string text = texts == null ? string.Empty : string.Concat(texts);
            if (text.Length == 0) return 0L;
            using (var md5 = MD5.Create())
            {
                return System.BitConverter.ToInt64(md5.ComputeHash(Encoding.UTF8.GetBytes(text)), 0);
            }
        }

        /// <summary>
        /// The 16-character MD5 (the middle of the 32-character one) as the login code calls it:
        /// the same digest as MyEncryptor.MD5Encrypt16.
        /// </summary>
        public static string Encrypt16(string text) => Encryptor.MyEncryptor.MD5Encrypt16(text);

        public static string GetFileMD5(this string fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                return ToHex(md5.ComputeHash(stream));
            }
        }

        private static string ToHex(byte[] hash)
        {
            var sb = new StringBuilder(hash.Length * 2);
            foreach (var b in hash) { sb.Append(b.ToString("x2")); }
            return sb.ToString();
        }
    }
}
