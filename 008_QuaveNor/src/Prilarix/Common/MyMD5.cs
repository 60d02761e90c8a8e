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
        /// The repeat tag the data layers store in a row's Repeat column, so that rows with the same
        /// text (a keyword, a title, a name) get the same tag: the digest of the texts in order, a
        /// null text counting as empty.
        /// </summary>
        public static string GetRepeatTag(params string[] texts)
        {
            return Encrypt(texts == null ? string.Empty : string.Concat(texts));
        }

        public static string GetFileMD5(string fileName)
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
