/*
 * Holds five shared DES-based crypto providers and two standalone DES helpers. The static
 * constructor builds each provider once, the read-only properties hand out those same instances,
 * and the MD5 helpers forward to the Local instance. ToDESEncrypt and ToDESDecrypt work on their
 * own. Each derives the DES key from a UTF-8 string, runs a CryptoStream into memory in ECB mode,
 * and converts between Base64 text and UTF-8 text, so text encrypted by one is read back by the
 * other with the same key.
 */
using CryptoFactory;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Prilarix.Common.Encryptor
{
    public class MyEncryptor
    {
        #region 新型加密解密

        /// <summary>
        /// 直播密钥
        /// </summary>
        private static MyCryptographyInterface _miredor;
        public static MyCryptographyInterface Miredor
        {
            get
            {
                return _miredor;
            }
        }

        /// <summary>
        /// 账号密钥
        /// </summary>
        private static MyCryptographyInterface _accPwd;
        public static MyCryptographyInterface AccPwd
        {
            get
            {
                return _accPwd;
            }
        }

        /// <summary>
        /// 服务器接口密钥
        /// </summary>
        private static MyCryptographyInterface _serverapi;
        public static MyCryptographyInterface ServerApi
        {
            get
            {
                return _serverapi;
            }
        }

        /// <summary>
        /// 发布公网密钥
        /// </summary>
        private static MyCryptographyInterface _deploy;
        public static MyCryptographyInterface Deploy
        {
            get
            {
                return _deploy;
            }
        }

        /// <summary>
        /// 发布局域网密钥
        /// </summary>
        private static MyCryptographyInterface _local;
        public static MyCryptographyInterface Local
        {
            get
            {
                return _local;
            }
        }

        /// <summary>
        /// Runs once before any member of the class is first used, so every property getter returns
        /// a provider that is already built. ServerApi takes the same first argument as AccPwd but
        /// a different second one, and Deploy passes 0, 0 as its last two arguments where the
        /// others pass 5, 5.
        /// </summary>
        static MyEncryptor()
        {
            _miredor = new DesCryptographyProvider("<MIREDOR_KEY>", "<MIREDOR_DES_KEY>", 6, 5, 5);
            _accPwd = new DesCryptographyProvider("<ACCOUNT_KEY>", "<ACCOUNT_DES_KEY>", 6, 5, 5);
            _serverapi = new DesCryptographyProvider("<ACCOUNT_KEY>", "<SERVER_API_DES_KEY>", 6, 5, 5);
            _deploy = new DesCryptographyProvider("<DEPLOY_KEY>", "<DEPLOY_DES_KEY>", 6, 0, 0);
            _local = new DesCryptographyProvider("<LOCAL_KEY>", "<LOCAL_KEY>", 6, 5, 5);
        }

        #endregion 新型加密解密密钥

        #region 老型加密解密
        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public static String MD5Encrypt(string strSource)
        {
            // Delegates to the Local provider, so the hash output is whatever that instance
            // produces.
            return Local.MD5Encrypt(strSource);
        }

        /// <summary>
        ///  md5加密result.Substr(8, 16)
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public static String MD5Encrypt16(string strSource)
        {
            return Local.MD5Encrypt16(strSource);
        }

        /// <summary>
        /// DES加密,只支持UTF-8，加密失败时抛出异常
        /// </summary>
        /// <param name="encryptString"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string ToDESEncrypt(string encryptString, string sKey)
        {
            try
            {
                // DES needs an 8-byte key, so sKey must encode to exactly 8 UTF-8 bytes, otherwise
                // CreateEncryptor throws.
                byte[] bKey = UTF8Encoding.UTF8.GetBytes(sKey);
                // The same key array is also passed as the IV, which ECB mode does not use.
                byte[] Keys = bKey;
                //des加密依赖字节数组
                byte[] data = UTF8Encoding.UTF8.GetBytes(encryptString);
                //实例化对象
                DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
                descsp.Mode = CipherMode.ECB;
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, descsp.CreateEncryptor(bKey, Keys), CryptoStreamMode.Write);
                cStream.Write(data, 0, data.Length);
                // FlushFinalBlock writes the padded last block. With the default PKCS7 padding, a
                // 5-byte input gives 8 bytes (12 Base64 characters) and an 8-byte input gives 16
                // bytes (24 characters).
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // Rethrows the original exception unchanged, so callers see the underlying error.
                throw;
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string ToDESDecrypt(string decryptString, string sKey)
        {
            // The same key rule as encryption applies: sKey must give 8 UTF-8 bytes and match the
            // key used to encrypt.
            byte[] bKey = UTF8Encoding.UTF8.GetBytes(sKey);
            byte[] Keys = bKey;
            //des加密依赖字节数组
            byte[] data = Convert.FromBase64String(decryptString);
            //实例化对象
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
            descsp.Mode = CipherMode.ECB;
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, descsp.CreateDecryptor(bKey, Keys), CryptoStreamMode.Write);
            cStream.Write(data, 0, data.Length);
            // A wrong key or corrupted data can surface here as a CryptographicException when the
            // padding check fails.
            cStream.FlushFinalBlock();
            // The decrypted bytes are read as UTF-8, mirroring the encoding ToDESEncrypt applies
            // before encrypting.
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        #endregion 老型加密解密
    }
}
