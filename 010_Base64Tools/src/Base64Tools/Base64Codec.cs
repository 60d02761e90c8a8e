/*
 * Converts text to Base64 through its UTF-8 bytes and back; DecodeBase64 reverses the same two
 * steps, so both sides must agree on UTF-8.
 */
using System;
using System.Text;

namespace Base64Tools
{
    /// <summary>
    /// convert class.
    /// </summary>
    internal class Base64Codec
    {
        #region Member Functions

        internal static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        internal static string DecodeBase64(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        #endregion
    }
}
