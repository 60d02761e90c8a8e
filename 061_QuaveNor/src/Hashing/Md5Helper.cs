/*
 * Hashes text with MD5 and returns the digest as lowercase hex, either all 16 bytes or only the
 * middle eight.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

#nullable disable
namespace Hashing;

internal class Md5Helper
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ComputeMd5Hex(string a)
    {
        MD5CryptoServiceProvider cryptoServiceProvider = new MD5CryptoServiceProvider();
        // BitConverter's dashes are removed, leaving 32 hex characters.
        return BitConverter.ToString(cryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(a))).Replace("-", "").ToLower();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ComputeMd5HexShort(string a)
    {
        MD5CryptoServiceProvider cryptoServiceProvider = new MD5CryptoServiceProvider();
        // Takes digest bytes 4 through 11, giving 16 hex characters instead of 32.
        return BitConverter.ToString(cryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes(a)), 4, 8).Replace("-", "").ToLower();
    }
}
