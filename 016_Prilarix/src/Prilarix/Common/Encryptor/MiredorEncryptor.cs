/*
 * Wraps DES, MD5 and RSA into string-in, string-out helpers and exposes three shared provider
 * instances. DESEncryption and DESDecryption do the core work, turning text into uppercase hex
 * ciphertext and back. MyEncryption and MyDecryption wrap that hex in five random filler
 * characters on each side. AdvKeyEncrypt and AdvKeyDecryption put six more filler characters and
 * an MD5 hex of a timestamp-based string in front, which the decryptor recomputes to check the
 * token. The decryption methods return an empty string instead of throwing on empty, short,
 * mismatched or undecodable input, while the RSA methods only encrypt with a public key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Prilarix.Common.Encryptor
{
    /// <summary>
    /// All members are static; the three provider fields are built once when the type is first used
    /// and are then shared by every caller.
    /// </summary>
    public class MiredorEncryptor
    {
        static MyCryptographyInterface _AccInfo = new CryptoFactory.DesCryptographyProvider("cofijn", "k_7n$ngx3", 6, 5, 5);
        /// <summary>
        /// 只針對帳號改為用此 Encryptor
        /// </summary>
        public static MyCryptographyInterface AccPwd
        {
            get { return _AccInfo; }
        }

        static MyCryptographyInterface _ServerApi = new CryptoFactory.DesCryptographyProvider("cofijn", "em@#nxnixcvxc", 6, 5, 5);
        /// <summary>
        /// WebServer 與其他主機的通訊Api的金鑰使用此 Encryptor
        /// </summary>
        public static MyCryptographyInterface ServerApi
        {
            get { return _ServerApi; }
        }

        static MyCryptographyInterface _Deploy = new CryptoFactory.DesCryptographyProvider("dk91id9u@", "#$%lll", 6, 0, 0);
        /// <summary>
        /// 佈署用的消息
        /// </summary>
        public static MyCryptographyInterface Deploy
        {
            get { return _Deploy; }
        }

        /// <summary>
        /// 採用RandKeyCovAddMd5的方式進行加密(使用預設Key)
        /// </summary>
        /// <param name="pToEncrypt">To encrypt.</param>
        public static string MyEncryption(string pToEncrypt)
        {
            // Only the first 8 ASCII characters of this default key, "12345678", end up as the DES
            // key and IV.
            return MyEncryption(pToEncrypt, "1234567890");
        }

        /// <summary>
        /// 採用RandKeyCovAddMd5的方式進行加密
        /// </summary>
        /// <param name="pToEncrypt">To encrypt.</param>
        public static string MyEncryption(string pToEncrypt, string aKey)
        {
            // The characters drawn from this pool are filler only and are never read back;
            // MyDecryption strips exactly five characters from each end by position, whatever they
            // are.
            string[] SS = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "6", "z", "x", "c", "v", "b", "n", "m", "l", "k", "j", "h", "g", "f", "d", "s", "a", "p", "o", "q", "w", "e", "r", "t", "y", "u", "i" };
            Random rnd = new Random();
            string rDecrypt = string.Empty;
            string rDecrypt2 = string.Empty;

            for (int i = 0; i < 5; i++)
            {
                rDecrypt += SS[rnd.Next(SS.Length)];
            }

            for (int i = 0; i < 5; i++)
            {
                rDecrypt2 += SS[rnd.Next(SS.Length)];
            }

            // If DESEncryption fails it returns an empty string, so the result is just the 10
            // filler characters, which MyDecryption then turns back into an empty string.
            string ss = DESEncryption(pToEncrypt, aKey);
            // Worked example: "abc" becomes 3 bytes, is padded to one 8-byte DES block, gives 16
            // hex characters, and the whole result is 5 + 16 + 5 = 26 characters.
            return rDecrypt + ss + rDecrypt2;
        }

        /// <summary>
        /// 將採用RandKeyCovAddMd5的方式進行加密過的訊息解密(使用預設Key)
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="psToDecrypt">Ps to decrypt.</param>
        public static string MyDecryption(string pToDecrypt)
        {
            return MyDecryption(pToDecrypt, "1234567890");
        }

        /// <summary>
        /// 將採用RandKeyCovAddMd5的方式進行加密過的訊息解密
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="psToDecrypt">Ps to decrypt.</param>
        /// <param name="aKey">A key.</param>
        public static string MyDecryption(string pToDecrypt, string aKey)
        {
            if (string.IsNullOrEmpty(pToDecrypt))
            {
                return string.Empty;
            }

            // The input must be longer than the 10 filler characters; exactly 10, which is what a
            // failed encryption produces, yields an empty string.
            if (pToDecrypt.Length > 10)
            {
                pToDecrypt = pToDecrypt.Remove(0, 5);
                // This runs after the first Remove, so the length used here is already 5 shorter
                // than the input.
                pToDecrypt = pToDecrypt.Remove(pToDecrypt.Length - 5);
            }
            else
            {
                return string.Empty;
            }

            return DESDecryption(pToDecrypt, aKey);
        }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="pToEncrypt">被加密訊息</param>
        /// <param name="sKey">Key</param>
        /// <returns></returns>
        public static string DESEncryption(string pToEncrypt, string sKey)
        {
            //説明 DESCryptoServiceProvider 實作 Data Encryption Standard (DES) 演算法。 此為一種對稱加密方法。
            try
            {
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                // Plaintext bytes come from code page 950, and DESDecryption decodes with the same
                // code page, so the two must stay in step.
                byte[] inputByteArray = Encoding.GetEncoding(950).GetBytes(pToEncrypt);
                // DES needs an 8-byte key. A key shorter than 8 ASCII characters leaves too few
                // bytes, setting Key throws, and the catch returns an empty string.
                desProvider.Key = Encoding.ASCII.GetBytes(sKey).Take(8).ToArray();
                // The IV reuses the key bytes, and DESDecryption derives both the same way, which
                // it needs to recover the data. The provider's default CBC mode and PKCS7 padding
                // apply.
                desProvider.IV = Encoding.ASCII.GetBytes(sKey).Take(8).ToArray();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, desProvider.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it the final block would
                // be missing from the stream.
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    // The "X2" format gives two uppercase hex digits per byte, so the text is
                    // exactly twice the ciphertext length, which DESDecryption relies on when it
                    // reads pairs.
                    ret.AppendFormat("{0:X2}", b);
                }
                ret.ToString();
                return ret.ToString();
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="pToDecrypt">被解密訊息</param>
        /// <param name="sKey">Key</param>
        /// <returns></returns>
        public static string DESDecryption(string pToDecrypt, string sKey)
        {
            // 説明 DESCryptoServiceProvider 實作 Data Encryption Standard (DES) 演算法。 此為一種對稱加密方法。
            try
            {
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                // Integer division means a trailing odd character is ignored.
                byte[] inputByteArray = new byte[pToDecrypt.Length / 2];

                //位分割消息,每兩個分割
                for (int i = 0; i < pToDecrypt.Length / 2; i++)
                {

                    // A pair that is not valid hex throws here, and the catch turns it into an
                    // empty string.
                    int j = Convert.ToInt32(pToDecrypt.Substring(i * 2, 2), 16);
                    inputByteArray[i] = (byte)j;
                }

                desProvider.Key = Encoding.ASCII.GetBytes(sKey).Take(8).ToArray();
                desProvider.IV = Encoding.ASCII.GetBytes(sKey).Take(8).ToArray();

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, desProvider.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock checks and strips the padding; a wrong key or damaged ciphertext
                // can throw here, which also yields an empty string.
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();

                return Encoding.GetEncoding(950).GetString(ms.ToArray());
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="strSource">Source string</param>
        /// <returns></returns>
        public static string MD5Encrypt(string strSource)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            string rtnMd5 = string.Empty;
            // Encoding.Default depends on the runtime platform, so the same input can hash
            // differently on different hosts.
            byte[] rtnSource = md5.ComputeHash(Encoding.Default.GetBytes(strSource));

            for (int i = 0; i < rtnSource.Length; i++)
            {
                // The "X" format has no minimum width, so bytes below 0x10 give one digit (0x0A,
                // 0xFF gives "AFF"). The hash text is therefore 16 to 32 characters long, which is
                // why AdvKeyDecryption uses the length of its own recomputed hash.
                rtnMd5 += rtnSource[i].ToString("X");
            }

            return rtnMd5;
        }

        /// <summary>
        /// 鍵-時間-加密
        /// </summary>
        /// <returns>The encrypt.</returns>
        /// <param name="strSource">String source.</param>
        /// <param name="ts">Time stamp.</param>
        public static string AdvKeyEncrypt(string strSource, long ts)
        {
            return AdvKeyEncrypt(strSource, "1234567890", ts);
        }

        /// <summary>
        /// 鍵-時間-加密
        /// </summary>
        /// <returns>The encrypt.</returns>
        /// <param name="strSource">String source.</param>
        /// <param name="aKey">A key.</param>
        /// <param name="ts">Time stamp.</param>
        public static string AdvKeyEncrypt(string strSource, string aKey, long ts)
        {
            // The timestamp is appended in decimal and hashed below, so AdvKeyDecryption must
            // receive the same ts value for the check to pass.
            string rDecode = "vivipooints" + ts.ToString();
            string rDecode2 = string.Empty;

            string[] SS = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "6", "z", "x", "c", "v", "b", "n", "m", "l", "k", "j", "h", "g", "f", "d", "s", "a", "p", "o", "q", "w", "e", "r", "t", "y", "u", "i" };
            Random rnd = new Random();
            string rDecrypt = string.Empty;

            // These six filler characters are the ones AdvKeyDecryption removes first.
            for (int i = 0; i < 6; i++)
            {
                rDecrypt += SS[rnd.Next(SS.Length)];
            }

            rDecode = MD5Encrypt(rDecode);
            rDecode2 = MyEncryption(strSource, aKey);

            // Layout: 6 filler characters, then the variable-length MD5 hex, then the MyEncryption
            // output (5 filler characters, the DES hex, 5 filler characters).
            return rDecrypt + rDecode + rDecode2;
        }

        /// <summary>
        /// 鍵-時間-加密
        /// </summary>
        /// <returns>The encrypt.</returns>
        /// <param name="strSource">String source.</param>
        /// <param name="aKey">A key.</param>
        /// <param name="ts">Time stamp.</param>
        public static string AdvKeyEncrypt(string strSource, string aKey, string bKey, long ts)
        {
            // In this overload aKey is only the hash prefix and bKey is the DES key.
            // AdvKeyDecryption always hashes its fixed prefix, so these tokens pass its check only
            // when aKey equals that prefix.
            string rDecode = aKey + ts.ToString();
            string rDecode2 = string.Empty;

            string[] SS = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "6", "z", "x", "c", "v", "b", "n", "m", "l", "k", "j", "h", "g", "f", "d", "s", "a", "p", "o", "q", "w", "e", "r", "t", "y", "u", "i" };
            Random rnd = new Random();
            string rDecrypt = string.Empty;

            for (int i = 0; i < 6; i++)
            {
                rDecrypt += SS[rnd.Next(SS.Length)];
            }

            rDecode = MD5Encrypt(rDecode);
            rDecode2 = MyEncryption(strSource, bKey);

            return rDecrypt + rDecode + rDecode2;
        }

        /// <summary>
        /// 鍵-時間-解密
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="strSource">String source.</param>
        /// <param name="ts">Time stamp.</param>
        public static string AdvKeyDecryption(string strSource, long ts)
        {
            return AdvKeyDecryption(strSource, "1234567890", ts);
        }

        /// <summary>
        /// 鍵-時間-解密
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="pToDecrypt">To decrypt.</param>
        /// <param name="aKey">A key.</param>
        /// <param name="ts">Time stamp.</param>
        public static string AdvKeyDecryption(string pToDecrypt, string aKey, long ts)
        {
            if (string.IsNullOrEmpty(pToDecrypt))
            {
                return string.Empty;
            }

            // Six characters or fewer cannot hold anything past the filler, so the method returns
            // an empty string.
            if (pToDecrypt.Length > 6)
            {
                pToDecrypt = pToDecrypt.Remove(0, 6);
            }
            else
            {
                return string.Empty;
            }

            string checkKey = "vivipooints" + ts.ToString();
            checkKey = MD5Encrypt(checkKey);

            // This guard keeps the Substring below from throwing on a truncated token.
            if (checkKey.Length > pToDecrypt.Length)
            {
                return string.Empty;
            }

            // A token built with a different ts or prefix produces a different hash and is
            // rejected here.
            if (string.Compare(pToDecrypt.Substring(0, checkKey.Length), checkKey) != 0)
            {
                return string.Empty;
            }

            pToDecrypt = pToDecrypt.Remove(0, checkKey.Length);

            // What remains is exactly the MyEncryption output, so its own filler stripping and DES
            // decryption apply.
            return MyDecryption(pToDecrypt, aKey);
        }

        /// <summary>
        /// RSA加密-不管 原本已經被其他格式進行編碼
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="pToDecrypt">To decrypt.</param>
        /// <param name="aKey">A key.</param>
        public static string RSAEncryptOld(string pToDecrypt, string aKey)
        {
            try
            {
                // aKey must be the Base64 modulus expected by the XML key format; "AQAB" is the
                // Base64 form of the public exponent 65537.
                string FPubKEY = "<RSAKeyValue><Modulus>" + aKey + "</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(FPubKEY);

                // Passing false selects PKCS#1 v1.5 padding. The UTF-8 input must fit within the
                // key size minus 11 bytes, or Encrypt throws and the catch returns "".
                return Convert.ToBase64String(provider.Encrypt(System.Text.Encoding.UTF8.GetBytes(pToDecrypt), false));
            }
            catch (System.Exception ex)
            {
                App.Logging.LogHolder.AuditLog.Error(" Key:" + aKey + " Error: " + ex.Message, ex);
                return "";
            }
        }

        /// <summary>
        /// RSA加密-不管 原本已經被其他格式進行編碼
        /// </summary>
        /// <returns>The decryption.</returns>
        /// <param name="pToDecrypt">To decrypt.</param>
        /// <param name="aKey">A key.</param>
        public static byte[] RSAEncryptOld(byte[] pToDecrypt, string aKey)
        {
            try
            {
                string FPubKEY = "<RSAKeyValue><Modulus>" + aKey + "</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(FPubKEY);

                // This overload returns the raw ciphertext bytes instead of Base64, and null on
                // failure.
                return provider.Encrypt(pToDecrypt, false);
            }
            catch (System.Exception ex)
            {
                App.Logging.LogHolder.AuditLog.Error(" ToDecrypt:" + pToDecrypt + " Key:" + aKey + " Error: " + ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <returns>The encrypt.</returns>
        /// <param name="content">Content.</param>
        /// <param name="publickey">Publickey.</param>
        public static string RSAEncrypt(string content, string publickey)
        {
            RSACryptoServiceProvider rSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider();
            // publickey must be the Base64 of a DER public key structure that BouncyCastle can
            // parse as RSA, otherwise the parse or the cast throws. This method has no catch, so
            // such errors reach the caller.
            Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters param = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(Convert.FromBase64String(publickey));
            // ToByteArrayUnsigned gives big-endian bytes without a sign byte, which is the form
            // RSAParameters expects.
            rSACryptoServiceProvider.ImportParameters(new System.Security.Cryptography.RSAParameters
            {
                Modulus = param.Modulus.ToByteArrayUnsigned(),
                Exponent = param.Exponent.ToByteArrayUnsigned()
            });

            // Unlike RSAEncryptOld, the content is encoded with code page 950 rather than UTF-8,
            // with the same PKCS#1 v1.5 padding and Base64 output.
            return Convert.ToBase64String(rSACryptoServiceProvider.Encrypt(System.Text.Encoding.GetEncoding(950).GetBytes(content), false));
        }
    }
}
