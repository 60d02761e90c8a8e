/*
 * Turns a string into a hex token: the input's MD5 digest, written as uppercase hex, is
 * AES-encrypted in CBC mode with a key and IV taken from one key string, and the ciphertext is
 * returned as uppercase hex. Any exception is logged and yields an empty string instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Prilarix.Common;
using Diagnostics;

namespace QuaveNor.QH360
{
    [Serializable]
    public class APIEncrypt
    {

        /// <summary>
        /// The first 16 characters of aKey are the key and the next 16 the IV, so aKey needs at
        /// least 32 characters; a shorter or null aKey throws inside the try and returns an empty
        /// string.
        /// </summary>
        public static string MyEncryption(string pToEncrypt, string aKey)
        {
            try
            {
                //加密key
                string key = aKey.Substring(0, 16);
                //iv
                string iv = aKey.Substring(16, 16);

                //先MD5
                string content = GetMD5Str(Encoding.UTF8, pToEncrypt);
                //再AES
                string newcontent = EncryptAES(content, key, iv);
                return newcontent;
            }
            catch (Exception ex)
            {
                LogHolder.Logger.Error("Encryption.MyEncryption", ex);
                return string.Empty;
            }
        }

        private static string GetMD5Str(Encoding eCode, string sourceStr)
        {
            if (string.IsNullOrEmpty(sourceStr))
            {
                return string.Empty;
            }

            byte[] source = eCode.GetBytes(sourceStr);
            byte[] md5buffer = new MD5CryptoServiceProvider().ComputeHash(source);
            StringBuilder byteBuilder = new StringBuilder();
            for (int i = 0; i < md5buffer.Length; i++)
            {
                // X2 writes each byte as two uppercase hex digits, so the 16-byte MD5 digest
                // becomes 32 characters.
                byteBuilder.Append(md5buffer[i].ToString("X2"));
            }
            return byteBuilder.ToString();
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="encryptString">带加密字符串</param>
        /// <param name="key">16个字符，与iv一起用户AES加密</param>
        /// <param name="iv">16个字符，与key一起用于AES加密</param>
        /// <returns></returns>
        private static string EncryptAES(string encryptString, string key, string iv)
        {
            byte[] toEncrypt = System.Text.Encoding.UTF8.GetBytes(encryptString);
            SymmetricAlgorithm rijndael = Rijndael.Create();
            rijndael.Key = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 16));
            rijndael.IV = System.Text.Encoding.ASCII.GetBytes(iv.Substring(0, 16));
            rijndael.Mode = CipherMode.CBC;
            // Zeros padding adds nothing to input that is already a multiple of 16 bytes; the
            // 32-character digest is two blocks, so the result is 32 ciphertext bytes, or 64 hex
            // characters.
            rijndael.Padding = PaddingMode.Zeros;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(toEncrypt, 0, toEncrypt.Length);
            // FlushFinalBlock pushes the last block into ms before ToArray reads it.
            cs.FlushFinalBlock();
            byte[] encryptedData = ms.ToArray();
            StringBuilder byteBuilder = new StringBuilder();
            for (int i = 0; i < encryptedData.Length; i++)
            {
                byteBuilder.Append(encryptedData[i].ToString("X2"));
            }
            ms.Close();
            cs.Close();
            return byteBuilder.ToString();
        }
    }
}
