/*
 * Internal enum with one value, Login.
 */
using System.Security.Cryptography;

namespace YfisTlkWdKjsb7eJv3
{
    internal enum enmJw
    {
        /// <summary>
        /// First member, so Login equals 0 and is the default.
        /// </summary>
        Login
    }
}
