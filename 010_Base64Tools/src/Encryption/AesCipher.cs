/*
 * Wraps AES in ECB mode with PKCS7 padding to turn text into Base64 ciphertext and back. The key
 * can come from three places: the table string at index 526, that string with a number spliced in,
 * or a caller's string. Each public pair turns its key into bytes and hands it to the private
 * Encrypt or Decrypt, which use the same settings. Text therefore decrypts only through the
 * matching key route. No IV is set or stored, so equal text and key always give equal output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
    internal class AesCipher
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] BuildNumericKey(string number)
        {
            // Overwrites characters from index 7 of the table string with the number's decimal
            // digits, so the character count stays the same. For 12345, the five characters at
            // indices 7 through 11 are replaced. A negative number adds a leading minus sign. If
            // the table string is shorter than 7 plus the digit count, Remove throws.
            string keyText = StringLookup.Table.U1BHcA45G(526).Remove(7, number.Length).Insert(7, number);
            return Encoding.UTF8.GetBytes(keyText);
        }

        #region 加密

        /// <summary>
        /// 用内部密钥加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptWithDefaultKey(string text)
        {
            // 内部密钥
            byte[] key = Encoding.UTF8.GetBytes(StringLookup.Table.U1BHcA45G(526));
            return Encrypt(text, key);
        }

        /// <summary>
        /// 用内部密钥解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptWithDefaultKey(string text)
        {
            // 内部密钥
            byte[] key = Encoding.UTF8.GetBytes(StringLookup.Table.U1BHcA45G(526));
            return Decrypt(text, key);
        }

        /// <summary>
        /// 用long密钥加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="number">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptWithNumericKey(string text, long number)
        {
            // 秘钥换成字节
            byte[] key = BuildNumericKey(number.ToString());
            // DecryptWithNumericKey must get the same number, since both methods build the key
            // through BuildNumericKey.
            return Encrypt(text, key);
        }

        /// <summary>
        /// 用long密钥解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="number">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptWithNumericKey(string text, long number)
        {
            // 秘钥换成字节
            byte[] key = BuildNumericKey(number.ToString());
            return Decrypt(text, key);
        }

        /// <summary>
        /// 用string密钥加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="keyText">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptWithKey(string text, string keyText)
        {
            // 秘钥换成字节
            byte[] key = Encoding.UTF8.GetBytes(keyText);
            // Non-ASCII characters take several UTF-8 bytes, so the key's size is set by its byte
            // count, not its character count.
            return Encrypt(text, key);
        }

        /// <summary>
        /// 用string密钥解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="keyText">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptWithKey(string text, string keyText)
        {
            // 秘钥换成字节
            byte[] key = Encoding.UTF8.GetBytes(keyText);
            return Decrypt(text, key);
        }

        #endregion 加密

        #region 加密

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Encrypt(string text, byte[] key)
        {
            // Setting Key to an array whose length is not 16, 24 or 32 bytes throws a
            // CryptographicException, so every key route must yield one of those sizes.
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                // 密钥
                aes.Key = key;
                // 加密模式
                aes.Mode = CipherMode.ECB;
                // 填充模式
                aes.Padding = PaddingMode.PKCS7;
                // PKCS7 always adds 1 to 16 bytes of padding, so the output is the next multiple
                // of 16 above the input length. Empty text gives 16 bytes, which is 24 Base64
                // characters; 5 bytes give 16; exactly 16 bytes give 32.
                using (ICryptoTransform transform = aes.CreateEncryptor())
                {
                    // 明文字节数组
                    byte[] input = Encoding.UTF8.GetBytes(text);
                    // 加密后的值
                    byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                    aes.Clear();
                    aes.Dispose();
                    // 返回加密后的字符串
                    return Convert.ToBase64String(output, 0, output.Length);
                }
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Decrypt(string text, byte[] key)
        {
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider())
            {
                // 密钥
                aes.Key = key;
                // 加密模式
                aes.Mode = CipherMode.ECB;
                // 填充模式
                aes.Padding = PaddingMode.PKCS7;
                // Input that is not valid Base64 makes FromBase64String throw a FormatException. A
                // wrong key usually shows up as a CryptographicException when the padding check
                // fails in TransformFinalBlock.
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    // 密文字节数组
                    byte[] input = Convert.FromBase64String(text);
                    // 解密后的值
                    byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                    aes.Clear();
                    // 返回解密后的字符串
                    return Encoding.UTF8.GetString(output);
                }
            }
        }

        #endregion 加密
    }
}
