/*
 * Turns a password into a login token by hashing its UTF-8 text with MD5 as lowercase hex, then
 * encrypting that hex with AES in CBC mode and zero padding, returned as lowercase hex.
 * MyEncryption is the only public entry: it splits its secret into key and IV, and any exception
 * is logged and yields an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Prilarix.Login.V3.Qh360.Api {

    /// <summary>
    /// 易效Token（密码加密）
    /// </summary>
    [System.Serializable]
    public class APIEncrypt {

        /// <summary>
        /// Null or empty input returns an empty string instead of a hash.
        /// </summary>
        private static string GetMD5Str(Encoding eCode, string sourceStr) {
            if (String.IsNullOrEmpty(sourceStr)) {
                return String.Empty;
            }

            byte[] buffer = eCode.GetBytes(sourceStr);
            byte[] des = MD5.Create().ComputeHash(buffer);
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < des.Length; index++) {
                // Two lowercase hex digits per byte turn the 16-byte digest into 32 characters.
                sb.Append(des[index].ToString("x2"));//[以十六进制格式][格式字符串"x2"]
            }
            return sb.ToString();
        }

        private static string EncryptAES(string encryptString, string key, string iv) {
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            //对要加密的字符串进行UTF8编码，并得到编码之后的字节数组
            SymmetricAlgorithm algorithm = Rijndael.Create();//创建加密对象
            // Sixteen ASCII characters give a 128-bit key.
            algorithm.Key = Encoding.ASCII.GetBytes(key.Substring(0, 16));//将字符串转换为数组并设置为加密算法的密钥
            algorithm.IV = Encoding.ASCII.GetBytes(iv.Substring(0, 16));//将字符串转换为数组，并设置为加密算法的初始化向量
            algorithm.Mode = CipherMode.CBC;
            // Zero padding adds nothing when the input fills whole blocks; the 32-character MD5
            // hex is exactly two 16-byte blocks, so the output is 32 bytes, or 64 hex characters.
            algorithm.Padding = PaddingMode.Zeros;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            //创建操作加密流的对象，初始化为被操作的字节的对象
            CryptoStream cryptoStream = new CryptoStream(ms, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
            //向加密流中写入要加密的字节数组并且刷新缓冲区
            cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
            cryptoStream.FlushFinalBlock();
            byte[] buf = ms.ToArray();
            //然后将加密之后字节数组
            StringBuilder encryptedBuilder = new StringBuilder();
            //建立一个StringBuilder的对象，方便字节数组变成字符串的拼接
            //下面的操作就是把字节变成字符串，类似于ASCII码的操作，但是不是完全相同
            for (int index = 0; index < buf.Length; index++) {
                encryptedBuilder.Append(buf[index].ToString("x2"));
                //[以十六进制格式][格式字符串“x2”]
            }
            //将加密之后字节数组转换为String类型                          

            ms.Close();
            cryptoStream.Close();
            return encryptedBuilder.ToString();
            //返回加密之后的字符串
        }

        /// <summary>
        /// 密码加密方法
        /// </summary>
        /// <param name="pToEncrypt">密码</param>
        /// <param name="aKey">key+IV </param>
        public static string MyEncryption(string pToEncrypt, string aKey) {
            try {
                string md5PText = GetMD5Str(Encoding.UTF8, pToEncrypt);
                // aKey needs at least 32 characters, with 0–15 as the key and 16–31 as the IV; a
                // shorter or null value throws and reaches the catch.
                string key = aKey.Substring(0, 16);
                string iv = aKey.Substring(16, 16);
                return EncryptAES(md5PText, key, iv);
            } catch (Exception ex) {
                Logging.Loggers.SenaryLog.Error("易效密码加密出错：", ex);
                return String.Empty; //出错返回空串
            }
        }

    }

}
