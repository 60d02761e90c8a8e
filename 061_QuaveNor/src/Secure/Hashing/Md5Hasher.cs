/*
 * Hashes a string with MD5 over its Encoding.Default bytes and returns lowercase hex, either the
 * full digest or a slice of it.
 */
using System;
using System.Text;

namespace Secure.Hashing
{
    internal class Md5Hasher
    {
        public static string ComputeMd5Hex(string phone)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return BitConverter.ToString(md5CryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(phone))).Replace("-", "").ToLower();
        }

        public static string ComputeMd5Short(string phone)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Formats only the 8 bytes at offsets 4 through 11 of the 16-byte digest, which gives
            // 16 hex characters instead of the 32 that ComputeMd5Hex returns.
            return BitConverter.ToString(md5CryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(phone)), 4, 8).Replace("-", "").ToLower();
        }
    }
}
