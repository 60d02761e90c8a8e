using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveNor
{
    /// <summary>
    /// Repeat tags of QuaveNor.DataMethods (a group's or creative's name turned into one stored
    /// number, so equal names get equal tags). Written from its callers: the tag is the first eight
    /// bytes of the MD5 of the UTF-8 text, the same on every run and machine.
    /// </summary>
    public static class HashHelper
    {
        public static long ToInt64Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToInt64(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)), 0);
            }
        }

        /// <summary>
        /// The tag of a group from the texts that make it a repeat (its name); the texts are joined
        /// with a separator that no name holds.
        /// </summary>
        public static long AdGroupRepeatTag(string[] values)
        {
            return ToInt64Hash(string.Join("\u0001", values ?? new string[0]));
        }
    }
}
