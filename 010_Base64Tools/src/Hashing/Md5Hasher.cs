/*
 * Returns lowercase hex MD5 digests of a string, either whole or from its middle 8 bytes.
 * Encoding.Default makes the result for non-ASCII text depend on the platform.
 */
using Encryption;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Hashing
{
    /// <summary>
    /// 字符串MD5运算
    /// </summary>
    internal class Md5Hasher
	{
        // 计算完整的MD5值（小写十六进制）
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComputeMd5Hash(string text)
		{
            // 定义md5 
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text))).Replace(StringLookup.Table.U1BHcA45G(594), "").ToLower();
		}

        // 计算取中间8个字节的MD5值（小写十六进制）
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComputeMd5ShortHash(string text)
        {
            // 定义md5 
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Offset 4 and count 8 take digest bytes 4 through 11, leaving 4 bytes on each side of
            // the 16-byte digest.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text)), 4, 8).Replace(StringLookup.Table.U1BHcA45G(594), "").ToLower();
        }
    }
}
